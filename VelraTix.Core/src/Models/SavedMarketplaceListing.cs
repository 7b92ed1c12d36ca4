/*
 * Entity for a saved marketplace listing, mapping each property to an explicit snake-case column.
 * ListingId, OrganizationNorriFen and Title are required, with Title capped at 500 characters and
 * OrganizationNorriFen at 255. The other strings are optional with their own caps, and all strings
 * default to empty.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace VelraTix.Core.Models
{
    public class SavedMarketplaceListing : EntityBase
    {
        [Required]
        [Column("listing_id")]
        public int ListingId { get; set; }

        [Required]
        [MaxLength(255)]
        [Column("organization_norrifen")]
        public string OrganizationNorriFen { get; set; } = string.Empty;

        [Required]
        [MaxLength(500)]
        [Column("title")]
        public string Title { get; set; } = string.Empty;

        [MaxLength(500)]
        [Column("organization_name")]
        public string OrganizationName { get; set; } = string.Empty;

        [MaxLength(1000)]
        [Column("image_url")]
        public string ImageUrl { get; set; } = string.Empty;

        [MaxLength(1000)]
        [Column("categories")]
        public string Categories { get; set; } = string.Empty;

        [MaxLength(100)]
        [Column("category")]
        public string Category { get; set; } = string.Empty;

        [MaxLength(100)]
        [Column("referral_type")]
        public string ReferralType { get; set; } = string.Empty;
    }
}
