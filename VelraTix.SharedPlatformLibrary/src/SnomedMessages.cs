using VelraTix.Core.Models;

namespace VelraTix.SharedPlatformLibrary;

/// <summary>Sent to the SNOMED search window: the list to offer and what is already chosen.</summary>
public sealed class SnomedListMessage
{
    public List<SnomedSearchItem> DefaultItems { get; set; } = new();
    public List<SnomedSearchItem> SelectedItems { get; set; } = new();
    public int MaxCodeCount { get; set; }
    public bool DontLoadDefaultList { get; set; }
}

/// <summary>Sent by the SNOMED search window when an item is ticked or unticked.</summary>
public sealed class SnomedSelectionMessage
{
    public SnomedSearchItem Item { get; set; } = new();
    public bool IsSelected { get; set; }
}
