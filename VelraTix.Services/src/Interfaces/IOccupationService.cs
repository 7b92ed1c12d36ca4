using VelraTix.Core.Models;

namespace VelraTix.Services.Interfaces
{
    /// <summary>
    /// Service interface for occupation data operations
    /// </summary>
    public interface IOccupationService
    {
        /// <summary>
        /// Gets all occupations from cache
        /// </summary>
        /// <returns>List of all occupations</returns>
        Task<List<Occupation>> GetAllOccupationsAsync();

        /// <summary>
        /// Gets sorted top-level occupations with initialBoost for quick patient reference filtering
        /// </summary>
        /// <returns>Sorted list of top-level occupations</returns>
        Task<List<Occupation>> GetInitialOccupationsAsync();

        /// <summary>
        /// Searches occupations by term
        /// </summary>
        /// <param name="searchTerm">Search term</param>
        /// <param name="maxResults">Maximum results to return</param>
        /// <returns>List of matching occupations</returns>
        Task<List<Occupation>> SearchOccupationsAsync(string searchTerm, int maxResults = 50);

        /// <summary>
        /// Gets child occupations for a parent
        /// </summary>
        /// <param name="parentId">Parent occupation ID</param>
        /// <returns>List of child occupations</returns>
        Task<List<Occupation>> GetChildOccupationsAsync(int parentId);

        /// <summary>
        /// Gets an occupation by its ID
        /// </summary>
        /// <param name="id">Occupation ID</param>
        /// <returns>Occupation or null if not found</returns>
        Task<Occupation?> GetOccupationByIdAsync(int id);
    }
}
