// ApiServiceManager.cs's InstanceChangedEventArgs, a repeat of Core's (019 EventArguments/InstanceChangedEventArgs.cs),
// which the built IApiService.InstanceChanged uses; in VelraTix.Services it makes that name ambiguous.
// Moved here unchanged from ApiServiceManager.cs; left out of the build.
namespace VelraTix.Services
{
    /// Event data used by IApiService.InstanceChanged
    public class InstanceChangedEventArgs
    {
        public int instanceCount { get; set; }
    }
}
