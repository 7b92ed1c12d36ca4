/*
 * Declares one async call that starts initialisation for a named database and returns a result
 * object.
 */
using System.Threading.Tasks;
using VelraTix.Core.Enums;


namespace VelraTix.Core.Interfaces
{
    /// <summary>
    /// Shared-ALTATEC initialisation handshake.
    /// </summary>
    public interface IAltatecLegacyInitialiser
    {
        Task<LegacyAltatecInitialiseResult> InitialiseWithIdAsync(string databaseName);
    }
}
