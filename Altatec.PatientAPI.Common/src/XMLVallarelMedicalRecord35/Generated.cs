/*
 * Defines XML-mapped classes for note, originator, originator-system and location-type elements,
 * each keeping its values in private fields behind properties. String properties pass reads and
 * writes through optional get and set filter delegates in the options held by the base type.
 * Child-element properties can create an empty child on first read when default creation is on.
 * FromXml parses text and then calls _DeserializeFixParents, which links each child back to its
 * parent and re-applies the set filter to stored strings. FromLegacyXml instead fills an instance
 * it has just constructed.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;
using Emf = Altatec.MessageFramework;


namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35
{
	/// <summary>
	/// A note element that extends IdentType with dates, urgency, owner and author identifiers,
	/// code, status, text, data type and report reference, all serialized as elements in the schema
	/// namespace.
	/// </summary>
	[Serializable]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[XmlType(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
	[global::System.CodeDom.Compiler.GeneratedCode("cxsc", "0.57.0.0")]
	public class NoteType : IdentType
	{

		/// <summary>
		/// Raw stored values. The _IsDefined properties below test these fields directly, so they
		/// ignore the get filter and never trigger lazy creation of a child.
		/// </summary>
		private string __AssignedDate;
		private string __Time;
		private string __Urgency;
		private IdentType __OwnerID;
		private IdentType __AuthorID;
		private string __ActionBefore;
		private string __NoteCode;
		private string __Status;
		private string __NoteText;
		private string __DataType;
		private string __ReportID;
		
		public string AssignedDate
		{
			// With no get filter the raw field is returned. Otherwise the filter receives this
			// object, the property name and the stored value, and its result is cast back to
			// string. The stored field itself is not altered by a read.
			get { if (_AltatecOpts.Filters.GetFilter == null) { return __AssignedDate; } else { return (string)_AltatecOpts.Filters.GetFilter(this, "AssignedDate", __AssignedDate); } }
			// The incoming value first goes through SetFilter with the property name. When that
			// call yields null, the field keeps its previous value rather than being cleared.
			set { object f = SetFilter(value, "AssignedDate"); if(f != null) {__AssignedDate=(string)f;} }
		}

		public string Time
		{
			get { if (_AltatecOpts.Filters.GetFilter == null) { return __Time; } else { return (string)_AltatecOpts.Filters.GetFilter(this, "Time", __Time); } }
			set { object f = SetFilter(value, "Time"); if(f != null) {__Time=(string)f;} }
		}

		/// <summary>
		/// Held as a string, but the serializer treats it as an XML Schema integer, so a
		/// non-numeric value can fail on output.
		/// </summary>
		[XmlElement(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public string Urgency
		{
			get { if (_AltatecOpts.Filters.GetFilter == null) { return __Urgency; } else { return (string)_AltatecOpts.Filters.GetFilter(this, "Urgency", __Urgency); } }
			set { object f = SetFilter(value, "Urgency"); if(f != null) {__Urgency=(string)f;} }
		}

		[XmlElement("OwnerID", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public IdentType OwnerID
		{
			// When DefaultCreate is on, reading a missing child creates an empty IdentType
			// parented to this note. A plain read therefore changes the object and can add the
			// element to later output.
			get { if (_AltatecOpts.DefaultCreate) { if (__OwnerID == null) { __OwnerID = new IdentType(this); } } return __OwnerID; }
			// An assigned child is re-parented to this note at once, so a child moved from another
			// object now points here.
			set { __OwnerID = value; if (__OwnerID != null) {__OwnerID._DeserializeFixParents(this);} }
		}

		[XmlElement("AuthorID", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public IdentType AuthorID
		{
			get { if (_AltatecOpts.DefaultCreate) { if (__AuthorID == null) { __AuthorID = new IdentType(this); } } return __AuthorID; }
			set { __AuthorID = value; if (__AuthorID != null) {__AuthorID._DeserializeFixParents(this);} }
		}

		public string ActionBefore
		{
			get { if (_AltatecOpts.Filters.GetFilter == null) { return __ActionBefore; } else { return (string)_AltatecOpts.Filters.GetFilter(this, "ActionBefore", __ActionBefore); } }
			set { object f = SetFilter(value, "ActionBefore"); if(f != null) {__ActionBefore=(string)f;} }
		}

		public string NoteCode
		{
			get { if (_AltatecOpts.Filters.GetFilter == null) { return __NoteCode; } else { return (string)_AltatecOpts.Filters.GetFilter(this, "NoteCode", __NoteCode); } }
			set { object f = SetFilter(value, "NoteCode"); if(f != null) {__NoteCode=(string)f;} }
		}

		public string Status
		{
			get { if (_AltatecOpts.Filters.GetFilter == null) { return __Status; } else { return (string)_AltatecOpts.Filters.GetFilter(this, "Status", __Status); } }
			set { object f = SetFilter(value, "Status"); if(f != null) {__Status=(string)f;} }
		}

		public string NoteText
		{
			get { if (_AltatecOpts.Filters.GetFilter == null) { return __NoteText; } else { return (string)_AltatecOpts.Filters.GetFilter(this, "NoteText", __NoteText); } }
			set { object f = SetFilter(value, "NoteText"); if(f != null) {__NoteText=(string)f;} }
		}

		public string DataType
		{
			get { if (_AltatecOpts.Filters.GetFilter == null) { return __DataType; } else { return (string)_AltatecOpts.Filters.GetFilter(this, "DataType", __DataType); } }
			set { object f = SetFilter(value, "DataType"); if(f != null) {__DataType=(string)f;} }
		}

		public string ReportID
		{
			get { if (_AltatecOpts.Filters.GetFilter == null) { return __ReportID; } else { return (string)_AltatecOpts.Filters.GetFilter(this, "ReportID", __ReportID); } }
			set { object f = SetFilter(value, "ReportID"); if(f != null) {__ReportID=(string)f;} }
		}

		
		/// <summary>
		/// Serializes by the runtime type, so a subclass instance is written with its own fields
		/// rather than as a NoteType.
		/// </summary>
		public override string Xml
		{
			get { return Emf.Xml.EmfXMLSerializer.ToXml(this, GetType()); }
		}

		
		/// <summary>
		/// Hides the IdentType version so callers get a NoteType back. Parent links are rebuilt
		/// after parsing because the deserializer fills fields without wiring children to their
		/// owners.
		/// </summary>
		public static new NoteType FromXml(string Xml)
		{
			NoteType tmp = (NoteType)Emf.Xml.EmfXMLSerializer.FromXml(Xml, typeof(NoteType));
			tmp._DeserializeFixParents(null);
			return tmp;
		}
		
		/// <summary>
		/// The supplied options are assigned before fixing parents. This lets the set-filter pass
		/// inside _DeserializeFixParents see the caller's filters rather than the defaults from
		/// construction.
		/// </summary>
		public static new NoteType FromXml(string Xml, Emf.Xml.EmfXmlOptions xmlOptions)
		{
			NoteType tmp = (NoteType)Emf.Xml.EmfXMLSerializer.FromXml(Xml, typeof(NoteType));
			tmp._AltatecOpts=xmlOptions;
			tmp._DeserializeFixParents(null);
			return tmp;
		}

		/// <summary>
		/// The instance is built with the caller's options first and then populated in place. No
		/// parent-fixing call follows here.
		/// </summary>
		public new static NoteType FromLegacyXml(string Xml, Emf.Xml.EmfXmlOptions xmlOptions)
		{
			NoteType ret = new NoteType(xmlOptions);
			Emf.Xml.EmfXMLSerializer.FromLegacyXml(Xml, ret);
			return ret;
		}
		
		public new static NoteType FromLegacyXml(string Xml)
		{
			// Uses DefaultCreate true and DefaultAttributes false. Children missing from the
			// legacy text are therefore created on first read.
			NoteType ret = new NoteType(true, false);
			Emf.Xml.EmfXMLSerializer.FromLegacyXml(Xml, ret);
			return ret;
		}
		

		
		/// <summary>
		/// Adds nothing beyond the base behaviour. Per-attribute defaults for this type would go
		/// here, since every constructor calls it after ClearAttributes.
		/// </summary>
		public override void InitAttrs()
		{
			base.InitAttrs();


		}
		
		public override void ClearAttributes()
		{
			base.ClearAttributes();


		}

		
		
		/// <summary>
		/// Every constructor runs ClearAttributes then InitAttrs, so defaults are applied to a
		/// cleared state.
		/// </summary>
		public NoteType(Emf.Xml.IEmfXML parentObj)
			: base(parentObj)
		{
			ClearAttributes();
			InitAttrs();
		}

		public NoteType(Emf.Xml.EmfXmlOptions opts)
			: base(opts)
		{
			ClearAttributes();
			InitAttrs();
		}		

		public NoteType()
			:base(null)
		{
			ClearAttributes();
			InitAttrs();
		}

		/// <summary>
		/// Both flags are written into the options from base(null) before clearing and
		/// initialising. InitAttrs can therefore already see DefaultAttributes.
		/// </summary>
		public NoteType(bool DefaultCreate, bool DefaultAttributes)
			: base(null)
		{
			_AltatecOpts.DefaultCreate = DefaultCreate;
			_AltatecOpts.DefaultAttributes = DefaultAttributes;
			ClearAttributes();
			InitAttrs();
		}




		
		/// <summary>
		/// The base links this object to parentObj first, then each existing child is re-parented
		/// to this note.
		/// </summary>
		public override void _DeserializeFixParents(Emf.Xml.IEmfXML parentObj)
		{
			base._DeserializeFixParents(parentObj);

			if(__AuthorID != null) {  __AuthorID._DeserializeFixParents(this); }
			if(__OwnerID != null) {  __OwnerID._DeserializeFixParents(this); }

			// When a set filter exists, each string is assigned to itself so stored values pass
			// through it. For example, a NoteText of "abc" read raw from XML becomes whatever
			// SetFilter returns for "abc", or stays "abc" if it returns null.
			if(_AltatecOpts.Filters.SetFilter != null)
			{
					ReportID = __ReportID;
			NoteText = __NoteText;
			DataType = __DataType;
			Time = __Time;
			Status = __Status;
			NoteCode = __NoteCode;
			Urgency = __Urgency;
			AssignedDate = __AssignedDate;
			ActionBefore = __ActionBefore;
			}
		}
		
		/// <summary>
		/// False when no child object exists. Otherwise the answer is the child's own _IsDefined,
		/// so a lazily created empty child can still count as undefined.
		/// </summary>
		public bool AuthorID_IsDefined 
		{
			get
			{
				if(__AuthorID==null) return false;
				if(__AuthorID!=null) return (__AuthorID as Emf.Xml.IEmfXML)._IsDefined();
				return true;
			}
		}
		
		/// <summary>
		/// Defined means the field is non-null. An empty string counts as defined.
		/// </summary>
		public bool ActionBefore_IsDefined 
		{
			get
			{
				return __ActionBefore!=null;
			}
		}
		
		public bool AssignedDate_IsDefined 
		{
			get
			{
				return __AssignedDate!=null;
			}
		}
		
		public bool NoteCode_IsDefined 
		{
			get
			{
				return __NoteCode!=null;
			}
		}
		
		public bool Urgency_IsDefined 
		{
			get
			{
				return __Urgency!=null;
			}
		}
		
		public bool DataType_IsDefined 
		{
			get
			{
				return __DataType!=null;
			}
		}
		
		public bool OwnerID_IsDefined 
		{
			get
			{
				if(__OwnerID==null) return false;
				if(__OwnerID!=null) return (__OwnerID as Emf.Xml.IEmfXML)._IsDefined();
				return true;
			}
		}
		
		public bool NoteText_IsDefined 
		{
			get
			{
				return __NoteText!=null;
			}
		}
		
		public bool Status_IsDefined 
		{
			get
			{
				return __Status!=null;
			}
		}
		
		public bool ReportID_IsDefined 
		{
			get
			{
				return __ReportID!=null;
			}
		}
		
		public bool Time_IsDefined 
		{
			get
			{
				return __Time!=null;
			}
		}
	}	
	
	/// <summary>
	/// Originator element holding a system description and two organisation identifiers. It may
	/// appear as a nullable root element in the schema namespace.
	/// </summary>
	[Serializable]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[XmlRoot(Namespace="http://www.altatec.com/emisopen/MedicalRecord", IsNullable=true)]
	[XmlType(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
	[global::System.CodeDom.Compiler.GeneratedCode("cxsc", "0.57.0.0")]
	public class OriginatorType : Emf.Xml.EmfXmlBaseType
	{

		private OriginatorTypeSystem __System;
		private IdentType __OrganisationType;
		private IdentType __Organisation;
		
		/// <summary>
		/// Inside this class the name System resolves to this property. The attributes therefore
		/// use global::System to reach the framework namespace.
		/// </summary>
		[XmlElement("System", Form=global::System.Xml.Schema.XmlSchemaForm.Qualified)]
		public OriginatorTypeSystem System
		{
			// Same lazy creation as the IdentType children: with DefaultCreate on, the first read
			// makes an empty OriginatorTypeSystem parented here.
			get { if (_AltatecOpts.DefaultCreate) { if (__System == null) { __System = new OriginatorTypeSystem(this); } } return __System; }
			set { __System = value; if (__System != null) {__System._DeserializeFixParents(this);} }
		}

		[XmlElement("OrganisationType", Form=global::System.Xml.Schema.XmlSchemaForm.Qualified)]
		public IdentType OrganisationType
		{
			get { if (_AltatecOpts.DefaultCreate) { if (__OrganisationType == null) { __OrganisationType = new IdentType(this); } } return __OrganisationType; }
			set { __OrganisationType = value; if (__OrganisationType != null) {__OrganisationType._DeserializeFixParents(this);} }
		}

		[XmlElement("Organisation", Form=global::System.Xml.Schema.XmlSchemaForm.Qualified)]
		public IdentType Organisation
		{
			get { if (_AltatecOpts.DefaultCreate) { if (__Organisation == null) { __Organisation = new IdentType(this); } } return __Organisation; }
			set { __Organisation = value; if (__Organisation != null) {__Organisation._DeserializeFixParents(this);} }
		}

		
		/// <summary>
		/// Declared virtual here because the base type has no Xml property to override. Subclasses
		/// can replace it, and GetType keeps output tied to the runtime type.
		/// </summary>
		public virtual string Xml
		{
			get { return Emf.Xml.EmfXMLSerializer.ToXml(this, GetType()); }
		}

		
		public static OriginatorType FromXml(string Xml)
		{
			OriginatorType tmp = (OriginatorType)Emf.Xml.EmfXMLSerializer.FromXml(Xml, typeof(OriginatorType));
			tmp._DeserializeFixParents(null);
			return tmp;
		}
		
		public static OriginatorType FromXml(string Xml, Emf.Xml.EmfXmlOptions xmlOptions)
		{
			OriginatorType tmp = (OriginatorType)Emf.Xml.EmfXMLSerializer.FromXml(Xml, typeof(OriginatorType));
			tmp._AltatecOpts=xmlOptions;
			tmp._DeserializeFixParents(null);
			return tmp;
		}

		/// <summary>
		/// Constructs with the caller's options, then lets the legacy reader populate the existing
		/// object in place.
		/// </summary>
		public static OriginatorType FromLegacyXml(string Xml, Emf.Xml.EmfXmlOptions xmlOptions)
		{
			OriginatorType ret = new OriginatorType(xmlOptions);
			Emf.Xml.EmfXMLSerializer.FromLegacyXml(Xml, ret);
			return ret;
		}
		
		public static OriginatorType FromLegacyXml(string Xml)
		{
			OriginatorType ret = new OriginatorType(true, false);
			Emf.Xml.EmfXMLSerializer.FromLegacyXml(Xml, ret);
			return ret;
		}
		

		
		public override void InitAttrs()
		{
			base.InitAttrs();


		}
		
		public override void ClearAttributes()
		{
			base.ClearAttributes();


		}

		
		
		public OriginatorType(Emf.Xml.IEmfXML parentObj)
			: base(parentObj)
		{
			ClearAttributes();
			InitAttrs();
		}

		public OriginatorType(Emf.Xml.EmfXmlOptions opts)
			: base(opts)
		{
			ClearAttributes();
			InitAttrs();
		}		

		public OriginatorType()
			:base(null)
		{
			ClearAttributes();
			InitAttrs();
		}

		public OriginatorType(bool DefaultCreate, bool DefaultAttributes)
			: base(null)
		{
			_AltatecOpts.DefaultCreate = DefaultCreate;
			_AltatecOpts.DefaultAttributes = DefaultAttributes;
			ClearAttributes();
			InitAttrs();
		}




		
		/// <summary>
		/// Only children need re-parenting here. This class has no string fields, so there is no
		/// set-filter pass.
		/// </summary>
		public override void _DeserializeFixParents(Emf.Xml.IEmfXML parentObj)
		{
			base._DeserializeFixParents(parentObj);

			if(__System != null) {  __System._DeserializeFixParents(this); }
			if(__Organisation != null) {  __Organisation._DeserializeFixParents(this); }
			if(__OrganisationType != null) {  __OrganisationType._DeserializeFixParents(this); }

		}
		
		/// <summary>
		/// Reports the child's own _IsDefined, or false when no child object has been created or
		/// assigned.
		/// </summary>
		public bool System_IsDefined 
		{
			get
			{
				if(__System==null) return false;
				if(__System!=null) return (__System as Emf.Xml.IEmfXML)._IsDefined();
				return true;
			}
		}
		
		public bool Organisation_IsDefined 
		{
			get
			{
				if(__Organisation==null) return false;
				if(__Organisation!=null) return (__Organisation as Emf.Xml.IEmfXML)._IsDefined();
				return true;
			}
		}
		
		public bool OrganisationType_IsDefined 
		{
			get
			{
				if(__OrganisationType==null) return false;
				if(__OrganisationType!=null) return (__OrganisationType as Emf.Xml.IEmfXML)._IsDefined();
				return true;
			}
		}
	}	
	
	/// <summary>
	/// Maps to the anonymous type of the System element inside OriginatorType rather than to a
	/// named schema type.
	/// </summary>
	[Serializable]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[XmlType(Namespace="http://www.altatec.com/emisopen/MedicalRecord", AnonymousType=true)]
	[global::System.CodeDom.Compiler.GeneratedCode("cxsc", "0.57.0.0")]
	public class OriginatorTypeSystem : Emf.Xml.EmfXmlBaseType
	{

		private string __Name;
		private string __Version;
		
		public string Name
		{
			// Same filter rule as the note fields: the get filter, when present, sees this object,
			// "Name" and the stored value.
			get { if (_AltatecOpts.Filters.GetFilter == null) { return __Name; } else { return (string)_AltatecOpts.Filters.GetFilter(this, "Name", __Name); } }
			set { object f = SetFilter(value, "Name"); if(f != null) {__Name=(string)f;} }
		}

		public string Version
		{
			get { if (_AltatecOpts.Filters.GetFilter == null) { return __Version; } else { return (string)_AltatecOpts.Filters.GetFilter(this, "Version", __Version); } }
			set { object f = SetFilter(value, "Version"); if(f != null) {__Version=(string)f;} }
		}

		
		public virtual string Xml
		{
			get { return Emf.Xml.EmfXMLSerializer.ToXml(this, GetType()); }
		}

		
		public static OriginatorTypeSystem FromXml(string Xml)
		{
			OriginatorTypeSystem tmp = (OriginatorTypeSystem)Emf.Xml.EmfXMLSerializer.FromXml(Xml, typeof(OriginatorTypeSystem));
			tmp._DeserializeFixParents(null);
			return tmp;
		}
		
		public static OriginatorTypeSystem FromXml(string Xml, Emf.Xml.EmfXmlOptions xmlOptions)
		{
			OriginatorTypeSystem tmp = (OriginatorTypeSystem)Emf.Xml.EmfXMLSerializer.FromXml(Xml, typeof(OriginatorTypeSystem));
			tmp._AltatecOpts=xmlOptions;
			tmp._DeserializeFixParents(null);
			return tmp;
		}

		/// <summary>
		/// Populates an instance built with the caller's options, so filters apply to values set
		/// during legacy reading.
		/// </summary>
		public static OriginatorTypeSystem FromLegacyXml(string Xml, Emf.Xml.EmfXmlOptions xmlOptions)
		{
			OriginatorTypeSystem ret = new OriginatorTypeSystem(xmlOptions);
			Emf.Xml.EmfXMLSerializer.FromLegacyXml(Xml, ret);
			return ret;
		}
		
		public static OriginatorTypeSystem FromLegacyXml(string Xml)
		{
			OriginatorTypeSystem ret = new OriginatorTypeSystem(true, false);
			Emf.Xml.EmfXMLSerializer.FromLegacyXml(Xml, ret);
			return ret;
		}
		

		
		public override void InitAttrs()
		{
			base.InitAttrs();


		}
		
		public override void ClearAttributes()
		{
			base.ClearAttributes();


		}

		
		
		public OriginatorTypeSystem(Emf.Xml.IEmfXML parentObj)
			: base(parentObj)
		{
			ClearAttributes();
			InitAttrs();
		}

		public OriginatorTypeSystem(Emf.Xml.EmfXmlOptions opts)
			: base(opts)
		{
			ClearAttributes();
			InitAttrs();
		}		

		public OriginatorTypeSystem()
			:base(null)
		{
			ClearAttributes();
			InitAttrs();
		}

		public OriginatorTypeSystem(bool DefaultCreate, bool DefaultAttributes)
			: base(null)
		{
			_AltatecOpts.DefaultCreate = DefaultCreate;
			_AltatecOpts.DefaultAttributes = DefaultAttributes;
			ClearAttributes();
			InitAttrs();
		}




		
		public override void _DeserializeFixParents(Emf.Xml.IEmfXML parentObj)
		{
			base._DeserializeFixParents(parentObj);


			// Pushes Name and Version back through the set filter after parsing, in that order,
			// only when a set filter is configured.
			if(_AltatecOpts.Filters.SetFilter != null)
			{
					Name = __Name;
			Version = __Version;
			}
		}
		
		public bool Name_IsDefined 
		{
			get
			{
				// Non-null means defined, regardless of filters.
				return __Name!=null;
			}
		}
		
		public bool Version_IsDefined 
		{
			get
			{
				return __Version!=null;
			}
		}
	}	
	
	/// <summary>
	/// Location type extending IdentType with a single description string, usable as a nullable
	/// root element.
	/// </summary>
	[Serializable]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[XmlRoot(Namespace="http://www.altatec.com/emisopen/MedicalRecord", IsNullable=true)]
	[XmlType(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
	[global::System.CodeDom.Compiler.GeneratedCode("cxsc", "0.57.0.0")]
	public class TypeOfLocationType : IdentType
	{

		private string __Description;
		
		public string Description
		{
			get { if (_AltatecOpts.Filters.GetFilter == null) { return __Description; } else { return (string)_AltatecOpts.Filters.GetFilter(this, "Description", __Description); } }
			set { object f = SetFilter(value, "Description"); if(f != null) {__Description=(string)f;} }
		}

		
		/// <summary>
		/// Overrides the IdentType output so the added Description element is written along with
		/// the runtime type's fields.
		/// </summary>
		public override string Xml
		{
			get { return Emf.Xml.EmfXMLSerializer.ToXml(this, GetType()); }
		}

		
		/// <summary>
		/// Returns the derived type, hiding the IdentType parser of the same name.
		/// </summary>
		public static new TypeOfLocationType FromXml(string Xml)
		{
			TypeOfLocationType tmp = (TypeOfLocationType)Emf.Xml.EmfXMLSerializer.FromXml(Xml, typeof(TypeOfLocationType));
			tmp._DeserializeFixParents(null);
			return tmp;
		}
		
		public static new TypeOfLocationType FromXml(string Xml, Emf.Xml.EmfXmlOptions xmlOptions)
		{
			TypeOfLocationType tmp = (TypeOfLocationType)Emf.Xml.EmfXMLSerializer.FromXml(Xml, typeof(TypeOfLocationType));
			tmp._AltatecOpts=xmlOptions;
			tmp._DeserializeFixParents(null);
			return tmp;
		}

		public new static TypeOfLocationType FromLegacyXml(string Xml, Emf.Xml.EmfXmlOptions xmlOptions)
		{
			TypeOfLocationType ret = new TypeOfLocationType(xmlOptions);
			Emf.Xml.EmfXMLSerializer.FromLegacyXml(Xml, ret);
			return ret;
		}
		
		public new static TypeOfLocationType FromLegacyXml(string Xml)
		{
			// Same defaults as the other parameterless legacy readers: children are auto-created
			// and default attributes are not applied.
			TypeOfLocationType ret = new TypeOfLocationType(true, false);
			Emf.Xml.EmfXMLSerializer.FromLegacyXml(Xml, ret);
			return ret;
		}
		

		
		public override void InitAttrs()
		{
			base.InitAttrs();


		}
		
		public override void ClearAttributes()
		{
			base.ClearAttributes();


		}

		
		
		public TypeOfLocationType(Emf.Xml.IEmfXML parentObj)
			: base(parentObj)
		{
			ClearAttributes();
			InitAttrs();
		}

		public TypeOfLocationType(Emf.Xml.EmfXmlOptions opts)
			: base(opts)
		{
			ClearAttributes();
			InitAttrs();
		}		

		public TypeOfLocationType()
			:base(null)
		{
			ClearAttributes();
			InitAttrs();
		}

		public TypeOfLocationType(bool DefaultCreate, bool DefaultAttributes)
			: base(null)
		{
			_AltatecOpts.DefaultCreate = DefaultCreate;
			_AltatecOpts.DefaultAttributes = DefaultAttributes;
			ClearAttributes();
			InitAttrs();
		}




		
		/// <summary>
		/// The base handles parent linking and any IdentType fields. Only Description needs
		/// re-filtering at this level.
		/// </summary>
		public override void _DeserializeFixParents(Emf.Xml.IEmfXML parentObj)
		{
			base._DeserializeFixParents(parentObj);


			if(_AltatecOpts.Filters.SetFilter != null)
			{
					// A self-assignment that routes the raw parsed value through SetFilter. A null
					// filter result keeps the raw text.
					Description = __Description;
			}
		}
		
		public bool Description_IsDefined 
		{
			get
			{
				// True for any non-null Description, including an empty one.
				return __Description!=null;
			}
		}
	}	
}
