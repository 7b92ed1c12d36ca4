/*
 * Maps UserSettings to user_settings and gives new rows the same fixed starting value for both the
 * last banner time and the last widget time.
 */
using VelraTix.Core.Models;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace VelraTix.Data.Configurations
{
    public class UserSettingsConfiguration : IEntityTypeConfiguration<UserSettings>
    {
        public void Configure(EntityTypeBuilder<UserSettings> builder)
        {
            builder.ToTable("user_settings");

            // Set default values for new users
            builder.Property(u => u.LastShownBannerAt)
                .HasDefaultValue("2025/01/01 00:00:00");

            // Same starting value as LastShownBannerAt, written as a string in year/month/day
            // order.
            builder.Property(u => u.LastOpenedWidgetAt)
                .HasDefaultValue("2025/01/01 00:00:00");
        }
    }
}
