using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;
using System.Diagnostics;
using System.ComponentModel;
using Altatec.MessageFramework.Xml;
using System.Xml.Schema;
using Altatec.MessageFramework;

namespace SysaLio.Schema
{
	/// <remarks/>
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[XmlType(AnonymousType=true)]
	[GeneratedCode("cxsc", "0.57.0.0")] 
	[Serializable]
	public class EWDSRequestBodyRequestMethodContentAltatecAccess : EmfXmlBaseType {
		string __Type;
		ushort __AccessId;
		bool __AccessIdSpecified;
		ushort __Cdb;
		bool __CdbSpecified;
		string __AccessPin;
		string __NhsNumber;
		string __CallingName;
		string __DateOfBirth;
		string __Password;
		string __PatientID;
		string __FromDate;
		string __UserID;

		/// <remarks/>
		public string Type {
			get {
				if (this._AltatecOpts.Filters.GetFilter == null)
					return this.__Type;
				else
					return (string)(this._AltatecOpts.Filters.GetFilter(this, "Type", this.__Type));
			}
			set {
				object obj = this.SetFilter(value, "Type");
				if (obj != null)
					this.__Type = (string)obj;
			}
		}

		/// <remarks/>
		public ushort AccessId {
			get {
				if (this._AltatecOpts.Filters.GetFilter == null)
					return this.__AccessId;
				else
					return (ushort)(this._AltatecOpts.Filters.GetFilter(this, "AccessId", this.__AccessId));
			}
			set {
				object obj = this.SetFilter(value, "AccessId");
				if (obj != null)
					this.__AccessId = (ushort)obj;
				this.AccessIdSpecified = (obj != null);
			}
		}

		/// <remarks/>
		[XmlIgnore]
		public bool AccessIdSpecified {
			get {
				return this.__AccessIdSpecified;
			}
			set {
				this.__AccessIdSpecified = value;
			}
		}

		/// <remarks/>
		public ushort Cdb {
			get {
				if (this._AltatecOpts.Filters.GetFilter == null)
					return this.__Cdb;
				else
					return (ushort)(this._AltatecOpts.Filters.GetFilter(this, "Cdb", this.__Cdb));
			}
			set {
				object obj = this.SetFilter(value, "Cdb");
				if (obj != null)
					this.__Cdb = (ushort)obj;
				this.CdbSpecified = (obj != null);
			}
		}

		/// <remarks/>
		[XmlIgnore]
		public bool CdbSpecified {
			get {
				return this.__CdbSpecified;
			}
			set {
				this.__CdbSpecified = value;
			}
		}

		/// <remarks/>
		[XmlElement(DataType="integer",Form=XmlSchemaForm.Qualified)]
		public string AccessPin {
			get {
				if (this._AltatecOpts.Filters.GetFilter == null)
					return this.__AccessPin;
				else
					return (string)(this._AltatecOpts.Filters.GetFilter(this, "AccessPin", this.__AccessPin));
			}
			set {
				object obj = this.SetFilter(value, "AccessPin");
				if (obj != null)
					this.__AccessPin = (string)obj;
			}
		}

		/// <remarks/>
		public string NhsNumber {
			get {
				if (this._AltatecOpts.Filters.GetFilter == null)
					return this.__NhsNumber;
				else
					return (string)(this._AltatecOpts.Filters.GetFilter(this, "NhsNumber", this.__NhsNumber));
			}
			set {
				object obj = this.SetFilter(value, "NhsNumber");
				if (obj != null)
					this.__NhsNumber = (string)obj;
			}
		}

		/// <remarks/>
		public string CallingName {
			get {
				if (this._AltatecOpts.Filters.GetFilter == null)
					return this.__CallingName;
				else
					return (string)(this._AltatecOpts.Filters.GetFilter(this, "CallingName", this.__CallingName));
			}
			set {
				object obj = this.SetFilter(value, "CallingName");
				if (obj != null)
					this.__CallingName = (string)obj;
			}
		}

		/// <remarks/>
		[XmlElement(DataType="integer",Form=XmlSchemaForm.Qualified)]
		public string DateOfBirth {
			get {
				if (this._AltatecOpts.Filters.GetFilter == null)
					return this.__DateOfBirth;
				else
					return (string)(this._AltatecOpts.Filters.GetFilter(this, "DateOfBirth", this.__DateOfBirth));
			}
			set {
				object obj = this.SetFilter(value, "DateOfBirth");
				if (obj != null)
					this.__DateOfBirth = (string)obj;
			}
		}

		/// <remarks/>
		public string Password {
			get {
				if (this._AltatecOpts.Filters.GetFilter == null)
					return this.__Password;
				else
					return (string)(this._AltatecOpts.Filters.GetFilter(this, "Password", this.__Password));
			}
			set {
				object obj = this.SetFilter(value, "Password");
				if (obj != null)
					this.__Password = (string)obj;
			}
		}

		/// <remarks/>
		[XmlElement(DataType="integer",Form=XmlSchemaForm.Qualified)]
		public string PatientID {
			get {
				if (this._AltatecOpts.Filters.GetFilter == null)
					return this.__PatientID;
				else
					return (string)(this._AltatecOpts.Filters.GetFilter(this, "PatientID", this.__PatientID));
			}
			set {
				object obj = this.SetFilter(value, "PatientID");
				if (obj != null)
					this.__PatientID = (string)obj;
			}
		}

		/// <remarks/>
		public string FromDate {
			get {
				if (this._AltatecOpts.Filters.GetFilter == null)
					return this.__FromDate;
				else
					return (string)(this._AltatecOpts.Filters.GetFilter(this, "FromDate", this.__FromDate));
			}
			set {
				object obj = this.SetFilter(value, "FromDate");
				if (obj != null)
					this.__FromDate = (string)obj;
			}
		}

