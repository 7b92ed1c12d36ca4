using System;

namespace Altatec.MessageFramework.Xml
{
    using System;
    using System.Xml;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System.Reflection;
    /// <summary>
    /// Returns type from Xre3 or Xmlenum.
    /// Mappings for Enums when the attribytes and the values are different.
    /// </summary>
    public interface IEmfXMLNameManglerHandler
    {
      string _NameMangled(string elementName);
    }

    /// <summary>
    /// Checks simple child elements in choice objects.
    /// </summary>
    public interface IEmfXMLChoiceCheck
    {
			/// <summary>
			/// Checks to see if the defined element exists in the choice element definition
			/// Defined in choice (e.g. _ChoiceDoesElementExists)
			/// </summary>
			/// <param name="elementName"></param>
			/// <returns></returns>
      bool _ChoiceDoesElementExists(string elementName);
      /// <summary>
			/// Reads the defined object element in the choice handler (defined as a complex child (e.g. _ComplexChild)
      /// </summary>
      /// <param name="elementName"></param>
      /// <returns></returns>
      object _ComplexChild(string elementName);
      /// <summary>
      /// Sets a simple defined element in the choice handler, (e.g. _SetSimpleChild)
      /// </summary>
      /// <param name="elementName"></param>
      /// <param name="value"></param>
      void _SetSimpleChild(string elementName, string value);


    }

    /// <summary>
    /// Maps enum values to and from their XmlEnum names, falling back to the CLR member name.
    /// </summary>
    public class EmfEnum
    {


      public static string XMLString(Enum instEnum)
      {

          Type eType = instEnum.GetType();
          // For a flags combination or an undefined value, ToString yields no single member, so
          // GetMember returns empty and the plain ToString text is returned.
          MemberInfo[] mbrInfo = eType.GetMember(instEnum.ToString());
          if (mbrInfo != null)
          {
              if (mbrInfo.Length > 0)
              {
                  object[] attributes =
                     mbrInfo[0].GetCustomAttributes
                     (typeof(XmlEnumAttribute), false);
                  if (attributes != null)
                  {
                      if (attributes.Length > 0)
                      {
                          return ((XmlEnumAttribute)attributes[0]).Name;
                      }
                  }
                  
              }


          }
 
        return instEnum.ToString();

      }

			/// <summary>
			/// Searches XmlEnum names first with an exact, case-sensitive match; if none matches,
			/// Enum.Parse on the CLR name is tried and throws ArgumentException when that fails
			/// too.
			/// </summary>
			public static object Parse(Type enumType, string value)
			{
				
					string[] eNames =  Enum.GetNames(enumType);

          for (int i = 0; i <= eNames.Length-1; i++)
          {
            MemberInfo[] enumMembInfo = enumType.GetMember(eNames[i]);
            if (enumMembInfo != null)
            {
                if (enumMembInfo.Length > 0)
                {
                    object[] attributes = enumMembInfo[0].GetCustomAttributes(typeof(XmlEnumAttribute), false);
                    if (attributes != null)
                    {
                        if (attributes.Length > 0)
                        {

                            if (((XmlEnumAttribute)attributes[0]).Name == value)
                            {
                               return Enum.Parse(enumType, eNames[i]);
                            }
                            
                        }
                    }
                }
            }


          }

          // Reached also when value equals an XmlEnum name only by case, since the loop compares
          // exactly.
          return Enum.Parse(enumType, value);
			}
   
    }

}
