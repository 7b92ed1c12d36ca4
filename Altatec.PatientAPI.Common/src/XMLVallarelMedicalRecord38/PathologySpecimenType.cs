using System;
using Altatec.MessageFramework.Xml;

namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38{
[System.Serializable]
[System.CodeDom.Compiler.GeneratedCode("cxsc", "0.57.0.0")]
[System.Diagnostics.DebuggerStepThrough]
[System.ComponentModel.DesignerCategory("code")]
[System.Xml.Serialization.XmlType(
	Namespace="http://www.medicalrecord.example/emisopen/MedicalRecord")]
public class PathologySpecimenType: IdentType{

[System.Xml.Serialization.XmlIgnore]
private string __ReportID;
public string ReportID {
	get {
		if (_AltatecOpts.Filters.GetFilter==null){
			return __ReportID;
		} else {
			return (string)_AltatecOpts.Filters.GetFilter(this,"ReportID",__ReportID);
		}
	}
	set {
		object __val=SetFilter(value,"ReportID");
		if (__val!=null){
			__ReportID=(string)__val;
			}
	}
}

[System.Xml.Serialization.XmlIgnore]
private string __SpecimenID;
public string SpecimenID {
	get {
		if (_AltatecOpts.Filters.GetFilter==null){
			return __SpecimenID;
		} else {
			return (string)_AltatecOpts.Filters.GetFilter(this,"SpecimenID",__SpecimenID);
		}
	}
	set {
		object __val=SetFilter(value,"SpecimenID");
		if (__val!=null){
			__SpecimenID=(string)__val;
			}
	}
}

[System.Xml.Serialization.XmlIgnore]
private string __SpecimenType;
public string SpecimenType {
	get {
		if (_AltatecOpts.Filters.GetFilter==null){
			return __SpecimenType;
		} else {
			return (string)_AltatecOpts.Filters.GetFilter(this,"SpecimenType",__SpecimenType);
		}
	}
	set {
		object __val=SetFilter(value,"SpecimenType");
		if (__val!=null){
			__SpecimenType=(string)__val;
			}
	}
}

[System.Xml.Serialization.XmlIgnore]
private string __FastingStatus;
public string FastingStatus {
	get {
		if (_AltatecOpts.Filters.GetFilter==null){
			return __FastingStatus;
		} else {
			return (string)_AltatecOpts.Filters.GetFilter(this,"FastingStatus",__FastingStatus);
		}
	}
	set {
		object __val=SetFilter(value,"FastingStatus");
		if (__val!=null){
			__FastingStatus=(string)__val;
			}
	}
}

[System.Xml.Serialization.XmlIgnore]
private float __SpecimenVolume;
[System.Xml.Serialization.XmlIgnore]
private bool __SpecimenVolumeSpecified;
public float SpecimenVolume {
	get {
		if (_AltatecOpts.Filters.GetFilter==null){
			return __SpecimenVolume;
		} else {
			return (float)_AltatecOpts.Filters.GetFilter(this,"SpecimenVolume",__SpecimenVolume);
		}
	}
	set {
		object __val=SetFilter(value,"SpecimenVolume");
		if (__val!=null){
			__SpecimenVolume=(float)__val;
			}
		SpecimenVolumeSpecified=__val!=null;
	}
}
[System.Xml.Serialization.XmlIgnore]
public bool SpecimenVolumeSpecified {
	get { return __SpecimenVolumeSpecified;}
	set { __SpecimenVolumeSpecified=value;}
}

[System.Xml.Serialization.XmlIgnore]
private string __SpecimenUnits;
public string SpecimenUnits {
	get {
		if (_AltatecOpts.Filters.GetFilter==null){
			return __SpecimenUnits;
		} else {
			return (string)_AltatecOpts.Filters.GetFilter(this,"SpecimenUnits",__SpecimenUnits);
		}
	}
	set {
		object __val=SetFilter(value,"SpecimenUnits");
		if (__val!=null){
			__SpecimenUnits=(string)__val;
			}
	}
}

[System.Xml.Serialization.XmlIgnore]
private string __CollectionProcedure;
public string CollectionProcedure {
	get {
		if (_AltatecOpts.Filters.GetFilter==null){
			return __CollectionProcedure;
		} else {
			return (string)_AltatecOpts.Filters.GetFilter(this,"CollectionProcedure",__CollectionProcedure);
		}
	}
	set {
		object __val=SetFilter(value,"CollectionProcedure");
		if (__val!=null){
			__CollectionProcedure=(string)__val;
			}
	}
}

[System.Xml.Serialization.XmlIgnore]
private string __AnotomicalOrigin;
public string AnotomicalOrigin {
	get {
		if (_AltatecOpts.Filters.GetFilter==null){
			return __AnotomicalOrigin;
		} else {
			return (string)_AltatecOpts.Filters.GetFilter(this,"AnotomicalOrigin",__AnotomicalOrigin);
		}
	}
	set {
		object __val=SetFilter(value,"AnotomicalOrigin");
		if (__val!=null){
			__AnotomicalOrigin=(string)__val;
			}
	}
}

[System.Xml.Serialization.XmlIgnore]
private EDICommentCollection __SpecimenTextList;
[System.Xml.Serialization.XmlArray("SpecimenTextList")]
[System.Xml.Serialization.XmlArrayItem(IsNullable=false)]
public EDIComment[] _SpecimenTextList {
	get {
		return EDICommentCollection.ToArray(__SpecimenTextList);
	}
	set {
		__SpecimenTextList=EDICommentCollection.FromArray(value);
		if (__SpecimenTextList!=null) __SpecimenTextList._DeserializeFixParents(this);
	}
}
[System.Xml.Serialization.XmlIgnore]
public EDICommentCollection SpecimenTextList {
	get {
		if (__SpecimenTextList==null)
			__SpecimenTextList=new EDICommentCollection(this);
		return __SpecimenTextList;
	}
	set {
		__SpecimenTextList=value;
		if (__SpecimenTextList!=null) __SpecimenTextList._DeserializeFixParents(this);
	}
}

[System.Xml.Serialization.XmlIgnore]
private string __SampleDateTime;
public string SampleDateTime {
	get {
		if (_AltatecOpts.Filters.GetFilter==null){
			return __SampleDateTime;
		} else {
			return (string)_AltatecOpts.Filters.GetFilter(this,"SampleDateTime",__SampleDateTime);
		}
	}
	set {
		object __val=SetFilter(value,"SampleDateTime");
		if (__val!=null){
			__SampleDateTime=(string)__val;
			}
	}
}

[System.Xml.Serialization.XmlIgnore]
private string __CollectionStartDate;
public string CollectionStartDate {
	get {
		if (_AltatecOpts.Filters.GetFilter==null){
			return __CollectionStartDate;
		} else {
			return (string)_AltatecOpts.Filters.GetFilter(this,"CollectionStartDate",__CollectionStartDate);
		}
	}
	set {
		object __val=SetFilter(value,"CollectionStartDate");
		if (__val!=null){
			__CollectionStartDate=(string)__val;
			}
	}
}

[System.Xml.Serialization.XmlIgnore]
private string __CollectionEndDate;
public string CollectionEndDate {
	get {
		if (_AltatecOpts.Filters.GetFilter==null){
			return __CollectionEndDate;
		} else {
			return (string)_AltatecOpts.Filters.GetFilter(this,"CollectionEndDate",__CollectionEndDate);
		}
	}
	set {
		object __val=SetFilter(value,"CollectionEndDate");
		if (__val!=null){
			__CollectionEndDate=(string)__val;
			}
	}
}

[System.Xml.Serialization.XmlIgnore]
private string __ReceivedByLabDateTime;
public string ReceivedByLabDateTime {
	get {
		if (_AltatecOpts.Filters.GetFilter==null){
			return __ReceivedByLabDateTime;
		} else {
			return (string)_AltatecOpts.Filters.GetFilter(this,"ReceivedByLabDateTime",__ReceivedByLabDateTime);
		}
	}
	set {
		object __val=SetFilter(value,"ReceivedByLabDateTime");
		if (__val!=null){
			__ReceivedByLabDateTime=(string)__val;
			}
	}
}

[System.Xml.Serialization.XmlIgnore]
private PathologyInvestigationTypeCollection __EDIInvestigationList;
[System.Xml.Serialization.XmlArray("EDIInvestigationList")]
[System.Xml.Serialization.XmlArrayItem("EDIInvestigation",IsNullable=false)]
public PathologyInvestigationType[] _EDIInvestigationList {
	get {
		return PathologyInvestigationTypeCollection.ToArray(__EDIInvestigationList);
	}
	set {
		__EDIInvestigationList=PathologyInvestigationTypeCollection.FromArray(value);
		if (__EDIInvestigationList!=null) __EDIInvestigationList._DeserializeFixParents(this);
	}
}
[System.Xml.Serialization.XmlIgnore]
public PathologyInvestigationTypeCollection EDIInvestigationList {
	get {
		if (__EDIInvestigationList==null)
			__EDIInvestigationList=new PathologyInvestigationTypeCollection(this);
		return __EDIInvestigationList;
	}
	set {
		__EDIInvestigationList=value;
		if (__EDIInvestigationList!=null) __EDIInvestigationList._DeserializeFixParents(this);
	}
}
public override string Xml{
	get {return EmfXMLSerializer.ToXml(this,GetType());}
}
public static new PathologySpecimenType FromXml(string Xml){
	PathologySpecimenType __obj=(PathologySpecimenType)EmfXMLSerializer.FromXml(Xml,typeof(PathologySpecimenType));
	__obj._DeserializeFixParents(null);
	return __obj;
}
public static PathologySpecimenType FromXml(string Xml,EmfXmlOptions xmlOptions){
	PathologySpecimenType __obj=(PathologySpecimenType)EmfXMLSerializer.FromXml(Xml,typeof(PathologySpecimenType));
	__obj._AltatecOpts=xmlOptions;
	__obj._DeserializeFixParents(null);
	return __obj;
}
public static PathologySpecimenType FromLegacyXml(string Xml,EmfXmlOptions xmlOptions){
	PathologySpecimenType __obj=new PathologySpecimenType(xmlOptions);
	EmfXMLSerializer.FromLegacyXml(Xml,__obj);
	return __obj;
}
public static PathologySpecimenType FromLegacyXml(string Xml){
	PathologySpecimenType __obj=new PathologySpecimenType(
		DefaultCreate:true,
		DefaultAttributes:false);
	EmfXMLSerializer.FromLegacyXml(Xml,__obj);
	return __obj;
}
	public override void InitAttrs(){
		base.InitAttrs();
	}
	public override void ClearAttributes(){
		base.ClearAttributes();
		SpecimenVolumeSpecified=false;
	}
	#region parentOrOpts constructors
	public PathologySpecimenType(IEmfXML parentObj):base(parentObj) {
		ClearAttributes();
		InitAttrs();
	}
	public PathologySpecimenType(EmfXmlOptions opts):base(opts) {
		ClearAttributes();
		InitAttrs();
	}
	public PathologySpecimenType():base((IEmfXML)null) {
		ClearAttributes();
		InitAttrs();
	}
	#endregion
	public PathologySpecimenType(bool DefaultCreate, bool DefaultAttributes):base((IEmfXML)null) {
		_AltatecOpts.DefaultCreate=DefaultCreate;
		_AltatecOpts.DefaultAttributes=DefaultAttributes;
		ClearAttributes();
		InitAttrs();
	}
	public override void _DeserializeFixParents(IEmfXML parentObj){
		base._DeserializeFixParents(parentObj);
		if (__SpecimenTextList!=null) __SpecimenTextList._DeserializeFixParents(this);
		if (__EDIInvestigationList!=null) __EDIInvestigationList._DeserializeFixParents(this);
		if (_AltatecOpts.Filters.SetFilter!=null) {
		if (SpecimenVolumeSpecified){
			SpecimenVolume=__SpecimenVolume;
			}
			SpecimenUnits=__SpecimenUnits;
			CollectionEndDate=__CollectionEndDate;
			SpecimenType=__SpecimenType;
			FastingStatus=__FastingStatus;
			CollectionProcedure=__CollectionProcedure;
			SampleDateTime=__SampleDateTime;
			ReportID=__ReportID;
			SpecimenID=__SpecimenID;
			AnotomicalOrigin=__AnotomicalOrigin;
			ReceivedByLabDateTime=__ReceivedByLabDateTime;
			CollectionStartDate=__CollectionStartDate;
		}
	}
	public bool CollectionProcedure_IsDefined {
		get {
			return (__CollectionProcedure!=null);
		}
	}
	public bool SpecimenID_IsDefined {
		get {
			return (__SpecimenID!=null);
		}
	}
	public bool CollectionEndDate_IsDefined {
		get {
			return (__CollectionEndDate!=null);
		}
	}
	public bool FastingStatus_IsDefined {
		get {
			return (__FastingStatus!=null);
		}
	}
	public bool SpecimenUnits_IsDefined {
		get {
			return (__SpecimenUnits!=null);
		}
	}
	public bool ReportID_IsDefined {
		get {
			return (__ReportID!=null);
		}
	}
	public bool SpecimenType_IsDefined {
		get {
			return (__SpecimenType!=null);
		}
	}
	public bool EDIInvestigationList_IsDefined {
		get {
			if (__EDIInvestigationList==null) return false;
			if (__EDIInvestigationList!=null) return ((IEmfXML)__EDIInvestigationList)._IsDefined();
			return true;
		}
	}
	public bool SampleDateTime_IsDefined {
		get {
			return (__SampleDateTime!=null);
		}
	}
	public bool AnotomicalOrigin_IsDefined {
		get {
			return (__AnotomicalOrigin!=null);
		}
	}
	public bool SpecimenTextList_IsDefined {
		get {
			if (__SpecimenTextList==null) return false;
			if (__SpecimenTextList!=null) return ((IEmfXML)__SpecimenTextList)._IsDefined();
			return true;
		}
	}
	public bool ReceivedByLabDateTime_IsDefined {
		get {
			return (__ReceivedByLabDateTime!=null);
		}
	}
	public bool CollectionStartDate_IsDefined {
		get {
			return (__CollectionStartDate!=null);
		}
	}
} // end class PathologySpecimenType
#pragma warning restore
} // end namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38
