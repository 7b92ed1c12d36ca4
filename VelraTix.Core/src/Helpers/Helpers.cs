/*
 * Static utilities for process identity and cleanup. They fetch the machine id from DeviceIdentity
 * and read the entry assembly's version and its EnvironmentAttribute. They also remove folders
 * under the machine-wide application-data PatientApi directory that contain a given file. The
 * version and environment getters fall back to "unknown" and "Debug" when the entry assembly or
 * the attribute is absent.
 */
using VelraTix.Core.Attributes;
using Serilog;
using System.Reflection;

namespace VelraTix.Core.Helpers
{
    public static class Helpers
    {
        public static string GetMachineId()
        {
            var deviceId = DeviceIdentity.GetMachineId();
            return deviceId;
        }

        public static string GetVersion()
        {
            return Assembly.GetEntryAssembly()?.GetName()?.Version?.ToString() ?? "unknown";
        }

        public static bool DeleteAltatecAuthenticationHash(string fileName, bool requireConfirmation = false)
        {
            // Target folder on Windows
            string directoryPath = Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
                "PatientApi"
            );

            if (!Directory.Exists(directoryPath))
            {
                Log.Warning("[Helpers::DeleteAltatecAuthenticationHash] Directory does not exist, cannot remove ALTATEC hash.");
                return false;
            }

            // fileName is used as a search pattern, so wildcards also match, and the search covers
            // every subfolder.
            string[] files = Directory.GetFiles(directoryPath, fileName, SearchOption.AllDirectories);

            if (files.Length == 0)
            {
                Log.Warning("[Helpers::DeleteAltatecAuthenticationHash] No files found, cannot remove ALTATEC hash.");
                return false;
            }

            var deletedFolder = false;

            foreach (string file in files)
            {
                // The whole containing folder is deleted recursively, not just the file. If two
                // matches share a folder, the second delete finds it gone, throws, and is only
                // printed to the console.
                string directory = Path.GetDirectoryName(file);
                bool shouldDelete = !requireConfirmation;

                if (requireConfirmation)
                {
                    Log.Information("[Helpers::DeleteAltatecAuthenticationHash] Found ALTATEC hash file, please confirm deletion.");
                }

                if (shouldDelete)
                {
                    try
                    {
                        Directory.Delete(directory, true);
                        deletedFolder = true;
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine($"Failed to delete '{directory}': {ex.Message}");
                    }
                }
            }

            // True when at least one folder was deleted, even if other deletions failed.
            return deletedFolder;
        }

        public static string GetBuildEnvironment()
        {
            var productionEnvInformation = Assembly.GetEntryAssembly()?.GetCustomAttribute<EnvironmentAttribute>();

            return productionEnvInformation?.Environment ?? "Debug";
        }


    }
}
