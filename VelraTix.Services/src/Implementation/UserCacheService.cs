using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using VelraTix.Core.Models.OfflineReferral;
using VelraTix.Data;
using VelraTix.Services.Interfaces;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;

namespace VelraTix.Services.Implementation;

/// <summary>
/// Service for caching user information locally for offline referral creation
/// </summary>
public class UserCacheService : IUserCacheService
{
    private readonly IDbContextFactory<VelraTixDbContext> _dbContextFactory;
    private readonly ILogger<UserCacheService> _logger;

    public UserCacheService(
        IDbContextFactory<VelraTixDbContext> dbContextFactory,
        ILogger<UserCacheService> logger)
    {
        _dbContextFactory = dbContextFactory;
        _logger = logger;
    }

    /// <summary>
    /// Cache user information for offline use
    /// </summary>
    /// <param name="user">User to cache</param>
    /// <param name="norriFen">NorriFen for data isolation</param>
    /// <param name="clinicalSystem">Clinical system name</param>
    /// <param name="organization">Organization the user is associated with</param>
    /// <returns>The cached user entity</returns>
    public async Task<CachedUser> CacheUserAsync(
        Core.Models.User user,
        string norriFen,
        string clinicalSystem,
        Core.Models.ClinicalSystemOrganisation? organization = null)
    {
        // Each call opens and disposes its own context from the factory, so the service keeps no
        // tracked entities between calls and can be used concurrently.
        await using var context = _dbContextFactory.CreateDbContext();
        // A null identifier is stored and matched as an empty string, so every user without an
        // identifier shares one cache row per NorriFen and clinical system.
        var userIdentifier = user.Identifier ?? string.Empty;

        // Check if user already exists in cache
        var existingUser = await context.CachedUsers
            .FirstOrDefaultAsync(u => 
                u.UserIdentifier == userIdentifier && 
                u.NorriFen == norriFen && 
                u.ClinicalSystem == clinicalSystem);

        // The lookup ignores IsActive, so a soft-deleted row is reused and reactivated below
        // instead of a duplicate row being added for the same key.
        if (existingUser != null)
        {
            // Update existing entry
            existingUser.Email = user.Email;
            existingUser.Title = user.Title;
            existingUser.FirstName = user.FirstName;
            existingUser.LastName = user.LastName;
            existingUser.JobRole = user.JobRole;
            existingUser.GeneratedEmail = user.GeneratedEmail;
            // Passing no organization clears any organization stored earlier rather than keeping
            // it.
            existingUser.OrganizationCode = organization?.Code;
            existingUser.OrganizationName = organization?.Name;
            existingUser.RecordAccess();
            existingUser.IsActive = true;

            await context.SaveChangesAsync();

            _logger.LogInformation(
                "[UserCacheService::CacheUserAsync] Updated cached user {UserIdentifier} ({UserName}) for {NorriFen}/{ClinicalSystem}",
                userIdentifier, user.FullName, norriFen, clinicalSystem);

            return existingUser;
        }

        // Create new cache entry
        var cachedUser = CachedUser.FromUser(user, norriFen, clinicalSystem, organization);
        context.CachedUsers.Add(cachedUser);
        await context.SaveChangesAsync();

        _logger.LogInformation(
            "[UserCacheService::CacheUserAsync] Cached new user {UserIdentifier} ({UserName}) for {NorriFen}/{ClinicalSystem}",
            userIdentifier, user.FullName, norriFen, clinicalSystem);

        return cachedUser;
    }

    /// <summary>
    /// Retrieve cached user information for offline referral creation
    /// </summary>
    /// <param name="userIdentifier">User identifier to retrieve</param>
    /// <param name="norriFen">NorriFen for data isolation</param>
    /// <param name="clinicalSystem">Clinical system name</param>
    /// <returns>Cached user or null if not found</returns>
    public async Task<CachedUser?> GetCachedUserAsync(
        string userIdentifier,
        string norriFen,
        string clinicalSystem)
    {
        await using var context = _dbContextFactory.CreateDbContext();

        // Inactive rows count as not found here, even though CacheUserAsync would still find and
        // revive them.
        var cachedUser = await context.CachedUsers
            .FirstOrDefaultAsync(u => 
                u.UserIdentifier == userIdentifier && 
                u.NorriFen == norriFen && 
                u.ClinicalSystem == clinicalSystem &&
                u.IsActive);

        if (cachedUser != null)
        {
            // Update last accessed time
            cachedUser.RecordAccess();
            // Reading has a side effect: it saves a new access record, which changes the ordering
            // used by GetLastAccessedUserAsync.
            await context.SaveChangesAsync();

            _logger.LogInformation(
                "[UserCacheService::GetCachedUserAsync] Retrieved cached user {UserIdentifier} for {NorriFen}/{ClinicalSystem}",
                userIdentifier, norriFen, clinicalSystem);
        }

        return cachedUser;
    }

