namespace Altatec.Common.PatientAPI.EomSlotsForSessionV2 {
	#region _PatientListStruct
	[System.Serializable]
	[System.CodeDom.Compiler.GeneratedCode("cxsc" ,"0.57.0.0" )]
	[System.Diagnostics.DebuggerStepThrough]
	[System.ComponentModel.DesignerCategory("code" )]
	public class PatientListStruct : Altatec.MessageFramework.Xml.EmfXmlBaseType {
		private PatientStruct __Patient = null;
		[System.Xml.Serialization.XmlElement("Patient" )]
		public PatientStruct Patient {
			get {
				if (_AltatecOpts.DefaultCreate) {
					if (__Patient == null) {
						__Patient = new PatientStruct(this);
					}
				}
				return __Patient;
			}
			set {
				__Patient = value;
				if (__Patient != null) {
					__Patient._DeserializeFixParents(this);
				}
			}
		}
		public bool Patient_IsDefined {
			get {
				if (__Patient == null) return false;
				else if (__Patient != null) return __Patient._IsDefined();
				else return true;
			}
		}
		public virtual string Xml {
			get {
				return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, GetType());
			}
		}
		public static PatientListStruct FromXml(string Xml) {
			PatientListStruct obj = (PatientListStruct)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(PatientListStruct));
			obj._DeserializeFixParents(null);
			return obj;
		}
		public static PatientListStruct FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
			PatientListStruct obj = (PatientListStruct)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(PatientListStruct));
			obj._AltatecOpts = xmlOptions;
			obj._DeserializeFixParents(null);
			return obj;
		}
		public static PatientListStruct FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
			PatientListStruct obj = new PatientListStruct(xmlOptions);
			Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, obj);
			return obj;
		}
		public static PatientListStruct FromLegacyXml(string Xml) {
			PatientListStruct obj = new PatientListStruct(true, false);
			Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, obj);
			return obj;
		}
		public override void InitAttrs() {
			base.InitAttrs();
		}
		public override void ClearAttributes() {
			base.ClearAttributes();
		}
		public PatientListStruct( Altatec.MessageFramework.Xml.IEmfXML parentObj )
			: base(parentObj) {
			ClearAttributes();
			InitAttrs();
		}
		public PatientListStruct( Altatec.MessageFramework.Xml.EmfXmlOptions opts )
			: base(opts) {
			ClearAttributes();
			InitAttrs();
		}
		public PatientListStruct()
			: base(null) {
			ClearAttributes();
			InitAttrs();
		}
		public PatientListStruct(bool DefaultCreate, bool DefaultAttributes)
					: base(null) {
					_AltatecOpts.DefaultCreate = DefaultCreate;
					_AltatecOpts.DefaultAttributes = DefaultAttributes;
			ClearAttributes();
			InitAttrs();
		}
		public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj) {
			base._DeserializeFixParents(parentObj);
			if (__Patient != null) {
				__Patient._DeserializeFixParents(this);
			}
		}
	}
	#endregion
	
	#region _PatientStruct
	[System.Serializable]
	[System.CodeDom.Compiler.GeneratedCode("cxsc" ,"0.57.0.0" )]
	[System.Diagnostics.DebuggerStepThrough]
	[System.ComponentModel.DesignerCategory("code" )]
	public class PatientStruct : Altatec.MessageFramework.Xml.EmfXmlBaseType {
		private int __DBID;
		private int __RefID;
		private string __Title = null;
		private string __FirstNames = null;
		private string __Surname = null;
		private string __FullName = null;
		public int DBID {
			get {
				if (_AltatecOpts.Filters.GetFilter == null) {
					return __DBID;
				}
				else {
					return (int)(object)_AltatecOpts.Filters.GetFilter(this, "DBID", __DBID);
				}
			}
			set {
				object val = SetFilter(value, "DBID");
				if (val != null) {
					__DBID = (int)val;
				}
			}
		}
		public int RefID {
			get {
				if (_AltatecOpts.Filters.GetFilter == null) {
					return __RefID;
				}
				else {
					return (int)(object)_AltatecOpts.Filters.GetFilter(this, "RefID", __RefID);
				}
			}
			set {
				object val = SetFilter(value, "RefID");
				if (val != null) {
					__RefID = (int)val;
				}
			}
		}
		public string Title {
			get {
				if (_AltatecOpts.Filters.GetFilter == null) {
					return __Title;
				}
				else {
					return (string)(object)_AltatecOpts.Filters.GetFilter(this, "Title", __Title);
				}
			}
			set {
				object val = SetFilter(value, "Title");
				if (val != null) {
					__Title = (string)val;
				}
			}
		}
		public string FirstNames {
			get {
				if (_AltatecOpts.Filters.GetFilter == null) {
					return __FirstNames;
				}
				else {
					return (string)(object)_AltatecOpts.Filters.GetFilter(this, "FirstNames", __FirstNames);
				}
			}
			set {
				object val = SetFilter(value, "FirstNames");
				if (val != null) {
					__FirstNames = (string)val;
				}
			}
		}
		public string Surname {
			get {
				if (_AltatecOpts.Filters.GetFilter == null) {
					return __Surname;
				}
				else {
					return (string)(object)_AltatecOpts.Filters.GetFilter(this, "Surname", __Surname);
				}
			}
			set {
				object val = SetFilter(value, "Surname");
				if (val != null) {
					__Surname = (string)val;
				}
			}
		}
		public string FullName {
			get {
				if (_AltatecOpts.Filters.GetFilter == null) {
					return __FullName;
				}
				else {
					return (string)(object)_AltatecOpts.Filters.GetFilter(this, "FullName", __FullName);
				}
			}
			set {
				object val = SetFilter(value, "FullName");
				if (val != null) {
					__FullName = (string)val;
				}
			}
		}
		public bool Title_IsDefined {
			get {
				return __Title != null;
			}
		}
		public bool FullName_IsDefined {
			get {
				return __FullName != null;
			}
		}
		public bool Surname_IsDefined {
			get {
				return __Surname != null;
			}
		}
		public bool FirstNames_IsDefined {
			get {
				return __FirstNames != null;
			}
		}
		public virtual string Xml {
			get {
				return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, GetType());
			}
		}
		public static PatientStruct FromXml(string Xml) {
			PatientStruct obj = (PatientStruct)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(PatientStruct));
			obj._DeserializeFixParents(null);
			return obj;
		}
		public static PatientStruct FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
			PatientStruct obj = (PatientStruct)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(PatientStruct));
			obj._AltatecOpts = xmlOptions;
			obj._DeserializeFixParents(null);
			return obj;
		}
		public static PatientStruct FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
			PatientStruct obj = new PatientStruct(xmlOptions);
			Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, obj);
			return obj;
		}
		public static PatientStruct FromLegacyXml(string Xml) {
			PatientStruct obj = new PatientStruct(true, false);
			Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, obj);
			return obj;
		}
		public override void InitAttrs() {
			base.InitAttrs();
		}
		public override void ClearAttributes() {
			base.ClearAttributes();
		}
		public PatientStruct( Altatec.MessageFramework.Xml.IEmfXML parentObj )
			: base(parentObj) {
			ClearAttributes();
			InitAttrs();
		}
		public PatientStruct( Altatec.MessageFramework.Xml.EmfXmlOptions opts )
			: base(opts) {
			ClearAttributes();
			InitAttrs();
		}
		public PatientStruct()
			: base(null) {
			ClearAttributes();
			InitAttrs();
		}
		public PatientStruct(bool DefaultCreate, bool DefaultAttributes)
					: base(null) {
					_AltatecOpts.DefaultCreate = DefaultCreate;
					_AltatecOpts.DefaultAttributes = DefaultAttributes;
			ClearAttributes();
			InitAttrs();
		}
		public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj) {
			base._DeserializeFixParents(parentObj);
			if (_AltatecOpts.Filters.SetFilter != null) {
				Title = __Title;
				FullName = __FullName;
				Surname = __Surname;
				FirstNames = __FirstNames;
				RefID = __RefID;
				DBID = __DBID;
			}
		}
	}
	#endregion
	
	#region _TypeStruct
	[System.Serializable]
	[System.CodeDom.Compiler.GeneratedCode("cxsc" ,"0.57.0.0" )]
	[System.Diagnostics.DebuggerStepThrough]
	[System.ComponentModel.DesignerCategory("code" )]
	public class TypeStruct : Altatec.MessageFramework.Xml.EmfXmlBaseType {
		private string __TypeID = null;
		private string __Description = null;
		public string TypeID {
			get {
				if (_AltatecOpts.Filters.GetFilter == null) {
					return __TypeID;
				}
				else {
					return (string)(object)_AltatecOpts.Filters.GetFilter(this, "TypeID", __TypeID);
				}
			}
			set {
				object val = SetFilter(value, "TypeID");
				if (val != null) {
					__TypeID = (string)val;
				}
			}
		}
		public string Description {
			get {
				if (_AltatecOpts.Filters.GetFilter == null) {
					return __Description;
				}
				else {
					return (string)(object)_AltatecOpts.Filters.GetFilter(this, "Description", __Description);
				}
			}
			set {
				object val = SetFilter(value, "Description");
				if (val != null) {
					__Description = (string)val;
				}
			}
		}
		public bool TypeID_IsDefined {
			get {
				return __TypeID != null;
			}
		}
		public bool Description_IsDefined {
			get {
				return __Description != null;
			}
		}
		public virtual string Xml {
			get {
				return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, GetType());
			}
		}
		public static TypeStruct FromXml(string Xml) {
			TypeStruct obj = (TypeStruct)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(TypeStruct));
			obj._DeserializeFixParents(null);
			return obj;
		}
		public static TypeStruct FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
			TypeStruct obj = (TypeStruct)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(TypeStruct));
			obj._AltatecOpts = xmlOptions;
			obj._DeserializeFixParents(null);
			return obj;
		}
		public static TypeStruct FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
			TypeStruct obj = new TypeStruct(xmlOptions);
			Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, obj);
			return obj;
		}
		public static TypeStruct FromLegacyXml(string Xml) {
			TypeStruct obj = new TypeStruct(true, false);
			Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, obj);
			return obj;
		}
		public override void InitAttrs() {
			base.InitAttrs();
		}
		public override void ClearAttributes() {
			base.ClearAttributes();
		}
		public TypeStruct( Altatec.MessageFramework.Xml.IEmfXML parentObj )
			: base(parentObj) {
			ClearAttributes();
			InitAttrs();
		}
		public TypeStruct( Altatec.MessageFramework.Xml.EmfXmlOptions opts )
			: base(opts) {
			ClearAttributes();
			InitAttrs();
		}
		public TypeStruct()
			: base(null) {
			ClearAttributes();
			InitAttrs();
		}
		public TypeStruct(bool DefaultCreate, bool DefaultAttributes)
					: base(null) {
					_AltatecOpts.DefaultCreate = DefaultCreate;
					_AltatecOpts.DefaultAttributes = DefaultAttributes;
			ClearAttributes();
			InitAttrs();
		}
		public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj) {
			base._DeserializeFixParents(parentObj);
			if (_AltatecOpts.Filters.SetFilter != null) {
				TypeID = __TypeID;
				Description = __Description;
			}
		}
	}
	#endregion
	#region _SlotStructCollection
	[System.Serializable]
	[System.CodeDom.Compiler.GeneratedCode("cxsc" ,"0.57.0.0" )]
	public class SlotStructCollection : Altatec.MessageFramework.Xml.EmfXmlBaseCollection  
	    , System.Collections.Generic.IEnumerable<SlotStruct>
	    , Altatec.MessageFramework.Xml.IEmfComplexList {
		public virtual SlotStruct this[int index] {
			get { return (SlotStruct)List[index];
			}
			set { List[index] = value;
			}
		}
		public static SlotStruct[] ToArray(SlotStructCollection SlotStructCollection) {
			if (SlotStructCollection == null) {
				return null;
			}
			return (SlotStruct[])SlotStructCollection.InnerList.ToArray(typeof(SlotStruct));
		}
		public static SlotStructCollection FromArray(SlotStruct[] Array) {
			SlotStructCollection coll = new SlotStructCollection();
			if (Array == null) {
    			return coll;
			}
			for (int i = 0 ; i < Array.GetLength(0) ; i++) {
				coll.Add(Array[i]);
			}
			return (SlotStructCollection)coll;
		}
		public virtual int Add(SlotStruct SlotStruct) {
			
			return AddToListAndApplyFilters(SlotStruct);
		}
		public virtual SlotStruct Add() {
			SlotStruct newclass = new SlotStruct(this);
			List.Add(newclass);
			return newclass;
		}
		public virtual void AddRange(SlotStructCollection SlotStructCollection) {
			System.Collections.IEnumerator SlotStructEnum = SlotStructCollection.GetEnumerator();
			while (SlotStructEnum.MoveNext()) {
				SlotStruct tSlotStruct = (SlotStruct)SlotStructEnum.Current;
				List.Add(tSlotStruct);
			}
		}
		public virtual bool Contains(SlotStruct SlotStruct) {
			return List.Contains(SlotStruct);
		}
		public virtual void Remove(SlotStruct SlotStruct) {
			List.Remove(SlotStruct);
		}
		public virtual void Insert(int index, SlotStruct SlotStruct) {
			List.Insert(index, SlotStruct);
		}
		public virtual int IndexOf(SlotStruct SlotStruct) {
			return List.IndexOf(SlotStruct);
		}
		public virtual new System.Collections.Generic.IEnumerator<SlotStruct> GetEnumerator() {
			foreach(SlotStruct data in InnerList) {
				yield return data;
			}
		}
		public SlotStructCollection( Altatec.MessageFramework.Xml.IEmfXML parentObj )
			: base(parentObj) {
		}
		public SlotStructCollection()
			: base(null) {
		}
		public Altatec.MessageFramework.Xml.IEmfXML AddToComplexList() {
			return (SlotStruct)this.Add();
		}
		public override System.Type _GetArrayType() {
			return typeof(SlotStruct);
		}
		[System.Xml.Serialization.XmlIgnore]
		public SlotStruct LastInList {
			get {
				return this[(Count - 1)];
			}
		}
		public virtual string Xml {
			get {
				return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, GetType());
			}
		}
		public static SlotStructCollection FromXml(string Xml) {
			SlotStructCollection obj = (SlotStructCollection)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(SlotStructCollection));
			obj._DeserializeFixParents(null);
			return obj;
		}
		public static SlotStructCollection FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
			SlotStructCollection obj = (SlotStructCollection)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(SlotStructCollection));
			obj._AltatecOpts = xmlOptions;
			obj._DeserializeFixParents(null);
			return obj;
		}
		public static SlotStructCollection FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
			return (SlotStructCollection)null;
		}
		public static SlotStructCollection FromLegacyXml(string Xml) {
			return (SlotStructCollection)null;
		}
	}
	#endregion
	
	#region _StringCollection
	[System.Serializable]
	[System.CodeDom.Compiler.GeneratedCode("cxsc" ,"0.57.0.0" )]
	public class StringCollection : Altatec.MessageFramework.Xml.EmfXmlBaseCollection  
	    , System.Collections.Generic.IEnumerable<string>
	     {
		public virtual string this[int index] {
			get { return (string)List[index];
			}
			set { List[index] = value;
			}
		}
		public static string[] ToArray(StringCollection StringCollection) {
			if (StringCollection == null) {
				return null;
			}
			return (string[])StringCollection.InnerList.ToArray(typeof(string));
		}
		public static StringCollection FromArray(string[] Array) {
			StringCollection coll = new StringCollection();
			if (Array == null) {
    			return coll;
			}
			for (int i = 0 ; i < Array.GetLength(0) ; i++) {
				coll.Add(Array[i]);
			}
			return (StringCollection)coll;
		}
		public virtual int Add(string String) {
			
			return AddToListAndApplyFilters(String);
		}
		public virtual void AddRange(StringCollection StringCollection) {
			System.Collections.IEnumerator StringEnum = StringCollection.GetEnumerator();
			while (StringEnum.MoveNext()) {
				string tString = (string)StringEnum.Current;
				List.Add(tString);
			}
		}
		public virtual bool Contains(string String) {
			return List.Contains(String);
		}
		public virtual void Remove(string String) {
			List.Remove(String);
		}
		public virtual void Insert(int index, string String) {
			List.Insert(index, String);
		}
		public virtual int IndexOf(string String) {
			return List.IndexOf(String);
		}
		public virtual new System.Collections.Generic.IEnumerator<string> GetEnumerator() {
			foreach(string data in InnerList) {
				yield return data;
			}
		}
		public StringCollection( Altatec.MessageFramework.Xml.IEmfXML parentObj )
			: base(parentObj) {
		}
		public StringCollection()
			: base(null) {
		}
		public override System.Type _GetArrayType() {
			return typeof(string);
		}
		[System.Xml.Serialization.XmlIgnore]
		public string LastInList {
			get {
				return this[(Count - 1)];
			}
		}
		public virtual string Xml {
			get {
				return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, GetType());
			}
		}
		public static StringCollection FromXml(string Xml) {
			StringCollection obj = (StringCollection)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(StringCollection));
			obj._DeserializeFixParents(null);
			return obj;
		}
		public static StringCollection FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
			StringCollection obj = (StringCollection)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(StringCollection));
			obj._AltatecOpts = xmlOptions;
			obj._DeserializeFixParents(null);
			return obj;
		}
		public static StringCollection FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
			return (StringCollection)null;
		}
		public static StringCollection FromLegacyXml(string Xml) {
			return (StringCollection)null;
		}
	}
	#endregion
}
namespace Altatec.Common.PatientAPI.EomSlotsForSessionV2 {
	#region _SlotListStruct
	[System.Serializable]
	[System.CodeDom.Compiler.GeneratedCode("cxsc" ,"0.57.0.0" )]
	[System.Diagnostics.DebuggerStepThrough]
	[System.ComponentModel.DesignerCategory("code" )]
	[System.Xml.Serialization.XmlRoot("SlotList" , Namespace = "" , IsNullable = false)]
	public class SlotListStruct : Altatec.MessageFramework.Xml.EmfXmlBaseType 
	    , Altatec.MessageFramework.Xml.IEmfXMLRootElement {
		private SlotStructCollection __Slot = null;
		[System.Xml.Serialization.XmlElement("Slot" )]
		public SlotStruct[] _Slot {
			get {
				return SlotStructCollection.ToArray(__Slot);
			}
			set {
				__Slot = SlotStructCollection.FromArray(value);
				if (__Slot != null) {
					__Slot._DeserializeFixParents(this);
				}
			}
		}
		[System.Xml.Serialization.XmlIgnore]
		public SlotStructCollection Slot {
			get {
				if (__Slot == null) {
					__Slot = new SlotStructCollection(this);
				}
				return __Slot;
			}
			set {
				__Slot = value;
				if (__Slot != null) {
					__Slot._DeserializeFixParents(this);
				}
			}
		}
		public bool Slot_IsDefined {
			get {
				if (__Slot == null) return false;
				else if (__Slot != null) return __Slot._IsDefined();
				else return true;
			}
		}
		public virtual string Xml {
			get {
				return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, GetType());
			}
		}
		public static SlotListStruct FromXml(string Xml) {
			SlotListStruct obj = (SlotListStruct)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(SlotListStruct));
			obj._DeserializeFixParents(null);
			return obj;
		}
		public static SlotListStruct FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
			SlotListStruct obj = (SlotListStruct)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(SlotListStruct));
			obj._AltatecOpts = xmlOptions;
			obj._DeserializeFixParents(null);
			return obj;
		}
		public static SlotListStruct FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions) {
			SlotListStruct obj = new SlotListStruct(xmlOptions);
			Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, obj);
			return obj;
		}
		public static SlotListStruct FromLegacyXml(string Xml) {
			SlotListStruct obj = new SlotListStruct(true, false);
			Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, obj);
			return obj;
		}
		public override void InitAttrs() {
			base.InitAttrs();
		}
		public override void ClearAttributes() {
			base.ClearAttributes();
		}
		public SlotListStruct( Altatec.MessageFramework.Xml.IEmfXML parentObj )
			: base(parentObj) {
			ClearAttributes();
			InitAttrs();
		}
		public SlotListStruct( Altatec.MessageFramework.Xml.EmfXmlOptions opts )
			: base(opts) {
			ClearAttributes();
			InitAttrs();
		}
		public SlotListStruct()
			: base(null) {
			ClearAttributes();
			InitAttrs();
		}
		public SlotListStruct(bool DefaultCreate, bool DefaultAttributes)
					: base(null) {
					_AltatecOpts.DefaultCreate = DefaultCreate;
					_AltatecOpts.DefaultAttributes = DefaultAttributes;
			ClearAttributes();
			InitAttrs();
		}
		public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj) {
			base._DeserializeFixParents(parentObj);
			if (__Slot != null) {
				__Slot._DeserializeFixParents(this);
			}
		}
		public string TargetNamespace() {
			return "";
		}
		public System.Xml.Serialization.XmlSerializerNamespaces GetNamespaces() {
			System.Xml.Serialization.XmlSerializerNamespaces ns = new System.Xml.Serialization.XmlSerializerNamespaces();
			
			ns.Add("xs", "http://www.w3.org/2001/XMLSchema");
			ns.Add("xsi", "http://www.w3.org/2001/XMLSchema-instance");
			return ns;
		}
		public string RootElementName {
			get {
				return "SlotList";
			}
		}
		public string _xmlRootXSD {
			get {
				return "EomSlotsForSession.xsd";
			}
		}
		public bool Validate(out string error) {
			Altatec.MessageFramework.Xml.EmfXmlValidation val = new Altatec.MessageFramework.Xml.EmfXmlValidation();
			return val.Validate(Xml, this,
			System.Reflection.Assembly.GetExecutingAssembly(), out error);
		}
		public static bool Validate(string xml, out string error) {
			Altatec.MessageFramework.Xml.EmfXmlValidation val = new Altatec.MessageFramework.Xml.EmfXmlValidation();
			return val.Validate(xml, "EomSlotsForSession.xsd"  , 
			System.Reflection.Assembly.GetExecutingAssembly(), out error);
		}
		public string RootXML() {
			return Xml;
		}
	}
	#endregion
}
