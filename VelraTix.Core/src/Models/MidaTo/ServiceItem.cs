/*
 * Bindable service entry: generated IsChecked and Name notify changes; Id is init-only.
 */
using CommunityToolkit.Mvvm.ComponentModel;

namespace VelraTix.Core.Models.MidaTo;

public partial class ServiceItem : ObservableObject
{
    [ObservableProperty] private bool _isChecked;
    [ObservableProperty] private string _name = string.Empty;

    public int Id { get; init; }
}
