namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35 {
	using System.Xml.Serialization;
	using System;
	using System.Xml.Schema;
	using System.CodeDom.Compiler;
	using System.ComponentModel;
	using System.Diagnostics;
	using Altatec.MessageFramework.Xml;

	[GeneratedCodeAttribute("cxsc", "0.57.0.0")]
	[DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
	[Serializable()]
	public class PathologyTestTypeRangeInformation : EmfXmlBaseType
	{
		private string __MinRange;

		private string __MaxRange;

		private EDICommentCollection __RangeFTXList;

		private string __RangeQualifier;

		public string MinRange 
		{
			get
			{
				if(this._AltatecOpts.Filters.GetFilter == null)
				{
					return this.__MinRange;
				}
				else
				{
					return (string)_AltatecOpts.Filters.GetFilter(this, "MinRange", this.__MinRange);
				}
			}
			set
			{
				var newval = SetFilter(value, "MinRange");
				if(newval != null)
				{
					this.__MinRange = (string)newval;
				}
			}
		}


		public string MaxRange 
		{
			get
			{
				if(this._AltatecOpts.Filters.GetFilter == null)
				{
					return this.__MaxRange;
				}
				else
				{
					return (string)_AltatecOpts.Filters.GetFilter(this, "MaxRange", this.__MaxRange);
				}
			}
			set
			{
				var newval = SetFilter(value, "MaxRange");
				if(newval != null)
				{
					this.__MaxRange = (string)newval;
				}
			}
		}


		[XmlArray("RangeFTXList")]
		[XmlArrayItem(IsNullable=false)]
		public EDIComment[] _RangeFTXList
		{
			get
			{
				return Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.EDICommentCollection.ToArray(this.__RangeFTXList);
			}
			set
			{
				this.__RangeFTXList = Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35.EDICommentCollection.FromArray(value);
				if(this.__RangeFTXList != null)
				{
					this.__RangeFTXList._DeserializeFixParents(this);
				}
			}
		}

		[XmlIgnore()]
		public EDICommentCollection RangeFTXList
		{
			get
			{
				if(this.__RangeFTXList == null)
				{
					this.__RangeFTXList = new EDICommentCollection(this);
				}
				return this.__RangeFTXList;
			}
			set
			{
				this.__RangeFTXList = value;
				if(this.__RangeFTXList != null)
				{
					this.__RangeFTXList._DeserializeFixParents(this);
				}
			}
		}


		public string RangeQualifier 
		{
			get
			{
				if(this._AltatecOpts.Filters.GetFilter == null)
				{
					return this.__RangeQualifier;
				}
				else
				{
					return (string)_AltatecOpts.Filters.GetFilter(this, "RangeQualifier", this.__RangeQualifier);
				}
			}
			set
			{
				var newval = SetFilter(value, "RangeQualifier");
				if(newval != null)
				{
					this.__RangeQualifier = (string)newval;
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

		public static PathologyTestTypeRangeInformation FromXml(string Xml)
		{
			PathologyTestTypeRangeInformation obj = (PathologyTestTypeRangeInformation)EmfXMLSerializer.FromXml(Xml, typeof(PathologyTestTypeRangeInformation));
			obj._DeserializeFixParents(null);

			return obj;
		}

		public static PathologyTestTypeRangeInformation FromXml(string Xml, EmfXmlOptions xmlOptions)
		{
			PathologyTestTypeRangeInformation obj = (PathologyTestTypeRangeInformation)EmfXMLSerializer.FromXml(Xml, typeof(PathologyTestTypeRangeInformation));
			obj._AltatecOpts = xmlOptions;
			obj._DeserializeFixParents(null);

			return obj;
		}

		public static PathologyTestTypeRangeInformation FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
		{
			var obj = new PathologyTestTypeRangeInformation(xmlOptions);
			EmfXMLSerializer.FromLegacyXml(Xml, obj);

			return obj;
		}

		public static PathologyTestTypeRangeInformation FromLegacyXml(string Xml)
		{
			var obj = new PathologyTestTypeRangeInformation(true, false);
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
		public PathologyTestTypeRangeInformation(IEmfXML parentObj) : base(parentObj)
		{
			ClearAttributes();
			InitAttrs();
		}
		public PathologyTestTypeRangeInformation(EmfXmlOptions opts) : base(opts)
		{
			ClearAttributes();
			InitAttrs();
		}

		public PathologyTestTypeRangeInformation() : base((object)null)
		{
			ClearAttributes();
			InitAttrs();
		}
		public PathologyTestTypeRangeInformation(bool DefaultCreate, bool DefaultAttributes) : base((object)null)
		{
			this._AltatecOpts.DefaultCreate = DefaultCreate;
			this._AltatecOpts.DefaultAttributes = DefaultAttributes;

			ClearAttributes();
			InitAttrs();
		}

		public override void _DeserializeFixParents(IEmfXML parentObj)
		{
			base._DeserializeFixParents(parentObj);
			if(this.__RangeFTXList != null)
			{
				this.__RangeFTXList._DeserializeFixParents(this);
			}
			if(this._AltatecOpts.Filters.SetFilter != null)
			{
				this.RangeQualifier = this.__RangeQualifier;
				this.MinRange = this.__MinRange;
				this.MaxRange = this.__MaxRange;
			}
		}

		public bool MaxRange_IsDefined 
		{
			get
			{
				return (this.__MaxRange != null);
			}
		}

		public bool RangeQualifier_IsDefined 
		{
			get
			{
				return (this.__RangeQualifier != null);
			}
		}

		public bool RangeFTXList_IsDefined 
		{
			get
			{
				if(this.__RangeFTXList == null) return false;
				if(this.__RangeFTXList != null)
				{
					return ((IEmfXML)this.__RangeFTXList)._IsDefined();
				}

				return true;
			}
		}

		public bool MinRange_IsDefined 
		{
			get
			{
				return (this.__MinRange != null);
			}
		}
	}
}
