/*
 * Entity caching one organisation's settings. Id is the key, OrganizationId is required and capped
 * at 255 characters, and the behaviour and schedule strings are capped at 100. The booleans are
 * per-feature switches that default to false. ServerUpdatedAt stays null until a server timestamp
 * is stored, and SettingsJson has no length limit.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace VelraTix.Core.Models
{
    public class CachedOrganizationSettings : EntityBase
    {
        [Key]
        public int Id { get; set; }

        [Required]
        [MaxLength(255)]
        public string OrganizationId { get; set; } = string.Empty;

        [MaxLength(100)]
        public string WidgetBehaviour { get; set; }

        public bool DisableBehaviourSettings { get; set; }

        public DateTime? ServerUpdatedAt { get; set; }

        public bool ResilienceFilebackRateLimitEnabled { get; set; }
        public bool JoyTranscriberEnabled { get; set; }
        public bool JoyQuickFillEnabled { get; set; }
        public bool EnableJoyAI { get; set; }
        public bool EnableJoyChat { get; set; }
        public bool EnableHealthCheck { get; set; }
        public bool EnableMarketplaceSearch { get; set; }
        public bool EnableWhatsappSignposting { get; set; }
        public bool EnableQRisk3 { get; set; }
        public bool EnableProactiveCareAlert { get; set; }
        
        [MaxLength(100)]
        public string ProactiveAlertSchedule { get; set; }

        public bool EnableHealthCheckMandatoryFields { get; set; }
        public bool EnableClinicalAutoSwitch { get; set; }
        public bool EnableProcessWatcher { get; set; }
        public bool ShowVelraTixWeb { get; set; }

        public string SettingsJson { get; set; }
    }
}
