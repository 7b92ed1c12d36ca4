/*
 * Hosts the transcription summary review view and sets the injected
 * TranscriptionSummaryReviewViewModel as data context before InitializeComponent, so XAML bindings
 * resolve against it when they are created.
 */
using System.Windows;
using System.Windows.Controls;
using VelraTix.SharedPlatformLibrary.Controls;
using VelraTix.SharedPlatformLibrary.Transcription.ViewModels;


namespace VelraTix.SharedPlatformLibrary.Transcription.Windows
{
    public partial class TranscriptionSummaryReviewWindow : BaseWindow
    {
        readonly TranscriptionSummaryReviewViewModel viewModel;

        public TranscriptionSummaryReviewWindow(TranscriptionSummaryReviewViewModel viewModel)
        {
            this.viewModel = viewModel;
            DataContext = this.viewModel;
            InitializeComponent();

        }
    }
}
