/*
 * View model for one activity's details page. Assigning CurrentActivity runs the generated change
 * hook, which normalises the date of birth in place, builds the title and sets the flags for the
 * optional sections. A null activity instead shows the error text.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using VelraTix.Core.Interfaces;
using VelraTix.Core.Models;
using VelraTix.Core.ProactiveCare;
using VelraTix.Services;
using VelraTix.SessionManager.Interface;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using System;
using System.Diagnostics.CodeAnalysis;

namespace VelraTix.ViewModels;

public partial class ActivityDetailsVM : ObservableObject, IPageViewModel
{
    [ObservableProperty]
    [NotNull]
    private string _mainTitle = string.Empty;

    [ObservableProperty]
    private bool _showActivityDetails;

    [ObservableProperty]
    private bool _showErrorLoadingActivitiesText;

    [ObservableProperty]
    private bool _hasSnomedCodes;

    [ObservableProperty]
    private bool _hasReasonsNotes;

    [ObservableProperty]
    private bool _hasReferralReasons;

    [ObservableProperty]
    private bool _hasPatientDetails;

    [ObservableProperty]
    private bool _hasPatientContactDetails;

    [ObservableProperty]
    private bool _hasAdditionalNeeds;

    [ObservableProperty]
    [NotNull]
    private Activity _currentActivity;

    /// <summary>
    /// Mutates the activity itself using the current culture's parsing. Parsable text becomes
    /// dd/MM/yyyy, e.g. "1980-03-07" becomes "07/03/1980", and anything unparsable, including null,
    /// becomes empty.
    /// </summary>
    private void SetDateOfBirth(Activity activity)
    {
        if (DateTime.TryParse(activity.DateOfBirth, out var dob))
        {
            activity.DateOfBirth = dob.ToString("dd/MM/yyyy");
        }
        else
        {
            activity.DateOfBirth = "";
        }
    }

    /// <summary>
    /// A null value only turns on the error text; the title, the section flags and
    /// ShowActivityDetails keep whatever they held before.
    /// </summary>
    partial void OnCurrentActivityChanged(Activity value)
    {
        if (value is null)
        {
            ShowErrorLoadingActivitiesText = true;
            return;
        }

        SetDateOfBirth(value);
        MainTitle = value.Type + " for " + value.ServiceTitle;
        // With ?. a null collection gives a null count, and null > 0 is false, so a missing list
        // hides its section just like an empty one.
        HasAdditionalNeeds = value.AdditionalNeeds?.Count > 0;
        HasReferralReasons = value.ReferralReasons?.Count > 0;
        HasReasonsNotes = value.ReasonsNotes?.Length > 0;
        HasSnomedCodes = value.SnomedCodes?.Count > 0;
        ShowActivityDetails = true;
    }
}
