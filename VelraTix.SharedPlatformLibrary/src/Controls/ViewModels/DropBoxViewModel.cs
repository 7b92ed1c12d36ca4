/*
 * View model for a drop-down panel with a header and a list of reason strings, where each setter
 * raises a property change for binding. OpenCloseCommand flips IsDroppedDown. It starts collapsed,
 * with reasons shown and two placeholder entries.
 */
using System.Collections.ObjectModel;
using System.Windows.Input;

namespace VelraTix.SharedPlatformLibrary.Controls.ViewModels
{
    public class DropBoxViewModel : BaseViewModel
    {
        private string header;

        private bool isDroppedDown;

        private bool showReasons;

        private ObservableCollection<string> reasonCollection;

        private ICommand openCloseCommand;

        public string Header
        {
            get
            {
                return header;
            }
            set
            {

                header = value;
                OnPropertyChanged(nameof(Header));

            }
        }

        public bool IsDroppedDown
        {
            get
            {
                return isDroppedDown;
            }
            set
            {

                isDroppedDown = value;
                OnPropertyChanged(nameof(IsDroppedDown));

            }
        }

        public bool ShowReasons
        {
            get
            {
                return showReasons;
            }
            set
            {

                showReasons = value;
                OnPropertyChanged(nameof(ShowReasons));

            }
        }

        /// <summary>
        /// Replacing the collection raises a change here, while adds and removes are reported by
        /// the ObservableCollection itself.
        /// </summary>
        public ObservableCollection<string> ReasonCollection
        {
            get
            {
                return reasonCollection;
            }
            set
            {

                reasonCollection = value;
                OnPropertyChanged(nameof(ReasonCollection));

            }
        }

        /// <summary>
        /// Fields are set directly, so no change notifications fire during construction.
        /// </summary>
        public DropBoxViewModel()
        {
            this.header = "Header";

            this.isDroppedDown = false;

            this.showReasons = true;

            this.reasonCollection = new ObservableCollection<string>
            {
                "reason1",
                "reason2"
            };
        }

        /// <summary>
        /// Created on first read and then reused, so every binding gets the same command; its
        /// parameter is ignored.
        /// </summary>
        public ICommand OpenCloseCommand =>
            openCloseCommand ??= new RelayCommand(param => ExecuteOpenCloseCommand());

        private void ExecuteOpenCloseCommand()
        {
            // Asks WPF to requery CanExecute on commands, then the setter notifies the view of the
            // new state.
            CommandManager.InvalidateRequerySuggested();
            this.IsDroppedDown = !this.IsDroppedDown;
        }
    }
}
