/*
 * Exception categories; GeneralException is the zero default because it is the first member.
 */
namespace VelraTix.Core.Enums
{
    public enum ExceptionType
    {
       GeneralException,
       StreamException,
       JsonException,
       Unexpected,
       Unhandled,
       FileSave
    }
}
