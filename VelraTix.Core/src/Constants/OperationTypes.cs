/*
 * Lowercase operation verbs: sync, create, update and delete.
 */
namespace VelraTix.Core.Constants
{
    public static class OperationTypes
    {
        public const string Sync = "sync";
        public const string Create = "create";
        public const string Update = "update";
        public const string Delete = "delete";
    }
}
