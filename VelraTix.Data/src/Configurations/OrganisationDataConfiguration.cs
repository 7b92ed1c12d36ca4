/*
 * Maps the OrganisationData entity to the organisations table and configures nothing else about
 * its columns or keys.
 */
using VelraTix.Core.Models;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace VelraTix.Data.Configurations
{
    public class OrganisationDataConfiguration : IEntityTypeConfiguration<OrganisationData>
    {
        public void Configure(EntityTypeBuilder<OrganisationData> builder)
        {
            builder.ToTable("organisations");
        }
    }
}
