namespace VelraTix.SharedPlatformLibrary.Controls;

/// <summary>Which feature a toast belongs to, so that feature can dismiss its own toasts.</summary>
public enum JoyToastChannel
{
    General,
    ProactiveCare,
}
