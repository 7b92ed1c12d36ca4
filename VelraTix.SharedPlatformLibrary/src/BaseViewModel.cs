using CommunityToolkit.Mvvm.ComponentModel;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Linq;

namespace VelraTix.SharedPlatformLibrary
{
    public abstract class BaseViewModel : ObservableObject, INotifyPropertyChanged
    {
        public new event PropertyChangedEventHandler? PropertyChanged;

        /// <summary>
        /// Closes at most one window of type T. With byActive only the active one qualifies, and if
        /// none is active nothing closes.
        /// </summary>
        public static void CloseSelf<T>(bool byActive = true) where T : Window
        {
            Application.Current.Windows
                .OfType<T>()
                .Where(w => !byActive || w.IsActive)
                .FirstOrDefault()
                ?.Close();
        }

        /// <summary>
        /// Raises the PropertyChanged event declared here, passing the caller's name when none is
        /// given.
        /// </summary>
        protected virtual void OnPropertyChanged([CallerMemberName] string? propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
