using Altatec.MessageFramework.Xml;
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;


namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37 {

[System.CodeDom.Compiler.GeneratedCodeAttribute("cxsc", "0.57.0.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.altatec.com/emisopen/MedicalRecord")]
public class NumericValueType : EmfXmlBaseType {
    
    private string __Operator;
    
    private double __Value;
    
    private string __Units;
    
    private string __MinRangeOperator;
    
    private string __MaximumRangeOperator;
    
    private double __NumericMinimum;
    
    private bool __NumericMinimumSpecified;
    
    private double __NumericMaximum;
    
    private bool __NumericMaximumSpecified;
    
    public string Operator {
        get {
            if ((this._AltatecOpts.Filters.GetFilter == null)) {
                return (this.__Operator);
            }
            else {
                return ((string)(this._AltatecOpts.Filters.GetFilter(((EmfXmlBaseType)(this)), "Operator", this.__Operator)));
            }
        }
        set {
            object tempVal;
            tempVal = this.SetFilter(value, "Operator");
            if ((tempVal != null)) {
                this.__Operator = ((string)(tempVal));
            }
        }
    }
    
    public double Value {
        get {
            if ((this._AltatecOpts.Filters.GetFilter == null)) {
                return (this.__Value);
            }
            else {
                return ((double)(this._AltatecOpts.Filters.GetFilter(((EmfXmlBaseType)(this)), "Value", this.__Value)));
            }
        }
        set {
            object tempVal;
            tempVal = this.SetFilter(value, "Value");
            if ((tempVal != null)) {
                this.__Value = ((double)(tempVal));
            }
        }
    }
    
    public string Units {
        get {
            if ((this._AltatecOpts.Filters.GetFilter == null)) {
                return (this.__Units);
            }
            else {
                return ((string)(this._AltatecOpts.Filters.GetFilter(((EmfXmlBaseType)(this)), "Units", this.__Units)));
            }
        }
        set {
            object tempVal;
            tempVal = this.SetFilter(value, "Units");
            if ((tempVal != null)) {
                this.__Units = ((string)(tempVal));
            }
        }
    }
    
    public string MinRangeOperator {
        get {
            if ((this._AltatecOpts.Filters.GetFilter == null)) {
                return (this.__MinRangeOperator);
            }
            else {
                return ((string)(this._AltatecOpts.Filters.GetFilter(((EmfXmlBaseType)(this)), "MinRangeOperator", this.__MinRangeOperator)));
            }
        }
        set {
            object tempVal;
            tempVal = this.SetFilter(value, "MinRangeOperator");
            if ((tempVal != null)) {
                this.__MinRangeOperator = ((string)(tempVal));
            }
        }
    }
    
    public string MaximumRangeOperator {
        get {
            if ((this._AltatecOpts.Filters.GetFilter == null)) {
                return (this.__MaximumRangeOperator);
            }
            else {
                return ((string)(this._AltatecOpts.Filters.GetFilter(((EmfXmlBaseType)(this)), "MaximumRangeOperator", this.__MaximumRangeOperator)));
            }
        }
        set {
            object tempVal;
            tempVal = this.SetFilter(value, "MaximumRangeOperator");
            if ((tempVal != null)) {
                this.__MaximumRangeOperator = ((string)(tempVal));
            }
        }
    }
    
    public double NumericMinimum {
        get {
            if ((this._AltatecOpts.Filters.GetFilter == null)) {
                return (this.__NumericMinimum);
            }
            else {
                return ((double)(this._AltatecOpts.Filters.GetFilter(((EmfXmlBaseType)(this)), "NumericMinimum", this.__NumericMinimum)));
            }
        }
        set {
            object tempVal;
            tempVal = this.SetFilter(value, "NumericMinimum");
            if ((tempVal != null)) {
                this.__NumericMinimum = ((double)(tempVal));
            }
            this.NumericMinimumSpecified = (tempVal != null);
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool NumericMinimumSpecified {
        get {
            return this.__NumericMinimumSpecified;
        }
        set {
            this.__NumericMinimumSpecified = value;
        }
    }
    
    public double NumericMaximum {
        get {
            if ((this._AltatecOpts.Filters.GetFilter == null)) {
                return (this.__NumericMaximum);
            }
            else {
                return ((double)(this._AltatecOpts.Filters.GetFilter(((EmfXmlBaseType)(this)), "NumericMaximum", this.__NumericMaximum)));
            }
        }
        set {
            object tempVal;
            tempVal = this.SetFilter(value, "NumericMaximum");
            if ((tempVal != null)) {
                this.__NumericMaximum = ((double)(tempVal));
            }
            this.NumericMaximumSpecified = (tempVal != null);
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool NumericMaximumSpecified {
        get {
            return this.__NumericMaximumSpecified;
        }
        set {
            this.__NumericMaximumSpecified = value;
        }
    }
    public virtual string Xml {
        get {
            return EmfXMLSerializer.ToXml(this, GetType());
        }
    }
    
    public static new NumericValueType FromXml(string Xml) {
        NumericValueType obj = ((NumericValueType)(EmfXMLSerializer.FromXml(Xml, typeof(NumericValueType))));
        obj._DeserializeFixParents(null);
        return obj;
    }
    
    public static new NumericValueType FromXml(string Xml, EmfXmlOptions xmlOptions) {
        NumericValueType obj = ((NumericValueType)(EmfXMLSerializer.FromXml(Xml, typeof(NumericValueType))));
        obj._AltatecOpts = xmlOptions;
        obj._DeserializeFixParents(null);
        return obj;
    }
    
    public static new NumericValueType FromLegacyXml(string Xml, EmfXmlOptions xmlOptions) {
        NumericValueType tempObj;
        tempObj = new NumericValueType(xmlOptions);
        EmfXMLSerializer.FromLegacyXml(Xml, tempObj);
        return tempObj;
    }
    
    public static new NumericValueType FromLegacyXml(string Xml) {
        NumericValueType tempObj;
        tempObj = new NumericValueType(true, false);
        EmfXMLSerializer.FromLegacyXml(Xml, tempObj);
        return tempObj;
    }
    
    public override void InitAttrs() {
        base.InitAttrs();
    }
    
    public override void ClearAttributes() {
        base.ClearAttributes();
        this.NumericMinimumSpecified = false;
        this.NumericMaximumSpecified = false;
    }
    
    public NumericValueType(IEmfXML parentObj) : 
            base(parentObj) {
        this.ClearAttributes();
        this.InitAttrs();
    }
    
    public NumericValueType(EmfXmlOptions opts) : 
            base(opts) {
        this.ClearAttributes();
        this.InitAttrs();
    }
    
    public NumericValueType() : 
            base((object)null) {
        this.ClearAttributes();
        this.InitAttrs();
    }
    
    public NumericValueType(bool DefaultCreate, bool DefaultAttributes) : 
            base((object)null) {
        this._AltatecOpts.DefaultCreate = DefaultCreate;
        this._AltatecOpts.DefaultAttributes = DefaultAttributes;
        this.ClearAttributes();
        this.InitAttrs();
    }
    
    public override void _DeserializeFixParents(IEmfXML parentObj) {
        base._DeserializeFixParents(parentObj);
        if ((this._AltatecOpts.Filters.SetFilter != null)) {
            if ((this.NumericMinimumSpecified == true)) {
                this.NumericMinimum = this.__NumericMinimum;
            }
            if ((this.NumericMaximumSpecified == true)) {
                this.NumericMaximum = this.__NumericMaximum;
            }
            this.MaximumRangeOperator = this.__MaximumRangeOperator;
            this.Value = this.__Value;
            this.MinRangeOperator = this.__MinRangeOperator;
            this.Operator = this.__Operator;
            this.Units = this.__Units;
        }
    }
    
    public bool MaximumRangeOperator_IsDefined {
        get {
            if ((this.__MaximumRangeOperator == null)) {
                return false;
            }
            return true;
        }
    }
    
    public bool MinRangeOperator_IsDefined {
        get {
            if ((this.__MinRangeOperator == null)) {
                return false;
            }
            return true;
        }
    }
    
    public bool Operator_IsDefined {
        get {
            if ((this.__Operator == null)) {
                return false;
            }
            return true;
        }
    }
    
    public bool Units_IsDefined {
        get {
            if ((this.__Units == null)) {
                return false;
            }
            return true;
        }
    }
}
}
