/*
 * Settings window whose constructor resolves the clinical manager, builds a SystemSettingsVM as
 * the data context and wires its close action. Whenever the window's size changes it re-centres
 * itself on the primary work area. This stops once the user has dragged it with the left mouse
 * button.
 */
using VelraTix.ClinicalObserver;
using VelraTix.Core.Events;
using VelraTix.SessionManager;
using VelraTix.SessionManager.Interface;
using VelraTix.SharedPlatformLibrary;
using VelraTix.ViewModels;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Rollbar.DTOs;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace VelraTix
{
    /// <summary>
    /// Interaction logic for SystemSettings.xaml
    /// </summary>
    public partial class SystemSettings : Window
    {
        public SystemSettings(
            IServiceProvider serviceProvider,
            IEventService eventService,
            IWindowService windowService)
        {
            InitializeComponent();

            var clinicalManager = serviceProvider.GetRequiredService<IClinicalManager>();            

            var vm = new SystemSettingsVM(
                 serviceProvider,
                 clinicalManager,
                 eventService,                 
                 windowService);

            DataContext = vm;

            // The null-coalescing assignment keeps any CloseAction the view model already set and
            // only falls back to this window's Close.
            vm.CloseAction ??= Close;

            Loaded += async (s, e) =>
            {
            };
        }

        /// <summary>
        /// Starts false and only ever becomes true; once set, size changes no longer move the
        /// window.
        /// </summary>
        private bool _isDragged;

        private void Window_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            if (_isDragged)
                return; // user moved the window – leave it alone

            var workArea = SystemParameters.WorkArea;

            // Example: a work area 1920 wide starting at Left 0 and an 800-wide window give Left =
            // (1920 − 800) / 2 + 0 = 560.
            Left = (workArea.Width - ActualWidth) / 2 + workArea.Left;
            Top = (workArea.Height - ActualHeight) / 2 + workArea.Top;
        }

        private void Window_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (e.ChangedButton == MouseButton.Left)
            {
                DragMove();
                // DragMove returns only after the button is released, so the flag is set once the
                // drag has finished.
                _isDragged = true;   // remember user moved it
            }
        }
    }
}
