using System.Windows.Input;

namespace VelraTix.SharedPlatformLibrary.RisingRisk.ViewModels
{
    /// <summary>
    /// Items that users can select to let us know why they ignored an alert
    /// </summary>
    public class IgnoreOption
    {
        /// <summary>
        /// Label starts empty rather than null; Tooltip and Command start null.
        /// </summary>
        public string Label { get; set; } = string.Empty;
        public string Tooltip { get; set; }
        public ICommand Command { get; set; }
    }
}
