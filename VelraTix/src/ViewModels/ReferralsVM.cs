/*
 * Runs the referral form screen for one listing. Setting Listing fetches the form definition
 * through the MidaToService, appends an ethnicity question, and builds FormSectionVM sections of
 * question view models. These are prefilled from the patient and user captured at construction and
 * from the session organisation. Quick fill sends the option lists of the open sections, with the
 * listing's title and description and the patient, to the AI service, then maps the returned JSON
 * answers back onto questions by label. Submitting validates every question and caches the
 * referral through the pending referral service. It then tries the MidaTo referral and the
 * clinical system file back independently, records each success against the cached entry and
 * starts a background sync. Event subscriptions made in the constructor are removed in Dispose,
 * which also disposes the sections and the SNOMED selector.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using System.Windows.Threading;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using VelraTix.AIService.Interfaces;
using VelraTix.Core.EventArguments;
using VelraTix.Core.EventArguments.Connectivity;
using VelraTix.Core.Events;
using VelraTix.Core;
using VelraTix.Core.Interfaces;
using VelraTix.Core.Models;
using VelraTix.Core.Providers;
using VelraTix.Core.SnomedCodes;
using VelraTix.Models.MidaTo;
using VelraTix.PlatformServices;
using VelraTix.SessionManager.Interface;
using VelraTix.SharedLibrary.MidaTo.Models;
using VelraTix.SharedPlatformLibrary;
using VelraTix.SharedPlatformLibrary.Controls;
using VelraTix.Services.Interfaces;
using VelraTix.ViewModels.Inputs;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json.Linq;
using VelraTix.Core.Enums;

using JsonConvert = Newtonsoft.Json.JsonConvert;
using Listing = VelraTix.Core.Models.Listing;
using ReferralForm = VelraTix.Models.MidaTo.ReferralForm;
using StandardReferralQuestion = VelraTix.Models.MidaTo.StandardReferralQuestion;
using ReferralQuestion = VelraTix.Models.MidaTo.ReferralQuestion;
using ReferralQuestionOption = VelraTix.Models.MidaTo.ReferralQuestionOption;

namespace VelraTix.ViewModels
{
    /// <summary>
    /// Page view model for a single referral. The session manager and connectivity service hold
    /// delegates to this instance through their events until Dispose removes them, so an owner that
    /// drops the view model without disposing it leaves it reachable from those services.
    /// </summary>
    public class ReferralsVM : ObservableObject, IPageViewModel, IDisposable
    {
        /// <summary>
        /// Set on the first call to Dispose(bool), so the cleanup inside it runs at most once.
        /// </summary>
        private bool _disposed;
        /// <summary>
        /// Used to fetch the form and service details, to submit the referral and to track events.
        /// Assigned only in the constructor.
        /// </summary>
        private MidaToService _joy;
        /// <summary>
        /// Read from clinicalManager.CurrentService once, in the constructor. A later change to the
        /// clinical manager's current service is not seen by this instance.
        /// </summary>
        private readonly IApiService _apiService;
        private readonly ISessionManager _sessionManager;
        /// <summary>
        /// Filled by LoadReferralForm. GetStandardQuestion reads its StandardReferralQuestions, so
        /// no question can be built before the form has loaded.
        /// </summary>
        private ReferralForm _referralForm;
        private readonly IServiceProvider _serviceProvider;
        private readonly IWindowService _windowService;
        private readonly IAIService _aIService;
        private readonly ILogger _logger;
        /// <summary>
        /// Hides the required-fields message. SubmitReferral's failure branch starts it, and its
        /// first tick stops it, so it fires once per start, six seconds later.
        /// </summary>
        private readonly DispatcherTimer showRequiredTimer;
        private readonly IPendingReferralService _pendingReferralService;
        private readonly IConnectivityService _connectivityService;

        /// <summary>
        /// Which panel the view shows. SubmitReferral moves it from Form to Loading, then to
        /// Success, or back to Form when validation fails. ShowForm also returns it to Form.
        /// </summary>
        public enum ReferralProgressState
        {
            Form,
            Loading,
            Success,
            Error
        };

        /// <summary>
        /// Snapshot of the session patient, taken right after FreezePatient in the constructor.
        /// Prefill and the cached NHS number prefer it over the live CurrentPatient.
        /// </summary>
        private Patient FreezedPatient { get; set; }
        /// <summary>
        /// Can be null when no user was logged in at construction. OnLoginChanged fills it once a
        /// user appears.
        /// </summary>
        private User FreezedUser { get; set; }

        private ReferralProgressState _referralProgress;
        public ReferralProgressState ReferralProgress
        {
            get => _referralProgress;
            set => SetProperty(ref _referralProgress, value);
        }

        /// <summary>
        /// Built by LoadReferralForm in a fixed order. Quick fill, verification, a login-driven
        /// reload and Dispose all walk this collection.
        /// </summary>
        public ObservableCollection<FormSectionVM> Sections { get; set; } = new ObservableCollection<FormSectionVM>();

        private Listing _listing;
        public Listing Listing
        {
            get => _listing;
            set
            {
                // The setter raises no change notification and does not clear Sections.
                // OnLoginChanged clears Sections itself before calling LoadReferralForm again.
                _listing = value;
                // The load runs without being awaited, so the setter returns before any section
                // exists. A faulted load is only logged through the OnlyOnFaulted continuation,
                // and the view stays with whatever sections it already had.
                LoadReferralForm().ContinueWith(t => _logger?.LogError(t.Exception, "[ReferralsVM::Listing] Failed to load referral form"), TaskContinuationOptions.OnlyOnFaulted);
            }
        }

        /// <summary>
        /// Falls back to a fresh empty User, so ShowUserEmail, quick fill and the email check in
        /// SubmitReferral never dereference null.
        /// </summary>
        private User CurrentUser => _sessionManager.CurrentUser ?? new User();

        private bool enableQuickFill;

        /// <summary>
        /// Starts from the organisation's JoyQuickFillEnabled flag and is false when the settings
        /// or the feature flags are missing. SubmitReferral passes it, combined with whether an AI
        /// service exists, into the cached referral.
        /// </summary>
        public bool EnableQuickFill
        {
            get => enableQuickFill;
            set => SetProperty(ref enableQuickFill, value);
        }
        
        /// <summary>
        /// Gets whether MidaTo is currently available
        /// </summary>
        public bool IsMidaToAvailable => _connectivityService?.IsMidaToAvailable ?? false;

        private bool showRequired;

        /// <summary>
        /// Set true when validation fails in SubmitReferral, and set back to false by
        /// HideRequiredMessage on the timer tick.
        /// </summary>
        public bool ShowRequired
        {
            get => showRequired;
            set => SetProperty(ref showRequired, value);
        }

        private ReferralBaseVM _criteriaAccepted;

        /// <summary>
        /// Built and validated only when the form has non-empty access criteria. Otherwise it keeps
        /// its previous value and VerifyQuestionnaireBeforeSubmission leaves it out.
        /// </summary>
        public ReferralBaseVM CriteriaAccepted
        {
            get { return _criteriaAccepted; }
            set { SetProperty(ref _criteriaAccepted, value); }
        }

        private bool _showAccessCriteria;

        public bool ShowAccessCriteria
        {
            get { return _showAccessCriteria; }
            set { SetProperty(ref _showAccessCriteria, value); }
        }

        private ReferralBaseVM _sharingAccepted;

        /// <summary>
        /// Built from the form's "referral[sharing_accepted]" question with a fixed label.
        /// VerifyQuestionnaireBeforeSubmission always validates it, as it does DirectContact.
        /// </summary>
        public ReferralBaseVM SharingAccepted
        {
            get { return _sharingAccepted; }
            set { SetProperty(ref _sharingAccepted, value); }
        }

        private ReferralBaseVM _directContact;

        public ReferralBaseVM DirectContact
        {
            get { return _directContact; }
            set { SetProperty(ref _directContact, value); }
        }

        private SnomedCodeSelectorVM _snomedCodeSelector;
        /// <summary>
        /// Resolved from the service provider in the constructor and loaded per listing in
        /// LoadReferralForm. Its SelectedCodes go to the cache and the MidaTo referral. They go to
        /// the file back only when AddToClinicalRecord is set.
        /// </summary>
        public SnomedCodeSelectorVM SnomedCodeSelector
        {
            get => _snomedCodeSelector;
            set => SetProperty(ref _snomedCodeSelector, value);
        }

        /// <summary>
        /// Wires the view model to the session. It captures the clinical API service, subscribes to
        /// connectivity and login events, announces the refer flow, prepares the required-message
        /// timer and freezes the current patient. The form itself is not loaded until Listing is
        /// set.
        /// </summary>
        public ReferralsVM(MidaToService joy, ISessionManager sessionManager, IClinicalManager clinicalManager, IServiceProvider serviceProvider, IWindowService windowService, IAIService aIService, ILogger<ReferralsVM> logger, IEventService eventService, IPendingReferralService pendingReferralService, IConnectivityService connectivityService)
        {
            _joy = joy;
            _apiService = clinicalManager.CurrentService;
            _sessionManager = sessionManager;
            _serviceProvider = serviceProvider;
            _windowService = windowService;
            _aIService = aIService;
            _logger = logger;
            _pendingReferralService = pendingReferralService;
            _connectivityService = connectivityService;

            // Subscribe to connectivity changes to refresh UI
            if (_connectivityService != null)
            {
                _connectivityService.ConnectivityChanged += OnConnectivityChanged;
            }

            ReferralProgress = ReferralProgressState.Form;

            // GetRequiredService throws if SnomedCodeSelectorVM is not registered, so construction
            // fails rather than leaving the selector null.
            SnomedCodeSelector = _serviceProvider.GetRequiredService<SnomedCodeSelectorVM>();

            // Both null-conditional steps fall through to false, so a missing organisation
            // settings object disables quick fill.
            EnableQuickFill = _sessionManager.OrganizationSettings?.FeatureFlags?.JoyQuickFillEnabled ?? false;

            // Publishes a ReferFlow event with InProgress set, so other event subscribers learn
            // that a referral flow has started.
            eventService.Publish(new ReferFlow() { InProgress = true });

            ShowRequired = false;
            // The timer is created stopped. It only starts from the failed-validation branch of
            // SubmitReferral.
            showRequiredTimer = new DispatcherTimer();
            showRequiredTimer.Interval = TimeSpan.FromSeconds(6);
            showRequiredTimer.Tick += HideRequiredMessage;
            showRequiredTimer.Stop();

            // Freeze patient when referral form is entered
            _sessionManager.FreezePatient();
            // FreezePatient is called first so that this snapshot and the session's frozen patient
            // are the same record.
            FreezedPatient = _sessionManager.CurrentPatient;

            // Initialize user after login is resolved
            FreezedUser = _sessionManager.CurrentUser;
            // Covers a user who logs in after the form opened. OnLoginChanged fills FreezedUser
            // and rebuilds the form.
            _sessionManager.UserLoginChanged += OnLoginChanged;
            
            _logger?.LogInformation("[ReferralsVM::Constructor] We are entering the ReferralVM with {CurrentPatient} and {CurrentUser} on {ClinicalSystem}", FreezedPatient?.DebugDisplay(), FreezedUser?.FullName ?? "No User", _apiService.ClinicalSystem);
        }

        /// <summary>
        /// Acts only the first time a user appears while FreezedUser is still null. Once
        /// FreezedUser is set, later login changes are ignored, so the form keeps the first
        /// captured user's details.
        /// </summary>
        private void OnLoginChanged(object sender, EventArgs e)
        {
            // If we don't have a freezed user yet, and we now have a current user, infill the details
            if (FreezedUser == null && _sessionManager.CurrentUser != null)
            {
                FreezedUser = _sessionManager.CurrentUser;
                _logger?.LogInformation("[ReferralsVM::OnLoginChanged] Updated FreezedUser to {UserName} after login change", FreezedUser.FullName);

                // If form is already loaded, refresh it to populate the user details
                if (_listing != null && Sections.Count > 0)
                {
                    _logger?.LogInformation("[ReferralsVM::OnLoginChanged] Reloading form to populate user details");
                    // Sections are disposed and cleared before the rebuild, because
                    // LoadReferralForm only adds sections and would otherwise append a second full
                    // set.
                    foreach (FormSectionVM section in Sections)
                    {
                        section.Dispose();
                    }
                    Sections.Clear();
                    // Fetches the form again and rebuilds every section, including the consent
                    // questions, now with the new FreezedUser details. The call is not awaited, so
                    // the handler returns at once.
                    LoadReferralForm();
                }
            }
        }

        ~ReferralsVM()
        {
        }

        /// <summary>
        /// Looks up the first standard question whose FormField equals formField. It returns null
        /// when the form has no such question or its type id maps to no known view model, and the
        /// section builders strip those nulls afterwards. A non-empty defaultValue, such as a
        /// patient's postcode, is written into Value. A null or empty default leaves the question
        /// as the view model made it.
        /// </summary>
        ReferralBaseVM GetStandardQuestion(string formField, string defaultValue = "")
        {
            var question = _referralForm.StandardReferralQuestions.Find(q => q.Question.FormField == formField);

            if (question == null)
            {
                return null;
            }

            // The numeric type id from the form is cast straight to ReferralQuestionType. An id
            // with no matching arm falls to the discard pattern and yields null.
            ReferralQuestionType questionType = (ReferralQuestionType)question.Question.ReferralQuestionTypeId;
            ReferralBaseVM result = questionType switch
            {
                ReferralQuestionType.Checkbox => new CheckboxVM(question),
                ReferralQuestionType.Text => new TextVM(question),
                ReferralQuestionType.Dropdown => new DropdownVM(question),
                ReferralQuestionType.Radio => new RadioVM(question),
                ReferralQuestionType.MultipleCheckbox => new MultipleCheckboxVM(question),
                ReferralQuestionType.Number => new NumberVM(question),
                ReferralQuestionType.TextArea => new TextAreaVM(question),
                _ => null
            };

            if (!string.IsNullOrEmpty(defaultValue))
            {
                result.Value = defaultValue;
            }

            return result;
        }

        /// <summary>
        /// List.Remove(null) removes one null per call and returns false once none are left, so the
        /// empty loop strips every missing question. For example, three absent form fields in a
        /// section remove three nulls in three iterations.
        /// </summary>
        private static void RemoveMissingQuestions(FormSectionVM section)
        {
            while (section.ReferralQuestions.Remove(null)) { }
        }

        /// <summary>
        /// Same mapping as GetStandardQuestion, but for a custom question passed in directly. It
        /// first rewrites the question's type id on the form object itself.
        /// </summary>
        ReferralBaseVM GetCustomQuestion(VelraTix.Models.MidaTo.CustomReferralQuestion question, string defaultValue = "")
        {
            // If file upload question type, set to text type to hide from user
            question.CustomReferralQuestionTypeId = question.CustomReferralQuestionTypeId == 7 ? 8 : question.CustomReferralQuestionTypeId;

            ReferralQuestionType questionType = (ReferralQuestionType)question.CustomReferralQuestionTypeId;
            ReferralBaseVM result = questionType switch
            {
                ReferralQuestionType.Checkbox => new CheckboxVM(question),
                ReferralQuestionType.Text => new TextVM(question),
                ReferralQuestionType.Dropdown => new DropdownVM(question),
                ReferralQuestionType.Radio => new RadioVM(question),
                ReferralQuestionType.MultipleCheckbox => new MultipleCheckboxVM(question),
                ReferralQuestionType.Number => new NumberVM(question),
                ReferralQuestionType.TextArea => new TextAreaVM(question),
                _ => null
            };

            if (!string.IsNullOrEmpty(defaultValue))
            {
                result.Value = defaultValue;
            }

            return result;
        }

        // Store quick fill button here so only one is made
        private ICommand _submitReferralCommand;
        /// <summary>
        /// Created on first read and reused afterwards, so bindings always get the same command
        /// instance.
        /// </summary>
        private ICommand _quickFillCommand;
        /// <summary>
        /// Lazily creates one AsyncRelayCommand that runs SubmitReferral, and returns that same
        /// instance on every later read.
        /// </summary>
        public ICommand SubmitReferralCommand
        {
            get
            {
                if (_submitReferralCommand == null)
                {
                    _submitReferralCommand = new AsyncRelayCommand(SubmitReferral);
                }

                return _submitReferralCommand;
            }
        }

        /// <summary>
        /// Set true by SubmitReferral when the user has a generated email and UserEmail is empty.
        /// Nothing in this class sets it back to false.
        /// </summary>
        private bool _userEmailInvalid;

        /// <summary>
        /// Lazily creates one AsyncRelayCommand that runs ExecuteQuickFillCommand.
        /// </summary>
        public ICommand QuickFillCommand
        {
            get
            {
                if (_quickFillCommand == null)
                {
                    _quickFillCommand = new AsyncRelayCommand(ExecuteQuickFillCommand);
                }
                return _quickFillCommand;
            }
        }

        /// <summary>
        /// Shows a modal loading window and fetches the listing's title and description. It
        /// collects the questions of Required and Optional sections with their option labels and
        /// asks the AI service for answers. It parses each JSON reply into a map from question text
        /// to answer values, then applies matches back to the questions. Every exit, including the
        /// early returns, passes through the finally block that closes the loading window.
        /// </summary>
        private async Task ExecuteQuickFillCommand()
        {
            _windowService.ShowWindowInside<DetailsWindow, QuickFillLoadingWindow>(isModal: true);

            try
            {
                // Get a description for the referral
                ServiceDetails service_info = await _joy.GetServiceDetails(_listing.Id);

                // Keyed by the question text the AI echoes back, not by the form's label. Matching
                // to the form's questions happens later by substring.
                Dictionary<string, List<string>> answers = new Dictionary<string, List<string>>();

                List<QuickReferralQuestion> questions = new List<QuickReferralQuestion>();

                foreach (FormSectionVM section in Sections)
                {
                    // Only sections still in the Required or Optional state are sent. The same
                    // test decides which sections receive answers later.
                    if (section.ReferralSectionState == ReferralSectionState.Required || section.ReferralSectionState == ReferralSectionState.Optional)
                    {
                        foreach (ReferralBaseVM question in section.ReferralQuestions)
                        {
                            // Text, text area and number questions reach questions.Add with only
                            // their label set. Options and Type are left unset for them.
                            QuickReferralQuestion q = new QuickReferralQuestion();

                            q.Question = question.Label;

                            // Check the type of the question and get the right response back
                            if (question is MultipleCheckboxVM multipleCheckboxQuestion)
                            {
                                List<string> options = new List<string>();

                                foreach (CheckboxOptionVM option in multipleCheckboxQuestion.Options)
                                {
                                    options.Add(option.Label);
                                }

                                q.Options = options;
                                q.Type = QuickReferralType.multipleCheckBox;
                            }
                            else if (question is RadioVM radioQuestion)
                            {
                                List<string> options = new List<string>();

                                foreach (RadioOptionVM option in radioQuestion.Options)
                                {
                                    options.Add(option.Label);
                                }

                                q.Options = options;
                                q.Type = QuickReferralType.radio;
                            }
                            else if (question is DropdownVM dropdownQuestion)
                            {
                                List<string> options = new List<string>();

                                foreach (DropdownOptionVM option in dropdownQuestion.Options)
                                {
                                    options.Add(option.Label);
                                }

                                q.Options = options;
                                q.Type = QuickReferralType.dropDown;
                            }
                            else if (question is CheckboxVM checkBoxQuestion)
                            {
                                // A single checkbox is sent as a multiple-checkbox question whose
                                // only option is its own label. The apply step later checks it
                                // only if that exact label comes back.
                                q.Options = new List<string> { checkBoxQuestion.Label };
                                q.Type = QuickReferralType.multipleCheckBox;
                            }

                            questions.Add(q);
                        }
                    }
                }

                // if we have no questions lets dont both the person with the quick fill
                if (!questions.Any())
                {
                    _logger.LogError("[ReferralsVM:ExecuteQuickFillCommand] => Failed Quick fill no questions");
                    TrackReferralEvent("jc_referral_quick_filled_no_questions");
                    return;
                }

                // Uses the live session patient, not FreezedPatient, and falls back to an empty
                // Patient when there is none.
                QuickReferral referral = new QuickReferral()
                {
                    // only send questions that require filling to the server, no need to send contact details
                    Questions = questions,
                    UserRole = CurrentUser.JobRole,
                    Patient = _sessionManager.CurrentPatient ?? new Patient(),
                    ReferralTitle = service_info.Title,
                    ReferralDescription = service_info.Description
                };


                // One string per AI reply, each expected to hold a JSON object.
                List<string> result = await _aIService.GetQuickFillResponse(referral);


                // if we get all empty results lets stop
                if (result.All(string.IsNullOrEmpty))
                {
                    _logger.LogWarning("[ReferralsVM:ExecuteQuickFillCommand] => Quick Filled failed as we recieved all empty responses");
                    TrackReferralEvent("jc_referral_quick_filled_empty_results");
                    return;
                }

                // Convert the responses to a readable format
                result.ForEach(x =>
                {
                    try
                    {
                        // get the json
                        var json = JObject.Parse(x);

                        if (json["questions"] != null)
                        {
                            foreach (var question in json["questions"])
                            {
                                string? question_string = question["question"]?.ToString();

                                if (string.IsNullOrEmpty(question_string))
                                    continue;

                                var answers_list = new List<string>();

                                // convert the answer to a list
                                if (question["answer"] != null)
                                {
                                    // if it is an array, convert to a list
                                    if (question["answer"].Type == JTokenType.Array)
                                    {
                                        JArray? questionArray = question["answer"] as JArray;
                                        if (questionArray == null)
                                        {
                                            continue;
                                        }

                                        // The array's elements are converted to strings. A
                                        // conversion error is caught by the per-reply catch and
                                        // drops the rest of that reply.
                                        answers_list.AddRange(questionArray.ToObject<List<string>>());
                                    }
                                    // if it is a string, convert to a list of 1
                                    else if (question["answer"].Type == JTokenType.String)
                                    {                                    
                                        answers_list.Add(question["answer"].ToString());
                                    }

                                    answers[question_string] = answers_list;
                                }
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        _logger.LogError("[ReferralsVM:ExecuteQuickFillCommand] => Failed to convert json questions from quick fill => " + e.Message);
                    }
                });


                // Now populate the actual responses
                foreach (FormSectionVM section in Sections)
                {
                    if (section.ReferralSectionState == ReferralSectionState.Required || section.ReferralSectionState == ReferralSectionState.Optional)
                    {
                        foreach (ReferralBaseVM question in section.ReferralQuestions)
                        {
                            // Matches the first key that contains the question's label,
                            // case-sensitively. For example, a label "Phone" matches a key "Phone
                            // number (mobile)". If several keys contain the label, the first one
                            // FirstOrDefault reaches is used.
                            var foundAnswer = answers.Keys.FirstOrDefault(x => x.Contains(question.Label));

                            if (foundAnswer == null)
                            {
                                _logger.LogDebug("[QuickFill] No AI answer matched question: '" + question.Label + "'");
                                continue;
                            }
                            var response = answers[foundAnswer];
                            if (response == null || !response.Any())
                            {
                                _logger.LogWarning("[QuickFill] AI returned empty answer list for question: '" + question.Label + "'");
                                continue;
                            }

                            _logger.LogInformation("[QuickFill] Applying answer(s) to question '" + question.Label + "'. Returned values: " + string.Join(", ", response));

                            try
                            {
                                // Selects every option whose label exactly equals a returned
                                // value. Options that were already selected stay selected, and
                                // unmatched values are only logged.
                                if (question is MultipleCheckboxVM multiCheck)
                                {
                                    // QuickFill can return multiple options — select all matching
                                    foreach (var option in response)
                                    {
                                        var match = multiCheck.Options.FirstOrDefault(x => x.Label == option);
                                        if (match != null)
                                        {
                                            match.Selected = true;
                                            _logger.LogInformation($"[QuickFill] MultipleCheckbox '{question.Label}' => Selected '{option}'");
                                        }
                                        else
                                        {
                                            _logger.LogWarning($"[QuickFill] MultipleCheckbox '{question.Label}' => Option '{option}' not found in available options");
                                        }
                                    }
                                }
                                else if (question is RadioVM radio)
                                {
                                    foreach (var option in response)
                                    {
                                        var match = radio.Options.FirstOrDefault(x => x.Label == option);
                                        if (match != null)
                                        {
                                            match.Selected = true;
                                            _logger.LogInformation($"[QuickFill] Radio '{question.Label}' => Selected '{option}'");
                                        }
                                        else
                                        {
                                            _logger.LogWarning($"[QuickFill] Radio '{question.Label}' => Option '{option}' not found in available options");
                                        }
                                    }
                                }
                                else if (question is DropdownVM dropdown)
                                {
                                    // Dropdowns are single-select — take first
                                    var value = response.FirstOrDefault();
                                    var match = dropdown.Options.FirstOrDefault(x => x.Label == value);
                                    if (match != null)
                                    {
                                        // The whole option object is assigned to Selected. An
                                        // exact label match is required, so a value differing only
                                        // in case or spacing is not applied.
                                        dropdown.Selected = match;
                                        _logger.LogInformation($"[QuickFill] Dropdown '{question.Label}' => Selected '{value}'");
                                    }
                                    else
                                    {
                                        _logger.LogWarning($"[QuickFill] Dropdown '{question.Label}' => Option '{value}' not found in dropdown options");
                                    }
                                }
                                else if (question is CheckboxVM checkbox)
                                {
                                    // Uses exact list membership, so the checkbox is ticked only
                                    // when its own label, the one option sent for it, comes back.
                                    if (response.Contains(checkbox.Label))
                                    {
                                        checkbox.IsChecked = true;
                                        _logger.LogInformation("[QuickFill] Checkbox '" + question.Label + "' => Checked");
                                    }
                                    else
                                    {
                                        _logger.LogDebug("[QuickFill] Checkbox '" + question.Label + "' => AI response did not include checkbox label");
                                    }
                                }
                                else
                                {
                                    // Text, TextArea, Number etc — single value expected
                                    var value = response.FirstOrDefault();
                                    // A null or empty first value leaves the question untouched,
                                    // and the loop moves to the next question.
                                    if (string.IsNullOrEmpty(value))
                                    {
                                        _logger.LogWarning("[QuickFill] Text question '" + question.Label + "' received empty value");
                                        continue;
                                    }
                                    question.Value = value;
                                    _logger.LogInformation($"[QuickFill] Text '{question.Label}' => Set value '{value}'");
                                }
                            }
                            catch (Exception ex)
                            {
                                _logger.LogError("[QuickFill] Failed to apply answer to question '" + question.Label + "' => " + ex.Message);
                            }
                        }

                        // After applying answers, recalculate the section's completion state
                        // so the section icon (Complete / Partial / Missing) is accurate.
                        section.UpdateState();
                    }
                }

                // Tracked whenever the apply pass finishes, even if no question matched an answer.
                TrackReferralEvent("jc_referral_quick_filled");
                _logger.LogInformation("[ReferralsVM:ExecuteQuickFillCommand] => Quick Filled referral form");
            }
            catch (Exception e)
            {
                _logger.LogError("[ReferralsVM:ExecuteQuickFillCommand] => Failed to Quick Fill due to exception: " + e.Message);

                RollbarProvider.Instance
                    .UpdateCustomField("ClinicalSystem", Enum.GetName(typeof(ClinicalSystem), _apiService.ClinicalSystem))
                    .UpdateCustomField("OrganizatonID", _sessionManager.CurrentOrganization.Name)
                    .Error("[ReferralsVM:ExecuteQuickFillCommand] => Failed to Quick Fill due to exception: " + e.Message + " " + e.StackTrace);

                TrackReferralEvent("jc_referral_quick_filled_exception");
            }
            finally
            {
                _windowService.CloseWindow<QuickFillLoadingWindow>();
            }
        }

        /// <summary>
        /// Sends an analytics event with the clinical system and the listing's id, title and
        /// organisation name. Nothing is sent when _joy is null. Listing must be set, because its
        /// properties are read for every event.
        /// </summary>
        private void TrackReferralEvent(string eventName)
        {
            _joy?.TrackEvent(new AmplitudeItem(eventName, _apiService.ClinicalSystem.ToString(), "")
            {
                listing_id = Listing.Id, 
                listing_name = Listing.Title, 
                service_provider_name = Listing.OrganizationName
            });
        }

        /// <summary>
        /// Validates the form and, when the user must supply an email, requires UserEmail. On
        /// success it caches the referral first, then submits to MidaTo and files back to the
        /// clinical system. Each of those steps is attempted independently, and its success is
        /// marked on the cached entry. The view then moves to Success and a background sync starts.
        /// On failure the view returns to Form with the required message shown for six seconds.
        /// </summary>
        private async Task SubmitReferral()
        {
            ReferralProgress = ReferralProgressState.Loading;

            _logger?.LogInformation("[ReferralsVM::SubmitReferral] Submitting {CurrentPatient} for referral", _sessionManager.CurrentPatient?.FullName);

            (bool verified, var answers) = VerifyQuestionnaireBeforeSubmission();

            // validate emails
            if (CurrentUser.GeneratedEmail && string.IsNullOrEmpty(UserEmail))
            {
                UserEmailInvalid = true;
                verified = false;
            }

            if (verified)
            {
                // Check connectivity status in real-time
                var isMidaToAvailable = _connectivityService.IsMidaToAvailable;
                // Counts as available whenever an API service was captured at construction. No
                // live check is made here.
                var isClinicalSystemAvailable = _apiService != null;

                _logger?.LogInformation("[ReferralsVM::SubmitReferral] Connectivity - MidaTo: {MidaTo}, Clinical System: {Clinical}", isMidaToAvailable, isClinicalSystemAvailable);

                // ALWAYS cache the referral on the device first for offline resilience
                VelraTix.Core.Models.OfflineReferral.PendingReferral cachedReferral = null;

                try
                {
                    cachedReferral = await _pendingReferralService.CacheReferralAsync(
                        Listing,
                        answers.Select(a => new VelraTix.Core.Models.OfflineReferral.ReferralAnswerData
                        {
                            FormField = a.FormField,
                            Value = SerializeAnswerValue(a.Value),
                            DisplayValue = a.Value?.ToString(),
                            IsRequired = a.Required,
                            Label = a.Label,
                            Id = a.Id,
                            IsCustom = a.IsCustom
                        }).ToList(),
                        UserEmail,
                        SnomedCodeSelector.SelectedCodes,
                        FreezedPatient?.NHSNumber ?? _sessionManager.CurrentPatient?.NHSNumber ?? "",
                        _sessionManager.CurrentUser?.Email ?? "",
                        _sessionManager.CurrentOrganization?.NorriFen ?? "",
                        EnableQuickFill && _aIService != null
                    );

                    _logger?.LogInformation("[ReferralsVM::SubmitReferral] Referral cached successfully with ID {ReferralId}", cachedReferral.Id);
                }
                catch (Exception cacheEx)
                {
                    _logger?.LogError(cacheEx, "[ReferralsVM::SubmitReferral] Failed to cache referral");
                    // Continue with online submission even if caching fails
                }

                // Attempt to submit to MidaTo
                VelraTix.SharedLibrary.MidaTo.Models.ClientRecord clientRecord = null;
                var midaToSuccess = false;

                // A null client record counts as failure. The cached entry keeps MidaTo unsynced,
                // for a later sync to retry.
                if (isMidaToAvailable)
                {
                    clientRecord = await _joy.Refer(answers, Listing, "", "Referral", UserEmail, SnomedCodeSelector.SelectedCodes);

                    if (clientRecord != null)
                    {
                        midaToSuccess = true;
                        _logger?.LogInformation("[ReferralsVM::SubmitReferral] MidaTo submission successful");
                        TrackReferralEvent("jc_referral_sent");

                        if (cachedReferral != null)
                        {
                            await _pendingReferralService.UpdateSyncStatusAsync(cachedReferral.Id, midaToSynced: true);
                        }
                    }
                    else
                    {
                        _logger?.LogWarning("[ReferralsVM::SubmitReferral] MidaTo submission failed, will retry from cache");
                    }
                }
                else
                {
                    _logger?.LogInformation("[ReferralsVM::SubmitReferral] MidaTo unavailable, referral cached for later sync");
                }

                // Attempt file back to clinical system (only if clinical system is connected)
                var fileBackSuccessful = false;
                if (isClinicalSystemAvailable)
                {
                    // Takes the first answer whose FormField is "message". A missing question or a
                    // null value both give an empty string.
                    var messageAnswer = answers.FirstOrDefault(a => a.FormField == "message")?.Value ?? string.Empty;

                    // SNOMED codes go into the file back only when AddToClinicalRecord is set.
                    // Otherwise an empty list is sent.
                    var description = new FilebackRequest("Referral to " + Listing.Title, $"{messageAnswer}", SnomedCodeSelector.AddToClinicalRecord ? SnomedCodeSelector.SelectedCodes : new List<SnomedCode>(), "velratix_standard_flow");
                    
                    fileBackSuccessful = await _apiService.FileBack(description);

                    if (fileBackSuccessful)
                    {
                        _logger?.LogInformation("[ReferralsVM::SubmitReferral] Clinical system file back successful");
                        TrackReferralEvent("jc_referral_fileback_successful");

                        if (cachedReferral != null)
                        {
                            await _pendingReferralService.UpdateSyncStatusAsync(cachedReferral.Id, clinicalSystemSynced: true);
                        }
                    }
                    else
                    {
                        _logger?.LogWarning("[ReferralsVM::SubmitReferral] Clinical system file back failed");
                        TrackReferralEvent("jc_referral_fileback_failed");
                    }
                }
                else
                {
                    _logger?.LogInformation("[ReferralsVM::SubmitReferral] Clinical system unavailable, file back will be attempted during sync");
                }

                // If BOTH syncs succeeded immediately, move the referral to completed table
                if (midaToSuccess && fileBackSuccessful && cachedReferral != null)
                {
                    _logger?.LogInformation("[ReferralsVM::SubmitReferral] Both systems synced successfully, moving referral {ReferralId} to completed table", cachedReferral.Id);
                    VelraTix.SharedLibrary.MidaTo.Models.ClientRecord joyRecord = null;
                    // Always non-null here, since midaToSuccess is only set after Refer returned a
                    // record.
                    if (clientRecord != null)
                    {
                        // Builds a new record from the returned one. SnomedCodes is copied into a
                        // new list, or into an empty list when it is null.
                        joyRecord = new VelraTix.SharedLibrary.MidaTo.Models.ClientRecord
                        {
                            Id = clientRecord.Id,
                            ClientId = clientRecord.ClientId,
                            PersonId = clientRecord.PersonId,
                            Content = clientRecord.Content,
                            Title = clientRecord.Title,
                            DateOf = clientRecord.DateOf,
                            TypeOf = clientRecord.TypeOf,
                            SnomedCodes = clientRecord.SnomedCodes?.ToList() ?? new List<string>(),
                            CreatedAt = clientRecord.CreatedAt,
                            UpdatedAt = clientRecord.UpdatedAt
                        };
                    }

                    await _pendingReferralService.CompleteReferralAsync(cachedReferral.Id, joyRecord, true);
                    _logger?.LogInformation("[ReferralsVM::SubmitReferral] Referral {ReferralId} successfully moved to completed_referrals table", cachedReferral.Id);
                }

                // Update user email
                UpdateCurrentUserEmail();

                // Show success
                ShowSuccess();

                // Trigger background sync for any pending items (including the one we just cached)
                if (isMidaToAvailable || isClinicalSystemAvailable)
                {
                    _ = Task.Run(async () =>
                    {
                        try
                        {
                            await _pendingReferralService.SyncPendingReferralsAsync(isMidaToAvailable, isClinicalSystemAvailable);
                        }
                        catch (Exception ex)
                        {
                            _logger?.LogError(ex, "[ReferralsVM::SubmitReferral] Background sync failed");
                        }
                    });
                }
            }
            else
            {
                // Validation failed, so the Loading state set at the start is reverted and the
                // required message is shown until the timer hides it.
                ReferralProgress = ReferralProgressState.Form;
                ShowRequired = true;
                showRequiredTimer.Start();
            }

            // Runs for both valid and invalid submissions. It reads CurrentOrganization.Name,
            // or an empty string when there is no current organisation.
            RollbarProvider.Instance
                        .UpdateCustomField("ClinicalSystem", Enum.GetName(typeof(ClinicalSystem), _apiService.ClinicalSystem))
                        .UpdateCustomField("OrganizatonID", _sessionManager.CurrentOrganization?.Name ?? "")
                        .Info("[ReferralsVM::SubmitReferral] Submitted referral for " + FreezedPatient?.DebugDisplay());
        }

        /// <summary>
        /// Serializes an answer value (which might be a string or List<string>) into a consistent JSON format for caching
        /// </summary>
        private string SerializeAnswerValue(object value)
        {
            if (value == null)
                return null;

            // If it's a list, serialize it as a JSON array
            if (value is System.Collections.IEnumerable enumerable and not string)
            {
                var items = enumerable.Cast<object>().Select(x => x?.ToString()).ToList();
                return JsonConvert.SerializeObject(items);
            }

            // Otherwise, just convert to string
            return value.ToString();
        }

        /// <summary>
        /// Collects every section question, the access criteria question when shown, and the
        /// sharing and direct-contact questions. It validates each one and returns the overall
        /// result with the full list, which SubmitReferral both caches and submits.
        /// </summary>
        private (bool, List<ReferralBaseVM>) VerifyQuestionnaireBeforeSubmission()
        {
            // Gather the answers together in a list 
            List<ReferralBaseVM> answers = new List<ReferralBaseVM>();

            // Add the standard questions
            foreach (FormSectionVM section in Sections)
            {
                answers.AddRange(section.ReferralQuestions);
            }

            // Add the statement of access
            if (ShowAccessCriteria) answers.Add(CriteriaAccepted);

            // Add sharing question
            answers.Add(SharingAccepted);

            // Add direct contact
            answers.Add(DirectContact);

            bool verified = true;

            // Go through vefiry the answers are valid
            foreach (ReferralBaseVM question in answers)
            {
                // Validate is called on every question, with no early exit, so each one's Invalid
                // flag is refreshed. The &= keeps the result false once any question fails; one
                // failure among ten still gives false.
                question.Invalid = !question.Validate();

                verified &= !question.Invalid;
            }

            return (verified, answers);
        }

        private void ShowSuccess()
        {
            ReferralProgress = ReferralProgressState.Success;
        }

        /// <summary>
        /// Public so the view can return to the form, for example from the success panel.
        /// </summary>
        public void ShowForm()
        {
            ReferralProgress = ReferralProgressState.Form;
        }

        /// <summary>
        /// Writes a non-empty UserEmail onto the live session user and clears GeneratedEmail. An
        /// empty UserEmail changes nothing.
        /// </summary>
        private void UpdateCurrentUserEmail()
        {
            if (!string.IsNullOrEmpty(UserEmail))
            {
                // we can assume it is valid
                _sessionManager.CurrentUser.Email = UserEmail;

                // We no longer need to create an email
                _sessionManager.CurrentUser.GeneratedEmail = false;
            }
        }

        private void ShowError()
        {
            ReferralProgress = ReferralProgressState.Error;
        }

        /// <summary>
        /// Timer tick handler. It hides the message and stops the timer, so it runs once per Start.
        /// </summary>
        private void HideRequiredMessage(object sender, EventArgs e)
        {
            ShowRequired = false;
            showRequiredTimer.Stop();
        }

        /// <summary>
        /// Recomputed on each read from CurrentUser. This class raises no change notification for
        /// it.
        /// </summary>
        public bool ShowUserEmail => CurrentUser.GeneratedEmail;

        private string _userEmail;

        /// <summary>
        /// Bound to the email field shown to users with a generated email. It is checked for
        /// emptiness in SubmitReferral and saved by UpdateCurrentUserEmail.
        /// </summary>
        public string UserEmail
        {
            get { return _userEmail; }
            set { SetProperty(ref _userEmail, value); }
        }

        public bool UserEmailInvalid
        {
            get { return _userEmailInvalid; }
            set { SetProperty(ref _userEmailInvalid, value); }
        }

        /// <summary>
        /// Fetches the form, possibly from cache, and appends the ethnicity question. It loads the
        /// listing's SNOMED codes and builds the access criteria, sharing and direct-contact
        /// questions. It then adds sections in a fixed order: your details, patient details,
        /// contact, reasons, notes, additional needs, other custom questions, then one section per
        /// remaining custom question. The stopwatches only feed log timings.
        /// </summary>
        private async Task LoadReferralForm()
        {
            var totalStopwatch = System.Diagnostics.Stopwatch.StartNew();
            _logger?.LogInformation("[ReferralsVM::LoadReferralForm] ⏱️ Starting referral form load for listing {ListingId}", _listing.Id);

            var formStopwatch = System.Diagnostics.Stopwatch.StartNew();
            // A null form ends the load with Sections still empty and the consent questions left
            // unset.
            _referralForm = await _joy.GetReferralFormWithCache(_listing.Id);
            formStopwatch.Stop();

            _logger?.LogInformation("[ReferralsVM::LoadReferralForm] ⏱️ Referral form loaded in {ElapsedMs}ms", formStopwatch.ElapsedMilliseconds);

            if (_referralForm == null)
            {
                _logger?.LogError("[ReferralsVM::LoadReferralForm] Failed to load referral form for listing {ListingId} - offline with no cache?", _listing.Id);
                return;
            }


            // Appends an ethnicity question to the loaded form, so the patient section's lookup of
            // "referral[ethnicity]" finds it. Its options are the titles of
            // SnomedCodes.EthnicityOptions, with a null title becoming an empty string. It must be
            // added before the sections are built.
            _referralForm.StandardReferralQuestions.Add(new StandardReferralQuestion()
            {
                Id = 5555,
                Question = new ReferralQuestion()
                {
                    Id = 5555,
                    FormField = "referral[ethnicity]",
                    Label = "Ethnicity",
                    ReferralFormSectionId = 2,
                    ReferralQuestionTypeId = 3
                },
                Options = SnomedCodes.EthnicityOptions.Select(option => new ReferralQuestionOption()
                {
                    Title = option.Title ?? "",
                    IsEnabled = true,
                    Custom = false
                }).ToArray(),
                IsRequired = true,
            });




            // Initialize snomed codes
            var snomedStopwatch = System.Diagnostics.Stopwatch.StartNew();
            // Awaited before any section is built, so the selector's codes are ready when the form
            // appears.
            await SnomedCodeSelector.LoadSnomedCodes(_listing.Id.ToString());
            snomedStopwatch.Stop();
            _logger?.LogInformation("[ReferralsVM::LoadReferralForm] ⏱️ SNOMED codes loaded in {ElapsedMs}ms", snomedStopwatch.ElapsedMilliseconds);

            var stopwatch = System.Diagnostics.Stopwatch.StartNew();
            // True only for non-empty access criteria text.
            ShowAccessCriteria = !string.IsNullOrEmpty(_referralForm.AccessCriteria);

            if (ShowAccessCriteria)
            {
                CriteriaAccepted = GetStandardQuestion("referral[criteria_accepted]");
                // The criteria text is appended to the form's label. A label "Criteria" with
                // criteria "Over 18" becomes "Criteria: Over 18".
                CriteriaAccepted.Label = CriteriaAccepted.Label + ": " + _referralForm.AccessCriteria;
            }
            stopwatch.Stop();
            _logger?.LogInformation("[ReferralsVM::LoadReferralForm] ⏱️ Access criteria processed in {ElapsedMs}ms", stopwatch.ElapsedMilliseconds);

            var sectionStopwatch = System.Diagnostics.Stopwatch.StartNew();

            SharingAccepted = GetStandardQuestion("referral[sharing_accepted]");
            // The form's own labels for these two questions are replaced with fixed text.
            SharingAccepted.Label = "You have gained consent to share this information with the service provider, your organisation and Joy*";

            DirectContact = GetStandardQuestion("referral[direct_contact]");
            DirectContact.Label = "Confirm the service provider can directly contact the client*";

            // Prefill prefers the frozen snapshots, then the live session, then empty objects, so
            // every prefill value is read without null checks.
            var user = FreezedUser ?? _sessionManager.CurrentUser ?? new User();
            var patient = FreezedPatient ?? _sessionManager.CurrentPatient ?? new Patient();
            var organisation = _sessionManager.CurrentOrganization ?? new ClinicalSystemOrganisation();

            // Your Details Section
            FormSectionVM yourDetails = new FormSectionVM()
            {
                Title = "Your details"
            };
            // Each section follows the same pattern. It adds questions, null for missing ones,
            // with prefill values and strips the nulls. It computes the state, opens the section
            // when Required, and adds it only if it has any question.
            yourDetails.ReferralQuestions.Add(GetStandardQuestion("guest_first_name", user.FirstName));
            yourDetails.ReferralQuestions.Add(GetStandardQuestion("guest_last_name", user.LastName));
            yourDetails.ReferralQuestions.Add(GetStandardQuestion("guest_email", user.Email));
            yourDetails.ReferralQuestions.Add(GetStandardQuestion("guest_organization", organisation.Name));
            yourDetails.ReferralQuestions.Add(GetStandardQuestion("referral[relation_to_person]", user.JobRole));
            RemoveMissingQuestions(yourDetails);
            yourDetails.UpdateState();
            // Required sections start open and all others start closed.
            yourDetails.CollapsedState = yourDetails.ReferralSectionState == ReferralSectionState.Required ? CollapsedState.Open : CollapsedState.Closed;
            if (yourDetails.ReferralQuestions.Count > 0) Sections.Add(yourDetails);

            // Patient Details Section
            FormSectionVM patientDetails = new FormSectionVM()
            {
                Title = "Patient Details"
            };
            patientDetails.ReferralQuestions.Add(GetStandardQuestion("referral[first_name]", patient.FirstName));
            patientDetails.ReferralQuestions.Add(GetStandardQuestion("referral[last_name]", patient.LastName));
            patientDetails.ReferralQuestions.Add(GetStandardQuestion("referral[known_as]"));
            patientDetails.ReferralQuestions.Add(GetStandardQuestion("referral[birth]", patient.DateOfBirth));
            patientDetails.ReferralQuestions.Add(GetStandardQuestion("referral[nhs]", patient.NHSNumber));
            patientDetails.ReferralQuestions.Add(GetStandardQuestion("referral[gender]", patient.LongGender));
            patientDetails.ReferralQuestions.Add(GetStandardQuestion("referral[ethnicity]", patient.Ethnicity));
            RemoveMissingQuestions(patientDetails);
            patientDetails.UpdateState();
            patientDetails.CollapsedState = patientDetails.ReferralSectionState == ReferralSectionState.Required ? CollapsedState.Open : CollapsedState.Closed;
            if (patientDetails.ReferralQuestions.Count > 0) Sections.Add(patientDetails);

            // Patient Contact Details Section
            FormSectionVM contactSection = new FormSectionVM()
            {
                Title = "Patient contact"
            };
            // Kept only when the form gives a text question. It then gets a visible checkbox for
            // clients without an email address.
            var emailQuestion = GetStandardQuestion("referral[email_address]", patient.Email);
            if (emailQuestion is TextVM textEmailQuestion)
            {
                textEmailQuestion.CheckboxOptionLabel = "Don't know / client doesn't have an email address";
                textEmailQuestion.CheckboxVisible = true;
                contactSection.ReferralQuestions.Add(textEmailQuestion);
            }
            contactSection.ReferralQuestions.Add(GetStandardQuestion("referral[phone]", patient.PhoneNumber));
            contactSection.ReferralQuestions.Add(GetStandardQuestion("referral[address]", patient.AddressLine1));
            contactSection.ReferralQuestions.Add(GetStandardQuestion("referral[address_2]", patient.AddressLine2));
            contactSection.ReferralQuestions.Add(GetStandardQuestion("referral[city]", patient.City));
            contactSection.ReferralQuestions.Add(GetStandardQuestion("referral[postcode]", patient.PostCode));
            contactSection.ReferralQuestions.Add(GetStandardQuestion("referral[gp_surgery]", organisation.Name));
            RemoveMissingQuestions(contactSection);
            contactSection.UpdateState();
            contactSection.CollapsedState = contactSection.ReferralSectionState == ReferralSectionState.Required ? CollapsedState.Open : CollapsedState.Closed;
            if (contactSection.ReferralQuestions.Count > 0) Sections.Add(contactSection);

            // Reason for referral Section
            FormSectionVM reasonForReferral = new FormSectionVM()
            {
                Title = "Reasons for referral"
            };
            reasonForReferral.ReferralQuestions.Add(GetStandardQuestion("referral[why_like_to]"));
            RemoveMissingQuestions(reasonForReferral);
            reasonForReferral.UpdateState();
            reasonForReferral.CollapsedState = reasonForReferral.ReferralSectionState == ReferralSectionState.Required ? CollapsedState.Open : CollapsedState.Closed;
            if (reasonForReferral.ReferralQuestions.Count > 0) Sections.Add(reasonForReferral);

            // Referral Note Section
            FormSectionVM noteSection = new FormSectionVM()
            {
                Title = "Referral notes"
            };
            // Kept only when the form gives a text-area question. Its label is hidden and the
            // section title is shown above it.
            var messageQuestion = GetStandardQuestion("message");
            if (messageQuestion is TextAreaVM textAreaVM)
            {
                textAreaVM.ShowLabel = false;
                noteSection.ReferralQuestions.Add(textAreaVM);
            }
            noteSection.UpdateState();
            noteSection.CollapsedState = noteSection.ReferralSectionState == ReferralSectionState.Required ? CollapsedState.Open : CollapsedState.Closed;
            if (noteSection.ReferralQuestions.Count > 0) Sections.Add(noteSection);

            // Additional needs section
            FormSectionVM additionalNeeds = new FormSectionVM()
            {
                Title = "Additional patient needs"
            };
            additionalNeeds.ReferralQuestions.Add(GetStandardQuestion("referral[additional_needs]"));
            RemoveMissingQuestions(additionalNeeds);
            additionalNeeds.UpdateState();
            additionalNeeds.CollapsedState = additionalNeeds.ReferralSectionState == ReferralSectionState.Required ? CollapsedState.Open : CollapsedState.Closed;
            if (additionalNeeds.ReferralQuestions.Count > 0) Sections.Add(additionalNeeds);

            // Custom Questions
            FormSectionVM others = new FormSectionVM()
            {
                Title = "Other",
            };
            // Custom questions with type ids other than 4 and 6 share one "Other" section. This
            // section does not go through RemoveMissingQuestions.
            var standardTypeQuestions = _referralForm.CustomReferralQuestions.Where(q => q.CustomReferralQuestionTypeId != 4 && q.CustomReferralQuestionTypeId != 6);
            foreach (var question in standardTypeQuestions)
            {
                others.ReferralQuestions.Add(GetCustomQuestion(question));
            }
            others.UpdateState();
            others.CollapsedState = others.ReferralSectionState == ReferralSectionState.Required ? CollapsedState.Open : CollapsedState.Closed;
            if (others.ReferralQuestions.Count > 0) Sections.Add(others);

            // Individual sections
            // File upload or other custom question section
            foreach (var question in _referralForm.CustomReferralQuestions.Where(q => q.CustomReferralQuestionTypeId == 4 || q.CustomReferralQuestionTypeId == 6))
            {
                FormSectionVM eachCustomSectionVM = new FormSectionVM()
                {
                    Title = question.Title,
                };
                eachCustomSectionVM.ReferralQuestions.Add(GetCustomQuestion(question));
                eachCustomSectionVM.UpdateState();
                eachCustomSectionVM.CollapsedState = eachCustomSectionVM.ReferralSectionState == ReferralSectionState.Required ? CollapsedState.Open : CollapsedState.Closed;
                if (eachCustomSectionVM.ReferralQuestions.Count > 0) Sections.Add(eachCustomSectionVM);
            }
            sectionStopwatch.Stop();
            _logger?.LogInformation("[ReferralsVM::LoadReferralForm] ⏱️ Form sections built in {ElapsedMs}ms", sectionStopwatch.ElapsedMilliseconds);

            totalStopwatch.Stop();
            _logger?.LogInformation("[ReferralsVM::LoadReferralForm] ⏱️ ✅ TOTAL TIME: {ElapsedMs}ms", totalStopwatch.ElapsedMilliseconds);
        }

        /// <summary>
        /// Handles connectivity status changes and refreshes UI accordingly
        /// </summary>
        private void OnConnectivityChanged(object sender, EventArgs e)
        {
            // Notify UI that connectivity status has changed
            // This will cause UI elements to update based on new connectivity status
            OnPropertyChanged(nameof(IsMidaToAvailable));
            // Logs the new availability after notifying the view.
            _logger?.LogInformation("[ReferralsVM::OnConnectivityChanged] MidaTo availability changed to: {IsAvailable}", 
                IsMidaToAvailable);
        }

        /// <summary>
        /// Disposes the referrals view model and its form sections.
        /// </summary>
        public void Dispose()
        {
            // Runs the managed cleanup, then suppresses finalization because nothing is left for
            // the finalizer to do.
            Dispose(disposing: true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Runs once, guarded by _disposed. With disposing false it only sets the flag. With true
        /// it stops and unhooks the timer, removes the connectivity and login handlers, disposes
        /// and clears every section, and disposes the SNOMED selector.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (_disposed) return;
            _disposed = true;

            if (disposing)
            {
                // The timer is stopped before its handler is removed, so no tick arrives after
                // disposal.
                showRequiredTimer.Stop();
                showRequiredTimer.Tick -= HideRequiredMessage;

                if (_connectivityService != null)
                {
                    _connectivityService.ConnectivityChanged -= OnConnectivityChanged;
                }

                // Removing this handler stops a later login from reloading the form of a disposed
                // view model.
                _sessionManager.UserLoginChanged -= OnLoginChanged;

                // Each section is disposed before the collection is cleared, the same order
                // OnLoginChanged uses.
                foreach (FormSectionVM section in Sections)
                {
                    section.Dispose();
                }
                Sections.Clear();

                SnomedCodeSelector?.Dispose();
            }
        }
    }
}
