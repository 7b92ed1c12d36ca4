/*
 * Maps ProactiveAlertLog to proactive_alert_logs with a unique UserId index, so the table holds at
 * most one row per user.
 */
using VelraTix.Core.Models;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace VelraTix.Data.Configurations;

public class ProactiveAlertLogConfiguration : IEntityTypeConfiguration<ProactiveAlertLog>
{
    public void Configure(EntityTypeBuilder<ProactiveAlertLog> builder)
    {
        builder.ToTable("proactive_alert_logs");
        
        builder.HasIndex(x => x.UserId)
            .IsUnique();
    }
}
