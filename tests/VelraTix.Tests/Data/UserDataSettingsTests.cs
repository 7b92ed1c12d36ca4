using Microsoft.Extensions.Logging.Abstractions;
using VelraTix.Core.Enums;
using VelraTix.Core.Models.MidaTo;
using VelraTix.Data.Settings;

namespace VelraTix.Tests.Data;

public sealed class UserDataSettingsTests : IDisposable
{
    private readonly TempStore _store = new();

    public void Dispose() => _store.Dispose();

    [Fact]
    public async Task SettingsAreSavedAndLoadedBack()
    {
        await _store.EnsureAsync();
        UserDataSettings.InitializeLogger(NullLogger.Instance);
        // First load on an empty table stores the in-memory values as the row.
        UserDataSettings.LoadSettings(_store.Provider);
        Assert.Single(_store.Query("SELECT id FROM user_settings"));

        UserDataSettings.SpecialtyRole = "Practice Nurse";
        UserDataSettings.SummaryVerbosity = SummaryVerbosity.Detailed;
        UserDataSettings.SearchFilters.PracticePostCode = "LS1 4AP";
        UserDataSettings.SearchFilters.ServiceCategories = [new ServiceItem { Id = 3, Name = "Mental health", IsChecked = true }];
        UserDataSettings.LastShownBannerAt = new DateTime(2026, 3, 1, 9, 30, 0);
        UserDataSettings.ReferralTemplates.Add(new() { Name = "Mine", Template = "Dear [Name]" });
        UserDataSettings.SaveSettings(_store.Provider);

        UserDataSettings.SpecialtyRole = "";
        UserDataSettings.SummaryVerbosity = SummaryVerbosity.Standard;
        UserDataSettings.SearchFilters.PracticePostCode = "";
        UserDataSettings.SearchFilters.ServiceCategories = [];
        UserDataSettings.ReferralTemplates = new();
        UserDataSettings.LoadSettings(_store.Provider);

        Assert.Equal("Practice Nurse", UserDataSettings.SpecialtyRole);
        Assert.Equal(SummaryVerbosity.Detailed, UserDataSettings.SummaryVerbosity);
        Assert.Equal("LS1 4AP", UserDataSettings.SearchFilters.PracticePostCode);
        Assert.Equal("Mental health", Assert.Single(UserDataSettings.SearchFilters.ServiceCategories).Name);
        Assert.Equal(new DateTime(2026, 3, 1, 9, 30, 0), UserDataSettings.LastShownBannerAt);
        Assert.Contains(UserDataSettings.ReferralTemplates, t => t.Name == "Mine");
        Assert.Single(_store.Query("SELECT id FROM user_settings"));
    }

    [Fact]
    public async Task ACachedUserOutlivesTheNextSettingsSave()
    {
        await _store.EnsureAsync();
        UserDataSettings.InitializeLogger(NullLogger.Instance);
        UserDataSettings.LoadSettings(_store.Provider);

        UserDataSettings.CacheUser(new VelraTix.Core.Models.User { Identifier = "user-1", FirstName = "Ada", LastName = "Lovelace", GeneratedEmail = true }, _store.Provider);
        UserDataSettings.SaveSettings(_store.Provider);

        var user = Assert.IsType<VelraTix.Core.Models.User>(UserDataSettings.GetCachedUser(_store.Provider));
        Assert.Equal(("user-1", "Ada", true), (user.Identifier, user.FirstName, user.GeneratedEmail));
    }
}
