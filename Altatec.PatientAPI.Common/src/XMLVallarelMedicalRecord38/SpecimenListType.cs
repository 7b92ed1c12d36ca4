using System;
using Altatec.MessageFramework.Xml;

namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38{
[System.Serializable]
[System.CodeDom.Compiler.GeneratedCode("cxsc", "0.57.0.0")]
[System.Diagnostics.DebuggerStepThrough]
[System.ComponentModel.DesignerCategory("code")]
[System.Xml.Serialization.XmlType(
	Namespace="http://www.medicalrecord.example/emisopen/MedicalRecord")]
[System.Xml.Serialization.XmlRoot(
	Namespace="http://www.medicalrecord.example/emisopen/MedicalRecord", IsNullable=true)]
public class SpecimenListType: EmfXmlBaseType{

[System.Xml.Serialization.XmlIgnore]
private PathologySpecimenTypeCollection __Specimen;
[System.Xml.Serialization.XmlElement("Specimen",Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
public PathologySpecimenType[] _Specimen {
	get {
		return PathologySpecimenTypeCollection.ToArray(__Specimen);
	}
	set {
		__Specimen=PathologySpecimenTypeCollection.FromArray(value);
		if (__Specimen!=null) __Specimen._DeserializeFixParents(this);
	}
}
[System.Xml.Serialization.XmlIgnore]
public PathologySpecimenTypeCollection Specimen {
	get {
		if (__Specimen==null)
			__Specimen=new PathologySpecimenTypeCollection(this);
		return __Specimen;
	}
	set {
		__Specimen=value;
		if (__Specimen!=null) __Specimen._DeserializeFixParents(this);
	}
}
public virtual string Xml{
	get {return EmfXMLSerializer.ToXml(this,GetType());}
}
public static new SpecimenListType FromXml(string Xml){
	SpecimenListType __obj=(SpecimenListType)EmfXMLSerializer.FromXml(Xml,typeof(SpecimenListType));
	__obj._DeserializeFixParents(null);
	return __obj;
}
public static SpecimenListType FromXml(string Xml,EmfXmlOptions xmlOptions){
	SpecimenListType __obj=(SpecimenListType)EmfXMLSerializer.FromXml(Xml,typeof(SpecimenListType));
	__obj._AltatecOpts=xmlOptions;
	__obj._DeserializeFixParents(null);
	return __obj;
}
public static SpecimenListType FromLegacyXml(string Xml,EmfXmlOptions xmlOptions){
	SpecimenListType __obj=new SpecimenListType(xmlOptions);
	EmfXMLSerializer.FromLegacyXml(Xml,__obj);
	return __obj;
}
public static SpecimenListType FromLegacyXml(string Xml){
	SpecimenListType __obj=new SpecimenListType(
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
	}
	#region parentOrOpts constructors
	public SpecimenListType(IEmfXML parentObj):base(parentObj) {
		ClearAttributes();
		InitAttrs();
	}
	public SpecimenListType(EmfXmlOptions opts):base(opts) {
		ClearAttributes();
		InitAttrs();
	}
	public SpecimenListType():base(null) {
		ClearAttributes();
		InitAttrs();
	}
	#endregion
	public SpecimenListType(bool DefaultCreate, bool DefaultAttributes):base(null) {
		_AltatecOpts.DefaultCreate=DefaultCreate;
		_AltatecOpts.DefaultAttributes=DefaultAttributes;
		ClearAttributes();
		InitAttrs();
	}
	public override void _DeserializeFixParents(IEmfXML parentObj){
		base._DeserializeFixParents(parentObj);
		if (__Specimen!=null) __Specimen._DeserializeFixParents(this);
	}
	public bool Specimen_IsDefined {
		get {
			if (__Specimen==null) return false;
			if (__Specimen!=null) return ((IEmfXML)__Specimen)._IsDefined();
			return true;
		}
	}
} // end class SpecimenListType
#pragma warning restore
} // end namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38
