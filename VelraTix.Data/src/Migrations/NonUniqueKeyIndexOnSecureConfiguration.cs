using System;
using Microsoft.EntityFrameworkCore.Migrations;
using VelraTix.Data;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
#nullable disable

namespace VelraTix.Data.Migrations
{
    /// <summary>
    /// Makes the index on secure_configuration.key non-unique, so the existing unique
    /// (key, environment) index decides uniqueness and one key can be stored for more than one
    /// environment. Stored rows are kept: every row that passed the key-only index also passes
    /// the composite one.
    /// </summary>
    [DbContext(typeof(VelraTixDbContext))]
    [Migration("20260612000000_NonUniqueKeyIndexOnSecureConfiguration")]
    public class NonUniqueKeyIndexOnSecureConfiguration : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropIndex(
                name: "IX_secure_configuration_key",
                table: "secure_configuration");

            migrationBuilder.CreateIndex(
                name: "IX_secure_configuration_key",
                table: "secure_configuration",
                column: "key");
        }

        /// <summary>
        /// Restoring the unique index fails while one key is stored for more than one environment.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropIndex(
                name: "IX_secure_configuration_key",
                table: "secure_configuration");

            migrationBuilder.CreateIndex(
                name: "IX_secure_configuration_key",
                table: "secure_configuration",
                column: "key",
                unique: true);
        }

        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            modelBuilder.HasAnnotation("ProductVersion", "6.0.36");

            // The target model lists just this entity: Key is indexed without uniqueness and only
            // Key plus Environment is unique, matching Up.
            modelBuilder.Entity("VelraTix.Core.Models.Settings.SecureConfiguration", b =>
            {
                b.Property<int>("Id").ValueGeneratedOnAdd().HasColumnType("INTEGER").HasColumnName("id");
                b.Property<DateTime>("CreatedAt").HasColumnType("TEXT").HasColumnName("created_at");
                b.Property<string>("Description").HasMaxLength(500).HasColumnType("TEXT").HasColumnName("description");
                b.Property<string>("EncryptedValue").HasColumnType("TEXT").HasColumnName("encrypted_value");
                b.Property<string>("Environment").HasMaxLength(50).HasColumnType("TEXT").HasColumnName("environment");
                b.Property<bool>("IsEncrypted").ValueGeneratedOnAdd().HasColumnType("INTEGER").HasColumnName("is_encrypted").HasDefaultValue(true);
                b.Property<string>("Key").IsRequired().HasMaxLength(255).HasColumnType("TEXT").HasColumnName("key");
                b.Property<DateTime>("UpdatedAt").HasColumnType("TEXT").HasColumnName("updated_at");
                b.HasKey("Id");
                b.HasIndex("Key");
                b.HasIndex("Key", "Environment").IsUnique();
                b.ToTable("secure_configuration", (string)null);
            });
#pragma warning restore 612, 618
        }
    }
}
