/*
 * Loads and exposes the details of one selected listing for binding. Assigning App starts a fetch
 * through the MidaTo service by the listing's Id without awaiting it; when it returns, the result
 * is copied into observable properties whose setters raise change notification. The service comes
 * only from the constructor, so it must be supplied before App is set. A missing result clears
 * every display property, and the description is stripped of markup before display.
 */
using VelraTix.Core.Interfaces;
using VelraTix.Models.MidaTo;
using VelraTix.PlatformServices;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using System.Threading.Tasks;
using VelraTix.Core.Models;

namespace VelraTix.ViewModels;

internal class AppDetailsVM : ObservableObject, IPageViewModel
{
    private Listing _app;
    private AppDetails _appDetails;
    /// <summary>
    /// Supplied by the constructor and used only for the details fetch.
    /// </summary>
    private MidaToService _joy;
    private bool _showConditionAreas;
    private string _image;
    private string _title;
    private string _organization;
    private string _description;
    private string _downloads;
    private string _osSupport;
    private string _age;
    private string _paymentModel;
    private ObservableCollection<string> _conditionAreas;

    public Listing App
    {
        get => _app;
        set
        {
            _app = value;
            // The task is discarded, so the setter returns at once and App itself raises no change
            // notification; only the display properties filled later do.
            _ = LoadAppDetails();
        }
    }
    public bool ShowConditionAreas { get => _showConditionAreas; set => SetProperty(ref _showConditionAreas, value); }
    public string Image { get => _image; set => SetProperty(ref _image, value); }
    public string Title { get => _title; set => SetProperty(ref _title, value); }
    public string Organization { get => _organization; set => SetProperty(ref _organization, value); }
    public string Description { get => _description; set => SetProperty(ref _description, value); }
    public string Downloads { get => _downloads; set => SetProperty(ref _downloads, value); }
    public string OsSupport { get => _osSupport; set => SetProperty(ref _osSupport, value); }
    public string Age { get => _age; set => SetProperty(ref _age, value); }
    public string PaymentModel { get => _paymentModel; set => SetProperty(ref _paymentModel, value); }
    public ObservableCollection<string> ConditionAreas { get => _conditionAreas; set => SetProperty(ref _conditionAreas, value); }


    public AppDetailsVM(MidaToService joy)
    {
        _joy = joy;

    }
    private async Task LoadAppDetails()
    {
        // If App is set again before this call returns, the earlier load discards its result so
        // only the latest selection is shown.
        var app = _app;
        var details = await _joy.GetAppDetails(app.Id);
        if (!ReferenceEquals(app, _app))
        {
            return;
        }
        _appDetails = details;
        if(_appDetails == null)
        {
            // On a null result every displayed property is cleared so nothing from the app chosen
            // before remains.
            Image = null;
            Title = null;
            Organization = null;
            Description = null;
            Downloads = null;
            OsSupport = null;
            Age = null;
            PaymentModel = null;
            ConditionAreas = new ObservableCollection<string>();
            ShowConditionAreas = false;
            return;
        }


        Image = _appDetails.Image;
        Title = _appDetails.Title;
        Organization = _appDetails.OrganizationName;
        // The non-greedy pattern removes each tag, so "<p>Hi <b>there</b></p>" becomes "Hi there";
        // a null description becomes an empty string.
        Description = Regex.Replace(_appDetails.Description ?? string.Empty, "<.*?>", string.Empty);
        Downloads = _appDetails.Downloads;
        OsSupport = _appDetails.OsSupport;
        Age = _appDetails.QualifyingAge;
        PaymentModel = _appDetails.PaymentModel;
        // A new collection replaces the old one, so bound views see it through ConditionAreas'
        // change notification; a null list yields an empty collection.
        ConditionAreas = new ObservableCollection<string>(_appDetails.ConditionAreas ?? new List<string>());
        // Computed after the collection is set: two areas give Count 2, so true; none give false.
        ShowConditionAreas = ConditionAreas.Count > 0;
    }
}