    /// <summary>
    /// Get the most recently accessed user for a clinical system (for auto-populating offline referral creation)
    /// </summary>
    /// <param name="norriFen">NorriFen for data isolation</param>
    /// <param name="clinicalSystem">Clinical system name to filter by</param>
    /// <returns>Most recently accessed cached user for the clinical system, or null if none found</returns>
    public async Task<CachedUser?> GetLastAccessedUserAsync(string norriFen, string clinicalSystem)
    {
        await using var context = _dbContextFactory.CreateDbContext();

        // Ordering by LastAccessedAt means the user most recently cached or read wins; this lookup
        // itself does not record an access.
        var lastAccessedUser = await context.CachedUsers
            .Where(u => u.NorriFen == norriFen && u.ClinicalSystem == clinicalSystem && u.IsActive)
            .OrderByDescending(u => u.LastAccessedAt)
            .FirstOrDefaultAsync();

        if (lastAccessedUser != null)
        {
            _logger.LogInformation(
                "[UserCacheService::GetLastAccessedUserAsync] Retrieved last accessed user {UserIdentifier} ({UserName}) for {NorriFen}/{ClinicalSystem}",
                lastAccessedUser.UserIdentifier, 
                $"{lastAccessedUser.FirstName} {lastAccessedUser.LastName}", 
                norriFen, 
                clinicalSystem);
        }
        else
        {
            _logger.LogWarning(
                "[UserCacheService::GetLastAccessedUserAsync] No cached user found for {NorriFen}/{ClinicalSystem}",
                norriFen, 
                clinicalSystem);
        }

        return lastAccessedUser;
    }

    /// <summary>
    /// Convert cached user to domain model
    /// </summary>
    public Core.Models.User ToUser(CachedUser cachedUser)
    {
        return cachedUser.ToUser();
    }

    /// <summary>
    /// Get all cached users for a specific clinical system
    /// </summary>
    public async Task<List<CachedUser>> GetCachedUsersAsync(string? norriFen, string clinicalSystem)
    {
        await using var context = _dbContextFactory.CreateDbContext();

        var query = context.CachedUsers.Where(u => u.ClinicalSystem == clinicalSystem && u.IsActive);

        // A null or empty norriFen drops the NorriFen filter and returns users from every NorriFen for the
        // clinical system.
        if (!string.IsNullOrEmpty(norriFen))
        {
            query = query.Where(u => u.NorriFen == norriFen);
        }

        return await query.OrderByDescending(u => u.LastAccessedAt).ToListAsync();
    }

    /// <summary>
    /// Clean up expired cache entries
    /// </summary>
    public async Task<int> CleanupExpiredCacheAsync(int ttlHours = 168) // 7 days default
    {
        await using var context = _dbContextFactory.CreateDbContext();

        // Expiry is measured from UpdatedAt, not LastAccessedAt; with the default 168 hours, a row
        // last updated eight days ago is deactivated even if it was read an hour ago.
        var cutoffDate = DateTime.UtcNow.AddHours(-ttlHours);
        // Rows that are already inactive are loaded too; setting IsActive to false again leaves
        // them unchanged, so they are not counted in the saved total.
        var expiredUsers = await context.CachedUsers
            .Where(u => u.UpdatedAt < cutoffDate)
            .ToListAsync();

        foreach (var user in expiredUsers)
        {
            user.IsActive = false; // Soft delete
        }

        // The count is the number of rows EF Core wrote, which here equals the rows newly
        // deactivated; rows are never physically removed.
        var deletedCount = await context.SaveChangesAsync();

        _logger.LogInformation(
            "[UserCacheService::CleanupExpiredCacheAsync] Deactivated {Count} expired user cache entries (TTL: {TtlHours} hours)",
            deletedCount, ttlHours);

        return deletedCount;
    }

    /// <summary>
    /// Get user cache statistics
    /// </summary>
    public async Task<UserCacheStats> GetCacheStatsAsync()
    {
        await using var context = _dbContextFactory.CreateDbContext();

        // Loads the whole table into memory so all statistics come from one snapshot.
        var allUsers = await context.CachedUsers.ToListAsync();

        return new UserCacheStats
        {
            TotalCachedUsers = allUsers.Count,
            ActiveUsers = allUsers.Count(u => u.IsActive),
            ExpiredUsers = allUsers.Count(u => u.IsExpired(24)), // 24 hours
            StaleUsers = allUsers.Count(u => u.IsStale(12)), // 12 hours
            UsersByClinicalSystem = allUsers.GroupBy(u => u.ClinicalSystem)
                .ToDictionary(g => g.Key, g => g.Count()),
            OldestCacheEntry = allUsers.Any() ? allUsers.Min(u => u.CreatedAt) : null,
            NewestCacheEntry = allUsers.Any() ? allUsers.Max(u => u.CreatedAt) : null
        };
    }
}
