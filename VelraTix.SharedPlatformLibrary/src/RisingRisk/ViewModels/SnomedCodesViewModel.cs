/*
 * Lets the user search a fixed master list of SNOMED codes, mark codes as selected and write the
 * selection back to the session. The constructor builds the master list, starts with an empty
 * result list and marks codes already stored in the session as selected. Each change to SearchText
 * reruns FilterCodes, which replaces FilteredSnomedCodes with a new collection so that HasResults
 * and HasNoResults are announced again. Selections reach the session only when SaveSelectedCodes
 * is called.
 */
using VelraTix.SharedPlatformLibrary.RisingRisk.Models;
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using VelraTix.SessionManager.Interface;
using VelraTix.Core.Models;

namespace VelraTix.SharedPlatformLibrary.RisingRisk.ViewModels;

/// <summary>
/// View model for SNOMED codes.
/// </summary>
public class SnomedCodesViewModel : INotifyPropertyChanged
{
    private readonly ISessionManager _sessionManager;

    /// <summary>
    /// Master list read by every search and save; the selection state lives on its entries.
    /// </summary>
    public ObservableCollection<SnomedCode> SnomedCodes { get; set; }

    private string _searchText = string.Empty;
    public ObservableCollection<SnomedCode> FilteredSnomedCodes
    {
        get => _filteredSnomedCodes;
        set
        {
            // Compares by reference, so each new collection from FilterCodes counts as a change
            // and notifies, even when its contents match the old one.
            if (_filteredSnomedCodes != value)
            {
                _filteredSnomedCodes = value;
                OnPropertyChanged(nameof(FilteredSnomedCodes));
                OnPropertyChanged(nameof(HasResults));
                OnPropertyChanged(nameof(HasNoResults));
            }
        }
    }
    private ObservableCollection<SnomedCode> _filteredSnomedCodes = new();

    public string SearchText
    {
        get => _searchText;
        set
        {
            if (_searchText != value)
            {
                _searchText = value;
                OnPropertyChanged(nameof(SearchText));
                FilterCodes();
            }
        }
    }

    /// <summary>
    /// Computed on read. Their notifications come from the FilteredSnomedCodes setter, because the
    /// code replaces that collection rather than adding to it.
    /// </summary>
    public bool HasResults => FilteredSnomedCodes.Any();
    public bool HasNoResults => !HasResults;

    /// <summary>
    /// Initializes a new instance of the <see cref="SnomedCodesViewModel"/> class.
    /// </summary>
    public SnomedCodesViewModel(ISessionManager sessionManager)
    {
        // A null session manager throws here, because loading and saving both call it without
        // checks.
        _sessionManager = sessionManager ?? throw new ArgumentNullException(nameof(sessionManager));

        // Initialize master list of SNOMED codes
        SnomedCodes = new ObservableCollection<SnomedCode>
        {
            new SnomedCode
            {
                Title = "12 Lead ECG",
                Code = "268400002",
                IsQOF = false,
            },
            new SnomedCode
            {
                Title = "14-item scale WEMWBS score",
                Code = "718426000",
                IsQOF = true
            },
            new SnomedCode
            {
                Title = "Activity management for chronic fatigue syndrome",
                Code = "372601000000101",
                IsQOF = false,
            },
            new SnomedCode
            {
                Title = "Adult safeguarding concern",
                Code = "766561000000109",
                IsQOF = true
            },
            new SnomedCode
            {
                Title = "Advice about weight (QOF)",
                Code = "410200000",
                IsQOF = true
            },
            new SnomedCode
            {
                Title = "Advice given about bowel cancer screening programme",
                Code = "382161000000102",
                IsQOF = false,
            },
            new SnomedCode
            {
                Title = "Advice given about breast screening programme",
                Code = "710871000000104",
                IsQOF = false,
            },
            new SnomedCode
            {
                Title = "Agreeing on mental health care plan",
                Code = "867851000000109",
                IsQOF = true
            },
            new SnomedCode
            {
                Title = "Alcohol consumption screening",
                Code = "228273003",
                IsQOF = false,
            },
            new SnomedCode
            {
                Title = "Annual health check",
                Code = "325861000000105",
                IsQOF = true
            },
            new SnomedCode
            {
                Title = "Asthma annual review",
                Code = "394701000000101",
                IsQOF = true
            },
            new SnomedCode
            {
                Title = "Blood pressure monitoring",
                Code = "163020007",
                IsQOF = true
            },
            new SnomedCode
            {
                Title = "Cardiovascular disease risk assessment",
                Code = "225323000",
                IsQOF = true
            },
            new SnomedCode
            {
                Title = "Chronic kidney disease monitoring",
                Code = "700384008",
                IsQOF = true
            },
            new SnomedCode
            {
                Title = "Depression screening",
                Code = "171207006",
                IsQOF = true
            },
        };

        // Starts empty, so results appear only once a search is typed. The session load that
        // follows relies on the master list already being built.
        FilteredSnomedCodes = new ObservableCollection<SnomedCode>();

        // Load existing code selections from session
        LoadExistingCodes();
    }

    /// <summary>
    /// Loads existing SNOMED code selections from the session.
    /// </summary>
    private void LoadExistingCodes()
    {
        var existingCodes = _sessionManager.CurrentSnomedCodes;
        if (existingCodes != null && existingCodes.Any())
        {
            foreach (var existingCode in existingCodes)
            {
                // Session entries are matched by Item2 against Code. An entry with no match in the
                // master list does nothing.
                var code = SnomedCodes.FirstOrDefault(c => c.Code == existingCode.Item2);
                if (code != null)
                {
                    // Only sets the flag; nothing here clears codes that are already selected.
                    code.IsSelected = true;
                }
            }
        }
    }

    /// <summary>
    /// Saves selected codes to the session.
    /// </summary>
    public void SaveSelectedCodes()
    {
        // Only master-list entries can be written back, as (Title, Code, IsQOF) tuples in
        // master-list order.
        var selectedCodes = SnomedCodes
            .Where(c => c.IsSelected)
            .Select(c => (c.Title, c.Code, c.IsQOF))
            .ToList();

        _sessionManager.UpdateSnomedCodes(selectedCodes);
    }

    /// <summary>
    /// Filter for SNOMED codes.
    /// </summary>
    private void FilterCodes()
    {
        // A blank or whitespace search yields no results rather than the full list.
        if (string.IsNullOrWhiteSpace(SearchText))
        {
            FilteredSnomedCodes = new ObservableCollection<SnomedCode>();
        }
        else
        {
            // Case-insensitive substring match on title or code. For example, "ecg" matches "12
            // Lead ECG", and "1630" matches the code 163020007.
            var filtered = SnomedCodes.Where(c =>
            {
                return c.Title.Contains(SearchText, StringComparison.OrdinalIgnoreCase) ||
                       c.Code.Contains(SearchText, StringComparison.OrdinalIgnoreCase);
            }).ToList();

            // Builds a new collection each time, which fires the setter along with its HasResults
            // and HasNoResults notifications.
            FilteredSnomedCodes = new ObservableCollection<SnomedCode>(filtered);
        }
    }

    public event PropertyChangedEventHandler PropertyChanged;

    protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}