		/// <remarks/>
		public string UserID {
			get {
				if (this._AltatecOpts.Filters.GetFilter == null)
					return this.__UserID;
				else
					return (string)(this._AltatecOpts.Filters.GetFilter(this, "UserID", this.__UserID));
			}
			set {
				object obj = this.SetFilter(value, "UserID");
				if (obj != null)
					this.__UserID = (string)obj;
			}
		}

		/// <remarks/>
        public virtual string Xml {
			get {return EmfXMLSerializer.ToXml(this, base.GetType());}
		}

		/// <remarks/>
        public static EWDSRequestBodyRequestMethodContentAltatecAccess FromXml(string Xml)
		{
			EWDSRequestBodyRequestMethodContentAltatecAccess TempObj =
					(EWDSRequestBodyRequestMethodContentAltatecAccess)EmfXMLSerializer.FromXml(Xml, typeof(EWDSRequestBodyRequestMethodContentAltatecAccess));
			TempObj._DeserializeFixParents(null);
			return TempObj;
		}
		/// <remarks/>
        public static EWDSRequestBodyRequestMethodContentAltatecAccess FromXml(string Xml, EmfXmlOptions xmlOptions)
		{
			EWDSRequestBodyRequestMethodContentAltatecAccess TempObj =
					(EWDSRequestBodyRequestMethodContentAltatecAccess)EmfXMLSerializer.FromXml(Xml, typeof(EWDSRequestBodyRequestMethodContentAltatecAccess));
			TempObj._AltatecOpts = xmlOptions;
			TempObj._DeserializeFixParents(null);
			return TempObj;
		}
		/// <remarks/>
        public static EWDSRequestBodyRequestMethodContentAltatecAccess FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
		{
			EWDSRequestBodyRequestMethodContentAltatecAccess TempObj =
					new EWDSRequestBodyRequestMethodContentAltatecAccess(xmlOptions);
			EmfXMLSerializer.FromLegacyXml(Xml, TempObj);
			return TempObj;
		}
        public static EWDSRequestBodyRequestMethodContentAltatecAccess FromLegacyXml(string Xml)
		{
			EWDSRequestBodyRequestMethodContentAltatecAccess TempObj =
					new EWDSRequestBodyRequestMethodContentAltatecAccess(true,false);
			EmfXMLSerializer.FromLegacyXml(Xml, TempObj);
			return TempObj;
		}
		
		// initialize elements attributes
		public override void InitAttrs() {
            // Blank for Override
            base.InitAttrs();
		}

		/// <remarks/>
		public override void ClearAttributes() {
            base.ClearAttributes();
            this.AccessIdSpecified = false;
            this.CdbSpecified = false;
		}
		
        /// <remarks/>
		public EWDSRequestBodyRequestMethodContentAltatecAccess(IEmfXML parentObj) : base(parentObj) {
			ClearAttributes();
			InitAttrs();
		}

        /// <remarks/>
        public EWDSRequestBodyRequestMethodContentAltatecAccess(EmfXmlOptions opts)
            : base(opts)
        {
			ClearAttributes();
			InitAttrs();
		}
		
        /// <remarks/>
        public EWDSRequestBodyRequestMethodContentAltatecAccess()
            : base(null)
        {
            ClearAttributes();
            InitAttrs();
        }

        /// <remarks/>
        public EWDSRequestBodyRequestMethodContentAltatecAccess(bool DefaultCreate, bool DefaultAttributes)
            : base(null)
        {
			this._AltatecOpts.DefaultCreate = DefaultCreate;
			this._AltatecOpts.DefaultAttributes = DefaultAttributes;
			ClearAttributes();
			InitAttrs();
		}
		
        /// <remarks/>
		public override void _DeserializeFixParents(IEmfXML parentObj) {
			base._DeserializeFixParents(parentObj);
			// If using setfilter, reassign the values to the fields once the instance has been completely set up 
			if (this._AltatecOpts.Filters.SetFilter != null) {
				if (this.CdbSpecified) this.Cdb = this.__Cdb;
				if (this.AccessIdSpecified) this.AccessId = this.__AccessId;
				this.DateOfBirth = this.__DateOfBirth;
				this.AccessPin = this.__AccessPin;
				this.CallingName = this.__CallingName;
				this.FromDate = this.__FromDate;
				this.Type = this.__Type;
				this.Password = this.__Password;
				this.NhsNumber = this.__NhsNumber;
				this.UserID = this.__UserID;
				this.PatientID = this.__PatientID;
			}
        }


		
        /// <remarks/>
        public bool PatientID_IsDefined {
            get {
                return (this.__PatientID != null);
            }
        }

		/// <remarks/>
        public bool DateOfBirth_IsDefined {
            get {
                return (this.__DateOfBirth != null);
            }
        }

		/// <remarks/>
        public bool NhsNumber_IsDefined {
            get {
                return (this.__NhsNumber != null);
            }
        }

		/// <remarks/>
        public bool Type_IsDefined {
            get {
                return (this.__Type != null);
            }
        }

		/// <remarks/>
        public bool AccessPin_IsDefined {
            get {
                return (this.__AccessPin != null);
            }
        }

		/// <remarks/>
        public bool Password_IsDefined {
            get {
                return (this.__Password != null);
            }
        }

		/// <remarks/>
        public bool FromDate_IsDefined {
            get {
                return (this.__FromDate != null);
            }
        }

		/// <remarks/>
        public bool CallingName_IsDefined {
            get {
                return (this.__CallingName != null);
            }
        }

		/// <remarks/>
        public bool UserID_IsDefined {
            get {
                return (this.__UserID != null);
            }
        }
	}
}
