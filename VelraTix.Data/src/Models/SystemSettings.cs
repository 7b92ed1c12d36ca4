using System.ComponentModel.DataAnnotations.Schema;
using VelraTix.Core.Enums;

namespace VelraTix.Core.Models;

/// <summary>
/// The widget's system settings row; columns are mapped to snake_case names. A new row starts with
/// the same values as the table's column defaults.
/// </summary>
public class SystemSettings : EntityBase
{
    [Column("widget_appearance")]
    public SystemSettingsAppearance WidgetAppearance { get; set; }

    [Column("widget_size")]
    public SystemSettingsSize WidgetSize { get; set; }

    [Column("widget_colour")]
    public SystemSettingsColour WidgetColour { get; set; }

    [Column("widget_behaviour")]
    public SystemSettingsBehaviour WidgetBehaviour { get; set; }

    [Column("allow_colleague_data_entry")]
    public bool AllowColleagueDataEntry { get; set; } = true;

    [Column("rising_risk_use_confirmation_on_close")]
    public bool RisingRiskUseConfirmationOnClose { get; set; }

    [Column("rising_risk_use_stub_data")]
    public bool RisingRiskUseStubData { get; set; }

    [Column("rising_risk_stable_experiment")]
    public int RisingRiskStableExperiment { get; set; }

    [Column("rising_risk_enable_experiment_nudge")]
    public bool RisingRiskEnableExperimentNudge { get; set; } = true;

    [Column("core20plus5_enable_proactive_care_alert")]
    public bool Core20Plus5EnableProactiveCareAlert { get; set; } = true;
}
