/*
 * Hosts the SearchSnomedViewModel view, which becomes the data context only after
 * InitializeComponent, so bindings update once it is set.
 */
using System.Windows;
using VelraTix.SharedPlatformLibrary.Controls;
using VelraTix.SharedPlatformLibrary.Transcription.ViewModels;


namespace VelraTix.SharedPlatformLibrary.Transcription.Windows
{
    public partial class SearchSnomedWindow : BaseWindow
    {

        public SearchSnomedWindow(SearchSnomedViewModel viewModel)
        {
            InitializeComponent();
            DataContext = viewModel;
        }




    }
}
