/*
 * Access-denied error result; the caller supplies its message text.
 */
using VelraTix.Core.Common;

namespace VelraTix.Altatec.Entities.Errors;

public sealed record AltatecAccessDeniedError(string Message) : ResultError(Message);
