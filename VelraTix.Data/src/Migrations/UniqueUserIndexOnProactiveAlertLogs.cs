using System;
using Microsoft.EntityFrameworkCore.Migrations;
using VelraTix.Data;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
#nullable disable

namespace VelraTix.Data.Migrations
{
    /// <summary>
    /// Migration: Altera o índice de proactive_alert_logs de NONUNIQUE para UNIQUE (UserId).
    /// Motivo: o índice anterior permitia UPSERT que acumulava linhas em modo NOT SCHEDULED.
    /// Esta migration limpa duplicatas existentes e aplica a restrição UNIQUE.
    /// </summary>
    [DbContext(typeof(VelraTixDbContext))]
    [Migration("20260611000001_UniqueUserIndexOnProactiveAlertLogs")]
    public class UniqueUserIndexOnProactiveAlertLogs : Migration
    {
        /// <summary>
        /// The delete must run before the unique index is created, because SQLite refuses to build
        /// a unique index while duplicate user_id values exist. It keeps the row with the highest
        /// id per user, for example ids 3, 7 and 9 for one user leave only 9. That is the row
        /// inserted last, not necessarily the one with the latest alert_date.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Limpar duplicatas existentes: mantém apenas o registro mais recente por UserId
            migrationBuilder.Sql(@"DELETE FROM proactive_alert_logs
 WHERE id NOT IN (
     SELECT MAX(id) FROM proactive_alert_logs GROUP BY user_id
 );");

            // Remover índice NONUNIQUE anterior
            migrationBuilder.DropIndex(
                name: "IX_proactive_alert_logs_user_id",
                table: "proactive_alert_logs");

            // Criar índice UNIQUE em UserId (mantém o nome IX_ para compatibilidade com o snapshot do EF)
            migrationBuilder.CreateIndex(
                name: "IX_proactive_alert_logs_user_id",
                table: "proactive_alert_logs",
                column: "user_id",
                unique: true);
        }

        /// <summary>
        /// Only the index is restored; rows deleted in Up are not brought back.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropIndex(
                name: "IX_proactive_alert_logs_user_id",
                table: "proactive_alert_logs");

            migrationBuilder.CreateIndex(
                name: "IX_proactive_alert_logs_user_id",
                table: "proactive_alert_logs",
                column: "user_id",
                unique: false);
        }

        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            modelBuilder.HasAnnotation("ProductVersion", "6.0.36");

            // Snapshot: estado atual de ProactiveAlertLog (Fase 6)
            // Campos novos desta migration: índice UNIQUE em proactive_alert_logs.UserId
            modelBuilder.Entity("VelraTix.Core.Models.ProactiveAlertLog", b =>
            {
                // The target model lists just this entity, and its unique index on UserId must
                // match the one created in Up.
                b.Property<int>("Id").ValueGeneratedOnAdd().HasColumnType("INTEGER").HasColumnName("id");
                b.Property<DateTime>("AlertDate").HasColumnType("TEXT").HasColumnName("alert_date");
                b.Property<DateTime>("CreatedAt").HasColumnType("TEXT").HasColumnName("created_at");
                b.Property<DateTime>("UpdatedAt").HasColumnType("TEXT").HasColumnName("updated_at");
                b.Property<string>("UserId").IsRequired().HasColumnType("TEXT").HasColumnName("user_id");
                b.HasKey("Id");
                b.HasIndex("UserId").IsUnique();
                b.ToTable("proactive_alert_logs", (string)null);
            });
#pragma warning restore 612, 618
        }
    }
}
