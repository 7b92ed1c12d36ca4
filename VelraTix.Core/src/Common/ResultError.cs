/*
 * Failures carry a message; GenericError is the concrete case built by Result.Fail(string).
 */
namespace VelraTix.Core.Common;

public abstract record ResultError(string Message);

public sealed record GenericError(string Message) : ResultError(Message);
