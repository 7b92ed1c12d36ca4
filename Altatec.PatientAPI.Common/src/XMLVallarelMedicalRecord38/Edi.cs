using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;
using System.Xml.Schema;
using Altatec.MessageFramework.Xml;
using System.ComponentModel;
using System.Diagnostics;


namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38
{
	[Serializable()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
	[System.ComponentModel.DesignerCategory("code")]
	[System.Diagnostics.DebuggerStepThrough()]
	public class EDIOrderTypeFormDestination : IdentType
	{
		#region Field
		private string __Description;
		#endregion

		#region Property

		public string Description {
			get 
			{
					if (this._AltatecOpts.Filters.GetFilter == null)
						return this.__Description;
					else
						return (string)this._AltatecOpts.Filters.GetFilter(this, "Description", this.__Description);
					
			}
			set 
			{
				object tempDescription = this.SetFilter(value, "Description");
				
				if (tempDescription != null)
				{
					this.__Description = (string)tempDescription;
				} 
				
			}
		}

		#endregion
		#region Serialization

		public override string Xml
		{
			get {
                return EmfXMLSerializer.ToXml( this, this.GetType() );
			}
		}

        public static EDIOrderTypeFormDestination FromXml( string Xml )
		{
			EDIOrderTypeFormDestination tempEDIOrderTypeFormDestination = (EDIOrderTypeFormDestination) EmfXMLSerializer.FromXml( Xml, typeof( EDIOrderTypeFormDestination ) );
            tempEDIOrderTypeFormDestination._DeserializeFixParents(null);
			return tempEDIOrderTypeFormDestination;
		}

        public static EDIOrderTypeFormDestination FromXml(string Xml, EmfXmlOptions xmlOptions)
        {
            EDIOrderTypeFormDestination tempEDIOrderTypeFormDestination = (EDIOrderTypeFormDestination)EmfXMLSerializer.FromXml(Xml, typeof(EDIOrderTypeFormDestination));
            tempEDIOrderTypeFormDestination._AltatecOpts = xmlOptions;
            tempEDIOrderTypeFormDestination._DeserializeFixParents(null);
            return tempEDIOrderTypeFormDestination;
        }

        public static EDIOrderTypeFormDestination FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
        {
            EDIOrderTypeFormDestination tempEDIOrderTypeFormDestination = new EDIOrderTypeFormDestination(xmlOptions);
            EmfXMLSerializer.FromLegacyXml( Xml,  tempEDIOrderTypeFormDestination );
            return tempEDIOrderTypeFormDestination;
        }

        public static EDIOrderTypeFormDestination FromLegacyXml(string Xml)
        {
            EDIOrderTypeFormDestination tempEDIOrderTypeFormDestination = new EDIOrderTypeFormDestination(true, false);
            EmfXMLSerializer.FromLegacyXml( Xml,  tempEDIOrderTypeFormDestination );
            return tempEDIOrderTypeFormDestination;
        }
		#endregion
        #region Constructors

        public override void InitAttrs()
        {
            base.InitAttrs();
        }

        public override void ClearAttributes()
        {
            base.ClearAttributes();
        }

        public EDIOrderTypeFormDestination(IEmfXML parentObj)
            : base(parentObj)
        {
            this.ClearAttributes();
            this.InitAttrs();
        }

        public EDIOrderTypeFormDestination(EmfXmlOptions opts)
            : base(opts)
        {
            this.ClearAttributes();
            this.InitAttrs();
        }

        public EDIOrderTypeFormDestination()
            : base((IEmfXML)null)
        {
            this.ClearAttributes();
            this.InitAttrs();
        }

        public EDIOrderTypeFormDestination(bool DefaultCreate, bool DefaultAttributes)
            : base((IEmfXML)null)
        {
            _AltatecOpts.DefaultCreate = DefaultCreate;
            _AltatecOpts.DefaultAttributes = DefaultAttributes;

            this.ClearAttributes();
            this.InitAttrs();
        }
        #endregion
        #region Deserialization Data Fixups

        public override void _DeserializeFixParents(IEmfXML parentObj)
        {
            base._DeserializeFixParents(parentObj);

            if (_AltatecOpts.Filters.SetFilter != null)
            {
                this.Description = this.__Description;
            }
        }
        #endregion
        #region IsDefined Methods

        public bool Description_IsDefined
        {
			get 
			{
				if ( this.__Description != null ) 
					return true; 
				else 
					return false;
			}
        }
        #endregion

	}
	[Serializable()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
	[System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord", IsNullable=true)]
	[System.ComponentModel.DesignerCategory("code")]
	[System.Diagnostics.DebuggerStepThrough()]
	public class EDIPathologyReportListType : EmfXmlBaseType
	{
		#region Field
		private PathologyReportTypeCollection __PathologyReport;
		#endregion

		#region Property

		[System.Xml.Serialization.XmlElement("PathologyReport", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public PathologyReportType[] _PathologyReport {
			get {
				return PathologyReportTypeCollection.ToArray(this.__PathologyReport);
			}
			set {
				this.__PathologyReport = PathologyReportTypeCollection.FromArray( value );
                if (this.__PathologyReport != null)
                {
                    this.__PathologyReport._DeserializeFixParents(this);
                }
			}
		}

		[System.Xml.Serialization.XmlIgnore]
        public PathologyReportTypeCollection PathologyReport {
			get {
                if (this.__PathologyReport == null)
                {
                    this.__PathologyReport = new PathologyReportTypeCollection(this);
                }

				return this.__PathologyReport;
			}
			set {
				this.__PathologyReport = value;
                if (this.__PathologyReport != null)
                {
                    this.__PathologyReport._DeserializeFixParents(this);
                }
			}
		}

		#endregion
		#region Serialization

		public virtual string Xml
		{
			get {
                return EmfXMLSerializer.ToXml( this, this.GetType() );
			}
		}

        public static EDIPathologyReportListType FromXml( string Xml )
		{
			EDIPathologyReportListType tempEDIPathologyReportListType = (EDIPathologyReportListType) EmfXMLSerializer.FromXml( Xml, typeof( EDIPathologyReportListType ) );
            tempEDIPathologyReportListType._DeserializeFixParents(null);
			return tempEDIPathologyReportListType;
		}

        public static EDIPathologyReportListType FromXml(string Xml, EmfXmlOptions xmlOptions)
        {
            EDIPathologyReportListType tempEDIPathologyReportListType = (EDIPathologyReportListType)EmfXMLSerializer.FromXml(Xml, typeof(EDIPathologyReportListType));
            tempEDIPathologyReportListType._AltatecOpts = xmlOptions;
            tempEDIPathologyReportListType._DeserializeFixParents(null);
            return tempEDIPathologyReportListType;
        }

        public static EDIPathologyReportListType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
        {
            EDIPathologyReportListType tempEDIPathologyReportListType = new EDIPathologyReportListType(xmlOptions);
            EmfXMLSerializer.FromLegacyXml( Xml,  tempEDIPathologyReportListType );
            return tempEDIPathologyReportListType;
        }

        public static EDIPathologyReportListType FromLegacyXml(string Xml)
        {
            EDIPathologyReportListType tempEDIPathologyReportListType = new EDIPathologyReportListType(true, false);
            EmfXMLSerializer.FromLegacyXml( Xml,  tempEDIPathologyReportListType );
            return tempEDIPathologyReportListType;
        }
		#endregion
        #region Constructors

        public override void InitAttrs()
        {
            base.InitAttrs();
        }

        public override void ClearAttributes()
        {
            base.ClearAttributes();
        }

        public EDIPathologyReportListType(IEmfXML parentObj)
            : base(parentObj)
        {
            this.ClearAttributes();
            this.InitAttrs();
        }

        public EDIPathologyReportListType(EmfXmlOptions opts)
            : base(opts)
        {
            this.ClearAttributes();
            this.InitAttrs();
        }

        public EDIPathologyReportListType()
            : base(null)
        {
            this.ClearAttributes();
            this.InitAttrs();
        }

        public EDIPathologyReportListType(bool DefaultCreate, bool DefaultAttributes)
            : base(null)
        {
            _AltatecOpts.DefaultCreate = DefaultCreate;
            _AltatecOpts.DefaultAttributes = DefaultAttributes;

            this.ClearAttributes();
            this.InitAttrs();
        }
        #endregion
        #region Deserialization Data Fixups

        public override void _DeserializeFixParents(IEmfXML parentObj)
        {
            base._DeserializeFixParents(parentObj);

            if (this.__PathologyReport != null)
            {
                this.__PathologyReport._DeserializeFixParents(this);
            }
        }
        #endregion
        #region IsDefined Methods

        public bool PathologyReport_IsDefined
        {
			get 
			{
                if ( this.__PathologyReport == null ) 
                    return false;
                
                if ( this.__PathologyReport != null )
                    return ((IEmfXML)this.__PathologyReport)._IsDefined();
                
                return true;
			}
        }
        #endregion

	}
}
