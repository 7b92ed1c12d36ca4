/*
 * Drives the window shown after notes are saved: it shows the patient's first name, an optional
 * drop-box of reasons taken from the consultation summary, and a carousel of saved listings that
 * the user steps through. CurrentIndex is the shared position. The next and previous commands
 * change it, its setter refreshes CanNavigateNext and CanNavigatePrevious, and ConfigureScrolling
 * binds it two-way to a ScrollViewer through CarouselScrollHelper. The complete, refer, signpost
 * and view commands each unfreeze the current patient and close the window, and the last three
 * first pass their parameter to the controller's OpenReferral.
 */
using VelraTix.ConsultationManager.Interface;
using VelraTix.Core.Interfaces;
using VelraTix.Core.Models;
using VelraTix.SessionManager.Interface;
using VelraTix.Services.Interfaces;
using VelraTix.SharedPlatformLibrary.Controls.ViewModels;
using VelraTix.SharedPlatformLibrary.Transcription.Windows;
using System.Collections.ObjectModel;
using System.Windows.Input;

namespace VelraTix.SharedPlatformLibrary.Transcription.ViewModels;

/// <summary>
/// Represents the ViewModel for save notes window
/// </summary>
public class SuccessfulSavedNotesViewModel : BaseViewModel
{
    #region Members

    /// <summary>
    /// Zero-based position in Items; the navigation commands keep it between 0 and Items.Count - 1,
    /// and the two-way binding set in ConfigureScrolling can also write it.
    /// </summary>
    private int currentIndex = 0;

    private ObservableCollection<Listing> items = null!;

    /// <summary>
    /// These flags cache the navigation checks; they are refreshed by UpdateNavigationState and not
    /// computed on read.
    /// </summary>
    private bool canNavigateNext = false;
    private bool canNavigatePrevious = false;

    private string patientName = null!;

    private readonly IWindowService windowService = null!;
    private readonly ISessionManager _sessionManager;
    private readonly IFatController _fatController;

    private ICommand navigateNextCommand = null!;

    private ICommand navigatePreviousCommand = null!;

    private ICommand completeCommand = null!;

    private ICommand referCommand = null!;

    private ICommand signpostCommand = null!;

    private ICommand viewCommand = null!;

    #endregion

    #region Properties
    public DropBoxViewModel DropBoxContext { get; set; } = null!;
    public int CurrentIndex
    {
        get => currentIndex;
        set
        {
            // Only a real change raises notification and refreshes the navigation flags; assigning
            // the same value does nothing, which is why ConfigureScrolling refreshes them itself.
            if (currentIndex != value)
            {
                currentIndex = value;
                OnPropertyChanged(nameof(CurrentIndex));

                // Update navigation state based on the current position
                UpdateNavigationState();
            }
        }
    }

    public ObservableCollection<Listing> Items
    {
        // When the field is null, each read returns a new empty collection, so anything added to
        // it is not kept.
        get => items ?? ([]);
        set
        {
            // Replacing the collection does not refresh CanNavigateNext or CanNavigatePrevious;
            // they change only through CurrentIndex or ConfigureScrolling.
            items = value;
            OnPropertyChanged(nameof(Items));
        }
    }
    public bool CanNavigateNext
    {
        get => canNavigateNext;
        set
        {
            canNavigateNext = value;
            OnPropertyChanged(nameof(CanNavigateNext));
        }
    }
    public bool CanNavigatePrevious
    {
        get => canNavigatePrevious;
        set
        {
            canNavigatePrevious = value;
            OnPropertyChanged(nameof(CanNavigatePrevious));
        }
    }
    public string PatientName
    {
        get => patientName;
        set
        {
            patientName = value;
            OnPropertyChanged(nameof(PatientName));
        }
    }
    /// <summary>
    /// Created on first read and cached in the field; its can-execute check allows Next only while
    /// a later item exists.
    /// </summary>
    public ICommand NavigateNextCommand => navigateNextCommand ??= new RelayCommand(param =>
            {
                ExecuteNavigateNextCommand();
            }, param =>
            {
                return CanExecuteNavigateNextCommand();
            });

    public ICommand NavigatePreviousCommand => navigatePreviousCommand ??= new RelayCommand(param =>
    {
        ExecuteNavigatePreviousCommand();
    }, param =>
    {
        return CanExecuteNavigatePreviousCommand();
    });

    public ICommand CompleteCommand => completeCommand ??= new RelayCommand(param =>
    {
        ExecuteCompleteCommand();
    }, param =>
    {
        return CanExecuteCompleteCommand();
    });

    /// <summary>
    /// The command parameter from the view is passed unchanged to OpenReferral.
    /// </summary>
    public ICommand ReferCommand => referCommand ??= new RelayCommand(param =>
    {
        ExecuteReferCommand(param);
    }, param =>
    {
        return CanExecuteReferCommand();
    });

    public ICommand SignPostCommand => signpostCommand ??= new RelayCommand(param =>
    {
        ExecuteSignPostCommand(param);
    }, param =>
    {
        return CanExecuteSignPostCommand();
    });

    public ICommand ViewCommand => viewCommand ??= new RelayCommand(param =>
    {
        ExecuteViewCommand(param);
    }, param =>
    {
        return CanExecuteViewCommand();
    });

