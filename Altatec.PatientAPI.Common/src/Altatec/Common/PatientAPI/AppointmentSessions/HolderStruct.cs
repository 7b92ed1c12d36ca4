using System;
using Altatec.MessageFramework.Xml;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;
#pragma warning disable 1591
namespace Altatec.Common.PatientAPI.AppointmentSessions{
	[Serializable]
	[DebuggerStepThrough()]
	[DesignerCategory("code")]
	[XmlType(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
	[System.CodeDom.Compiler.GeneratedCode("cxsc", "0.57.0.0")]
	public class HolderStruct : EmfXmlBaseType {
		private Int32 __DBID;//112
		private Int32 __RefID;//112
		private String __Title;//129
		private String __FirstNames;//129
		private String __LastName;//129

		public Int32 DBID {//122
			get { 
				if (_AltatecOpts.Filters.GetFilter == null) {
					return __DBID;
				} else {
					return (Int32)_AltatecOpts.Filters.GetFilter(this, "DBID", __DBID);
				}
			}
			set { 
				object f = SetFilter(value, "DBID"); 
				if (f!=null) {
					__DBID=(Int32)f;
				}
			}
		}//136

		public Int32 RefID {//122
			get { 
				if (_AltatecOpts.Filters.GetFilter == null) {
					return __RefID;
				} else {
					return (Int32)_AltatecOpts.Filters.GetFilter(this, "RefID", __RefID);
				}
			}
			set { 
				object f = SetFilter(value, "RefID"); 
				if (f!=null) {
					__RefID=(Int32)f;
				}
			}
		}//136

		public String Title {//148
			get { 
				if (_AltatecOpts.Filters.GetFilter == null) {
					return __Title;
				} else {
					return (String)_AltatecOpts.Filters.GetFilter(this, "Title", __Title);
				}
			}
			set { 
				object f = SetFilter(value, "Title"); 
				if (f!=null) {
					__Title=(String)f;
				}
			}
		}//161

		public String FirstNames {//148
			get { 
				if (_AltatecOpts.Filters.GetFilter == null) {
					return __FirstNames;
				} else {
					return (String)_AltatecOpts.Filters.GetFilter(this, "FirstNames", __FirstNames);
				}
			}
			set { 
				object f = SetFilter(value, "FirstNames"); 
				if (f!=null) {
					__FirstNames=(String)f;
				}
			}
		}//161

		public String LastName {//148
			get { 
				if (_AltatecOpts.Filters.GetFilter == null) {
					return __LastName;
				} else {
					return (String)_AltatecOpts.Filters.GetFilter(this, "LastName", __LastName);
				}
			}
			set { 
				object f = SetFilter(value, "LastName"); 
				if (f!=null) {
					__LastName=(String)f;
				}
			}
		}//161

		
		public virtual String Xml {
			get{
				return (EmfXMLSerializer.ToXml(this,GetType()));
			}
		}//205

		public static HolderStruct FromXml(string Xml) {
			HolderStruct FromType = (HolderStruct)EmfXMLSerializer.FromXml(Xml,typeof(HolderStruct));
			FromType._DeserializeFixParents(null);
			return FromType;
		}

		public static HolderStruct FromXml(string Xml, EmfXmlOptions xmlOptions) {
			HolderStruct FromType = (HolderStruct)EmfXMLSerializer.FromXml(Xml,typeof(HolderStruct));
			FromType._AltatecOpts = xmlOptions;
			FromType._DeserializeFixParents(null);
			return FromType;
		}

		public static HolderStruct FromLegacyXml(string Xml, EmfXmlOptions xmlOptions) {
				HolderStruct FromType = new HolderStruct(xmlOptions);//180
				EmfXMLSerializer.FromLegacyXml(Xml,FromType);//181
				return(FromType);//182
		}//183

		public static HolderStruct FromLegacyXml(string Xml) {
			HolderStruct FromType = new HolderStruct(true,false);//186
			EmfXMLSerializer.FromLegacyXml(Xml,FromType);
			return(FromType);
		}//188
		public override void InitAttrs() {
			base.InitAttrs();
		}//209
		public override void ClearAttributes() {

			base.ClearAttributes();
		}//216

		public HolderStruct(IEmfXML parentObj) : base(parentObj) {//221
			ClearAttributes();//222
			InitAttrs();//223
		}//224


		public HolderStruct(EmfXmlOptions opts):base(opts){//229
			ClearAttributes();//230
			InitAttrs();//231
		}//232
		public HolderStruct() : base(null) {//234
			ClearAttributes();//235
			InitAttrs();//236
		}//237
		public HolderStruct(bool DefaultCreate,bool DefaultAttributes):base(null){//240
			_AltatecOpts.DefaultCreate=DefaultCreate;//241
			_AltatecOpts.DefaultAttributes=DefaultAttributes;//242
			ClearAttributes();//243
			InitAttrs();//244
		}//245

		public override void _DeserializeFixParents(IEmfXML parentObj) {//248
			base._DeserializeFixParents(parentObj);//249
			if (_AltatecOpts.Filters.SetFilter!=null){//250
				Title=__Title;//251
				FirstNames=__FirstNames;//251
				RefID=__RefID;//251
				DBID=__DBID;//251
				LastName=__LastName;//251
			}//252
		}//263

		public bool Title_IsDefined {//312
			get { return (__Title!=null);}//313
		}//314

		public bool LastName_IsDefined {//312
			get { return (__LastName!=null);}//313
		}//314

		public bool FirstNames_IsDefined {//312
			get { return (__FirstNames!=null);}//313
		}//314
	}

}
#pragma warning restore 1591
