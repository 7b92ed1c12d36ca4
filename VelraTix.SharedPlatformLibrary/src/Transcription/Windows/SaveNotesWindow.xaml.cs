/*
 * Hosts the save-notes view and sets the injected view model as data context before
 * InitializeComponent, so bindings see it when first created.
 */
using System.Windows;
using VelraTix.SharedPlatformLibrary.Controls;
using VelraTix.SharedPlatformLibrary.Transcription.ViewModels;

namespace VelraTix.SharedPlatformLibrary.Transcription.Windows
{
    public partial class SaveNotesWindow : BaseWindow
    {
        readonly SaveNotesViewModel viewModel;

        public SaveNotesWindow(SaveNotesViewModel viewModel)
        {
            this.viewModel = viewModel;
            DataContext = this.viewModel;
            InitializeComponent();

        }
    }
}
