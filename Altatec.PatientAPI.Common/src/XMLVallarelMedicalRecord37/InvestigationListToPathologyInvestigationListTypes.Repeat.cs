namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37
{
#pragma warning disable 1591 // Disable XML Documentation warnings
#pragma warning disable 1659
#pragma warning disable 1584

using System;
using System.Diagnostics;
using System.Xml.Serialization;
using Altatec.MessageFramework.Xml;
using Altatec.PatientAPI.Common.XMLVallarelAuthObsHistoryOutput712;
using Altatec.PatientAPI.Common.XMLVallarelClinicalCoding27;
using Altatec.PatientAPI.Common.XMLVallarelLocation23;
using System.Xml.Schema;
using Altatec.PatientAPI.Common.XMLVallarelPrescriptionChairmedsRepeatdt14;
using Altatec.Entities;
using System.CodeDom.Compiler;
using Altatec.PatientAPI.Common.XMLVallarelProblemIssuesObservations38;
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
	[System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord", IsNullable=true)]
	public class InvestigationListType : EmfXmlBaseType
	{
		
		private InvestigationTypeCollection __Investigation;
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("Investigation", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public InvestigationType[] _Investigation {
			get {
				return InvestigationTypeCollection.ToArray(__Investigation);
			}
			set {
				__Investigation = InvestigationTypeCollection.FromArray(value);
				if (__Investigation != null)
				{
					__Investigation._DeserializeFixParents(this);
				}
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public InvestigationTypeCollection Investigation {
			get {
				if ((__Investigation == null))
				{
					__Investigation = new InvestigationTypeCollection(this);
				}
				return __Investigation;
			}
			set {
				__Investigation = value;
				if (__Investigation != null)
				{
					__Investigation._DeserializeFixParents(this);
				}
			}
		}
		
    	public virtual string Xml {
			get {
				return EmfXMLSerializer.ToXml(this, this.GetType());
			}
		}
		
		public static InvestigationListType FromXml(string Xml)
		{
			InvestigationListType ret = (InvestigationListType) EmfXMLSerializer.FromXml(Xml, typeof(InvestigationListType));
			ret._DeserializeFixParents(null);
			return ret;
		}

		public static InvestigationListType FromXml(string Xml, EmfXmlOptions xmlOptions)
		{
			InvestigationListType ret = (InvestigationListType) EmfXMLSerializer.FromXml(Xml, typeof(InvestigationListType));

			ret._AltatecOpts = xmlOptions;
			
			ret._DeserializeFixParents(null);
			
			return ret;
		}
		
		public static InvestigationListType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
		{
			InvestigationListType ret = new InvestigationListType(xmlOptions);
			EmfXMLSerializer.FromLegacyXml(Xml,ret);
			return ret;
		}


		public static InvestigationListType FromLegacyXml(string Xml)
		{
			InvestigationListType ret = new InvestigationListType(true, false);
			EmfXMLSerializer.FromLegacyXml(Xml,ret);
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
		public InvestigationListType(IEmfXML parentObj) : base(parentObj)
		{
			this.ClearAttributes();
			this.InitAttrs();
		}
		
		public InvestigationListType(EmfXmlOptions opts) : base(opts)
		{
			this.ClearAttributes();
			this.InitAttrs();
		}
		
		public InvestigationListType() : base(null)
		{
			this.ClearAttributes();
			this.InitAttrs();
		}
		
		public InvestigationListType(bool DefaultCreate, bool DefaultAttributes) : base(null)
		{
			_AltatecOpts.DefaultCreate = DefaultCreate;
			_AltatecOpts.DefaultAttributes = DefaultAttributes;
			this.ClearAttributes();
			this.InitAttrs();
		}
		

		public override void _DeserializeFixParents(IEmfXML parentObj)
		{
			base._DeserializeFixParents(parentObj);
			if (__Investigation != null)
				__Investigation._DeserializeFixParents(this);
		}




		public bool Investigation_IsDefined {
			get {
				if (__Investigation == null) return false;

				if (__Investigation != null)
					return __Investigation._IsDefined();
				else
					return true;
			}
		}		
		



		
	}
	

	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
	public class InvestigationType : InvestigationTypeBase, IEmfXMLNameManglerHandler
	{
		
		private string __AssignedDate;
		private short __DatePart;
		private bool __DatePartSpecified;                    
		private string __AssignedTime;
		private string __DescriptiveText;
		private AuthorType __OriginalAuthor;
		private IdentType __AuthorID;
		private string __PolicyID;
		private EventTypeCollection __EventList;
		
		/// <remarks/>
		public string AssignedDate {
			get {
				if (_AltatecOpts.Filters.GetFilter == null)
					return __AssignedDate;
				else
					return (string) _AltatecOpts.Filters.GetFilter(this, "AssignedDate", __AssignedDate);
			}
			set {
				object filterResult = SetFilter(value, "AssignedDate");
				if (filterResult != null)
				{
					__AssignedDate = (string) filterResult;
				}
			}
		}
		
		/// <remarks/>
		public short DatePart {
			get {
				if (_AltatecOpts.Filters.GetFilter == null)
					return __DatePart;
				else
					return (short) _AltatecOpts.Filters.GetFilter(this, "DatePart", __DatePart);
			}
			set {
				object filterResult = SetFilter(value, "DatePart");
				if (filterResult != null)
				{
					__DatePart = (short) filterResult;
				}
				
				DatePartSpecified = !(filterResult == null);
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool DatePartSpecified {
			get {
				return __DatePartSpecified;
			}
			set {
				__DatePartSpecified = value;
			}
		}							
		
		/// <remarks/>
		public string AssignedTime {
			get {
				if (_AltatecOpts.Filters.GetFilter == null)
					return __AssignedTime;
				else
					return (string) _AltatecOpts.Filters.GetFilter(this, "AssignedTime", __AssignedTime);
			}
			set {
				object filterResult = SetFilter(value, "AssignedTime");
				if (filterResult != null)
				{
					__AssignedTime = (string) filterResult;
				}
			}
		}						
		
		/// <remarks/>
		public string DescriptiveText {
			get {
				if (_AltatecOpts.Filters.GetFilter == null)
					return __DescriptiveText;
				else
					return (string) _AltatecOpts.Filters.GetFilter(this, "DescriptiveText", __DescriptiveText);
			}
			set {
				object filterResult = SetFilter(value, "DescriptiveText");
				if (filterResult != null)
				{
					__DescriptiveText = (string) filterResult;
				}
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("OriginalAuthor", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public AuthorType OriginalAuthor {
			get {
				if (_AltatecOpts.DefaultCreate)
				{
					if ((__OriginalAuthor == null))
					{
						__OriginalAuthor = new AuthorType(this);
					}
				}
				return __OriginalAuthor;
			}
			set {
				__OriginalAuthor = value;
				if (__OriginalAuthor != null)
				{
					__OriginalAuthor._DeserializeFixParents(this);
				}
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("AuthorID", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public IdentType AuthorID {
			get {
				if (_AltatecOpts.DefaultCreate)
				{
					if ((__AuthorID == null))
					{
						__AuthorID = new IdentType(this);
					}
				}
				return __AuthorID;
			}
			set {
				__AuthorID = value;
				if (__AuthorID != null)
				{
					__AuthorID._DeserializeFixParents(this);
				}
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public string PolicyID {
			get {
				if (_AltatecOpts.Filters.GetFilter == null)
					return __PolicyID;
				else
					return (string) _AltatecOpts.Filters.GetFilter(this, "PolicyID", __PolicyID);
			}
			set {
				object filterResult = SetFilter(value, "PolicyID");
				if (filterResult != null)
				{
					__PolicyID = (string) filterResult;
				}
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlArrayAttribute("EventList")]
		[System.Xml.Serialization.XmlArrayItemAttribute("Event", IsNullable=false)]
		public EventType[] _EventList {
			get {
				return EventTypeCollection.ToArray(__EventList);
			}
			set {
				__EventList = EventTypeCollection.FromArray(value);
				if (__EventList != null)
				{
					__EventList._DeserializeFixParents(this);
				}
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public EventTypeCollection EventList {
			get {
				if ((__EventList == null))
				{
					__EventList = new EventTypeCollection(this);
				}
				return __EventList;
			}
			set {
				__EventList = value;
				if (__EventList != null)
				{
					__EventList._DeserializeFixParents(this);
				}
			}
		}
		
    	public override string Xml {
			get {
				return EmfXMLSerializer.ToXml(this, this.GetType());
			}
		}
		
		public static InvestigationType FromXml(string Xml)
		{
			InvestigationType ret = (InvestigationType) EmfXMLSerializer.FromXml(Xml, typeof(InvestigationType));
			ret._DeserializeFixParents(null);
			return ret;
		}

		public static InvestigationType FromXml(string Xml, EmfXmlOptions xmlOptions)
		{
			InvestigationType ret = (InvestigationType) EmfXMLSerializer.FromXml(Xml, typeof(InvestigationType));

			ret._AltatecOpts = xmlOptions;
			
			ret._DeserializeFixParents(null);
			
			return ret;
		}
		
		public static InvestigationType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
		{
			InvestigationType ret = new InvestigationType(xmlOptions);
			EmfXMLSerializer.FromLegacyXml(Xml,ret);
			return ret;
		}


		public static InvestigationType FromLegacyXml(string Xml)
		{
			InvestigationType ret = new InvestigationType(true, false);
			EmfXMLSerializer.FromLegacyXml(Xml,ret);
			return ret;
		}
		public override void InitAttrs()
		{
			base.InitAttrs();
		}

		public override void ClearAttributes()
		{
			base.ClearAttributes();
                
			this.DatePartSpecified = false;
		}
		public InvestigationType(IEmfXML parentObj) : base(parentObj)
		{
			this.ClearAttributes();
			this.InitAttrs();
		}
		
		public InvestigationType(EmfXmlOptions opts) : base(opts)
		{
			this.ClearAttributes();
			this.InitAttrs();
		}
		
		public InvestigationType() : base((IEmfXML)null)
		{
			this.ClearAttributes();
			this.InitAttrs();
		}
		
		public InvestigationType(bool DefaultCreate, bool DefaultAttributes) : base((IEmfXML)null)
		{
			_AltatecOpts.DefaultCreate = DefaultCreate;
			_AltatecOpts.DefaultAttributes = DefaultAttributes;
			this.ClearAttributes();
			this.InitAttrs();
		}
		

		public override void _DeserializeFixParents(IEmfXML parentObj)
		{
			base._DeserializeFixParents(parentObj);
			if (__AuthorID != null)
				__AuthorID._DeserializeFixParents(this);
				
			if (__EventList != null)
				__EventList._DeserializeFixParents(this);
				
			if (__OriginalAuthor != null)
				__OriginalAuthor._DeserializeFixParents(this);

			if (_AltatecOpts.Filters.SetFilter != null)
			{
					
				if (DatePartSpecified)
					DatePart = __DatePart;
					
				PolicyID = __PolicyID;
					
				AssignedDate = __AssignedDate;
					
				AssignedTime = __AssignedTime;
					
				DescriptiveText = __DescriptiveText;
			}

		}






		public bool AssignedTime_IsDefined => __AssignedTime != null;



		public bool PolicyID_IsDefined => __PolicyID != null;



		public bool DescriptiveText_IsDefined => __DescriptiveText != null;



		public bool AssignedDate_IsDefined => __AssignedDate != null;


		public bool AuthorID_IsDefined {
			get {
				if (__AuthorID == null) return false;

				if (__AuthorID != null)
					return __AuthorID._IsDefined();
				else
					return true;
			}
		}		


		public bool OriginalAuthor_IsDefined {
			get {
				if (__OriginalAuthor == null) return false;

				if (__OriginalAuthor != null)
					return __OriginalAuthor._IsDefined();
				else
					return true;
			}
		}		


		public bool EventList_IsDefined {
			get {
				if (__EventList == null) return false;

				if (__EventList != null)
					return __EventList._IsDefined();
				else
					return true;
			}
		}		
		



		/// <summary>
		/// Called when the serialiser comes across a node that it can't store.
		/// We use this opportunity to rename some elements.
		/// </summary>
		public string _NameMangled(string elementName)
		{
			if (elementName == "Event") return "EventList";

			return null;
		}
	}
	

	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
	[System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord", IsNullable=true)]
	public class PathologyInvestigationListType : EmfXmlBaseType
	{
		
		private PathologyInvestigationTypeCollection __EDIInvestigation;
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("EDIInvestigation", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public PathologyInvestigationType[] _EDIInvestigation {
			get {
				return PathologyInvestigationTypeCollection.ToArray(__EDIInvestigation);
			}
			set {
				__EDIInvestigation = PathologyInvestigationTypeCollection.FromArray(value);
				if (__EDIInvestigation != null)
				{
					__EDIInvestigation._DeserializeFixParents(this);
				}
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public PathologyInvestigationTypeCollection EDIInvestigation {
			get {
				if ((__EDIInvestigation == null))
				{
					__EDIInvestigation = new PathologyInvestigationTypeCollection(this);
				}
				return __EDIInvestigation;
			}
			set {
				__EDIInvestigation = value;
				if (__EDIInvestigation != null)
				{
					__EDIInvestigation._DeserializeFixParents(this);
				}
			}
		}
		
		public virtual string Xml {
			get {
				return EmfXMLSerializer.ToXml(this, this.GetType());
			}
		}
		
		public static PathologyInvestigationListType FromXml(string Xml)
		{
			PathologyInvestigationListType ret = (PathologyInvestigationListType) EmfXMLSerializer.FromXml(Xml, typeof(PathologyInvestigationListType));
			ret._DeserializeFixParents(null);
			return ret;
		}

		public static PathologyInvestigationListType FromXml(string Xml, EmfXmlOptions xmlOptions)
		{
			PathologyInvestigationListType ret = (PathologyInvestigationListType) EmfXMLSerializer.FromXml(Xml, typeof(PathologyInvestigationListType));

			ret._AltatecOpts = xmlOptions;
			
			ret._DeserializeFixParents(null);
			
			return ret;
		}
		
		public static PathologyInvestigationListType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
		{
			PathologyInvestigationListType ret = new PathologyInvestigationListType(xmlOptions);
			EmfXMLSerializer.FromLegacyXml(Xml,ret);
			return ret;
		}


		public static PathologyInvestigationListType FromLegacyXml(string Xml)
		{
			PathologyInvestigationListType ret = new PathologyInvestigationListType(true, false);
			EmfXMLSerializer.FromLegacyXml(Xml,ret);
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
		public PathologyInvestigationListType(IEmfXML parentObj) : base(parentObj)
		{
			this.ClearAttributes();
			this.InitAttrs();
		}
		
		public PathologyInvestigationListType(EmfXmlOptions opts) : base(opts)
		{
			this.ClearAttributes();
			this.InitAttrs();
		}
		
		public PathologyInvestigationListType() : base(null)
		{
			this.ClearAttributes();
			this.InitAttrs();
		}
		
		public PathologyInvestigationListType(bool DefaultCreate, bool DefaultAttributes) : base(null)
		{
			_AltatecOpts.DefaultCreate = DefaultCreate;
			_AltatecOpts.DefaultAttributes = DefaultAttributes;
			this.ClearAttributes();
			this.InitAttrs();
		}
		

		public override void _DeserializeFixParents(IEmfXML parentObj)
		{
			base._DeserializeFixParents(parentObj);
			if (__EDIInvestigation != null)
				__EDIInvestigation._DeserializeFixParents(this);
		}




		public bool EDIInvestigation_IsDefined {
			get {
				if (__EDIInvestigation == null) return false;

				if (__EDIInvestigation != null)
					return __EDIInvestigation._IsDefined();
				else
					return true;
			}
		}		
		



		
	}
	

#pragma warning restore 1591
#pragma warning restore 1659
#pragma warning restore 1584
}
