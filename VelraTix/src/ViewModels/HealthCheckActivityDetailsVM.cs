/*
 * Page view model exposing one bindable HealthCheckActivity, which starts as a new instance and is
 * marked NotNull for nullable analysis.
 */
using System.Diagnostics.CodeAnalysis;
using CommunityToolkit.Mvvm.ComponentModel;
using VelraTix.Core.Interfaces;
using VelraTix.Core.Models;

namespace VelraTix.ViewModels;

public partial class HealthCheckActivityDetailsVM : ObservableObject, IPageViewModel
{
    [ObservableProperty]
    [NotNull] private HealthCheckActivity? _activity = new();
}
