/*
 * Fills an empty Occupations table from a JSON list embedded in another assembly.
 * SeedOccupationsAsync checks the row count, gets the resource text from LoadEmbeddedJson,
 * deserializes it into private DTOs, maps each one to an Occupation entity and saves them all with
 * a single SaveChangesAsync call. LoadEmbeddedJson returns an empty string when loading fails, and
 * the seeder logs that and stops without throwing. Errors from deserializing or saving are logged
 * and rethrown.
 */
using VelraTix.Core.Models;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using System.Reflection;
using System.Text.Json;

namespace VelraTix.Data.Seeding;

public class OccupationSeeder
{
    private readonly VelraTixDbContext _context;
    private readonly ILogger<OccupationSeeder> _logger;

    public OccupationSeeder(VelraTixDbContext context, ILogger<OccupationSeeder> logger)
    {
        _context = context;
        _logger = logger;
    }

    public async Task SeedOccupationsAsync()
    {
        try
        {
            // Check if data already exists
            var existingCount = await _context.Occupations.CountAsync();
            // Even one existing row skips seeding, so this never merges into or completes a table
            // that already has data.
            if (existingCount > 0)
            {
                _logger.LogInformation("Occupations table already contains {Count} records. Skipping seed.", existingCount);
                return;
            }

            _logger.LogInformation("Starting occupation data seeding...");

            // Load JSON data from embedded resource
            var jsonData = LoadEmbeddedJson();
            if (string.IsNullOrEmpty(jsonData))
            {
                _logger.LogError("Failed to load occupations.json from embedded resources");
                return;
            }

            // Case-insensitive matching lets keys such as "parentId" bind to ParentId; a JSON
            // literal null gives null here, which the next check catches.
            var occupationDtos = JsonSerializer.Deserialize<List<OccupationDto>>(jsonData, new JsonSerializerOptions
            {
                PropertyNameCaseInsensitive = true
            });

            if (occupationDtos == null || occupationDtos.Count == 0)
            {
                _logger.LogWarning("No occupations found in JSON file");
                return;
            }

            _logger.LogInformation("Loaded {Count} occupations from JSON", occupationDtos.Count);

            // Convert DTOs to entities
            var entities = occupationDtos.Select(dto => new Occupation
            {
                Id = dto.Id,
                ParentId = dto.ParentId,
                Term = dto.Term,
                Code = dto.Code
            }).ToList();

            // Bulk insert for performance
            await _context.Occupations.AddRangeAsync(entities);
            // Nothing is written before this call, so every mapped row goes to the database in one
            // save.
            await _context.SaveChangesAsync();

            _logger.LogInformation("Successfully seeded {Count} occupations", entities.Count);
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Error seeding occupation data");
            throw;
        }
    }

    private string LoadEmbeddedJson()
    {
        try
        {
            // If this assembly can't be found, the exception is caught below and becomes an empty
            // result.
            var assembly = Assembly.Load("VelraTix.SharedAssets");
            var resourceName = "VelraTix.SharedAssets.occupations.json";

            using var stream = assembly.GetManifestResourceStream(resourceName);
            if (stream == null)
            {
                _logger.LogError("Could not find embedded resource: {ResourceName}", resourceName);

                // Try to list all available resources for debugging
                var availableResources = assembly.GetManifestResourceNames();
                _logger.LogDebug("Available embedded resources: {Resources}", string.Join(", ", availableResources));
                // An empty string tells the caller to stop seeding.
                return string.Empty;
            }

            using var reader = new StreamReader(stream);
            return reader.ReadToEnd();
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Error loading embedded JSON resource");
            return string.Empty;
        }
    }

    private class OccupationDto
    {
        public int Id { get; set; }
        public int? ParentId { get; set; }
        /// <summary>
        /// Missing Term or Code keys leave these as empty strings instead of null.
        /// </summary>
        public string Term { get; set; } = string.Empty;
        public string Code { get; set; } = string.Empty;
    }
}
