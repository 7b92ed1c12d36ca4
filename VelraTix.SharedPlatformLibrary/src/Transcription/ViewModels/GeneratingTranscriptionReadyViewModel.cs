/*
 * Backs the window shown once a transcription is ready, and offers two commands. Review opens the
 * summary review window. Discard asks for confirmation, then finishes the current recording with
 * false, reopens the recording window and publishes an analytics event. The
 * NotesRecordingViewModel is fetched from the service provider at the moment it is needed rather
 * than injected. WindowClosing, which the window calls, also finishes the recording unless a
 * confirmed discard already did so, and the ButtonPressed flag records that case.
 */
using System;
using System.Windows.Input;
using VelraTix.SharedPlatformLibrary.Controls;
using VelraTix.SharedPlatformLibrary.Transcription.Windows;
using VelraTix.Core.Enums;
using VelraTix.Core.Events;
using VelraTix.Core.Models;
using Microsoft.Extensions.DependencyInjection;

namespace VelraTix.SharedPlatformLibrary.Transcription.ViewModels
{
    public class GeneratingTranscriptionReadyViewModel : BaseViewModel
    {
        /// <summary>
        /// Set only after a confirmed discard, so that WindowClosing then skips its own call to
        /// FinishRecording.
        /// </summary>
        bool ButtonPressed;

        #region Fields
        private ICommand reviewCommand;
        private ICommand discardCommand;
        #endregion

        #region Services
        readonly IWindowService windowService;
        readonly IServiceProvider _serviceProvider;
        readonly IEventService _eventService;
        #endregion

        #region Commands
        public ICommand ToggleReviewCommand
        {
            get
            {
                if (reviewCommand == null)
                {
                    // Created on first read and cached, so every binding that reads the property
                    // gets the same command instance.
                    reviewCommand = new RelayCommand(param => ExecuteReviewCommand(), param => CanExecuteReviewCommand());
                }

                return reviewCommand;
            }
        }

        public ICommand DiscardCommand
        {
            get
            {
                if (discardCommand == null)
                {
                    discardCommand = new RelayCommand(param => ExecuteDiscardCommand(), param => CanExecuteDiscardCommand());
                }

                return discardCommand;
            }
        }
        #endregion

        #region Constructors
        public GeneratingTranscriptionReadyViewModel(IWindowService windowService, IServiceProvider serviceProvider, IEventService eventService)
        {
            this.windowService = windowService;
            _serviceProvider = serviceProvider;
            _eventService = eventService;
            ButtonPressed = false;
        }
        #endregion

        #region Window Events

        public void WindowClosing()
        {
            if (ButtonPressed)
                return;

            // Closing the window by any route other than a confirmed discard reaches this call,
            // including after Review, and finishes the recording with false.
            var recordingViewModel = _serviceProvider.GetRequiredService<NotesRecordingViewModel>();
            recordingViewModel.FinishRecording(false);
        }
        #endregion

        #region Methods Command
        /// <summary>
        /// Executes when a button is pressed on the form
        /// </summary>
        private void ExecuteReviewCommand()
        {
            // Asks WPF to re-run CanExecute on bound commands.
            CommandManager.InvalidateRequerySuggested();

            windowService.ShowWindow<TranscriptionSummaryReviewWindow>(true);
        }

        /// <summary>
        /// Determines if a button can be pressed
        /// </summary>
        private static bool CanExecuteReviewCommand()
        {
            return true;
        }

        private async void ExecuteDiscardCommand()
        {
            CommandManager.InvalidateRequerySuggested();

            // The dialog is owned by the ready window and opens centred over it, and ShowDialog
            // blocks until the user answers.
            var dialog = new MessageBoxYesNoDialog(windowService.GetWindow<GeneratingTranscriptionReadyWindow>(), WindowOpenPosition.Centre, -30, 0)
            {
                MessageTitle = "Discard Recording?",
                Message = "Are you sure you want to discard your current recording? Your progress will be lost.",
            };
            dialog.ShowDialog();

            if (dialog.YesPressed)
            {
                // Set before FinishRecording and the window switch, so that if this window closes
                // as a result, WindowClosing returns early.
                ButtonPressed = true;
                var viewModel = _serviceProvider.GetRequiredService<NotesRecordingViewModel>();
                viewModel.FinishRecording(false);
                windowService.ShowWindow<NotesRecordingWindow>(true);
                // The event carries the RecordingUUID, which is read from the same view model
                // after FinishRecording has run.
                _eventService.Publish(new AmplitudeEventMessage()
                {
                    AmplitudeItem = new AmplitudeItem("jc_notes_recording_discarded")
                    {
                        recording_uuid = viewModel.RecordingUUID
                    }
                });
            }
        }

        /// <summary>
        /// Determines if a button can be pressed
        /// </summary>
        private static bool CanExecuteDiscardCommand()
        {
            return true;
        }
        #endregion
    }
}
