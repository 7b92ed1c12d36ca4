/*
 * Maps ReferralTemplate to referral_templates, gives IsDefault a database default and seeds two
 * built-in templates through HasData. Seeding puts both rows into the EF Core model, so migrations
 * insert them. Later edits to their names, text or flags show up as data changes in the next
 * migration. Both rows use fixed ids 1 and 2 and fixed UTC timestamps, which keeps the seed
 * identical between model builds. A value computed at build time would make every migration see
 * changed data. The template bodies are plain text with square-bracket placeholders and inline
 * instructions that refer to a transcript and context. Nothing in this configuration fills those
 * placeholders in.
 */
using VelraTix.Core.Models;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace VelraTix.Data.Configurations;

public class ReferralTemplateConfiguration : IEntityTypeConfiguration<ReferralTemplate>
{
    public void Configure(EntityTypeBuilder<ReferralTemplate> builder)
    {
        builder.ToTable("referral_templates");

        // The database supplies false when an insert leaves IsDefault out. The seeded rows below
        // set it explicitly: the referral letter is true and the patient summary is false. No
        // index here limits how many rows may be marked as default.
        builder.Property(x => x.IsDefault)
            .HasDefaultValue(false);

        // Seed built-in templates so they always exist in the database
        builder.HasData(
            new ReferralTemplate
            {
                Id = 1,
                Name = "Joy Referral Template",
                IsDefault = true,
                Template = """
                           Dear Colleague,

                           Re: Referral for [Patient's Full Name],

                           I am referring [Patient's First Name] to your clinic for further evaluation and management of [specific condition or concern].

                           Clinical Details:

                           Presenting Complaint: [e.g., Persistent abdominal pain, recurrent headaches] (only include if explicitly mentioned in the transcript.)

                           Duration: [e.g., Symptoms have been present for 6 months] (only include if explicitly mentioned in the transcript.)

                           Relevant Findings: [e.g., Significant weight loss, abnormal imaging findings] (only include if explicitly mentioned in the transcript or the context, do not include duplicates)

                           Past Medical History: [e.g., Hypertension, diabetes] (only include if explicitly mentioned in the transcript or the context, do not include duplicates)

                           Current Medications: [e.g., List of current medications] (only include if explicitly mentioned in the transcript or the context, do not include duplicates)

                           Investigations:

                           Recent Tests: [e.g., Blood tests, MRI, X-rays] (only include if explicitly mentioned in the transcript.)

                           Results: [e.g., Elevated liver enzymes, abnormal MRI findings] (only include if explicitly mentioned in the transcript.)

                           Reason for Referral:

                           Due to [e.g., worsening symptoms, need for specialized evaluation], I would appreciate your expert assessment and management recommendations for this patient.

                           Patient's Contact Information:

                           Phone Number: [Patient's Phone Number]

                           Email Address: [Patient's Email Address]

                           NHS Number: [Patient's NHS Number]

                           Thank you for your attention to this referral. I look forward to your evaluation and recommendations.

                           Yours sincerely,
                           [Doctor's Full Name]
                           [Doctor's Title]
                           """,
                CreatedAt = new DateTime(2024, 1, 1, 0, 0, 0, DateTimeKind.Utc),
                UpdatedAt = new DateTime(2024, 1, 1, 0, 0, 0, DateTimeKind.Utc)
            },
            new ReferralTemplate
            {
                Id = 2,
                Name = "Joy Patient Template",
                IsDefault = false,
                Template = """
                           Patient: [Name]
                           Date: [Date]

                           Reason for Visit
                           - [Presenting concern]

                           Findings
                           - [Symptoms, examination findings, progression]

                           Advice
                           - [Self-care guidance: rest, ice, pain relief]
                           - [Safety-net: what to watch for and when to seek urgent help]

                           Follow-Up
                           - [Clear timeframe for routine review]

                           Additional Notes
                           - [Reassurance, uncertainty, lifestyle advice]
                           """,
                CreatedAt = new DateTime(2024, 1, 1, 0, 0, 0, DateTimeKind.Utc),
                UpdatedAt = new DateTime(2024, 1, 1, 0, 0, 0, DateTimeKind.Utc)
            }
        );
    }
}
