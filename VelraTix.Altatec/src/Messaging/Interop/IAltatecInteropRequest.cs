/*
 * Describes a request as a method name plus string content, both read-only.
 */
namespace VelraTix.Altatec.Messaging.Interop;

internal interface IAltatecInteropRequest
{
    string MethodName { get; }
    string Content { get; }
}
