namespace VelraTix.SharedPlatformLibrary.Views;

/// <summary>What the widget's settings menu asked for.</summary>
public enum SystemSettingsType
{
    Settings,
    RecordConsultation,
    BackToMainWindow,
}
