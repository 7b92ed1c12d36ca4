/*
 * Serves occupation lookups from a list kept in memory. The first call to any public method finds
 * the list empty and loads the whole Occupations table through a fresh DbContext from the factory.
 * Later calls filter that copy with LINQ instead of querying the database. Results are sorted by
 * Term, and each lookup logs and returns an empty list or null instead of letting exceptions
 * escape. The list is never refreshed once filled, while an empty table or a failed load leaves it
 * empty, so the next call tries to load again.
 */
using VelraTix.Core.Models;
using VelraTix.Data;
using VelraTix.Services.Interfaces;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;

namespace VelraTix.Services;

/// <summary>
/// Service for managing occupation data and search operations
/// </summary>
public class OccupationService : IOccupationService
{
    private readonly IDbContextFactory<VelraTixDbContext> _contextFactory;
    private readonly ILogger<OccupationService> _logger;
    /// <summary>
    /// Holds every occupation row once loaded; an empty list is also the not-yet-loaded state that
    /// triggers a load.
    /// </summary>
    private List<Occupation> _occupations = new();

    public OccupationService(IDbContextFactory<VelraTixDbContext> contextFactory, ILogger<OccupationService> logger)
    {
        _contextFactory = contextFactory;
        _logger = logger;
    }

    /// <summary>
    /// Loads every row, not only top-level ones, and replaces the cached list; await using disposes
    /// the context as soon as the query finishes. On failure the cached list is left as it was and
    /// an empty list is returned.
    /// </summary>
    private async Task<List<Occupation>> LoadOccupationsAsync()
    {
        try
        {
            await using var context = await _contextFactory.CreateDbContextAsync();
            var occupations = await context.Occupations.ToListAsync();
            _occupations = occupations;
            _logger.LogInformation("Retrieved {Count} top-level occupations", occupations.Count);
            return occupations;
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Error retrieving initial occupations");
            return new List<Occupation>();
        }
    }
    /// <summary>
    /// Returns the cached list instance itself, so a caller that changes it changes what every
    /// later lookup sees.
    /// </summary>
    public async Task<List<Occupation>> GetAllOccupationsAsync()
    {
        if (!_occupations.Any())
            await LoadOccupationsAsync();

        return _occupations;
    }
    public async Task<List<Occupation>> GetInitialOccupationsAsync()
    {
        if(!_occupations.Any())
            await LoadOccupationsAsync();
        
        try
        {
            // Top-level occupations are the rows whose ParentId is 1, so this returns the children
            // of id 1 and not rows without a parent.
            var occupations = _occupations
                .Where(o => o.ParentId == 1)
                .OrderBy(o => o.Term)
                .ToList();

            _logger.LogInformation("Retrieved {Count} top-level occupations", occupations.Count);
            return occupations;
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Error retrieving initial occupations");
            return new List<Occupation>();
        }
    }

    public async Task<List<Occupation>> SearchOccupationsAsync(string searchTerm, int maxResults = 50)
    {
        if (!_occupations.Any())
            await LoadOccupationsAsync();
        
        // Matching is a case-insensitive substring test on the trimmed term. For example, "  Nurse
        // " becomes "nurse" and matches "Dental Nurse", and with the default maxResults only the
        // first 50 alphabetical matches are kept.
        try
        {
            // A null, empty or whitespace term falls back to the top-level list, which is not cut
            // to maxResults.
            if (string.IsNullOrWhiteSpace(searchTerm))
            {
                return await GetInitialOccupationsAsync();
            }

            // Normalize search term
            var normalizedSearchTerm = searchTerm.Trim().ToLower();

            // Find occupations whose term contains the search term, ordered alphabetically
            var occupations = _occupations
                .Where(o => o.Term.ToLower().Contains(normalizedSearchTerm))
                .OrderBy(o => o.Term)
                .Take(maxResults)
                .ToList();

            _logger.LogInformation("Search for '{SearchTerm}' returned {Count} results", searchTerm, occupations.Count);
            return occupations;
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Error searching occupations with term: {SearchTerm}", searchTerm);
            return new List<Occupation>();
        }
    }

    /// <summary>
    /// Only direct children of parentId are returned, not deeper descendants, and an unknown id
    /// gives an empty list.
    /// </summary>
    public async Task<List<Occupation>> GetChildOccupationsAsync(int parentId)
    {
        if (!_occupations.Any())
            await LoadOccupationsAsync();
        
        try
        {
            var childOccupations = _occupations
                .Where(o => o.ParentId == parentId)
                .OrderBy(o => o.Term)
                .ToList();

            _logger.LogInformation("Retrieved {Count} child occupations for parent ID {ParentId}", childOccupations.Count, parentId);
            return childOccupations;
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Error retrieving child occupations for parent ID: {ParentId}", parentId);
            return new List<Occupation>();
        }
    }

    public async Task<Occupation?> GetOccupationByIdAsync(int id)
    {   
        if (!_occupations.Any())
            await LoadOccupationsAsync();
        try
        {
            // This is a linear search over the cached list; a missing id logs a warning and
            // returns null, the same value returned when an exception is caught.
            var occupation = _occupations.FirstOrDefault(o => o.Id == id);

            if (occupation == null)
            {
                _logger.LogWarning("Occupation with ID {OccupationId} not found", id);
            }

            return occupation;
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Error retrieving occupation by ID: {OccupationId}", id);
            return null;
        }
    }
} 
