/*
 * Maps occupations to the Occupations table as a tree: each row may point to a parent through
 * ParentId, and the parent lists its Children. Term and Code are required, limited in length and
 * indexed for lookup.
 */
using VelraTix.Core.Models;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace VelraTix.Data.Configurations
{
    public class OccupationConfiguration : IEntityTypeConfiguration<Occupation>
    {
        public void Configure(EntityTypeBuilder<Occupation> builder)
        {
            builder.ToTable("Occupations");

            builder.HasKey(o => o.Id);

            builder.Property(o => o.Term)
                .IsRequired()
                .HasMaxLength(500);

            builder.Property(o => o.Code)
                .IsRequired()
                .HasMaxLength(50);

            // A null ParentId marks a top-level occupation that has no parent.
            builder.Property(o => o.ParentId)
                .IsRequired(false);

            // Configure self-referential relationship
            builder.HasOne(o => o.Parent)
                .WithMany(o => o.Children)
                .HasForeignKey(o => o.ParentId)
                .OnDelete(DeleteBehavior.Restrict); // Prevent cascade delete issues

            // Indexes for better performance
            builder.HasIndex(o => o.ParentId)
                .HasDatabaseName("IX_Occupations_ParentId");

            builder.HasIndex(o => o.Term)
                .HasDatabaseName("IX_Occupations_Term");

            // Neither the Code index nor the Term index is unique, so the schema allows duplicate
            // codes and terms.
            builder.HasIndex(o => o.Code)
                .HasDatabaseName("IX_Occupations_Code");
        }
    }
}
