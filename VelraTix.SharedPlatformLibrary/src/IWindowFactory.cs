using System.Windows;

namespace VelraTix.SharedPlatformLibrary;

/// <summary>Creates windows from the container and gives them their view models.</summary>
public interface IWindowFactory
{
    void ConfigureWindow<T>(T window, object? dataContext = null) where T : Window;
    T CreateWindow<T>() where T : Window;
    object? CreateViewModel<T>(object? parameter = null) where T : Window;
}

/// <summary>A view model that takes the parameter its window was opened with.</summary>
public interface IParameterizedViewModel
{
    void Initialize(object parameter);
}
