using System;
using DeviceId;
using DeviceId.Formatters;
using Microsoft.Win32;

namespace VelraTix.Core.Helpers;

/// <summary>
/// Provides a machine-bound identity for the local device.
/// </summary>
/// <remarks>
/// <para>
/// This uses <see cref="DeviceIdBuilder"/> from the DeviceId library
/// with the machine name and the <c>MachineGuid</c> registry value as
/// components.
/// </para>
/// <para>
/// Where the registry value is unavailable, <see cref="Environment.MachineName"/>
/// is used in its place.
/// </para>
/// </remarks>
public static class DeviceIdentity
{
    /// <summary>
    /// Gets the stable machine identifier for this device.
    /// </summary>
    public static string GetMachineId()
    {
        // The identifier changes if either the machine name or the GUID component changes, for
        // example after a rename.
        return new DeviceIdBuilder()
            .AddMachineName()
            .AddComponent("MachineGuid", new StableValueComponent(GetMachineGuid()))
            .ToString();
    }

    /// <summary>
    /// Gets the OS-assigned machine GUID from the registry
    /// (<c>HKLM\SOFTWARE\Microsoft\Cryptography\MachineGuid</c>).
    /// Falls back to the machine name when unavailable.
    /// </summary>
    private static string GetMachineGuid()
    {
        if (OperatingSystem.IsWindows())
        {
            try
            {
                // Opening the 64-bit view reads the same key whether the process runs as 32-bit or
                // 64-bit.
                using var hklm = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64);
                using var key = hklm.OpenSubKey(@"SOFTWARE\Microsoft\Cryptography");
                // A missing key, a non-string value or a blank value all fall through to the
                // machine name.
                if (key?.GetValue("MachineGuid") is string guid && !string.IsNullOrWhiteSpace(guid))
                {
                    return guid;
                }
            }
            catch
            {
                // Fall through to the machine name fallback.
            }
        }

        // Fallback for non-Windows platforms or if registry cannot be read
        return Environment.MachineName;
    }

    /// <summary>
    /// An <see cref="IDeviceIdComponent"/> that always returns a fixed string value.
    /// </summary>
    private sealed class StableValueComponent : IDeviceIdComponent
    {
        private readonly string _value;

        public StableValueComponent(string value)
        {
            _value = value;
        }

        public string GetValue() => _value;
    }
}
