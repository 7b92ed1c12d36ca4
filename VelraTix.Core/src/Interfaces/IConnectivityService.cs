using VelraTix.Core.EventArguments.Connectivity;
using VelraTix.Core.Models.Connectivity;
using System;
using System.Threading.Tasks;

namespace VelraTix.Core.Interfaces
{
    /// <summary>
    /// Service for checking online connectivity and Joy backend API availability
    /// </summary>
    public interface IConnectivityService
    {
        /// <summary>
        /// Indicates if the device currently has internet connectivity
        /// </summary>
        bool IsOnline { get; }

        /// <summary>
        /// Indicates if the Joy backend API is reachable
        /// </summary>
        bool IsMidaToAvailable { get; }

        /// <summary>
        /// Last time connectivity was checked
        /// </summary>
        DateTime LastChecked { get; }

        /// <summary>
        /// Checks if the device has internet connectivity
        /// </summary>
        /// <returns>True if online, false otherwise</returns>
        Task<bool> CheckInternetConnectivityAsync();

        /// <summary>
        /// Checks if the Joy backend API is reachable
        /// </summary>
        /// <returns>True if API is available, false otherwise</returns>
        Task<bool> CheckMidaToAvailabilityAsync();

        /// <summary>
        /// Performs a full connectivity check (internet + API)
        /// </summary>
        /// <returns>ConnectivityResult with detailed information</returns>
        Task<ConnectivityResult> CheckConnectivityAsync();

        /// <summary>
        /// Gets a user-friendly message about current connectivity status
        /// </summary>
        /// <returns>Status message</returns>
        string GetConnectivityMessage();

        /// <summary>
        /// Forces an immediate connectivity check
        /// </summary>
        Task ForceConnectivityCheckAsync();

        /// <summary>
        /// Event fired when connectivity status changes
        /// </summary>
        event EventHandler<ConnectivityChangedEventArgs> ConnectivityChanged;
    }
}
