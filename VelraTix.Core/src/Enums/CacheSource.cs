/*
 * Where data came from: the API, the local cache, or an error.
 */
namespace VelraTix.Core.Enums
{
    public enum CacheSource
    {
        Api,
        LocalCache,
        Error
    }
}
