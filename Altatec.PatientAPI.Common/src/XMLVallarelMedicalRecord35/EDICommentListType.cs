namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35 {
	using System.Xml.Serialization;
	using System;
	using System.Xml.Schema;
	using System.CodeDom.Compiler;
	using System.ComponentModel;
	using System.Diagnostics;
	using Altatec.MessageFramework.Xml;

	[XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
	[XmlRootAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord", IsNullable=true)]
	[DesignerCategoryAttribute("code")]
	[GeneratedCodeAttribute("cxsc", "0.57.0.0")]
	[DebuggerStepThroughAttribute()]
	[Serializable()]
	public class EDICommentListType : EmfXmlBaseType
	{
		private EDICommentCollection __EDIComment;

		[XmlElement("EDIComment", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public EDIComment[] _EDIComment
		{
			get
			{
				return Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.EDICommentCollection.ToArray(this.__EDIComment);
			}
			set
			{
				this.__EDIComment = Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.EDICommentCollection.FromArray(value);
				if(this.__EDIComment != null)
				{
					this.__EDIComment._DeserializeFixParents(this);
				}
			}
		}

		[XmlIgnore()]
		public EDICommentCollection EDIComment
		{
			get
			{
				if(this.__EDIComment == null)
				{
					this.__EDIComment = new EDICommentCollection(this);
				}
				return this.__EDIComment;
			}
			set
			{
				this.__EDIComment = value;
				if(this.__EDIComment != null)
				{
					this.__EDIComment._DeserializeFixParents(this);
				}
			}
		}

		public virtual string Xml
		{
			get
			{
				return EmfXMLSerializer.ToXml(this, this.GetType());
			}
		}

		public static EDICommentListType FromXml(string Xml)
		{
			EDICommentListType obj = (EDICommentListType)EmfXMLSerializer.FromXml(Xml, typeof(EDICommentListType));
			obj._DeserializeFixParents(null);

			return obj;
		}

		public static EDICommentListType FromXml(string Xml, EmfXmlOptions xmlOptions)
		{
			EDICommentListType obj = (EDICommentListType)EmfXMLSerializer.FromXml(Xml, typeof(EDICommentListType));
			obj._AltatecOpts = xmlOptions;
			obj._DeserializeFixParents(null);

			return obj;
		}

		public static EDICommentListType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
		{
			var obj = new EDICommentListType(xmlOptions);
			EmfXMLSerializer.FromLegacyXml(Xml, obj);

			return obj;
		}

		public static EDICommentListType FromLegacyXml(string Xml)
		{
			var obj = new EDICommentListType(true, false);
			EmfXMLSerializer.FromLegacyXml(Xml, obj);

			return obj;
		}
		public override void InitAttrs()
		{
			base.InitAttrs();
		}

		public override void ClearAttributes()
		{
			base.ClearAttributes();
		}
		public EDICommentListType(IEmfXML parentObj) : base(parentObj)
		{
			ClearAttributes();
			InitAttrs();
		}
		public EDICommentListType(EmfXmlOptions opts) : base(opts)
		{
			ClearAttributes();
			InitAttrs();
		}

		public EDICommentListType() : base((object)null)
		{
			ClearAttributes();
			InitAttrs();
		}
		public EDICommentListType(bool DefaultCreate, bool DefaultAttributes) : base((object)null)
		{
			this._AltatecOpts.DefaultCreate = DefaultCreate;
			this._AltatecOpts.DefaultAttributes = DefaultAttributes;

			ClearAttributes();
			InitAttrs();
		}

		public override void _DeserializeFixParents(IEmfXML parentObj)
		{
			base._DeserializeFixParents(parentObj);
			if(this.__EDIComment != null)
			{
				this.__EDIComment._DeserializeFixParents(this);
			}
		}

		public bool EDIComment_IsDefined 
		{
			get
			{
				if(this.__EDIComment == null) return false;
				if(this.__EDIComment != null)
				{
					return ((IEmfXML)this.__EDIComment)._IsDefined();
				}

				return true;
			}
		}
	}
}
