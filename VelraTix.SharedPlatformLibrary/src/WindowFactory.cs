/*
 * Creates windows and their view models from the dependency injection container. A view model type
 * is found by naming convention: the window type's name with "Window" replaced by "ViewModel", in
 * the same namespace. ConfigureWindow uses that convention to set DataContext when none is passed,
 * and CreateViewModel resolves the same type and hands it a parameter.
 */
using VelraTix.SharedPlatformLibrary.Transcription.ViewModels;
using VelraTix.SharedPlatformLibrary.Views;
using Microsoft.Extensions.DependencyInjection;
using System.Windows;
using System.Windows.Controls;
using IServiceProvider = System.IServiceProvider;

namespace VelraTix.SharedPlatformLibrary;

public class WindowFactory(IServiceProvider serviceProvider) : IWindowFactory
{
    private readonly IServiceProvider _serviceProvider = serviceProvider ?? throw new ArgumentNullException(nameof(serviceProvider));

    public void ConfigureWindow<T>(T window, object? dataContext = null) where T : Window
    {
        if (window == null) throw new ArgumentNullException(nameof(window));

        // If dataContext is provided, use it
        if (dataContext != null)
        {
            window.DataContext = dataContext;
        }
        else
        {
            // Default ViewModel binding based on naming convention
            var windowType = typeof(T);
            // The name comes from the compile-time T, not the runtime window type, and every
            // "Window" in it is replaced, so MainWindow gives MainViewModel.
            var viewModelTypeName = windowType.Name.Replace("Window", "ViewModel");
            var viewModelFullName = windowType.Namespace + "." + viewModelTypeName;
            // Type.GetType with a name that has no assembly part searches only the calling
            // assembly and the core library, hence the fallback to the window's own assembly.
            var viewModelType = Type.GetType(viewModelFullName) ??
                windowType.Assembly.GetType(viewModelFullName);

            if (viewModelType != null)
            {
                // An unregistered view model yields null and leaves any existing DataContext
                // untouched.
                var resolvedViewModel = _serviceProvider.GetService(viewModelType);
                if (resolvedViewModel != null)
                {
                    window.DataContext = resolvedViewModel;
                }
            }

            // Special handling for specific windows with known ViewModels
            if (window is SystemSettingsWindow)
            {
                // Ensure SystemSettings has its ViewModel
                var settingsViewModel = _serviceProvider.GetRequiredService<SystemSettingsViewModel>();
                // This step runs after the convention step and overrides its result.
                // GetRequiredService throws if the settings view model is not registered.
                window.DataContext = settingsViewModel;
            }
        }
    }

    public T CreateWindow<T>() where T : Window
    {
        // Throws if T itself is not registered in the container.
        return _serviceProvider.GetRequiredService<T>();
    }

    public object? CreateViewModel<T>(object? parameter = null) where T : Window
    {
        {
            // A null parameter returns before any lookup, so no view model is resolved at all.
            if (parameter == null) return null;

            var windowType = typeof(T);
            var viewModelTypeName = windowType.Name.Replace("Window", "ViewModel");
            var viewModelFullName = windowType.Namespace + "." + viewModelTypeName;

            try
            {
                var viewModelType = Type.GetType(viewModelFullName) ??
                    windowType.Assembly.GetType(viewModelFullName);

                if (viewModelType == null) return null;

                var viewModel = _serviceProvider.GetService(viewModelType);

                // A resolved view model that does not implement IParameterizedViewModel is
                // returned without the parameter. Exceptions from lookup, resolution or Initialize
                // are swallowed and turned into null.
                if (viewModel is IParameterizedViewModel parameterizedViewModel)
                {
                    parameterizedViewModel.Initialize(parameter);
                }

                return viewModel;
            }
            catch (Exception)
            {
                return null;
            }
        }

    }
}
