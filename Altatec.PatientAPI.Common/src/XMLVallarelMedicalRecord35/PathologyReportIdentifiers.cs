using System;
using Altatec.MessageFramework.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;


namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35
{
    /// <summary>
    ///<para>We should keep a reference to the ID provided to us on this part of the message </para>
    ///<para>Original patient details as supplied to the lab on the original request. Some of these details may not be provided by the lab in subsequent interim reports, so it is useful to be able to match patient Identifiers.</para>
    ///</summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace = "http://www.records-vendor.example/emisopen/MedicalRecord")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]

    
    public class PathologyReportTypeIdentifiersOriginalDetails : EmfXmlBaseType
    {
        
        private string __Forename;

        private string __LastName;

        private string __DateOfBirth;

        private string __NHS;

        private string __Address;
        
        private string __Sex;
        
        private string __LabSubjectID;
        /// <remarks/>
        public string Forename
        {

            get {
                if (_AltatecOpts.Filters.GetFilter == null)
                {return this.__Forename; } else { return (string)_AltatecOpts.Filters.GetFilter(this, "Forename", this.__Forename);}
            }
            set
            {object ofs = this.SetFilter(value, "Forename"); if (ofs != null) {__Forename = (string)ofs;} }

            
        }
        /// <remarks/>
        public string LastName
        {

            get {
                if (_AltatecOpts.Filters.GetFilter == null)
                {return this.__LastName; } else { return (string)_AltatecOpts.Filters.GetFilter(this, "LastName", this.__LastName);}
            }
            set
            {object ofs = this.SetFilter(value, "LastName"); if (ofs != null) {__LastName = (string)ofs;} }

            
        }
        /// <remarks/>
        public string DateOfBirth
        {

            get {
                if (_AltatecOpts.Filters.GetFilter == null)
                {return this.__DateOfBirth; } else { return (string)_AltatecOpts.Filters.GetFilter(this, "DateOfBirth", this.__DateOfBirth);}
            }
            set
            {object ofs = this.SetFilter(value, "DateOfBirth"); if (ofs != null) {__DateOfBirth = (string)ofs;} }

            
        }
        /// <remarks/>
        public string NHS
        {

            get {
                if (_AltatecOpts.Filters.GetFilter == null)
                {return this.__NHS; } else { return (string)_AltatecOpts.Filters.GetFilter(this, "NHS", this.__NHS);}
            }
            set
            {object ofs = this.SetFilter(value, "NHS"); if (ofs != null) {__NHS = (string)ofs;} }
            
        }
        /// <remarks/>
        public string Address
        {

            get {
                if (_AltatecOpts.Filters.GetFilter == null)
                {return this.__Address; } else { return (string)_AltatecOpts.Filters.GetFilter(this, "Address", this.__Address);}
            }
            set
            {object ofs = this.SetFilter(value, "Address"); if (ofs != null) {__Address = (string)ofs;} }
            
        }
        /// <remarks/>
        
        public string Sex {
            
            get {
                if(_AltatecOpts.Filters.GetFilter == null ) {return this.__Sex; } else {return (string)_AltatecOpts.Filters.GetFilter(this, "Sex",this.__Sex); }
        }
            set {   object ofs = this.SetFilter(value,"Sex" ); if(ofs != null) {this.__Sex =  (string)ofs; }}
            
            
        }
        /// <remarks/>
        public string LabSubjectID
        {

            get {
                if (_AltatecOpts.Filters.GetFilter == null)
                {return this.__LabSubjectID; } else { return (string)_AltatecOpts.Filters.GetFilter(this, "LabSubjectID", this.__LabSubjectID);}
            }
            set
            {object ofs = this.SetFilter(value, "LabSubjectID"); if (ofs != null) {__LabSubjectID = (string)ofs;} }

            
        }
        
        public override void _DeserializeFixParents(IEmfXML parentObj)
        {
            base._DeserializeFixParents(parentObj);
            // [IsMulti=0][Choice=][Name=LastName][IsNameSpaced=True,FixParent=True,Globals=True,Set=True,Must=True,FieldNames=True]
            if (_AltatecOpts.Filters.SetFilter != null) { LastName = ( string)this.__LastName; }  //End set filter


            // [IsMulti=0][Choice=][Name=DateOfBirth][IsNameSpaced=True,FixParent=True,Globals=True,Set=True,Must=True,FieldNames=True]
            if (_AltatecOpts.Filters.SetFilter != null) { DateOfBirth = ( string)this.__DateOfBirth; }  //End set filter


            // [IsMulti=0][Choice=][Name=Address][IsNameSpaced=True,FixParent=True,Globals=True,Set=True,Must=True,FieldNames=True]
            if (_AltatecOpts.Filters.SetFilter != null) { Address = ( string)this.__Address; }  //End set filter


            // [IsMulti=0][Choice=][Name=NHS][IsNameSpaced=True,FixParent=True,Globals=True,Set=True,Must=True,FieldNames=True]
            if (_AltatecOpts.Filters.SetFilter != null) { NHS = ( string)this.__NHS; }  //End set filter


            // [IsMulti=0][Choice=][Name=Sex][IsNameSpaced=True,FixParent=True,Globals=True,Set=True,Must=True,FieldNames=True]
            if (_AltatecOpts.Filters.SetFilter != null) { Sex = ( string)this.__Sex; }  //End set filter


            // [IsMulti=0][Choice=][Name=Forename][IsNameSpaced=True,FixParent=True,Globals=True,Set=True,Must=True,FieldNames=True]
            if (_AltatecOpts.Filters.SetFilter != null) { Forename = ( string)this.__Forename; }  //End set filter


            // [IsMulti=0][Choice=][Name=LabSubjectID][IsNameSpaced=True,FixParent=True,Globals=True,Set=True,Must=True,FieldNames=True]
            if (_AltatecOpts.Filters.SetFilter != null) { LabSubjectID = ( string)this.__LabSubjectID; }  //End set filter
 // End  - Define _DeserializeFixParents
        }
        public bool Address_IsDefined { get { if(__Address == null) return (false); else return (true);}}
        public bool LabSubjectID_IsDefined { get { if(__LabSubjectID == null) return (false); else return (true);}}
        public bool Sex_IsDefined { get { if(__Sex == null) return (false); else return (true);}}
        public bool NHS_IsDefined { get { if(__NHS == null) return (false); else return (true);}}
        public bool DateOfBirth_IsDefined { get { if(__DateOfBirth == null) return (false); else return (true);}}
        public bool LastName_IsDefined { get { if(__LastName == null) return (false); else return (true);}}
        public bool Forename_IsDefined { get { if(__Forename == null) return (false); else return (true);}}
        public virtual string Xml {  get { return (EmfXMLSerializer.ToXml (this,GetType ()));  } }

        ///Deseriliaze without need to the the Emfsettings  
        public static PathologyReportTypeIdentifiersOriginalDetails FromXml( string Xml) {  PathologyReportTypeIdentifiersOriginalDetails _tmpPathologyReportTypeIdentifiersOriginalDetails = (PathologyReportTypeIdentifiersOriginalDetails)EmfXMLSerializer.FromXml(Xml, typeof(PathologyReportTypeIdentifiersOriginalDetails));  _tmpPathologyReportTypeIdentifiersOriginalDetails._DeserializeFixParents(null);  return _tmpPathologyReportTypeIdentifiersOriginalDetails;} 


        ///Global generic deseriliaze allows us to pass in our own _AltaTecXmloptions 
        public static PathologyReportTypeIdentifiersOriginalDetails FromXml( string Xml, EmfXmlOptions xmlOptions)
        {  PathologyReportTypeIdentifiersOriginalDetails _tmpPathologyReportTypeIdentifiersOriginalDetails = (PathologyReportTypeIdentifiersOriginalDetails)EmfXMLSerializer.FromXml(Xml, typeof(PathologyReportTypeIdentifiersOriginalDetails));  _tmpPathologyReportTypeIdentifiersOriginalDetails._AltatecOpts = xmlOptions;  _tmpPathologyReportTypeIdentifiersOriginalDetails._DeserializeFixParents(null);  return _tmpPathologyReportTypeIdentifiersOriginalDetails;}


        // A Legacy version XmlDeserialization which will allow us to specifiy _AltatecOpts
        public static PathologyReportTypeIdentifiersOriginalDetails FromLegacyXml( string Xml, EmfXmlOptions xmlOptions)
        {  PathologyReportTypeIdentifiersOriginalDetails _tmpPathologyReportTypeIdentifiersOriginalDetails = new PathologyReportTypeIdentifiersOriginalDetails(xmlOptions);  EmfXMLSerializer.FromLegacyXml(Xml, _tmpPathologyReportTypeIdentifiersOriginalDetails);  return _tmpPathologyReportTypeIdentifiersOriginalDetails;}


        // if we receive just Xml then we need to specify TRUE for Create defaults we are using the Legacy version of Xml deserialialization
        public static PathologyReportTypeIdentifiersOriginalDetails FromLegacyXml( string Xml) { PathologyReportTypeIdentifiersOriginalDetails _tmpPathologyReportTypeIdentifiersOriginalDetails = new  PathologyReportTypeIdentifiersOriginalDetails(true, false);   EmfXMLSerializer.FromLegacyXml(Xml, _tmpPathologyReportTypeIdentifiersOriginalDetails); return _tmpPathologyReportTypeIdentifiersOriginalDetails; }


        public override void InitAttrs() {  base.InitAttrs();

            // [IsMulti=0][Choice=][Name=LastName][IsNameSpaced=True,FixParent=True,Globals=True,Set=True,Must=True,FieldNames=True,Attr=True]
            // No base type attribute



            // [IsMulti=0][Choice=][Name=DateOfBirth][IsNameSpaced=True,FixParent=True,Globals=True,Set=True,Must=True,FieldNames=True,Attr=True]
            // No base type attribute



            // [IsMulti=0][Choice=][Name=Address][IsNameSpaced=True,FixParent=True,Globals=True,Set=True,Must=True,FieldNames=True,Attr=True]
            // No base type attribute



            // [IsMulti=0][Choice=][Name=NHS][IsNameSpaced=True,FixParent=True,Globals=True,Set=True,Must=True,FieldNames=True,Attr=True]
            // No base type attribute



            // [IsMulti=0][Choice=][Name=Sex][IsNameSpaced=True,FixParent=True,Globals=True,Set=True,Must=True,FieldNames=True,Attr=True]
            // No base type attribute



            // [IsMulti=0][Choice=][Name=Forename][IsNameSpaced=True,FixParent=True,Globals=True,Set=True,Must=True,FieldNames=True,Attr=True]
            // No base type attribute



            // [IsMulti=0][Choice=][Name=LabSubjectID][IsNameSpaced=True,FixParent=True,Globals=True,Set=True,Must=True,FieldNames=True,Attr=True]
            // No base type attribute
 // End  - Define InitAttrs
         }

        public override void ClearAttributes() { base.ClearAttributes();
         }
        /// IEmfXML constructor
        public  PathologyReportTypeIdentifiersOriginalDetails(IEmfXML parentObj):   base(parentObj) {   ClearAttributes();    InitAttrs(); }


        /// EmfXmlOptions constructor
        public  PathologyReportTypeIdentifiersOriginalDetails(EmfXmlOptions opts):   base(opts) {   ClearAttributes();    InitAttrs(); }


        // Empty constructor we need this for when we serialize
        public  PathologyReportTypeIdentifiersOriginalDetails():   base(null) {   ClearAttributes();    InitAttrs(); }


        // Needed for Legacy support - Defaults will control if Properties are initialized for Get accessors or not, Attributes will control of if attributes are init in init attrss
        public  PathologyReportTypeIdentifiersOriginalDetails(bool DefaultCreate, bool DefaultAttributes):   base(null) {  _AltatecOpts.DefaultCreate = DefaultCreate;  _AltatecOpts.DefaultAttributes = DefaultAttributes; ClearAttributes();  InitAttrs(); }
    }  // end Class EmfPathologyReportTypeIdentifiersOriginalDetails
}






namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35
{
    /// <summary>
    ///<para>Subject details supplied to the lab on the specimen, by the source of the request(ie the practice)</para>
    ///</summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace = "http://www.records-vendor.example/emisopen/MedicalRecord")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]

    
    public class PathologyReportTypeIdentifiersMatchedDetails : EmfXmlBaseType
    {
        
        private string __Forename;

        private string __LastName;

        private string __DateOfBirth;

        private string __NHS;

        private string __PatientID;
        
        private string __Sex;
        /// <remarks/>
        public string Forename
        {

            get {
                if (_AltatecOpts.Filters.GetFilter == null)
                {return this.__Forename; } else { return (string)_AltatecOpts.Filters.GetFilter(this, "Forename", this.__Forename);}
            }
            set
            {object ofs = this.SetFilter(value, "Forename"); if (ofs != null) {__Forename = (string)ofs;} }

            
        }
        /// <remarks/>
        public string LastName
        {

            get {
                if (_AltatecOpts.Filters.GetFilter == null)
                {return this.__LastName; } else { return (string)_AltatecOpts.Filters.GetFilter(this, "LastName", this.__LastName);}
            }
            set
            {object ofs = this.SetFilter(value, "LastName"); if (ofs != null) {__LastName = (string)ofs;} }

            
        }
        /// <remarks/>
        public string DateOfBirth
        {

            get {
                if (_AltatecOpts.Filters.GetFilter == null)
                {return this.__DateOfBirth; } else { return (string)_AltatecOpts.Filters.GetFilter(this, "DateOfBirth", this.__DateOfBirth);}
            }
            set
            {object ofs = this.SetFilter(value, "DateOfBirth"); if (ofs != null) {__DateOfBirth = (string)ofs;} }

            
        }
        /// <remarks/>
        public string NHS
        {

            get {
                if (_AltatecOpts.Filters.GetFilter == null)
                {return this.__NHS; } else { return (string)_AltatecOpts.Filters.GetFilter(this, "NHS", this.__NHS);}
            }
            set
            {object ofs = this.SetFilter(value, "NHS"); if (ofs != null) {__NHS = (string)ofs;} }
            
        }
        /// <remarks/>
        public string PatientID
        {

            get {
                if (_AltatecOpts.Filters.GetFilter == null)
                {return this.__PatientID; } else { return (string)_AltatecOpts.Filters.GetFilter(this, "PatientID", this.__PatientID);}
            }
            set
            {object ofs = this.SetFilter(value, "PatientID"); if (ofs != null) {__PatientID = (string)ofs;} }
            
        }
        /// <remarks/>
        
        public string Sex {
            
            get {
                if(_AltatecOpts.Filters.GetFilter == null ) {return this.__Sex; } else {return (string)_AltatecOpts.Filters.GetFilter(this, "Sex",this.__Sex); }
        }
            set {   object ofs = this.SetFilter(value,"Sex" ); if(ofs != null) {this.__Sex =  (string)ofs; }}
            
            
        }
        
        public override void _DeserializeFixParents(IEmfXML parentObj)
        {
            base._DeserializeFixParents(parentObj);
            // [IsMulti=0][Choice=][Name=LastName][IsNameSpaced=True,FixParent=True,Globals=True,Set=True,Must=True,FieldNames=True]
            if (_AltatecOpts.Filters.SetFilter != null) { LastName = ( string)this.__LastName; }  //End set filter


            // [IsMulti=0][Choice=][Name=DateOfBirth][IsNameSpaced=True,FixParent=True,Globals=True,Set=True,Must=True,FieldNames=True]
            if (_AltatecOpts.Filters.SetFilter != null) { DateOfBirth = ( string)this.__DateOfBirth; }  //End set filter


            // [IsMulti=0][Choice=][Name=Sex][IsNameSpaced=True,FixParent=True,Globals=True,Set=True,Must=True,FieldNames=True]
            if (_AltatecOpts.Filters.SetFilter != null) { Sex = ( string)this.__Sex; }  //End set filter


            // [IsMulti=0][Choice=][Name=NHS][IsNameSpaced=True,FixParent=True,Globals=True,Set=True,Must=True,FieldNames=True]
            if (_AltatecOpts.Filters.SetFilter != null) { NHS = ( string)this.__NHS; }  //End set filter


            // [IsMulti=0][Choice=][Name=Forename][IsNameSpaced=True,FixParent=True,Globals=True,Set=True,Must=True,FieldNames=True]
            if (_AltatecOpts.Filters.SetFilter != null) { Forename = ( string)this.__Forename; }  //End set filter


            // [IsMulti=0][Choice=][Name=PatientID][IsNameSpaced=True,FixParent=True,Globals=True,Set=True,Must=True,FieldNames=True]
            if (_AltatecOpts.Filters.SetFilter != null) { PatientID = ( string)this.__PatientID; }  //End set filter
 // End  - Define _DeserializeFixParents
        }
        public bool PatientID_IsDefined { get { if(__PatientID == null) return (false); else return (true);}}
        public bool Sex_IsDefined { get { if(__Sex == null) return (false); else return (true);}}
        public bool NHS_IsDefined { get { if(__NHS == null) return (false); else return (true);}}
        public bool DateOfBirth_IsDefined { get { if(__DateOfBirth == null) return (false); else return (true);}}
        public bool LastName_IsDefined { get { if(__LastName == null) return (false); else return (true);}}
        public bool Forename_IsDefined { get { if(__Forename == null) return (false); else return (true);}}
        public virtual string Xml {  get { return (EmfXMLSerializer.ToXml (this,GetType ()));  } }

        ///Deseriliaze without need to the the Emfsettings  
        public static PathologyReportTypeIdentifiersMatchedDetails FromXml( string Xml) {  PathologyReportTypeIdentifiersMatchedDetails _tmpPathologyReportTypeIdentifiersMatchedDetails = (PathologyReportTypeIdentifiersMatchedDetails)EmfXMLSerializer.FromXml(Xml, typeof(PathologyReportTypeIdentifiersMatchedDetails));  _tmpPathologyReportTypeIdentifiersMatchedDetails._DeserializeFixParents(null);  return _tmpPathologyReportTypeIdentifiersMatchedDetails;} 


        ///Global generic deseriliaze allows us to pass in our own _AltaTecXmloptions 
        public static PathologyReportTypeIdentifiersMatchedDetails FromXml( string Xml, EmfXmlOptions xmlOptions)
        {  PathologyReportTypeIdentifiersMatchedDetails _tmpPathologyReportTypeIdentifiersMatchedDetails = (PathologyReportTypeIdentifiersMatchedDetails)EmfXMLSerializer.FromXml(Xml, typeof(PathologyReportTypeIdentifiersMatchedDetails));  _tmpPathologyReportTypeIdentifiersMatchedDetails._AltatecOpts = xmlOptions;  _tmpPathologyReportTypeIdentifiersMatchedDetails._DeserializeFixParents(null);  return _tmpPathologyReportTypeIdentifiersMatchedDetails;}


        // A Legacy version XmlDeserialization which will allow us to specifiy _AltatecOpts
        public static PathologyReportTypeIdentifiersMatchedDetails FromLegacyXml( string Xml, EmfXmlOptions xmlOptions)
        {  PathologyReportTypeIdentifiersMatchedDetails _tmpPathologyReportTypeIdentifiersMatchedDetails = new PathologyReportTypeIdentifiersMatchedDetails(xmlOptions);  EmfXMLSerializer.FromLegacyXml(Xml, _tmpPathologyReportTypeIdentifiersMatchedDetails);  return _tmpPathologyReportTypeIdentifiersMatchedDetails;}


        // if we receive just Xml then we need to specify TRUE for Create defaults we are using the Legacy version of Xml deserialialization
        public static PathologyReportTypeIdentifiersMatchedDetails FromLegacyXml( string Xml) { PathologyReportTypeIdentifiersMatchedDetails _tmpPathologyReportTypeIdentifiersMatchedDetails = new  PathologyReportTypeIdentifiersMatchedDetails(true, false);   EmfXMLSerializer.FromLegacyXml(Xml, _tmpPathologyReportTypeIdentifiersMatchedDetails); return _tmpPathologyReportTypeIdentifiersMatchedDetails; }


        public override void InitAttrs() {  base.InitAttrs();

            // [IsMulti=0][Choice=][Name=LastName][IsNameSpaced=True,FixParent=True,Globals=True,Set=True,Must=True,FieldNames=True,Attr=True]
            // No base type attribute



            // [IsMulti=0][Choice=][Name=DateOfBirth][IsNameSpaced=True,FixParent=True,Globals=True,Set=True,Must=True,FieldNames=True,Attr=True]
            // No base type attribute



            // [IsMulti=0][Choice=][Name=Sex][IsNameSpaced=True,FixParent=True,Globals=True,Set=True,Must=True,FieldNames=True,Attr=True]
            // No base type attribute



            // [IsMulti=0][Choice=][Name=NHS][IsNameSpaced=True,FixParent=True,Globals=True,Set=True,Must=True,FieldNames=True,Attr=True]
            // No base type attribute



            // [IsMulti=0][Choice=][Name=Forename][IsNameSpaced=True,FixParent=True,Globals=True,Set=True,Must=True,FieldNames=True,Attr=True]
            // No base type attribute



            // [IsMulti=0][Choice=][Name=PatientID][IsNameSpaced=True,FixParent=True,Globals=True,Set=True,Must=True,FieldNames=True,Attr=True]
            // No base type attribute
 // End  - Define InitAttrs
         }

        public override void ClearAttributes() { base.ClearAttributes();
         }
        /// IEmfXML constructor
        public  PathologyReportTypeIdentifiersMatchedDetails(IEmfXML parentObj):   base(parentObj) {   ClearAttributes();    InitAttrs(); }


        /// EmfXmlOptions constructor
        public  PathologyReportTypeIdentifiersMatchedDetails(EmfXmlOptions opts):   base(opts) {   ClearAttributes();    InitAttrs(); }


        // Empty constructor we need this for when we serialize
        public  PathologyReportTypeIdentifiersMatchedDetails():   base(null) {   ClearAttributes();    InitAttrs(); }


        // Needed for Legacy support - Defaults will control if Properties are initialized for Get accessors or not, Attributes will control of if attributes are init in init attrss
        public  PathologyReportTypeIdentifiersMatchedDetails(bool DefaultCreate, bool DefaultAttributes):   base(null) {  _AltatecOpts.DefaultCreate = DefaultCreate;  _AltatecOpts.DefaultAttributes = DefaultAttributes; ClearAttributes();  InitAttrs(); }
    }  // end Class EmfPathologyReportTypeIdentifiersMatchedDetails
}






namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35
{
    /// <summary>
    ///<para>Original requestor details as conveyed to the lab on the original request. This may not be provided by the lab in subsequent interim reports so it is useful to retain the original detail where this may be provided</para>
    ///</summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace = "http://www.records-vendor.example/emisopen/MedicalRecord")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]

    
    public class PathologyReportTypeOriginalRequestor : EmfXmlBaseType,  IEmfXMLChoiceCheck {
        
        private StructuredIdentType __Item;
        
        private ItemChoiceType1 __ItemElementName;

       /// <summary>
       /// Create an instance of Organisation, initialize it and Set it on the parent object
       /// </summary>
       public StructuredIdentType Item_Create_Organisation() { 
        ItemElementName = ItemChoiceType1.Organisation; StructuredIdentType tmpChild = new StructuredIdentType(this); Item = tmpChild;return (tmpChild); }

       /// <summary>
       /// Set Organisation  on the parent object
       /// DeserializeFixParents must be called on value after all it's child attributes are set.
       /// </summary>
       public void Item_Set_Organisation( StructuredIdentType value) {  ItemElementName = ItemChoiceType1.Organisation; Item = value; value._DeserializeFixParents(this);}

        /// Support of Choice Attrib 
        [System.Xml.Serialization.XmlIgnore]              public StructuredIdentType Item_GetAs_Organisation { get { return (this.Item); } }


       /// <summary>
       /// Create an instance of Person, initialize it and Set it on the parent object
       /// </summary>
       public StructuredIdentType Item_Create_Person() { 
        ItemElementName = ItemChoiceType1.Person; StructuredIdentType tmpChild = new StructuredIdentType(this); Item = tmpChild;return (tmpChild); }

       /// <summary>
       /// Set Person  on the parent object
       /// DeserializeFixParents must be called on value after all it's child attributes are set.
       /// </summary>
       public void Item_Set_Person( StructuredIdentType value) {  ItemElementName = ItemChoiceType1.Person; Item = value; value._DeserializeFixParents(this);}

        /// Support of Choice Attrib 
        [System.Xml.Serialization.XmlIgnore]              public StructuredIdentType Item_GetAs_Person { get { return (this.Item); } }
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Organisation", typeof(StructuredIdentType), Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.Xml.Serialization.XmlElementAttribute("Person", typeof(StructuredIdentType), Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        
        public StructuredIdentType Item {
            
            get { 
                if(this._AltatecOpts.DefaultCreate) {if( __Item == null ) { __Item = new  StructuredIdentType(this); } }
                return(__Item);
            }
            set {  __Item =  value;if( __Item != null )  {   __Item._DeserializeFixParents(this); } }
            
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute( )]
        
        public ItemChoiceType1 ItemElementName {
            
            get {
                if(_AltatecOpts.Filters.GetFilter == null ) {return this.__ItemElementName; } else {return (ItemChoiceType1)_AltatecOpts.Filters.GetFilter(this, "ItemElementName",this.__ItemElementName); }
        }
            set {   object ofs = this.SetFilter(value,"ItemElementName" ); if(ofs != null) {this.__ItemElementName =  (ItemChoiceType1)ofs; }}
            
            
        }
        public override void _DeserializeFixParents(IEmfXML parentObj)
        {
            base._DeserializeFixParents(parentObj);
            if( __Item != null) { __Item._DeserializeFixParents(this); }
            // [IsMulti=0][Choice=1][Name=ItemElementName][IsNameSpaced=True,FixParent=True,Globals=True,Set=True,Must=True,FieldNames=True]
            if (_AltatecOpts.Filters.SetFilter != null) { ItemElementName = ( ItemChoiceType1)this.__ItemElementName; }  //End set filter
 // End  - Define _DeserializeFixParents
        }
        public bool Item_IsDefined { get { if(__Item == null) return (false); else if(__Item != null) return(((IEmfXML)__Item)._IsDefined()); else return(true);}}
        public virtual string Xml {  get { return (EmfXMLSerializer.ToXml (this,GetType ()));  } }
        public bool _ChoiceDoesElementExists( string elementName ){ if( elementName == "Organisation" ) { return(true);}else if( elementName == "Person" ) { return(true);}else return(false); } public object _ComplexChild( string elementName ){ if( elementName == "Organisation" ) { return(this.Item_Create_Organisation()); }else if( elementName == "Person" ) { return(this.Item_Create_Person()); }else return(null); } public void _SetSimpleChild( string elementName, string elementValue ) { }

        ///Deseriliaze without need to the the Emfsettings  
        public static PathologyReportTypeOriginalRequestor FromXml( string Xml) {  PathologyReportTypeOriginalRequestor _tmpPathologyReportTypeOriginalRequestor = (PathologyReportTypeOriginalRequestor)EmfXMLSerializer.FromXml(Xml, typeof(PathologyReportTypeOriginalRequestor));  _tmpPathologyReportTypeOriginalRequestor._DeserializeFixParents(null);  return _tmpPathologyReportTypeOriginalRequestor;} 


        ///Global generic deseriliaze allows us to pass in our own _AltaTecXmloptions 
        public static PathologyReportTypeOriginalRequestor FromXml( string Xml, EmfXmlOptions xmlOptions)
        {  PathologyReportTypeOriginalRequestor _tmpPathologyReportTypeOriginalRequestor = (PathologyReportTypeOriginalRequestor)EmfXMLSerializer.FromXml(Xml, typeof(PathologyReportTypeOriginalRequestor));  _tmpPathologyReportTypeOriginalRequestor._AltatecOpts = xmlOptions;  _tmpPathologyReportTypeOriginalRequestor._DeserializeFixParents(null);  return _tmpPathologyReportTypeOriginalRequestor;}


        // A Legacy version XmlDeserialization which will allow us to specifiy _AltatecOpts
        public static PathologyReportTypeOriginalRequestor FromLegacyXml( string Xml, EmfXmlOptions xmlOptions)
        {  PathologyReportTypeOriginalRequestor _tmpPathologyReportTypeOriginalRequestor = new PathologyReportTypeOriginalRequestor(xmlOptions);  EmfXMLSerializer.FromLegacyXml(Xml, _tmpPathologyReportTypeOriginalRequestor);  return _tmpPathologyReportTypeOriginalRequestor;}


        // if we receive just Xml then we need to specify TRUE for Create defaults we are using the Legacy version of Xml deserialialization
        public static PathologyReportTypeOriginalRequestor FromLegacyXml( string Xml) { PathologyReportTypeOriginalRequestor _tmpPathologyReportTypeOriginalRequestor = new  PathologyReportTypeOriginalRequestor(true, false);   EmfXMLSerializer.FromLegacyXml(Xml, _tmpPathologyReportTypeOriginalRequestor); return _tmpPathologyReportTypeOriginalRequestor; }


        public override void InitAttrs() {  base.InitAttrs();

            // [IsMulti=0][Choice=1][Name=ItemElementName][IsNameSpaced=True,FixParent=True,Globals=True,Set=True,Must=True,FieldNames=True,Attr=True]
            // No base type attribute
 // End  - Define InitAttrs
         }

        public override void ClearAttributes() { base.ClearAttributes();
         }
        /// IEmfXML constructor
        public  PathologyReportTypeOriginalRequestor(IEmfXML parentObj):   base(parentObj) {   ClearAttributes();    InitAttrs(); }


        /// EmfXmlOptions constructor
        public  PathologyReportTypeOriginalRequestor(EmfXmlOptions opts):   base(opts) {   ClearAttributes();    InitAttrs(); }


        // Empty constructor we need this for when we serialize
        public  PathologyReportTypeOriginalRequestor():   base(null) {   ClearAttributes();    InitAttrs(); }


        // Needed for Legacy support - Defaults will control if Properties are initialized for Get accessors or not, Attributes will control of if attributes are init in init attrss
        public  PathologyReportTypeOriginalRequestor(bool DefaultCreate, bool DefaultAttributes):   base(null) {  _AltatecOpts.DefaultCreate = DefaultCreate;  _AltatecOpts.DefaultAttributes = DefaultAttributes; ClearAttributes();  InitAttrs(); }
    }  // end Class EmfPathologyReportTypeOriginalRequestor
}






namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord35
{
    /// <summary>
    ///<para>**To support supply of the referred to service provider to the user (or recording of this in the database).**</para>
    ///</summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace = "http://www.records-vendor.example/emisopen/MedicalRecord")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
    [System.SerializableAttribute()]

    
    public class PathologyReportTypeServiceProvider : EmfXmlBaseType
    {
        
        private StructuredIdentType __Department;

        private StructuredIdentType __Organisation;
        
        private StructuredIdentType __Person;
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute( Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        
        public StructuredIdentType Department {
            
            get { 
                if(this._AltatecOpts.DefaultCreate) {if( __Department == null ) { __Department = new  StructuredIdentType(this); } }
                return(__Department);
            }
            set {  __Department =  value;if( __Department != null )  {   __Department._DeserializeFixParents(this); } }
            
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute( Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        
        public StructuredIdentType Organisation {
            
            get { 
                if(this._AltatecOpts.DefaultCreate) {if( __Organisation == null ) { __Organisation = new  StructuredIdentType(this); } }
                return(__Organisation);
            }
            set {  __Organisation =  value;if( __Organisation != null )  {   __Organisation._DeserializeFixParents(this); } }
            
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute( Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        
        public StructuredIdentType Person {
            
            get { 
                if(this._AltatecOpts.DefaultCreate) {if( __Person == null ) { __Person = new  StructuredIdentType(this); } }
                return(__Person);
            }
            set {  __Person =  value;if( __Person != null )  {   __Person._DeserializeFixParents(this); } }
            
        }
        
        public override void _DeserializeFixParents(IEmfXML parentObj)
        {
            base._DeserializeFixParents(parentObj);
            if( __Person != null) { __Person._DeserializeFixParents(this); }
            if( __Organisation != null) { __Organisation._DeserializeFixParents(this); }
            if( __Department != null) { __Department._DeserializeFixParents(this); }
 // End  - Define _DeserializeFixParents
        }
        public bool Person_IsDefined { get { if(__Person == null) return (false); else if(__Person != null) return(((IEmfXML)__Person)._IsDefined()); else return(true);}}
        public bool Organisation_IsDefined { get { if(__Organisation == null) return (false); else if(__Organisation != null) return(((IEmfXML)__Organisation)._IsDefined()); else return(true);}}
        public bool Department_IsDefined { get { if(__Department == null) return (false); else if(__Department != null) return(((IEmfXML)__Department)._IsDefined()); else return(true);}}
        public virtual string Xml {  get { return (EmfXMLSerializer.ToXml (this,GetType ()));  } }

        ///Deseriliaze without need to the the Emfsettings  
        public static PathologyReportTypeServiceProvider FromXml( string Xml) {  PathologyReportTypeServiceProvider _tmpPathologyReportTypeServiceProvider = (PathologyReportTypeServiceProvider)EmfXMLSerializer.FromXml(Xml, typeof(PathologyReportTypeServiceProvider));  _tmpPathologyReportTypeServiceProvider._DeserializeFixParents(null);  return _tmpPathologyReportTypeServiceProvider;} 


        ///Global generic deseriliaze allows us to pass in our own _AltaTecXmloptions 
        public static PathologyReportTypeServiceProvider FromXml( string Xml, EmfXmlOptions xmlOptions)
        {  PathologyReportTypeServiceProvider _tmpPathologyReportTypeServiceProvider = (PathologyReportTypeServiceProvider)EmfXMLSerializer.FromXml(Xml, typeof(PathologyReportTypeServiceProvider));  _tmpPathologyReportTypeServiceProvider._AltatecOpts = xmlOptions;  _tmpPathologyReportTypeServiceProvider._DeserializeFixParents(null);  return _tmpPathologyReportTypeServiceProvider;}


        // A Legacy version XmlDeserialization which will allow us to specifiy _AltatecOpts
        public static PathologyReportTypeServiceProvider FromLegacyXml( string Xml, EmfXmlOptions xmlOptions)
        {  PathologyReportTypeServiceProvider _tmpPathologyReportTypeServiceProvider = new PathologyReportTypeServiceProvider(xmlOptions);  EmfXMLSerializer.FromLegacyXml(Xml, _tmpPathologyReportTypeServiceProvider);  return _tmpPathologyReportTypeServiceProvider;}


        // if we receive just Xml then we need to specify TRUE for Create defaults we are using the Legacy version of Xml deserialialization
        public static PathologyReportTypeServiceProvider FromLegacyXml( string Xml) { PathologyReportTypeServiceProvider _tmpPathologyReportTypeServiceProvider = new  PathologyReportTypeServiceProvider(true, false);   EmfXMLSerializer.FromLegacyXml(Xml, _tmpPathologyReportTypeServiceProvider); return _tmpPathologyReportTypeServiceProvider; }


        public override void InitAttrs() {  base.InitAttrs();
 // End  - Define InitAttrs
         }

        public override void ClearAttributes() { base.ClearAttributes();
         }
        /// IEmfXML constructor
        public  PathologyReportTypeServiceProvider(IEmfXML parentObj):   base(parentObj) {   ClearAttributes();    InitAttrs(); }


        /// EmfXmlOptions constructor
        public  PathologyReportTypeServiceProvider(EmfXmlOptions opts):   base(opts) {   ClearAttributes();    InitAttrs(); }


        // Empty constructor we need this for when we serialize
        public  PathologyReportTypeServiceProvider():   base(null) {   ClearAttributes();    InitAttrs(); }


        // Needed for Legacy support - Defaults will control if Properties are initialized for Get accessors or not, Attributes will control of if attributes are init in init attrss
        public  PathologyReportTypeServiceProvider(bool DefaultCreate, bool DefaultAttributes):   base(null) {  _AltatecOpts.DefaultCreate = DefaultCreate;  _AltatecOpts.DefaultAttributes = DefaultAttributes; ClearAttributes();  InitAttrs(); }
    }  // end Class EmfPathologyReportTypeServiceProvider
}
