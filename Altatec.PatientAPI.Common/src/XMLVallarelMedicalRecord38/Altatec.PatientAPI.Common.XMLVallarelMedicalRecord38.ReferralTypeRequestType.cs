namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38
{
    using System.Xml.Serialization;




    [System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord", IncludeInSchema=false)]
	public enum ReferralTypeRequestType {
		
		/// <remarks/>
		[System.Xml.Serialization.XmlEnumAttribute("-1")]
		ItemChoiceMissing,
		
		/// <remarks/>
		[System.Xml.Serialization.XmlEnumAttribute("1")]
		ItemChoice1,
		
		/// <remarks/>
		[System.Xml.Serialization.XmlEnumAttribute("2")]
		ItemChoice2,
		
		/// <remarks/>
		[System.Xml.Serialization.XmlEnumAttribute("3")]
		ItemChoice3,
		
		/// <remarks/>
		[System.Xml.Serialization.XmlEnumAttribute("4")]
		ItemChoice4,
	}
}
