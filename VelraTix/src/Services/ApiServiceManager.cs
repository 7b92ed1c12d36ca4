using VelraTix.Core.Interfaces;
using VelraTix.PlatformServices;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Linq;

namespace VelraTix.Services
{
    /// Keeps a registry of API services, makes one of them
    /// “current”, and lets the UI flip between ALTATEC and SystmOne.
    public class ApiServiceManager
    {
        private readonly IServiceProvider serviceProvider;

        public List<string> AvailableServices => _services.Keys.ToList();
        public IApiService CurrentService { get; private set; }

        private readonly Dictionary<string, IApiService> _services = new();

        public ApiServiceManager(IEnumerable<VelraTix.Core.Interfaces.IApiService> apiServices,
                                 IServiceProvider serviceProvider)
        {
            this.serviceProvider = serviceProvider;

            foreach (VelraTix.Core.Interfaces.IApiService svc in apiServices)
            {
                // Only AltatecApiService and S1ApiService are registered; any other service is
                // skipped. A second instance of either type makes Add throw.
                if (svc is AltatecApiService altatec)
                    _services.Add("altatec", altatec);
                else if (svc is S1ApiService s1)
                    _services.Add("systmOne", s1);
            }

            // This runs after the dictionary is filled, so that SwitchService can find the chosen
            // key.
            SetDefaultService();
        }

        /// Switch the current service and remember the choice
        public void SwitchService(string name)
        {
            // An unknown name is ignored. If that happens, CurrentService keeps its previous
            // value, which is null until a switch succeeds.
            if (!_services.ContainsKey(name)) return;

            // The choice is persisted before CurrentService changes, so the saved setting always
            // names a registered key.
            VelraTix.Data.Settings.UserDataSettings.SelectedService = name;
            VelraTix.Data.Settings.UserDataSettings.SaveSettings(serviceProvider);

            CurrentService = _services[name];
        }

        /// Called once at start‑up: pick the last‑used service, otherwise
        /// fall back to registry detection (ALTATEC ↔ SystmOne).
        public void SetDefaultService()
        {
            string name = VelraTix.Data.Settings.UserDataSettings.SelectedService;

            // A saved name skips detection. Because SwitchService saves the detected name, later
            // runs do not read the registry again.
            if (string.IsNullOrEmpty(name))
            {
                // crude registry check
                bool isSystmOne = false;
                const string uninstallPath =
                    @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall";

                using RegistryKey key = Registry.LocalMachine.OpenSubKey(uninstallPath);
                if (key != null)
                {
                    // Any installed program whose DisplayName contains "SystmOne", compared
                    // case-insensitively, selects systmOne. If none matches, or the key is absent,
                    // altatec is used.
                    foreach (var sub in key.GetSubKeyNames()
                                           .Select(n => key.OpenSubKey(n)))
                    {
                        using RegistryKey subKey = sub;
                        string display = sub.GetValue("DisplayName") as string;
                        if (display != null &&
                            display.Contains("SystmOne", StringComparison.InvariantCultureIgnoreCase))
                        {
                            isSystmOne = true;
                        }
                    }
                    key.Close();
                }

                name = isSystmOne ? "systmOne" : "altatec";
            }

            SwitchService(name);   // set CurrentService and persist
        }
    }
}
