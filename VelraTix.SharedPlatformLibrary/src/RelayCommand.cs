using System;
using System.Windows.Input;

namespace VelraTix.SharedPlatformLibrary
{
    public sealed class RelayCommand : ICommand
    {
        private readonly Action<object?> execute;
        private readonly Predicate<object?>? canExecute;

        /// <summary>
        /// With no canExecute, the command is always enabled.
        /// </summary>
        public RelayCommand(Action<object?> execute, Predicate<object?>? canExecute = null)
        {
            this.execute = execute;
            this.canExecute = canExecute;
        }

        public bool CanExecute(object? parameter) => canExecute == null || canExecute(parameter);

        public void Execute(object? parameter) => execute(parameter);

        /// <summary>
        /// Changes are relayed through CommandManager.RequerySuggested, so WPF re-queries
        /// CanExecute on its own triggers. This type never raises the event itself.
        /// </summary>
        public event EventHandler? CanExecuteChanged
        {
            add => CommandManager.RequerySuggested += value;
            remove => CommandManager.RequerySuggested -= value;
        }
    }
}