    #endregion
    public SuccessfulSavedNotesViewModel(IWindowService windowService, IConsultationManager consultationManager, ISessionManager sessionManager, IListingsService listingsService, IFatController fatController) : base()
    {
        this.windowService = windowService;
        _sessionManager = sessionManager;
        _fatController = fatController;

        DropBoxContext = new();
        ConsultationObject summary = consultationManager.GetSummary();

        // Falls back to the literal placeholder when there is no current patient or its first name
        // is null.
        PatientName = _sessionManager.CurrentPatient?.FirstName ?? "[Patient]";

        DropBoxContext.Header = "View Reasons";

        // With no reasons the drop-box is hidden and ReasonCollection is left unset; otherwise the
        // reasons are copied into a new collection.
        if (summary.WiderDeterminesOfHealth.Count == 0)
        {
            DropBoxContext.ShowReasons = false;
        }
        else
        {
            DropBoxContext.ReasonCollection = new(summary.WiderDeterminesOfHealth);
        }        

        List<Listing> savedListings = listingsService.GetSavedListings();

        // The ObservableCollection copies the returned list's elements, so later changes to either
        // list are not shared.
        Items = new(savedListings);
    }

    #region Command Methods
    private void ExecuteNavigateNextCommand()
    {
        // The guard repeats the can-execute check, so a direct call at the last item leaves the
        // index alone; with three items, index 2 fails 2 < 2 and stays put.
        if(CurrentIndex < Items.Count - 1)
        {
            CurrentIndex++;
        }
    }

    private bool CanExecuteNavigateNextCommand()
    {
        // For an empty list Count - 1 is -1, so Next is disabled at index 0.
        return CurrentIndex < Items.Count - 1;
    }

    private void ExecuteNavigatePreviousCommand()
    {
        // At index 0 nothing changes, so the index never goes negative through this command.
        if(CurrentIndex > 0)
        {
            CurrentIndex--;
        }
    }

    private bool CanExecuteNavigatePreviousCommand()
    {
        return CurrentIndex > 0;
    }

    private void ExecuteCompleteCommand()
    {
        Serilog.Log.Logger.Information("[SuccessfulSavedNotesViewModel::ExecuteCompleteCommand]->Command to close down final window executing");

        // Each closing path in this class unfreezes the patient and then closes the window.
        _sessionManager.UnFreezePatient();
        windowService.CloseWindow<SuccessfulSavedNotesWindow>();
    }

    private bool CanExecuteCompleteCommand()
    {
        return true;
    }

    private void ExecuteReferCommand(object param)
    {
        Serilog.Log.Logger.Information("[SuccessfulSavedNotesViewModel::ExecuteReferCommand]->Command to close down final window executing");

        // The mode string selects the referral action; the signpost and view handlers run the same
        // sequence and differ only in this string.
        _fatController.OpenReferral(param, "refer", true);
        _sessionManager.UnFreezePatient();
        windowService.CloseWindow<SuccessfulSavedNotesWindow>();
    }

    private static bool CanExecuteReferCommand()
    {
        return true;
    }

    private void ExecuteSignPostCommand(object param)
    {
        Serilog.Log.Logger.Information("[SuccessfulSavedNotesViewModel::ExecuteSignPostCommand]->Command to close down final window executing");

        _fatController.OpenReferral(param, "signpost", true);
        _sessionManager.UnFreezePatient();
        windowService.CloseWindow<SuccessfulSavedNotesWindow>();
    }

    private static bool CanExecuteSignPostCommand()
    {
        return true;
    }

    private void ExecuteViewCommand(object param)
    {
        Serilog.Log.Logger.Information("[SuccessfulSavedNotesViewModel::ExecuteViewCommand]->Command to close down final window executing");

        _fatController.OpenReferral(param, "view", true);
        _sessionManager.UnFreezePatient();
        windowService.CloseWindow<SuccessfulSavedNotesWindow>();
    }

    private static bool CanExecuteViewCommand()
    {
        return true;
    }
    #endregion

    #region Methods
    /// <summary>
    /// Copies the can-execute results into the bindable flags; with three items, index 1 sets both
    /// to true, and index 0 sets only CanNavigateNext.
    /// </summary>
    private void UpdateNavigationState()
    {
        CanNavigateNext = CanExecuteNavigateNextCommand();
        CanNavigatePrevious = CanExecuteNavigatePreviousCommand();
    }

    public void ConfigureScrolling(System.Windows.Controls.ScrollViewer scrollViewer)
    {
        // Setting zero runs the setter's refresh only if the index was elsewhere, hence the
        // explicit UpdateNavigationState call at the end.
        CurrentIndex = 0;
        // Use the scroll helper's attached properties for better separation
        CarouselScrollHelper.SetAutoScroll(scrollViewer, true);
        CarouselScrollHelper.SetCurrentIndex(scrollViewer, CurrentIndex);
        CarouselScrollHelper.SetItemWidth(scrollViewer, 234d);

        // Bind the current index
        System.Windows.Data.Binding binding = new(nameof(CurrentIndex))
        {
            Source = this,
            Mode = System.Windows.Data.BindingMode.TwoWay,
            UpdateSourceTrigger = System.Windows.Data.UpdateSourceTrigger.PropertyChanged
        };
        // With a two-way binding updated on PropertyChanged, index changes made by the helper flow
        // back into CurrentIndex and run its setter, and changes from the commands reach the
        // helper.
        System.Windows.Data.BindingOperations.SetBinding(scrollViewer,CarouselScrollHelper.CurrentIndexProperty, binding);

        // Initial state update
        UpdateNavigationState();
    }
    #endregion
}
