/*
 * Keeps a collapsible group of referral questions and derives the section's state from whether its
 * required questions pass validation. The constructor watches the question collection, hooking
 * PropertyChanged on each non-null question that enters and unhooking each one that leaves;
 * _hookedQuestions mirrors those subscriptions. Every property change on a hooked question calls
 * UpdateState, which sets ReferralSectionState. Adding or removing questions does not call
 * UpdateState itself, so the state changes only after a question raises a change or a caller
 * invokes UpdateState. CollapsedState is separate and only flips through ToggleCollapsedCommand.
 */
using System;
using System.ComponentModel;
using System.Windows.Input;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using VelraTix.ViewModels.Inputs;
using VelraTix.Core.Enums;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace VelraTix.ViewModels
{
    /// <summary>
    /// A collapsible referral form section whose state follows the validity of its required
    /// questions.
    /// </summary>
    public class FormSectionVM : ObservableObject, IDisposable
    {
        private bool _disposed;
        /// <summary>
        /// Records each subscribed question so that a Reset, which carries no old items when raised
        /// by Clear, can still unhook them.
        /// </summary>
        private readonly List<ObservableObject> _hookedQuestions = new();
        /// <summary>
        /// Holds the enum's default value until UpdateState first runs.
        /// </summary>
        ReferralSectionState _referralSectionState;
        public string Title { get; set; }
        public ObservableCollection<ReferralBaseVM> ReferralQuestions { get; set; } = new();

        CollapsedState _collapsedState = CollapsedState.Closed;
        public CollapsedState CollapsedState {
            get => _collapsedState; 
            set => SetProperty(ref _collapsedState, value);
        }
        
        public ReferralSectionState ReferralSectionState {
            get => _referralSectionState; 
            set => SetProperty(ref _referralSectionState, value);
        }

        /// <summary>
        /// Created on first read and then reused, so every binding gets the same command instance.
        /// </summary>
        ICommand _toggleCollapsedCommand;
        public ICommand ToggleCollapsedCommand
        {
            get
            {
                if (_toggleCollapsedCommand == null)
                    _toggleCollapsedCommand = new RelayCommand(ToggleCollapsed);

                return _toggleCollapsedCommand;
            }
        }
        public FormSectionVM()
        {
            ReferralQuestions.CollectionChanged += (sender, e) =>
            {
                // After unhooking everything, re-subscribes to whatever the list holds now, which
                // is nothing after a Clear.
                if (e.Action == NotifyCollectionChangedAction.Reset)
                {
                    foreach (var item in _hookedQuestions)
                    {
                        item.PropertyChanged -= ReferralQuestionOnPropertyChanged;
                    }
                    _hookedQuestions.Clear();
                    foreach (ObservableObject item in ReferralQuestions)
                    {
                        if (item != null)
                        {
                            item.PropertyChanged += ReferralQuestionOnPropertyChanged;
                            _hookedQuestions.Add(item);
                        }
                    }
                }
                if (e.Action == NotifyCollectionChangedAction.Remove || e.Action == NotifyCollectionChangedAction.Replace)
                {
                    // Handlers are attached and detached as questions enter or leave, so removed
                    // questions stop updating the state.
                    foreach (ObservableObject item in e.OldItems)
                    {
                        if (item != null)
                        {
                            item.PropertyChanged -= ReferralQuestionOnPropertyChanged;
                            _hookedQuestions.Remove(item);
                        }

                    }
                }
                // Replace matches both this branch and the one above, so the old item is unhooked
                // and the new one hooked.
                if (e.Action == NotifyCollectionChangedAction.Add || e.Action == NotifyCollectionChangedAction.Replace)
                {
                    foreach (ObservableObject item in e.NewItems)
                    {

                        if (item != null)
                        {
                            item.PropertyChanged += ReferralQuestionOnPropertyChanged;
                            _hookedQuestions.Add(item);
                        }
                        else
                        {
                            // A null question is removed shortly after it is added, so the list holds
                            // no nulls.
                            var context = SynchronizationContext.Current;
                            if (context != null)
                            {
                                // Posting delays the removal until the current CollectionChanged
                                // notification has finished; with no context, the removal runs at
                                // once inside the handler.
                                context.Post(_ => ReferralQuestions.Remove(null), null);
                            }
                            else
                            {
                                ReferralQuestions.Remove(null);
                            }
                        }
                    }
                }
            };
        }

        private void ReferralQuestionOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Any property change on a question recomputes the whole section state.
            UpdateState();
        }

        public void UpdateState()
        {
            // This is a deferred query, so Count and Any each enumerate the questions again.
            // Example: with two required questions, one failing Validate gives Required, both
            // passing gives Completed, and zero required gives Optional.
            var required = ReferralQuestions.Where(q => q.Required);
            // With no required questions the section is NotRequired whatever the other answers
            // hold.
            if (required.Count() > 0)
            {
                // A single failing required question makes the section Invalid.
                if (required.Any(q => q.Validate() == false))
                {
                    ReferralSectionState = ReferralSectionState.Required;
                }
                else
                {
                    ReferralSectionState = ReferralSectionState.Completed;
                }
            }
            else
            {
                ReferralSectionState = ReferralSectionState.Optional;
            }
        }

        void ToggleCollapsed()
        {
            // Any state other than Closed switches to Closed.
            CollapsedState = CollapsedState == CollapsedState.Closed
                ? CollapsedState.Open
                : CollapsedState.Closed;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (_disposed)
            {
                return;
            }

            _disposed = true;

            // When disposing is false, no handlers are removed and the method only sets _disposed.
            if (disposing)
            {
                // Only questions still in the list are unhooked; removed ones were unhooked on
                // removal.
                foreach (var referralQuestion in ReferralQuestions)
                {
                    referralQuestion.PropertyChanged -= ReferralQuestionOnPropertyChanged;
                }
            }
        }
    }
}
