using System.Text.Json;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging.Abstractions;
using VelraTix.Data.Seeding;

namespace VelraTix.Tests.Data;

public sealed class OccupationSeederTests : IDisposable
{
    private readonly TempStore _store = new();

    public void Dispose() => _store.Dispose();

    [Fact]
    public async Task OccupationsAreSeededOnceFromTheEmbeddedFile()
    {
        await _store.EnsureAsync();
        using var stream = typeof(VelraTix.SharedAssets.Icons.MaterialDesignIcons).Assembly
            .GetManifestResourceStream("VelraTix.SharedAssets.occupations.json")!;
        var inFile = JsonDocument.Parse(stream).RootElement.GetArrayLength();

        using (var context = _store.Factory.CreateDbContext())
        {
            await new OccupationSeeder(context, NullLogger<OccupationSeeder>.Instance).SeedOccupationsAsync();
        }
        using (var context = _store.Factory.CreateDbContext())
        {
            // A table with rows is left as it is.
            await new OccupationSeeder(context, NullLogger<OccupationSeeder>.Instance).SeedOccupationsAsync();
        }

        using var reopened = _store.Factory.CreateDbContext();
        Assert.Equal(inFile, await reopened.Occupations.CountAsync());
        var root = await reopened.Occupations.Include(o => o.Children).SingleAsync(o => o.ParentId == null);
        Assert.NotEmpty(root.Children);
        Assert.All(root.Children, c => Assert.Equal(1, c.ParentId));
    }
}
