/*
 * Sizes a proof window from a configuration and decides whether it may be shown. The constructor
 * throws before building any UI unless the configuration is enabled, 119 to 640 wide and 62 to 480
 * high. A 640 by 480 configuration passes, and 641 by 480 fails.
 */
using VelraTix.Web.App.Dormancy;
using System;
using System.Windows;
using System.Windows.Threading;

namespace VelraTix.Web.App.Proof;

internal partial class ProofWindow : Window
{
    internal ProofWindow(ProofWindowConfiguration configuration, string version, string generation)
    {
        if (!configuration.IsValid)
        {
            throw new ArgumentOutOfRangeException(nameof(configuration));
        }

        InitializeComponent();
        Width = configuration.Width;
        Height = configuration.Height;
        IdentityText.Text = version + " / " + generation;
    }
}

internal readonly record struct ProofWindowConfiguration(
    bool Enabled,
    int Width,
    int Height)
{
    public const int MinWidth = 119;
    public const int MaxWidth = 640;
    public const int MinHeight = 62;
    public const int MaxHeight = 480;

    public bool IsValid =>
        Enabled &&
        Width is >= MinWidth and <= MaxWidth &&
        Height is >= MinHeight and <= MaxHeight;
}

internal sealed class ProofWindowEligibility
{
    private readonly IWholeAppGrantSource _grantSource;

    public ProofWindowEligibility(IWholeAppGrantSource grantSource)
    {
        _grantSource = grantSource;
    }

    public bool CanShow(bool runtimeHealthy, ProofWindowConfiguration configuration) =>
        _grantSource.IsGranted & runtimeHealthy && configuration.IsValid;
}
