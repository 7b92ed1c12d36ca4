using System;
using Altatec.MessageFramework.Xml;

namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38{
[System.Serializable]
[System.CodeDom.Compiler.GeneratedCode("cxsc", "0.57.0.0")]
[System.Diagnostics.DebuggerStepThrough]
[System.ComponentModel.DesignerCategory("code")]
[System.Xml.Serialization.XmlType(
	AnonymousType=true,
	Namespace="http://www.medicalrecord.example/emisopen/MedicalRecord")]
public class PathologyReportTypeOriginalMessageDetails: EmfXmlBaseType{

[System.Xml.Serialization.XmlIgnore]
private string __SenderEDICode;
public string SenderEDICode {
	get {
		if (_AltatecOpts.Filters.GetFilter==null){
			return __SenderEDICode;
		} else {
			return (string)_AltatecOpts.Filters.GetFilter(this,"SenderEDICode",__SenderEDICode);
		}
	}
	set {
		object __val=SetFilter(value,"SenderEDICode");
		if (__val!=null){
			__SenderEDICode=(string)__val;
			}
	}
}

[System.Xml.Serialization.XmlIgnore]
private string __ReceiverEDICode;
public string ReceiverEDICode {
	get {
		if (_AltatecOpts.Filters.GetFilter==null){
			return __ReceiverEDICode;
		} else {
			return (string)_AltatecOpts.Filters.GetFilter(this,"ReceiverEDICode",__ReceiverEDICode);
		}
	}
	set {
		object __val=SetFilter(value,"ReceiverEDICode");
		if (__val!=null){
			__ReceiverEDICode=(string)__val;
			}
	}
}

[System.Xml.Serialization.XmlIgnore]
private string __InterChange;
public string InterChange {
	get {
		if (_AltatecOpts.Filters.GetFilter==null){
			return __InterChange;
		} else {
			return (string)_AltatecOpts.Filters.GetFilter(this,"InterChange",__InterChange);
		}
	}
	set {
		object __val=SetFilter(value,"InterChange");
		if (__val!=null){
			__InterChange=(string)__val;
			}
	}
}

[System.Xml.Serialization.XmlIgnore]
private string __MessageID;
public string MessageID {
	get {
		if (_AltatecOpts.Filters.GetFilter==null){
			return __MessageID;
		} else {
			return (string)_AltatecOpts.Filters.GetFilter(this,"MessageID",__MessageID);
		}
	}
	set {
		object __val=SetFilter(value,"MessageID");
		if (__val!=null){
			__MessageID=(string)__val;
			}
	}
}

[System.Xml.Serialization.XmlIgnore]
private PathologyReportTypeOriginalMessageDetailsMessageType __MessageType;
[System.Xml.Serialization.XmlIgnore]
private bool __MessageTypeSpecified;
public PathologyReportTypeOriginalMessageDetailsMessageType MessageType {
	get {
		if (_AltatecOpts.Filters.GetFilter==null){
			return __MessageType;
		} else {
			return (PathologyReportTypeOriginalMessageDetailsMessageType)_AltatecOpts.Filters.GetFilter(this,"MessageType",__MessageType);
		}
	}
	set {
		object __val=SetFilter(value,"MessageType");
		if (__val!=null){
			__MessageType=(PathologyReportTypeOriginalMessageDetailsMessageType)__val;
			}
		MessageTypeSpecified=__val!=null;
	}
}
[System.Xml.Serialization.XmlIgnore]
public bool MessageTypeSpecified {
	get { return __MessageTypeSpecified;}
	set { __MessageTypeSpecified=value;}
}

public virtual string Xml{
	get {return EmfXMLSerializer.ToXml(this,GetType());}
}
public static new PathologyReportTypeOriginalMessageDetails FromXml(string Xml){
	PathologyReportTypeOriginalMessageDetails __obj=(PathologyReportTypeOriginalMessageDetails)EmfXMLSerializer.FromXml(Xml,typeof(PathologyReportTypeOriginalMessageDetails));
	__obj._DeserializeFixParents(null);
	return __obj;
}
public static PathologyReportTypeOriginalMessageDetails FromXml(string Xml,EmfXmlOptions xmlOptions){
	PathologyReportTypeOriginalMessageDetails __obj=(PathologyReportTypeOriginalMessageDetails)EmfXMLSerializer.FromXml(Xml,typeof(PathologyReportTypeOriginalMessageDetails));
	__obj._AltatecOpts=xmlOptions;
	__obj._DeserializeFixParents(null);
	return __obj;
}
public static PathologyReportTypeOriginalMessageDetails FromLegacyXml(string Xml,EmfXmlOptions xmlOptions){
	PathologyReportTypeOriginalMessageDetails __obj=new PathologyReportTypeOriginalMessageDetails(xmlOptions);
	EmfXMLSerializer.FromLegacyXml(Xml,__obj);
	return __obj;
}
public static PathologyReportTypeOriginalMessageDetails FromLegacyXml(string Xml){
	PathologyReportTypeOriginalMessageDetails __obj=new PathologyReportTypeOriginalMessageDetails(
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
		MessageTypeSpecified=false;
	}
	#region parentOrOpts constructors
	public PathologyReportTypeOriginalMessageDetails(IEmfXML parentObj):base(parentObj) {
		ClearAttributes();
		InitAttrs();
	}
	public PathologyReportTypeOriginalMessageDetails(EmfXmlOptions opts):base(opts) {
		ClearAttributes();
		InitAttrs();
	}
	public PathologyReportTypeOriginalMessageDetails():base(null) {
		ClearAttributes();
		InitAttrs();
	}
	#endregion
	public PathologyReportTypeOriginalMessageDetails(bool DefaultCreate, bool DefaultAttributes):base(null) {
		_AltatecOpts.DefaultCreate=DefaultCreate;
		_AltatecOpts.DefaultAttributes=DefaultAttributes;
		ClearAttributes();
		InitAttrs();
	}
	public override void _DeserializeFixParents(IEmfXML parentObj){
		base._DeserializeFixParents(parentObj);
		if (_AltatecOpts.Filters.SetFilter!=null) {
		if (MessageTypeSpecified){
			MessageType=__MessageType;
			}
			MessageID=__MessageID;
			ReceiverEDICode=__ReceiverEDICode;
			SenderEDICode=__SenderEDICode;
			InterChange=__InterChange;
		}
	}
	public bool SenderEDICode_IsDefined {
		get {
			return (__SenderEDICode!=null);
		}
	}
	public bool MessageID_IsDefined {
		get {
			return (__MessageID!=null);
		}
	}
	public bool ReceiverEDICode_IsDefined {
		get {
			return (__ReceiverEDICode!=null);
		}
	}
	public bool InterChange_IsDefined {
		get {
			return (__InterChange!=null);
		}
	}
} // end class PathologyReportTypeOriginalMessageDetails
#pragma warning restore
} // end namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38
