/*
 * Hosts the recording view and builds its audio level meter in code. The meter is eighteen bars
 * added to SoundLevelsStackPanel, and each bar's background is bound to the view model's
 * VolumeLevel through one shared converter.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using VelraTix.SharedPlatformLibrary.Controls;
using VelraTix.SharedPlatformLibrary.Transcription.ViewModels;
using VelraTix.SharedResources.Converters;
using NAudio.Wave;

namespace VelraTix.SharedPlatformLibrary.Transcription.Windows
{
    public partial class NotesRecordingWindow : BaseWindow
    {
        private readonly NotesRecordingViewModel viewModel;

        public NotesRecordingWindow(NotesRecordingViewModel viewModel)
        {
            Name = "NotesRecordingWindow";
            this.viewModel = viewModel;
            DataContext = this.viewModel;
            InitializeComponent();
            // Must follow InitializeComponent, which assigns the SoundLevelsStackPanel field that
            // holds the bars.
            AddAudioLevelUI();
        }

        private void AddAudioLevelUI()
        {
            var converter = new VolumeColorConverter();

            // Bars are numbered 1 to 18. Each passes its number as the converter parameter, so one
            // converter can give each bar its own brush for the same VolumeLevel.
            for (int i = 1; i <= 18; i++)
            {
                // Each bar takes 6 units of width plus a 4-unit right margin, so the eighteen bars
                // span 180 units.
                var indicator = new Border
                {
                    Name = $"SoundLevel{i}",
                    CornerRadius = new CornerRadius(3),
                    Width = 6,
                    Height = 29,
                    Margin = new Thickness(0, 0, 4, 0),
                    Background = new SolidColorBrush(
                        (Color)ColorConverter.ConvertFromString("#D4D4D9"))
                };

                // The fallback uses the same grey as the initial background, so a bar stays grey
                // when the binding cannot produce a value.
                var binding = new Binding("VolumeLevel")
                {
                    Converter = converter,
                    ConverterParameter = i.ToString(),
                    FallbackValue = new SolidColorBrush(
                        (Color)ColorConverter.ConvertFromString("#D4D4D9")),
                    UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged
                };

                BindingOperations.SetBinding(indicator, Border.BackgroundProperty, binding);

                SoundLevelsStackPanel.Children.Add(indicator);
            }
        }
    }
}
