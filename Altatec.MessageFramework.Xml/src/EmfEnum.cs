/*
 * Maps enumeration values to and from the names given by XmlEnumAttribute, falling back to the
 * plain identifier when a member has no such attribute.
 */
using System;
using System.Reflection;
using System.Xml.Serialization;

namespace Altatec.MessageFramework.Xml
{
	/// <summary>
	/// Provides methods and support for enumerations that are based
	/// upon XSEnumeration definitions.
	/// </summary>
	public class EmfEnum
	{
		/// <summary>
		/// Returns the string representation of an enumeration value, rather
		/// than the numeric value.
		/// </summary>
		public static string XMLString(System.Enum instEnum)
		{
			Type enumType=instEnum.GetType();
			// A combined flags value formats as "A, B", GetMember finds nothing, and the plain
			// ToString result is returned.
			MemberInfo[] memInfo=enumType.GetMember(instEnum.ToString());
			if(memInfo!=null && memInfo.Length>0)
			{
				object[] attrs=memInfo[0].GetCustomAttributes(
					typeof(System.Xml.Serialization.XmlEnumAttribute),false);
				if(attrs!=null && attrs.Length>0)
					return ((XmlEnumAttribute)attrs[0]).Name;
			}
			return instEnum.ToString();
		}

		/// <summary>
		/// Parses an enumeration given the value in string form.
		/// </summary>
		public static object Parse(System.Type enumType,string value)
		{
			string[] names=Enum.GetNames(enumType);
			for(int i=0;i<=names.Length-1;i++)
			{
				MemberInfo[] memInfo=enumType.GetMember(names[i]);
				if(memInfo!=null && memInfo.Length>0)
				{
					object[] attrs=memInfo[0].GetCustomAttributes(
						typeof(System.Xml.Serialization.XmlEnumAttribute),false);
					if(attrs!=null && attrs.Length>0)
					{
						if(((XmlEnumAttribute)attrs[0]).Name==value)
						{
							// Returns the enum member whose identifier is names[i].
							return Enum.Parse(enumType,names[i]);
						}
					}
				}
			}
			// Falls back to identifier parsing, which throws ArgumentException when no name
			// matches.
			return Enum.Parse(enumType,value);
		}
	}
}
