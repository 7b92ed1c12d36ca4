#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace VelraTix.Core.Grpc {
  #region Messages
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class Heartbeat : pb::IMessage<Heartbeat>
      , pb::IBufferMessage
  {
    private static readonly pb::MessageParser<Heartbeat> _parser = new pb::MessageParser<Heartbeat>(() => new Heartbeat());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<Heartbeat> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::VelraTix.Core.Grpc.JoyBrokerReflection.Descriptor.MessageTypes[2]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public Heartbeat() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public Heartbeat(Heartbeat other) : this() {
      machineId_ = other.machineId_;
      deviceId_ = other.deviceId_;
      odsCode_ = other.odsCode_;
      organizationId_ = other.organizationId_;
      deviceName_ = other.deviceName_;
      isVelratix_ = other.isVelratix_;
      clinicalSystem_ = other.clinicalSystem_;
      windowsVersion_ = other.windowsVersion_;
      isRot_ = other.isRot_;
      userEmail_ = other.userEmail_;
      organisationName_ = other.organisationName_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public Heartbeat Clone() {
      return new Heartbeat(this);
    }

    /// <summary>Field number for the "machine_id" field.</summary>
    public const int MachineIdFieldNumber = 1;
    private string machineId_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string MachineId {
      get { return machineId_; }
      set {
        machineId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "device_id" field.</summary>
    public const int DeviceIdFieldNumber = 2;
    private static readonly string DeviceIdDefaultValue = "";

    private string deviceId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string DeviceId {
      get { return deviceId_ ?? DeviceIdDefaultValue; }
      set {
        deviceId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "device_id" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasDeviceId {
      get { return deviceId_ != null; }
    }
    /// <summary>Clears the value of the "device_id" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearDeviceId() {
      deviceId_ = null;
    }

    /// <summary>Field number for the "ods_code" field.</summary>
    public const int OdsCodeFieldNumber = 3;
    private static readonly string OdsCodeDefaultValue = "";

    private string odsCode_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string OdsCode {
      get { return odsCode_ ?? OdsCodeDefaultValue; }
      set {
        odsCode_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "ods_code" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasOdsCode {
      get { return odsCode_ != null; }
    }
    /// <summary>Clears the value of the "ods_code" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearOdsCode() {
      odsCode_ = null;
    }

    /// <summary>Field number for the "organization_id" field.</summary>
    public const int OrganizationIdFieldNumber = 4;
    private static readonly string OrganizationIdDefaultValue = "";

    private string organizationId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string OrganizationId {
      get { return organizationId_ ?? OrganizationIdDefaultValue; }
      set {
        organizationId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "organization_id" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasOrganizationId {
      get { return organizationId_ != null; }
    }
    /// <summary>Clears the value of the "organization_id" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearOrganizationId() {
      organizationId_ = null;
    }

    /// <summary>Field number for the "device_name" field.</summary>
    public const int DeviceNameFieldNumber = 5;
    private string deviceName_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string DeviceName {
      get { return deviceName_; }
      set {
        deviceName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "is_velratix" field.</summary>
    public const int IsVelratixFieldNumber = 6;
    private bool isVelratix_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool IsVelratix {
      get { return isVelratix_; }
      set {
        isVelratix_ = value;
      }
    }

    /// <summary>Field number for the "clinical_system" field.</summary>
    public const int ClinicalSystemFieldNumber = 7;
    private uint clinicalSystem_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public uint ClinicalSystem {
      get { return clinicalSystem_; }
      set {
        clinicalSystem_ = value;
      }
    }

    /// <summary>Field number for the "windows_version" field.</summary>
    public const int WindowsVersionFieldNumber = 8;
    private uint windowsVersion_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public uint WindowsVersion {
      get { return windowsVersion_; }
      set {
        windowsVersion_ = value;
      }
    }

    /// <summary>Field number for the "is_rot" field.</summary>
    public const int IsRotFieldNumber = 9;
    private bool isRot_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool IsRot {
      get { return isRot_; }
      set {
        isRot_ = value;
      }
    }

    /// <summary>Field number for the "user_email" field.</summary>
    public const int UserEmailFieldNumber = 10;
    private static readonly string UserEmailDefaultValue = "";

    private string userEmail_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string UserEmail {
      get { return userEmail_ ?? UserEmailDefaultValue; }
      set {
        userEmail_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "user_email" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasUserEmail {
      get { return userEmail_ != null; }
    }
    /// <summary>Clears the value of the "user_email" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearUserEmail() {
      userEmail_ = null;
    }

    /// <summary>Field number for the "organisation_name" field.</summary>
    public const int OrganisationNameFieldNumber = 11;
    private static readonly string OrganisationNameDefaultValue = "";

    private string organisationName_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string OrganisationName {
      get { return organisationName_ ?? OrganisationNameDefaultValue; }
      set {
        organisationName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "organisation_name" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasOrganisationName {
      get { return organisationName_ != null; }
    }
    /// <summary>Clears the value of the "organisation_name" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearOrganisationName() {
      organisationName_ = null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as Heartbeat);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(Heartbeat other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (MachineId != other.MachineId) return false;
      if (DeviceId != other.DeviceId) return false;
      if (OdsCode != other.OdsCode) return false;
      if (OrganizationId != other.OrganizationId) return false;
      if (DeviceName != other.DeviceName) return false;
      if (IsVelratix != other.IsVelratix) return false;
      if (ClinicalSystem != other.ClinicalSystem) return false;
      if (WindowsVersion != other.WindowsVersion) return false;
      if (IsRot != other.IsRot) return false;
      if (UserEmail != other.UserEmail) return false;
      if (OrganisationName != other.OrganisationName) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      if (MachineId.Length != 0) hash ^= MachineId.GetHashCode();
      if (HasDeviceId) hash ^= DeviceId.GetHashCode();
      if (HasOdsCode) hash ^= OdsCode.GetHashCode();
      if (HasOrganizationId) hash ^= OrganizationId.GetHashCode();
      if (DeviceName.Length != 0) hash ^= DeviceName.GetHashCode();
      if (IsVelratix != false) hash ^= IsVelratix.GetHashCode();
      if (ClinicalSystem != 0) hash ^= ClinicalSystem.GetHashCode();
      if (WindowsVersion != 0) hash ^= WindowsVersion.GetHashCode();
      if (IsRot != false) hash ^= IsRot.GetHashCode();
      if (HasUserEmail) hash ^= UserEmail.GetHashCode();
      if (HasOrganisationName) hash ^= OrganisationName.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      #if !GOOGLE_PROTOBUF_REFSTRUCT_COMPATIBILITY_MODE
      output.WriteRawMessage(this);
      #else
      if (MachineId.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(MachineId);
      }
      if (HasDeviceId) {
        output.WriteRawTag(18);
        output.WriteString(DeviceId);
      }
      if (HasOdsCode) {
        output.WriteRawTag(26);
        output.WriteString(OdsCode);
      }
      if (HasOrganizationId) {
        output.WriteRawTag(34);
        output.WriteString(OrganizationId);
      }
      if (DeviceName.Length != 0) {
        output.WriteRawTag(42);
        output.WriteString(DeviceName);
      }
      if (IsVelratix != false) {
        output.WriteRawTag(48);
        output.WriteBool(IsVelratix);
      }
      if (ClinicalSystem != 0) {
        output.WriteRawTag(56);
        output.WriteUInt32(ClinicalSystem);
      }
      if (WindowsVersion != 0) {
        output.WriteRawTag(64);
        output.WriteUInt32(WindowsVersion);
      }
      if (IsRot != false) {
        output.WriteRawTag(72);
        output.WriteBool(IsRot);
      }
      if (HasUserEmail) {
        output.WriteRawTag(82);
        output.WriteString(UserEmail);
      }
      if (HasOrganisationName) {
        output.WriteRawTag(90);
        output.WriteString(OrganisationName);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
      #endif
    }

    #if !GOOGLE_PROTOBUF_REFSTRUCT_COMPATIBILITY_MODE
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (MachineId.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(MachineId);
      }
      if (HasDeviceId) {
        output.WriteRawTag(18);
        output.WriteString(DeviceId);
      }
      if (HasOdsCode) {
        output.WriteRawTag(26);
        output.WriteString(OdsCode);
      }
      if (HasOrganizationId) {
        output.WriteRawTag(34);
        output.WriteString(OrganizationId);
      }
      if (DeviceName.Length != 0) {
        output.WriteRawTag(42);
        output.WriteString(DeviceName);
      }
      if (IsVelratix != false) {
        output.WriteRawTag(48);
        output.WriteBool(IsVelratix);
      }
      if (ClinicalSystem != 0) {
        output.WriteRawTag(56);
        output.WriteUInt32(ClinicalSystem);
      }
      if (WindowsVersion != 0) {
        output.WriteRawTag(64);
        output.WriteUInt32(WindowsVersion);
      }
      if (IsRot != false) {
        output.WriteRawTag(72);
        output.WriteBool(IsRot);
      }
      if (HasUserEmail) {
        output.WriteRawTag(82);
        output.WriteString(UserEmail);
      }
      if (HasOrganisationName) {
        output.WriteRawTag(90);
        output.WriteString(OrganisationName);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }
    #endif

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (MachineId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(MachineId);
      }
      if (HasDeviceId) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(DeviceId);
      }
      if (HasOdsCode) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(OdsCode);
      }
      if (HasOrganizationId) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(OrganizationId);
      }
      if (DeviceName.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(DeviceName);
      }
      if (IsVelratix != false) {
        size += 1 + 1;
      }
      if (ClinicalSystem != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(ClinicalSystem);
      }
      if (WindowsVersion != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(WindowsVersion);
      }
      if (IsRot != false) {
        size += 1 + 1;
      }
      if (HasUserEmail) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(UserEmail);
      }
      if (HasOrganisationName) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(OrganisationName);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(Heartbeat other) {
      if (other == null) {
        return;
      }
      if (other.MachineId.Length != 0) {
        MachineId = other.MachineId;
      }
      if (other.HasDeviceId) {
        DeviceId = other.DeviceId;
      }
      if (other.HasOdsCode) {
        OdsCode = other.OdsCode;
      }
      if (other.HasOrganizationId) {
        OrganizationId = other.OrganizationId;
      }
      if (other.DeviceName.Length != 0) {
        DeviceName = other.DeviceName;
      }
      if (other.IsVelratix != false) {
        IsVelratix = other.IsVelratix;
      }
      if (other.ClinicalSystem != 0) {
        ClinicalSystem = other.ClinicalSystem;
      }
      if (other.WindowsVersion != 0) {
        WindowsVersion = other.WindowsVersion;
      }
      if (other.IsRot != false) {
        IsRot = other.IsRot;
      }
      if (other.HasUserEmail) {
        UserEmail = other.UserEmail;
      }
      if (other.HasOrganisationName) {
        OrganisationName = other.OrganisationName;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      #if !GOOGLE_PROTOBUF_REFSTRUCT_COMPATIBILITY_MODE
      input.ReadRawMessage(this);
      #else
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 10: {
            MachineId = input.ReadString();
            break;
          }
          case 18: {
            DeviceId = input.ReadString();
            break;
          }
          case 26: {
            OdsCode = input.ReadString();
            break;
          }
          case 34: {
            OrganizationId = input.ReadString();
            break;
          }
          case 42: {
            DeviceName = input.ReadString();
            break;
          }
          case 48: {
            IsVelratix = input.ReadBool();
            break;
          }
          case 56: {
            ClinicalSystem = input.ReadUInt32();
            break;
          }
          case 64: {
            WindowsVersion = input.ReadUInt32();
            break;
          }
          case 72: {
            IsRot = input.ReadBool();
            break;
          }
          case 82: {
            UserEmail = input.ReadString();
            break;
          }
          case 90: {
            OrganisationName = input.ReadString();
            break;
          }
        }
      }
      #endif
    }

    #if !GOOGLE_PROTOBUF_REFSTRUCT_COMPATIBILITY_MODE
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            MachineId = input.ReadString();
            break;
          }
          case 18: {
            DeviceId = input.ReadString();
            break;
          }
          case 26: {
            OdsCode = input.ReadString();
            break;
          }
          case 34: {
            OrganizationId = input.ReadString();
            break;
          }
          case 42: {
            DeviceName = input.ReadString();
            break;
          }
          case 48: {
            IsVelratix = input.ReadBool();
            break;
          }
          case 56: {
            ClinicalSystem = input.ReadUInt32();
            break;
          }
          case 64: {
            WindowsVersion = input.ReadUInt32();
            break;
          }
          case 72: {
            IsRot = input.ReadBool();
            break;
          }
          case 82: {
            UserEmail = input.ReadString();
            break;
          }
          case 90: {
            OrganisationName = input.ReadString();
            break;
          }
        }
      }
    }
    #endif

  }

  #endregion

}

#endregion Designer generated code
