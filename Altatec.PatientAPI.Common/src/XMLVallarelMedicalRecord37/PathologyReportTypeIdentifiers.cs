/*
 * Holds the two optional child elements, OriginalDetails and MatchedDetails, and converts the
 * object to and from XML through EmfXMLSerializer. A child is linked back to this object as its
 * parent when it is assigned and again after deserialisation, through _DeserializeFixParents. With
 * the DefaultCreate option on, reading either child property creates an empty child instead of
 * returning null. The _IsDefined properties let callers test for content without causing that
 * creation.
 */
using System;

namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37
{
    [global::System.Serializable()]
    [global::System.Diagnostics.DebuggerStepThrough()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.altatec.com/emisopen/MedicalRecord")]
    public class PathologyReportTypeIdentifiers : Altatec.MessageFramework.Xml.EmfXmlBaseType
    {
        /// <summary>
        /// Backing field that may stay null when DefaultCreate is off. _DeserializeFixParents and
        /// OriginalDetails_IsDefined read it directly, so they never create a child.
        /// </summary>
        private PathologyReportTypeIdentifiersOriginalDetails __OriginalDetails;

        private PathologyReportTypeIdentifiersMatchedDetails __MatchedDetails;

        [global::System.Xml.Serialization.XmlElementAttribute("OriginalDetails", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public PathologyReportTypeIdentifiersOriginalDetails OriginalDetails
        {
            get
            {
                // A child is created only when the options ask for it. With DefaultCreate false, a
                // missing element reads back as null, so callers must check for null.
                if (this._AltatecOpts.DefaultCreate)
                {if (this.__OriginalDetails == null)
                {
                    this.__OriginalDetails = new PathologyReportTypeIdentifiersOriginalDetails(this);
                }}
                return this.__OriginalDetails;
            }
        set
            {
                // A null value clears the child. A non-null value is re-parented to this object,
                // and this also covers a child taken from another tree.
                this.__OriginalDetails = value;
                if(this.__OriginalDetails != null)
                this.__OriginalDetails._DeserializeFixParents(this);
            }
        }

        [global::System.Xml.Serialization.XmlElementAttribute("MatchedDetails", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public PathologyReportTypeIdentifiersMatchedDetails MatchedDetails
        {
            get
            {
                if (this._AltatecOpts.DefaultCreate)
                {if (this.__MatchedDetails == null)
                {
                    this.__MatchedDetails = new PathologyReportTypeIdentifiersMatchedDetails(this);
                }}
                return this.__MatchedDetails;
            }
        set
            {
                this.__MatchedDetails = value;
                if(this.__MatchedDetails != null)
                this.__MatchedDetails._DeserializeFixParents(this);
            }
        }

        public virtual string Xml
        {
            get
            {
                // Serialises using the runtime type, so members added by a subclass are written
                // too.
                return Altatec.MessageFramework.Xml.EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }


        public static PathologyReportTypeIdentifiers FromXml(string Xml)
        {
            PathologyReportTypeIdentifiers o = (PathologyReportTypeIdentifiers)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(PathologyReportTypeIdentifiers));
            // Passing null marks this object as the root. Each child present is then re-parented
            // to this object.
            o._DeserializeFixParents(null);
            return o;
        }


        public static PathologyReportTypeIdentifiers FromXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
        {
            PathologyReportTypeIdentifiers o = (PathologyReportTypeIdentifiers)Altatec.MessageFramework.Xml.EmfXMLSerializer.FromXml(Xml, typeof(PathologyReportTypeIdentifiers));
            // The options are not passed to the serializer. They are set afterwards and only
            // affect later use of this object, such as lazy creation in the getters.
            o._AltatecOpts = xmlOptions;
            o._DeserializeFixParents(null);
            return o;
        }


        public static PathologyReportTypeIdentifiers FromLegacyXml(string Xml, Altatec.MessageFramework.Xml.EmfXmlOptions xmlOptions)
        {
            // Unlike FromXml, the object is built with the options first and then filled in place
            // by the legacy reader. No parent-fixing pass is made here.
            PathologyReportTypeIdentifiers o = new PathologyReportTypeIdentifiers(xmlOptions);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, o);
            return o;
        }


        public static PathologyReportTypeIdentifiers FromLegacyXml(string Xml)
        {
            // Turns DefaultCreate on and DefaultAttributes off. The parameterless constructor
            // instead leaves the options as the base class sets them.
            PathologyReportTypeIdentifiers o = new PathologyReportTypeIdentifiers(true, false);
            Altatec.MessageFramework.Xml.EmfXMLSerializer.FromLegacyXml(Xml, o);
            return o;
        }


        public override void InitAttrs()
        {
            base.InitAttrs();
        }


        public override void ClearAttributes()
        {
            base.ClearAttributes();
        }


        public PathologyReportTypeIdentifiers(Altatec.MessageFramework.Xml.IEmfXML parentObj) : base(parentObj)
        {
            // Every constructor runs ClearAttributes before InitAttrs, so initial values are
            // applied to a reset state. Both methods only defer to the base here.
            this.ClearAttributes();
            this.InitAttrs();
        }


        public PathologyReportTypeIdentifiers(Altatec.MessageFramework.Xml.EmfXmlOptions opts) : base(opts)
        {
            this.ClearAttributes();
            this.InitAttrs();
        }


        public PathologyReportTypeIdentifiers() : base(null)
        {
            this.ClearAttributes();
            this.InitAttrs();
        }


        public PathologyReportTypeIdentifiers(bool DefaultCreate, bool DefaultAttributes) : base(null)
        {
            // The options are set before ClearAttributes and InitAttrs so that those calls see
            // them.
            this._AltatecOpts.DefaultCreate = DefaultCreate;
            this._AltatecOpts.DefaultAttributes = DefaultAttributes;
            this.ClearAttributes();
            this.InitAttrs();
        }

        public override void _DeserializeFixParents(Altatec.MessageFramework.Xml.IEmfXML parentObj)
        {
            // The base call sets this object's own parent link. Each non-null child is then
            // re-parented to this object, and reading the fields means no empty child is created.
            base._DeserializeFixParents(parentObj);
            if(this.__OriginalDetails != null)
            this.__OriginalDetails._DeserializeFixParents(this);
            if(this.__MatchedDetails != null)
            this.__MatchedDetails._DeserializeFixParents(this);
            
        }

        public bool OriginalDetails_IsDefined
        {
            get {
                // Reads the field rather than the property, so the check never triggers
                // DefaultCreate. A present child counts only if its own _IsDefined returns true.
                if (this.__OriginalDetails == null) return false;
                if (this.__OriginalDetails != null) return this.__OriginalDetails._IsDefined();
                return true;
            }
        }


        public bool MatchedDetails_IsDefined
        {
            get {
                // Same rule as OriginalDetails_IsDefined: a null child is false, otherwise the
                // result is the child's own _IsDefined.
                if (this.__MatchedDetails == null) return false;
                if (this.__MatchedDetails != null) return this.__MatchedDetails._IsDefined();
                return true;
            }
        }
    }
}
