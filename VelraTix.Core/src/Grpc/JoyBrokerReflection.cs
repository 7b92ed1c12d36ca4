/*
 * Builds the protobuf file descriptor for the joybroker schema once, when the class is first used,
 * and exposes it through Descriptor. The static constructor joins the embedded base64 chunks,
 * decodes them into serialized descriptor bytes, and passes those bytes to
 * FileDescriptor.FromGeneratedCode. That call binds each message in the schema to its CLR type,
 * its parser, its property names and its oneof names. ClientMessage and ServerMessage each carry
 * one of four nested messages through a Payload oneof.
 */
#pragma warning disable 0414, 1591, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace VelraTix.Core.Grpc {

  /// <summary>Holder for reflection information generated from Protos/joy_broker.proto</summary>
  public static class JoyBrokerReflection {

    #region Descriptor
    /// <summary>
    /// Assigned only in the static constructor. The runtime runs that constructor before any static
    /// member is used, so callers never see this field unset. If decoding or building fails, the
    /// failure surfaces as a TypeInitializationException on first use.
    /// </summary>
    private static pbr::FileDescriptor descriptor;
    /// <summary>
    /// Callers can look up message, field and service metadata here without parsing any message
    /// first. Each call returns the same instance that the static constructor built.
    /// </summary>
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    /// <summary>
    /// The order is fixed: the bytes must be decoded before the descriptor can be built from them.
    /// The descriptor must exist before any message type's own descriptor lookup can succeed.
    /// </summary>
    static JoyBrokerReflection() {
      // The chunks are joined before decoding, so a change to any one chunk changes the whole
      // decoded byte sequence. Convert.FromBase64String throws a FormatException if the joined
      // text is not valid base64.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChdQcm90b3Mvam95X2Jyb2tlci5wcm90bxIJam95YnJva2VyIuABCg1DbGll",
            "bnRNZXNzYWdlEikKCWhlYXJ0YmVhdBgBIAEoCzIULmpveWJyb2tlci5IZWFy",
            "dGJlYXRIABI1ChBmaWxlX2JhY2tfcmVzdWx0GAIgASgLMhkuam95YnJva2Vy",
            "LkZpbGVCYWNrUmVzdWx0SAASKwoKZGlzY29ubmVjdBgDIAEoCzIVLmpveWJy",
            "b2tlci5EaXNjb25uZWN0SAASNQoQcHVzaF9tZXNzYWdlX2FjaxgEIAEoCzIZ",
            "LmpveWJyb2tlci5QdXNoTWVzc2FnZUFja0gAQgkKB3BheWxvYWQi2AEKDVNl",
            "cnZlck1lc3NhZ2USMAoNaGVhcnRiZWF0X2FjaxgBIAEoCzIXLmpveWJyb2tl",
            "ci5IZWFydGJlYXRBY2tIABI3ChFmaWxlX2JhY2tfcmVxdWVzdBgCIAEoCzIa",
            "LmpveWJyb2tlci5GaWxlQmFja1JlcXVlc3RIABIhCgVlcnJvchgDIAEoCzIQ",
            "LmpveWJyb2tlci5FcnJvckgAEi4KDHB1c2hfbWVzc2FnZRgEIAEoCzIWLmpv",
            "eWJyb2tlci5QdXNoTWVzc2FnZUgAQgkKB3BheWxvYWQi5wIKCUhlYXJ0YmVh",
            "dBISCgptYWNoaW5lX2lkGAEgASgJEhYKCWRldmljZV9pZBgCIAEoCUgAiAEB",
            "EhUKCG9kc19jb2RlGAMgASgJSAGIAQESHAoPb3JnYW5pemF0aW9uX2lkGAQg",
            "ASgJSAKIAQESEwoLZGV2aWNlX25hbWUYBSABKAkSFQoNaXNfam95Y29ubmVj",
            "dBgGIAEoCBIXCg9jbGluaWNhbF9zeXN0ZW0YByABKA0SFwoPd2luZG93c192",
            "ZXJzaW9uGAggASgNEg4KBmlzX3JvdBgJIAEoCBIXCgp1c2VyX2VtYWlsGAog",
            "ASgJSAOIAQESHgoRb3JnYW5pc2F0aW9uX25hbWUYCyABKAlIBIgBAUIMCgpf",
            "ZGV2aWNlX2lkQgsKCV9vZHNfY29kZUISChBfb3JnYW5pemF0aW9uX2lkQg0K",
            "C191c2VyX2VtYWlsQhQKEl9vcmdhbmlzYXRpb25fbmFtZSJQCgxIZWFydGJl",
            "YXRBY2sSDwoHc3VjY2VzcxgBIAEoCBIeChZuZXh0X2hlYXJ0YmVhdF9zZWNv",
            "bmRzGAIgASgNEg8KB21lc3NhZ2UYAyABKAkihAEKD0ZpbGVCYWNrUmVxdWVz",
            "dBISCgpyZXF1ZXN0X2lkGAEgASgJEhgKEGNsaWVudF9yZWNvcmRfaWQYAiAB",
            "KAMSEwoLcmVxdWVzdF91aWQYAyABKAkSEwoLeG1sX3BheWxvYWQYBCABKAkS",
            "GQoRc2VuZF9ub3RpZmljYXRpb24YBSABKAgijAEKDkZpbGVCYWNrUmVzdWx0",
            "EhIKCnJlcXVlc3RfaWQYASABKAkSGAoQY2xpZW50X3JlY29yZF9pZBgCIAEo",
            "AxIPCgdzdWNjZXNzGAMgASgIEg8KB21lc3NhZ2UYBCABKAkSGQoMcmVzcG9u",
            "c2VfeG1sGAUgASgJSACIAQFCDwoNX3Jlc3BvbnNlX3htbCIwCgpEaXNjb25u",
            "ZWN0EhIKCm1hY2hpbmVfaWQYASABKAkSDgoGcmVhc29uGAIgASgJIiYKBUVy",
            "cm9yEgwKBGNvZGUYASABKAkSDwoHbWVzc2FnZRgCIAEoCSJkCgtQdXNoTWVz",
            "c2FnZRISCgptZXNzYWdlX2lkGAEgASgJEg0KBXRpdGxlGAIgASgJEgwKBGJv",
            "ZHkYAyABKAkSEAoIc2V2ZXJpdHkYBCABKAkSEgoKZXZlbnRfdHlwZRgFIAEo",
            "CSIkCg5QdXNoTWVzc2FnZUFjaxISCgptZXNzYWdlX2lkGAEgASgJMlUKEEpv",
            "eUJyb2tlclNlcnZpY2USQQoHQ29ubmVjdBIYLmpveWJyb2tlci5DbGllbnRN",
            "ZXNzYWdlGhguam95YnJva2VyLlNlcnZlck1lc3NhZ2UoATABQheqAhRKb3lD",
            "b25uZWN0LkNvcmUuR3JwY2IGcHJvdG8z"));
      // The empty dependency array means the schema resolves no imported files. In the top-level
      // GeneratedClrTypeInfo, the two nulls mean no CLR type and no enums at file level. The
      // nested entries are matched to the schema's messages by position, and each name array is
      // matched to fields by position, so reordering either breaks the binding. The second name
      // array lists oneof names. For Heartbeat and FileBackResult, those names repeat field names
      // such as DeviceId and ResponseXml, which is how presence-tracked optional fields are
      // recorded.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::VelraTix.Core.Grpc.ClientMessage), global::VelraTix.Core.Grpc.ClientMessage.Parser, new[]{ "Heartbeat", "FileBackResult", "Disconnect", "PushMessageAck" }, new[]{ "Payload" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::VelraTix.Core.Grpc.ServerMessage), global::VelraTix.Core.Grpc.ServerMessage.Parser, new[]{ "HeartbeatAck", "FileBackRequest", "Error", "PushMessage" }, new[]{ "Payload" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::VelraTix.Core.Grpc.Heartbeat), global::VelraTix.Core.Grpc.Heartbeat.Parser, new[]{ "MachineId", "DeviceId", "OdsCode", "OrganizationId", "DeviceName", "IsVelratix", "ClinicalSystem", "WindowsVersion", "IsRot", "UserEmail", "OrganisationName" }, new[]{ "DeviceId", "OdsCode", "OrganizationId", "UserEmail", "OrganisationName" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::VelraTix.Core.Grpc.HeartbeatAck), global::VelraTix.Core.Grpc.HeartbeatAck.Parser, new[]{ "Success", "NextHeartbeatSeconds", "Message" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::VelraTix.Core.Grpc.FileBackRequest), global::VelraTix.Core.Grpc.FileBackRequest.Parser, new[]{ "RequestId", "ClientRecordId", "RequestUid", "XmlPayload", "SendNotification" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::VelraTix.Core.Grpc.FileBackResult), global::VelraTix.Core.Grpc.FileBackResult.Parser, new[]{ "RequestId", "ClientRecordId", "Success", "Message", "ResponseXml" }, new[]{ "ResponseXml" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::VelraTix.Core.Grpc.Disconnect), global::VelraTix.Core.Grpc.Disconnect.Parser, new[]{ "MachineId", "Reason" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::VelraTix.Core.Grpc.Error), global::VelraTix.Core.Grpc.Error.Parser, new[]{ "Code", "Message" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::VelraTix.Core.Grpc.PushMessage), global::VelraTix.Core.Grpc.PushMessage.Parser, new[]{ "MessageId", "Title", "Body", "Severity", "EventType" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::VelraTix.Core.Grpc.PushMessageAck), global::VelraTix.Core.Grpc.PushMessageAck.Parser, new[]{ "MessageId" }, null, null, null, null)
          }));
    }
    #endregion

  }
}

#endregion Designer generated code
