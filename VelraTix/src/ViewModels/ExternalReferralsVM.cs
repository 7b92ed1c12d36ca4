/*
 * Shows an external referral form in a WebView2 control, reads its questions and answers by
 * injecting scripts, and sends the result on through the MidaToService instance. Setting Listing
 * starts LoadExternalReferralForm on a background task. That task creates the form record, fetches
 * service details, builds the WebView2 on the UI thread, loads SNOMED codes and navigates to the
 * referral link. Quick fill scrapes the questions, asks the AI service for answers, writes them
 * into the page and copies them onto the form record. Finish reads the user's answers, sends the
 * referral and files it back in the background. Script replies come back as web messages:
 * GetScrapeResults stores each one in scrapedJson and releases a one-slot semaphore, which callers
 * wait on for up to five seconds, so the semaphore must be reset before each script runs.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using VelraTix.AIService.Interfaces;
using VelraTix.Core;
using VelraTix.Core.Enums;
using VelraTix.Core.EventArguments.Connectivity;
using VelraTix.Core.Interfaces;
using VelraTix.Core.Models;
using VelraTix.Core.Providers;
using VelraTix.PlatformServices;
using VelraTix.SessionManager.Interface;
using VelraTix.SharedPlatformLibrary;
using VelraTix.SharedPlatformLibrary.Controls;
using VelraTix.ViewModels.Inputs;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.Wpf;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Threading;

namespace VelraTix.ViewModels
{
    /// <summary>
    /// Implements IDisposable so that the connectivity subscription, the SNOMED selector, the
    /// WebView2 and the semaphore are released; the connectivity handler is only removed when
    /// Dispose runs.
    /// </summary>
    public class ExternalReferralsVM : ObservableObject, IPageViewModel, IDisposable
    {

        private bool _disposed = false;

        /// <summary>
        /// Source of service details and the referral submission, and the target of tracked events;
        /// TrackReferralEvent skips tracking when this is null.
        /// </summary>
        private MidaToService _joy;

        private readonly IApiService _apiService;
        private readonly ISessionManager _sessionManager;
        private readonly IServiceProvider _serviceProvider;
        private readonly IWindowService _windowService;
        private readonly IAIService _aIService;
        private readonly ILogger _logger;
        private readonly IConnectivityService _connectivityService;

        /// <summary>
        /// Signals between a script injection and GetScrapeResults, with a count of 0 or 1.
        /// ResetSemaphore replaces it before each scrape, and CleanUp sets it to null.
        /// </summary>
        private SemaphoreSlim semaphore;
        private Listing _listing;
        private ExternalReferralForm _externalReferralForm;
        /// <summary>
        /// Questions from the latest scrape. Each one carries the target name used to match AI
        /// answers, the element id used in page scripts, its options and its current value. The
        /// list is emptied at the end of every quick fill.
        /// </summary>
        private List<ExternalReferralQuestion> _activeQuestions;
        private ServiceDetails serviceDetails;
        private WebView2 webViewer;
        /// <summary>
        /// Last web message payload from the page: either the question list or the answer list,
        /// depending on which script ran last.
        /// </summary>
        private string scrapedJson;
        /// <summary>
        /// Question-scraping script text, loaded once at construction; it is empty if the embedded
        /// resource is missing.
        /// </summary>
        private string webviewScraperJS;
        /// <summary>
        /// Zoom runs from 0.5 to 2.0 in steps of 0.1, starting at 1.0, which is 100%.
        /// </summary>
        private const double MinZoomFactor = 0.5;
        private const double MaxZoomFactor = 2.0;
        private const double ZoomStep = 0.1;
        private double _zoomFactor = 1.0;

        private SnomedCodeSelectorVM _snomedCodeSelector;
        private bool enableQuickFill;

        private ICommand _quickFillReferralCommand;
        private ICommand _closeCommand;
        private ICommand _finishReferralCommand;
        private ICommand _zoomInCommand;
        private ICommand _zoomOutCommand;


        public ExternalReferralsVM(MidaToService joy, ISessionManager sessionManager, IClinicalManager clinicalManager,
         IServiceProvider serviceProvider, IWindowService windowService, IAIService aIService, ILogger<ExternalReferralsVM> logger,
         IConnectivityService connectivityService)
        {
            _joy = joy;
            // The API service is read from the clinical manager once, here, so later changes to
            // the manager's CurrentService are not seen by this instance.
            _apiService = clinicalManager.CurrentService;
            _sessionManager = sessionManager;
            _serviceProvider = serviceProvider;
            _windowService = windowService;
            _aIService = aIService;
            _logger = logger;
            _connectivityService = connectivityService;

            if (_connectivityService != null)
            {
                // Dispose(bool) removes this handler; while it stays attached, the service keeps
                // this view model reachable.
                _connectivityService.ConnectivityChanged += OnConnectivityChanged;
            }

            // Quick fill stays off when the organization settings or feature flags are missing.
            EnableQuickFill = _sessionManager.OrganizationSettings?.FeatureFlags?.JoyQuickFillEnabled ?? false;

            scrapedJson = string.Empty;

            SnomedCodeSelector = _serviceProvider.GetRequiredService<SnomedCodeSelectorVM>();

            webviewScraperJS = LoadWebViewScraperScript();
        }

        // method that loads the scraper JS file from the embedded resources
        private string LoadWebViewScraperScript()
        {
            // Reads the script from a named manifest resource of the VelraTix.SharedAssets
            // assembly. Assembly.Load throws if that assembly cannot be found, while a missing
            // resource only yields a null stream.
            using var stream = Assembly.Load("VelraTix.SharedAssets").GetManifestResourceStream("VelraTix.SharedAssets.webview_scraper.js");

            if (stream == null)
            {
                _logger.LogWarning("[ExternalReferralVM:LoadWebViewScraperScript] => Failed to load webview_scraper.js from VelraTix.SharedAssets");
                return string.Empty;
            }
            using var reader = new StreamReader(stream);
            return reader.ReadToEnd();
        }

        /// <summary>
        /// clean up the WebView2 to prevent memory leaks
        /// </summary>
        public void CleanUp()
        {
            // InitialiseWebViewer attached the handler to CoreWebView2, so the handler is detached
            // and the control disposed only when core initialisation got that far.
            if (WebViewer != null && WebViewer.CoreWebView2 != null)
            {
                WebViewer.CoreWebView2.WebMessageReceived -= GetScrapeResults;

                WebViewer.Dispose();
            }

            // dispose semaphore, as it's not needed anymore
            if (semaphore != null)
            {
                semaphore.Dispose();
                // With the field null, GetScrapeResults stores late messages but does not release
                // a disposed semaphore.
                semaphore = null;
            }
        }

        // reset the semaphore - should only be used internally when getting the webview ready to receive a result - for when we are scraping questions and getting answers back
        private void ResetSemaphore()
        {
            // The old instance is disposed and a new one is created with count 0 and maximum 1. A
            // wait then succeeds only after a release made since this reset; a release left over
            // from an earlier message does not count.
            semaphore?.Dispose();
            semaphore = new(0, 1);
        }

        public SnomedCodeSelectorVM SnomedCodeSelector { get => _snomedCodeSelector; set => SetProperty(ref _snomedCodeSelector, value); }

        public Listing Listing
        {
            get { return _listing; }
            set
            {
                // Setting null stores null and loads nothing. Each non-null assignment starts a
                // fresh load on the thread pool without awaiting it, so the setter returns before
                // the web view exists.
                _listing = value;

                // load webview
                if (_listing != null)
                {
                    Task.Run(LoadExternalReferralForm);
                }
            }
        }

        public bool EnableQuickFill { get => enableQuickFill; set => SetProperty(ref enableQuickFill, value); }

        public bool IsMidaToAvailable
        {
            // Computed from the connectivity service and false when there is none;
            // OnConnectivityChanged raises its change notification.
            get { return _connectivityService?.IsMidaToAvailable ?? false; }
        }

        /// <summary>
        /// Falls back to an empty User so that building a quick fill request never meets a null
        /// user.
        /// </summary>
        private User CurrentUser => _sessionManager.CurrentUser ?? new User();

        /// <summary>
        /// property that holds the URL of the webview
        /// </summary>
        public string URL
        {
            get
            {
                // Returns the listing's referral link once it is loaded. Before that, or when the
                // link is empty, a fixed default address is returned, and LoadExternalWindow
                // navigates to it.
                if (this._externalReferralForm != null && !string.IsNullOrEmpty(this._externalReferralForm.URL))
                {
                    return this._externalReferralForm.URL;
                }
                else
                {
                    return "https://www.microsoft.com";
                }
            }

        }

        /// <summary>
        /// property that holds the webview object
        /// </summary>
        public WebView2 WebViewer
        {
            get { return webViewer; }
            set { SetProperty(ref webViewer, value); }
        }

        public double ZoomFactor
        {
            get => _zoomFactor;
            set
            {
                // Out-of-range values are clamped; for example, 2.3 becomes 2.0.
                var clamped = Math.Clamp(value, MinZoomFactor, MaxZoomFactor);

                // SetProperty returns false when the clamped value equals the current one, so a
                // zoom-in at 2.0 raises no notifications and leaves the web view alone.
                if (SetProperty(ref _zoomFactor, clamped))
                {
                    // These three properties are computed from _zoomFactor, so their notifications
                    // are raised by hand.
                    OnPropertyChanged(nameof(ZoomPercentDisplay));
                    OnPropertyChanged(nameof(CanZoomIn));
                    OnPropertyChanged(nameof(CanZoomOut));
                    ApplyZoomToWebView();
                }
            }
        }

        /// <summary>
        /// A factor of 1.1 gives "110%". Rounding before F0 hides any small fraction left by
        /// repeated 0.1 steps.
        /// </summary>
        public string ZoomPercentDisplay => $"{Math.Round(_zoomFactor * 100):F0}%";
        /// <summary>
        /// Compares against the same bounds that ZoomFactor clamps to.
        /// </summary>
        public bool CanZoomIn => _zoomFactor < MaxZoomFactor;
        public bool CanZoomOut => _zoomFactor > MinZoomFactor;

        private void ApplyZoomToWebView()
        {
            // Before the web view exists the zoom is only stored; InitialiseWebViewer applies
            // _zoomFactor when it creates the control.
            if (WebViewer == null || WebViewer.CoreWebView2 == null)
                return;

            // The control is touched only on the UI thread. The check is repeated there because
            // the web view can be replaced, or still not ready, by the time the dispatcher runs
            // the action.
            Application.Current.Dispatcher.Invoke(() =>
            {
                if (WebViewer != null && WebViewer.CoreWebView2 != null)
                {
                    WebViewer.ZoomFactor = _zoomFactor;
                }
            });
        }


        /// <summary>
        /// method to initialise the webviewer
        /// </summary>
        private async Task InitialiseWebViewer()
        {
            _logger.LogInformation("[ExternalReferralVM:InitialiseWebViewer] => Initialising WebViewer");

            // InvokeAsync with an async lambda returns an operation whose result is the lambda's
            // Task. The first await yields that Task and the second waits for it, so the caller
            // continues only once CoreWebView2 is ready.
            await await Application.Current.Dispatcher.InvokeAsync(async () =>
            {
                // Created inside the dispatcher call because WPF controls belong to the UI thread.
                WebViewer = new();

                // CoreWebView2 stays null until this completes, so the handler below cannot be
                // attached any earlier.
                await WebViewer.EnsureCoreWebView2Async();

                // The single entry point for web messages from the page; both the question scraper
                // and the answer script reply through it.
                WebViewer.CoreWebView2.WebMessageReceived += GetScrapeResults;

                // set initial zoom level
                WebViewer.ZoomFactor = _zoomFactor;
            });
        }

        /// <summary>
        /// quick fill referral command - can be called as many times as the user likes
        /// </summary>
        public ICommand QuickFillReferralCommand
        {
            get
            {
                if (_quickFillReferralCommand == null)
                {
                    // Created on first access and reused, so every binding gets the same command
                    // instance.
                    _quickFillReferralCommand = new AsyncRelayCommand(ExecuteQuickFillCommand);
                }
                return _quickFillReferralCommand;
            }
        }


        /// <summary>
        /// close command - can be called as many times as the user likes
        /// </summary>
        public ICommand CloseCommand
        {
            get
            {
                if (_closeCommand == null)
                {
                    _closeCommand = new AsyncRelayCommand(ExecuteCloseCommand);
                }
                return _closeCommand;
            }
        }

        /// <summary>
        /// mark referral as finished command - can be called as many times as the user likes
        /// </summary>
        public ICommand FinishReferralCommand
        {
            get
            {
                if (_finishReferralCommand == null)
                {
                    _finishReferralCommand = new AsyncRelayCommand(ExecuteFinishReferralCommand);
                }
                return _finishReferralCommand;
            }
        }

        /// <summary>
        /// command to increase zoom level
        /// </summary>
        public ICommand ZoomInCommand
        {
            get
            {
                if (_zoomInCommand == null)
                {
                    _zoomInCommand = new AsyncRelayCommand(ExecuteZoomInCommand);
                }
                return _zoomInCommand;
            }
        }

        /// <summary>
        /// command to decrease zoom level
        /// </summary>
        public ICommand ZoomOutCommand
        {
            get
            {
                if (_zoomOutCommand == null)
                {
                    _zoomOutCommand = new AsyncRelayCommand(ExecuteZoomOutCommand);
                }
                return _zoomOutCommand;
            }
        }

        private Task ExecuteZoomInCommand()
        {
            // Goes through the ZoomFactor setter, so a step past 2.0 is clamped and a step that
            // changes nothing raises nothing.
            ZoomFactor += ZoomStep;
            return Task.CompletedTask;
        }

        private Task ExecuteZoomOutCommand()
        {
            // Goes through the ZoomFactor setter, so a step below 0.5 is clamped to 0.5.
            ZoomFactor -= ZoomStep;
            return Task.CompletedTask;

        }

        /// <summary>
        /// method that implements the logic for filling in the referral questions using AI
        /// </summary>
        private async Task ExecuteQuickFillCommand()
        {
            // The loading window is shown first, and the finally block closes it whichever way the
            // method ends.
            _windowService.ShowWindowInside<ExternalReferralWindow, QuickFillLoadingWindow>();

            try
            {

                // scrape the questions from the external referral form
                await ScrapeQuestions();

                // return if we did not find any questions in the external website
                if (_activeQuestions == null || _activeQuestions.Count == 0)
                {
                    // Reached when the scrape timed out, failed or found no questions; the finally
                    // block still closes the loading window.
                    TrackReferralEvent("jc_external_referral_quick_filled_no_questions");
                    return;
                }

                var request = new QuickReferral();

                foreach (var q in _activeQuestions!)
                {
                    // Questions with options go to the AI as the note type with their display
                    // texts, others as free text. The id sent is TargetName, which is what answers
                    // are matched back on below.
                    var question = new QuickReferralQuestion
                    {
                        ID = q.TargetName,
                        Question = q.Question,
                        Type = q.Options.Count > 0 ? QuickReferralType.note : QuickReferralType.text,
                        Options = q.Options.Select(x => x.Display).ToList()
                    };

                    request.Questions.Add(question);
                }

                // An empty Patient is sent when no patient is selected.
                request.Patient = _sessionManager.CurrentPatient ?? new Patient();
                request.User = CurrentUser;
                request.UserRole = CurrentUser.JobRole;

                if (serviceDetails != null)
                {
                    request.ReferralTitle = serviceDetails.Title;
                    request.ReferralDescription = serviceDetails.Description;
                }

                // Keyed by TargetName; a later answer for the same id overwrites an earlier one.
                Dictionary<string, List<string>> answers = new();

                // Each string in the result is read as a JSON object holding a questions array of
                // id, question and answer entries.
                List<string> result = await _aIService.GetQuickFillResponse(request);

                // return if we got all empty responses
                if (result.All(string.IsNullOrEmpty))
                {
                    // All is also true for an empty list, so getting no results at all ends the
                    // run here as well.
                    _logger.LogWarning("[ExternalReferralVM:ExecuteQuickFillCommand] => Quick Fill failed as we received all empty responses");
                    TrackReferralEvent("jc_external_referral_quick_filled_empty_results");
                    return;
                }

                result.ForEach(x =>
                {
                    try
                    {
                        // A string that fails to parse skips only that string; the catch below
                        // logs it and the remaining strings are still read.
                        JObject json = JObject.Parse(x);

                        if (json["questions"] != null)
                        {
                            foreach (var jsonElement in json["questions"])
                            {

                                string idText = jsonElement["id"]?.ToString();

                                // Entries with a blank question or id are ignored, and entries
                                // without an answer key add nothing.
                                if (!string.IsNullOrEmpty(jsonElement["question"]?.ToString()) && !string.IsNullOrEmpty(idText))
                                {
                                    List<string> qanswers = [];

                                    if (jsonElement["answer"] != null)
                                    {
                                        // An array answer is taken as a list as it stands and a
                                        // string answer becomes a one-item list. Any other token
                                        // type leaves the list empty, which later clears the
                                        // question's value.
                                        if (jsonElement["answer"].Type == JTokenType.Array)
                                        {
                                            var array = (JArray)jsonElement["answer"];

                                            if (array == null)
                                                continue;

                                            qanswers.AddRange(array.ToObject<List<string>>());
                                        }
                                        else if (jsonElement["answer"].Type == JTokenType.String)
                                        {
                                            qanswers.Add(jsonElement["answer"].ToString());
                                        }

                                        // Answers whose id matches no scraped TargetName are
                                        // dropped.
                                        var question = _activeQuestions.Where(l => idText == l.TargetName).FirstOrDefault();

                                        if (question != null && qanswers != null)
                                        {
                                            if (question.Options.Count() > 0)
                                            {
                                                // convert the answers display values into answer values - only for dropdowns

                                                for (int i = 0; i < qanswers.Count(); i++)
                                                {
                                                    // Dropdown answers arrive as display texts and are
                                                    // swapped for option values. For example, options
                                                    // {Display "Yes", Value "Y"} turn "Yes" into "Y",
                                                    // while text matching no option exactly becomes an
                                                    // empty string.
                                                    var option = question.Options.FirstOrDefault(y => y.Display == qanswers[i]);
                                                    qanswers[i] = option?.Value ?? "";
                                                }
                                            }

                                            answers[idText] = qanswers;
                                        }
                                    }
                                }
                            }

                        }
                    }
                    catch (Exception e)
                    {
                        _logger.LogError("[ExternalReferralVM:ExecuteQuickFillCommand] => Failed to convert json from quick fill => " + e.Message);
                    }
                });

                foreach (var answer in answers)
                {
                    var htmlQuestion = _activeQuestions.Where(x => answer.Key == x.TargetName).FirstOrDefault();

                    if (htmlQuestion != null)
                    {
                        // Only the first answer in each list is used, and both Value and
                        // DisplayValue take it. Select questions then switch DisplayValue back to
                        // the option's display text, so "Y" shows as "Yes".
                        htmlQuestion.DisplayValue = htmlQuestion.Value = answer.Value.FirstOrDefault() ?? "";

                        // if question is a select - look for the select value
                        if (htmlQuestion.Options.Count > 0)
                        {
                            var htmlQuestionSelectOption = htmlQuestion.Options.Where(x => htmlQuestion.Value == x.Value).FirstOrDefault();

                            if (htmlQuestionSelectOption != null)
                            {
                                htmlQuestion.DisplayValue = htmlQuestionSelectOption.Display;
                            }

                        }
                    }
                }

                // update the webview to add the ai result
                if (!await QuickFillWebView())
                {
                    // The page was not updated, so the form record is left unchanged.
                    _logger.LogWarning("[ExternalReferralVM:ExecuteQuickFillCommand] => Quick Fill failed - script execution was unsuccessful");
                    TrackReferralEvent("jc_external_referral_quick_filled_failed");
                    return;
                }

                // update external referral form properties
                PopulateExternalQuestions();

                _logger.LogInformation("[ExternalReferralVM:ExecuteQuickFillCommand] => Quick Filled external referral form");
                TrackReferralEvent("jc_external_referral_quick_filled");

            }
            catch (Exception e)
            {
                // Any exception from scraping, the AI call or the page script lands here and is
                // reported to the log, the error reporter and analytics.
                _logger.LogError("[ExternalReferralVM:ExecuteQuickFillCommand] => Failed to Quick Fill => " + e.Message);
                LogRollbarError($"[ExternalReferralVM:ExecuteQuickFillCommand] => Failed to Quick Fill due to exception: {e.Message} {e.StackTrace}");
                TrackReferralEvent("jc_external_referral_quick_filled_exception");
            }
            finally
            {
                // Clearing the scrape state means the next quick fill or finish starts from a
                // fresh scrape; GetUsersAnswersFromWebView scrapes again when _activeQuestions is
                // empty.
                scrapedJson = "";
                _activeQuestions = [];

                _windowService.CloseWindow<QuickFillLoadingWindow>();
            }

        }

        /// <summary>
        /// method that writes the value of each answered question into the webview form. Returns whether the script succeeded
        /// </summary>
        private async Task<bool> QuickFillWebView()
        {
            // Returns false without touching the page when nothing has been scraped or the web
            // view is not ready.
            if (_activeQuestions == null || !_activeQuestions.Any())
                return false;

            if (WebViewer == null || WebViewer.CoreWebView2 == null)
            {
                _logger.LogWarning("[ExternalReferralVM:QuickFillWebView] => WebViewer or CoreWebView2 is null");
                return false;
            }

            // serialise a list of objects containing target_id and value for each question
            var updates = _activeQuestions
                .Where(q => !string.IsNullOrWhiteSpace(q.Value))
                .Select(q => new
                {
                    target_id = q.TargetId,
                    value = q.Value
                });

            // Blank values are filtered out, so a question whose answer was cleared leaves its
            // page field as it is. The query is lazy and is enumerated both here and when
            // serialised.
            if (!updates.Any())
            {
                _logger.LogWarning("[ExternalReferralVM:QuickFillWebView] => No populated answers available for quick fill script.");
                return false;
            }

            // Serialises to an array such as [{ "target_id": "q1", "value": "Y" }]. This is valid
            // JavaScript, so it is spliced into the script as a literal.
            var jsonList = JsonConvert.SerializeObject(updates, Formatting.Indented);

            // For each element id, selects take the value and fire change. Checkboxes and radios
            // are checked when the value is true, "true" or equal to the element's own value.
            // Other fields get the value, input and change events, then blur. Ids missing from the
            // page are skipped, and focus ends on the first element found.
            var script = "; (async () => { const referralQuestions = {{jsonList}};\r\n\r\n                        let firstElement = null;\r\n\r\n                        const setValue = (element, value) => {\r\n                            if (!element) return;\r\n                            const tagName = element.tagName ? element.tagName.toLowerCase() : '';\r\n                            const type = element.type ? element.type.toLowerCase() : '';\r\n\r\n                            if (tagName === 'select') {\r\n                                element.value = value;\r\n                                element.dispatchEvent(new Event('change', { bubbles: true }));\r\n                                return;\r\n                            }\r\n\r\n                            if (tagName === 'input' && (type === 'checkbox' || type === 'radio')) {\r\n                                element.checked = value === true || value === 'true' || element.value === value;\r\n                                element.dispatchEvent(new Event('change', { bubbles: true }));\r\n                                return;\r\n                            }\r\n\r\n                            element.value = value ?? '';\r\n                            element.dispatchEvent(new Event('input', { bubbles: true }));\r\n                            element.dispatchEvent(new Event('change', { bubbles: true }));\r\n                            element.blur();\r\n                        };\r\n\r\n                        referralQuestions.forEach(item => {\r\n                            const element = document.getElementById(item.target_id);\r\n                            if (!element) return;\r\n\r\n                            if (!firstElement) {\r\n                                firstElement = element;\r\n                            }\r\n\r\n                            element.focus();\r\n                            setValue(element, item.value);\r\n                        });\r\n\r\n                        if (firstElement) {\r\n                            firstElement.focus();\r\n                        }\r\n                        })();";

            // Plain text replacement of the {{jsonList}} token. The C# string is not interpolated,
            // so its braces reach this replace unchanged.
            script = script.Replace("{{jsonList}}", jsonList);

            // Succeeded reports whether the script ran without an exception; the caller uses it to
            // decide whether to update the form record.
            var result = await WebViewer.CoreWebView2.ExecuteScriptWithResultAsync(script);

            if (result.Succeeded)
            {
                _logger.LogInformation("[ExternalReferralVM:QuickFillWebView] => Quick Fill applied on WebView");
            }
            else
            {
                _logger.LogWarning("[ExternalReferralVM:QuickFillWebView] => Quick Fill failed on WebView because " + result.Exception.ToJson);
                LogRollbarError("[ExternalReferralVM:QuickFillWebView] => Quick Fill failed on WebView. Exception: " + result.Exception.ToJson);
            }

            return result.Succeeded;
        }


        /// <summary>
        /// gets the user inputted answers and updates the Referral Form ExternalQuestions list
        /// </summary>
        private async Task GetUsersAnswersFromWebView()
        {
            // return if webview isn't ready
            if (WebViewer == null || WebViewer.CoreWebView2 == null)
            {
                // Nothing is read, and the caller goes on with whatever values the form record
                // already holds.
                _logger.LogWarning("[ExternalReferralVM:GetUsersAnswersFromWebView] => WebViewer or CoreWebView2 is null");
                return;
            }

            // if referral questions or active questions are empty, i.e. user did not click quick fill or quick fill has finished, scrape the questions found in the external website
            if (_externalReferralForm.ExternalQuestions.Count == 0 || _activeQuestions == null || _activeQuestions.Count == 0)
            {
                // Relies on _externalReferralForm having been created by LoadExternalReferralForm.
                // After a quick fill _activeQuestions is empty, so this path runs again to get
                // fresh target ids and question texts.
                await ScrapeQuestions();

                PopulateExternalQuestions();
            }

            // Ids come from the form record, not from the scrape, so questions kept from earlier
            // scrapes are read too.
            var targetIds = _externalReferralForm.ExternalQuestions.Select(q => new
            {
                target_id = q.TargetId
            });

            var jsonList = JsonConvert.SerializeObject(targetIds, Formatting.Indented);

            // For each id present in the page, the script pushes an {id, value} pair and posts the
            // array back as a JSON string, which GetScrapeResults receives.
            var script = "; (async () => { const ids = {{jsonList}};\r\n                        const results = [];\r\n\r\n                        ids.forEach(id => {\r\n                           const element = document.getElementById(id.target_id);\r\n\r\n                            if (element) {\r\n                                results.push({\r\n                                    id: id.target_id,\r\n                                    value: element.value\r\n                                });\r\n                            }\r\n                            });\r\n\r\n                        window.chrome.webview.postMessage(JSON.stringify(results, null, 2));\r\n                        })();";

            script = script.Replace("{{jsonList}}", jsonList);

            // Cleared so that an empty reply can be detected and a stale question list is not read
            // as answers.
            scrapedJson = "";

            // Reset before the script runs so that the message it posts releases the semaphore
            // awaited below.
            ResetSemaphore();

            var result = await WebViewer.CoreWebView2.ExecuteScriptWithResultAsync(script);

            if (!result.Succeeded)
            {
                _logger.LogWarning("[ExternalReferralVM:GetUsersAnswersFromWebView] => Script execution failed: " + result.Exception.ToJson);
                LogRollbarError("[ExternalReferralVM:GetUsersAnswersFromWebView] => Script execution failed. Exception: " + result.Exception.ToJson);
                return;
            }

            // Five-second limit; on timeout the form record keeps its earlier values.
            if (!await semaphore.WaitAsync(5000))
            {
                _logger.LogError("[ExternalReferralVM:GetUsersAnswersFromWebView] => Timedout trying to get scraped answers from webview");
                return;
            }

            if (!string.IsNullOrEmpty(scrapedJson))
            {
                _logger.LogInformation("[ExternalReferralVM:GetUsersAnswersFromWebView] => Successfully got user answers from WebView");
            }
            else
            {
                _logger.LogWarning("[ExternalReferralVM:GetUsersAnswersFromWebView] => Received empty response from WebView");
                return;
            }

            try
            {
                // Each AnswersField holds the id and value that the script posted.
                var scrapedAnswers = JsonConvert.DeserializeObject<List<AnswersField>>(scrapedJson);

                if (scrapedAnswers == null)
                {
                    _logger.LogError("[ExternalReferralVM:GetUsersAnswersFromWebView] => Failed to deserialize scraped answers - result was null");
                    return;
                }

                foreach (var question in _externalReferralForm.ExternalQuestions)
                {

                    // Matched by TargetId, the element id, because that is what the script
                    // reports.
                    var field = scrapedAnswers.Where(x => x.id == question.TargetId).FirstOrDefault();

                    if (field != null)
                    {
                        // get the matching question from the active questions list, so we can find out the display value of select properties
                        var activeQ = _activeQuestions?.Where(x => question.Question.Contains(x.Question)).FirstOrDefault();

                        // _activeQuestions is emptied after quick fill and is refilled by the
                        // scrape above; a question with no match here keeps its earlier values.
                        if (activeQ != null)
                        {
                            // Both take the raw element value; for selects that is the option
                            // value, so DisplayValue is corrected just below.
                            question.DisplayValue = question.Value = field.value;

                            // find the select display value - for selects only
                            if (activeQ.Options.Count > 0)
                            {
                                var activeQOption = activeQ.Options.Where(x => field.value == x.Value).FirstOrDefault();

                                if (activeQOption != null)
                                {
                                    question.DisplayValue = activeQOption.Display;
                                }

                            }
                        }

                    }
                }

                _logger.LogInformation("[ExternalReferralVM:GetUsersAnswersFromWebView] => Scraped user answers from WebView");
            }
            catch (Exception e)
            {
                _logger.LogError("[ExternalReferralVM:GetUsersAnswersFromWebView] => Failed to convert json from scraped answers => " + e.Message);
            }
        }

        /// <summary>
        /// Populates _externalReferralForm.ExternalQuestions using _activeQuestions  
        /// </summary>
        private void PopulateExternalQuestions()
        {
            // Does nothing before the form is loaded or when no scrape result exists.
            if (_externalReferralForm == null || _activeQuestions == null)
            {
                return;
            }

            // Keyed by question text; ToDictionary throws ArgumentException if two form questions
            // share the same text.
            var referralQuestions = _externalReferralForm.ExternalQuestions
                .ToDictionary(q => q.Question, q => q);

            foreach (var active in _activeQuestions)
            {
                // Matching form questions take the new value and display value; unmatched active
                // questions are added as the same object, not as a copy.
                if (referralQuestions.TryGetValue(active.Question, out var existing))
                {
                    existing.Value = active.Value;
                    existing.DisplayValue = active.DisplayValue;
                }
                else
                {
                    _externalReferralForm.ExternalQuestions.Add(active);
                }
            }
        }


        /// <summary>
        /// method that gets the scraped questions from the webview eventargs
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private void GetScrapeResults(object sender, CoreWebView2WebMessageReceivedEventArgs args)
        {
            // The answer script posts JSON.stringify output, so the message is read as a string.
            // The payload is stored for whichever caller is waiting.
            scrapedJson = args.TryGetWebMessageAsString();

            // Releasing only when the count is 0 stops a second message from exceeding the
            // one-slot maximum, which would throw. After CleanUp the semaphore is null and the
            // message is only stored.
            if (semaphore != null && semaphore.CurrentCount == 0)
            {
                semaphore.Release();
            }

        }

        /// <summary>
        /// method that scrapes any questions found in the external website by injecting a script into the webview
        /// </summary>
        private async Task ScrapeQuestions()
        {
            // Leaves _activeQuestions unchanged when the web view is not ready.
            if (WebViewer == null || WebViewer.CoreWebView2 == null)
            {
                return;
            }

            // The semaphore is renewed before the script runs, so a reply posted during execution
            // releases the semaphore that the wait below uses.
            ResetSemaphore();

            var result = await WebViewer.CoreWebView2.ExecuteScriptWithResultAsync(webviewScraperJS);

            if (result.Succeeded)
            {
                _logger.LogInformation("[ExternalReferralVM:ScrapeQuestions] => Successfully scraped questions from WebView");
            }
            else
            {
                _logger.LogWarning("[ExternalReferralVM:ScrapeQuestions] => Failed to scrape questions from WebView because " + result.Exception.ToJson);
                LogRollbarError("[ExternalReferralVM:ScrapeQuestions] => Failed to scrape questions from WebView. Exception: " + result.Exception.ToJson);
                return;
            }

            // The question list arrives as a web message, not as the script's return value;
            // GetScrapeResults is the only place that releases this semaphore.
            if (await semaphore.WaitAsync(5000))
            {
                try
                {
                    // A null JSON result becomes an empty list; a parse failure leaves the
                    // previous value in place.
                    _activeQuestions = JsonConvert.DeserializeObject<List<ExternalReferralQuestion>>(scrapedJson) ?? [];
                }
                catch (Exception e)
                {
                    _logger.LogError("[ExternalReferralVM:ScrapeQuestions] => Failed to DeserializeObject from scrapedJson variable => " + e.Message);
                }
            }
            else
            {
                // On timeout no questions are kept.
                _activeQuestions = [];
            }


            // Covers a parse failure that left the field null from before.
            if (_activeQuestions == null)
            {
                _activeQuestions = new List<ExternalReferralQuestion>();
            }

            if (_activeQuestions.Count == 0)
            {
                _logger.LogError("[ExternalReferralVM:ExecuteQuickFillCommand] => Failed to scrape questions resulted in empty result.");
            }

        }


        /// <summary>
        /// method that closes the external referral window
        /// </summary>
        private async Task ExecuteCloseCommand()
        {
            // Modal dialog owned by the referral window and centred on it.
            MessageBoxYesNoDialog confirmationDialog = new(_windowService.GetWindow<ExternalReferralWindow>(), WindowOpenPosition.Centre)
            {
                MessageTitle = "Are you sure you want to close this form?",
                Message = "Your progress won't be saved, and the referral won't be sent.",
                YesText = "Close without saving",
                NoText = "Cancel"
            };

            confirmationDialog.ShowDialog();

            // Anything other than Yes leaves the window open; nothing is saved either way.
            if (confirmationDialog.YesPressed)
            {
                _windowService.CloseWindow<ExternalReferralWindow>();
            }
        }


        private void TrackReferralEvent(string eventName)
        {
            // Nothing is tracked when _joy is null. The event carries the clinical system as text
            // plus the listing's id, title and organization name.
            _joy?.TrackEvent(new AmplitudeItem(eventName, _apiService.ClinicalSystem.ToString(), "")
            {
                listing_id = Listing.Id,
                listing_name = Listing.Title,
                service_provider_name = Listing.OrganizationName
            });
        }

        private void LogRollbarError(string message)
        {
            // Attaches the clinical system name and the current organization's name, or "Unknown",
            // as custom fields before sending the error.
            RollbarProvider.Instance.UpdateCustomField("ClinicalSystem", Enum.GetName(typeof(ClinicalSystem), _apiService.ClinicalSystem))
                .UpdateCustomField("OrganizatonID", _sessionManager.CurrentOrganization?.Name ?? "Unknown")
                .Error(message);
        }

        /// <summary>
        /// method that gets the answers, sends them to joy, then closes the external referral window
        /// </summary>
        private async Task ExecuteFinishReferralCommand()
        {

            MessageBoxYesNoDialog confirmationDialog = new(_windowService.GetWindow<ExternalReferralWindow>(), WindowOpenPosition.Centre)
            {
                MessageTitle = "Have you submitted the referral?",
                Message = "Clicking \"Done\" won't send the form. Please make sure you've submitted the referral before closing.",
                YesText = "Yes, I've submitted",
                NoText = "Go back"
            };

            confirmationDialog.ShowDialog();

            // Without Yes, no answers are read and nothing is sent.
            if (!confirmationDialog.YesPressed)
            {
                return;
            }

            // Fills the form record's ExternalQuestions from the page, scraping first when needed.
            // Failures inside only log, so the steps below still run.
            await GetUsersAnswersFromWebView();

            // With no questions nothing is sent, but the window still closes.
            if (_externalReferralForm.ExternalQuestions.Count > 0)
            {
                // The email is an empty string when no user is signed in. Every selected SNOMED
                // code goes with the referral, whatever AddToClinicalRecord says.
                var result = await _joy.ExternalRefer(_externalReferralForm.ExternalQuestions, Listing, _sessionManager.CurrentUser?.Email ?? string.Empty,
                SnomedCodeSelector.SelectedCodes, "External Referral");

                // A null result counts as a failed send.
                if (result != null)
                {
                    TrackReferralEvent("jc_external_referral_sent");

                    // fileback and inject tags in the background so the window closes quicker
                    Task.Run(async () =>
                    {

                        // The fileback carries the selected codes only when AddToClinicalRecord is
                        // set, otherwise an empty list. It is not awaited, so it can still be
                        // running after the window closes, and it reports only through tracked
                        // events.
                        var request = new FilebackRequest($"Referral to {Listing.Title}", $"Link to referral form: {_externalReferralForm.URL}",
                         SnomedCodeSelector.AddToClinicalRecord ? SnomedCodeSelector.SelectedCodes : [], "velratix_standard_flow");

                        bool filebackSuccess = await _apiService.FileBack(request);

                        if (filebackSuccess)
                        {
                            TrackReferralEvent("jc_external_referral_fileback_successful");
                        }
                        else
                        {
                            TrackReferralEvent("jc_external_referral_fileback_failed");
                        }

                    }).ConfigureAwait(false);
                }
                else
                {
                    TrackReferralEvent("jc_external_referral_failed");
                }
            }
            else
            {
                TrackReferralEvent("jc_external_referral_empty_questions");
            }

            // Reached on every path past the confirmation, including a failed send and empty
            // questions.
            _windowService.CloseWindow<ExternalReferralWindow>();
        }

        /// <summary>
        /// method that loads the listing ExternalReferralLink (hyperlink) into the webview
        /// </summary>
        private async Task LoadExternalReferralForm()
        {
            // Runs on the thread pool from the Listing setter, so UI work below goes through the
            // dispatcher.
            _logger.LogInformation($"[ExternalReferralVM:LoadExternalReferralForm] => Listing opened with ID {_listing.Id}");

            // A new form record per listing replaces any earlier questions and answers.
            this._externalReferralForm = new ExternalReferralForm
            {
                // set initial url
                URL = Listing.ExternalReferralLink ?? ""
            };

            // Service details supply the referral title and description in quick fill requests.
            serviceDetails = await _joy.GetServiceDetails(_listing.Id);

            // ensure webviewer is created and intialised
            await InitialiseWebViewer();

            // Runs after initialisation so that CoreWebView2 exists when navigation is tried.
            await LoadExternalWindow();

            // trigger the UI to load the webviewer content
            Application.Current.Dispatcher.Invoke(() =>
            {
                // Raised on the UI thread so that bindings to URL refresh once the form record
                // exists.
                OnPropertyChanged(nameof(URL));
            });
        }

        /// <summary>
        /// method that loads the SNOMED codes for the listing and navigates the webview to the external referral link
        /// </summary>
        private async Task LoadExternalWindow()
        {
            if (_listing != null)
            {
                // Codes are loaded by the listing id as text, before navigation starts.
                await SnomedCodeSelector.LoadSnomedCodes(_listing.Id.ToString());
            }

            // navigate the webview to the external referral hyperlink
            if (_externalReferralForm != null)
            {
                // Navigation runs on the UI thread and is skipped when the core was not created.
                await Application.Current.Dispatcher.InvokeAsync(() =>
                {
                    if (WebViewer != null && WebViewer.CoreWebView2 != null)
                    {
                        WebViewer.CoreWebView2.Navigate(URL);
                        _logger.LogInformation($"[ExternalReferralVM:LoadExternalWindow] => Navigating to {URL}");
                    }
                });
            }
        }

        private void OnConnectivityChanged(object? sender, EventArgs e)
        {
            // IsMidaToAvailable is computed, so its notification has to be raised by hand when
            // connectivity changes.
            OnPropertyChanged(nameof(IsMidaToAvailable));
            _logger?.LogInformation("[ExternalReferralsVM::OnConnectivityChanged] MidaTo availability changed to: {IsAvailable}", IsMidaToAvailable);
        }

        public void Dispose()
        {
            // Runs the shared cleanup with disposing set to true, then suppresses finalization.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // Repeat calls return at once, so the handler is removed and the web view disposed at
            // most once.
            if (_disposed)
                return;

            _disposed = true;

            if (disposing)
            {
                if (_connectivityService != null)
                {
                    _connectivityService.ConnectivityChanged -= OnConnectivityChanged;
                }

                // The SNOMED selector, web view and semaphore are released only on this path, that
                // is, when called through Dispose().
                SnomedCodeSelector?.Dispose();
                CleanUp();
            }
        }
    }
}
