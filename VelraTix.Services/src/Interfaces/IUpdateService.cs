/*
 * Declares how an application update is checked for and run, with availability, latest version and
 * download progress exposed as properties, and changes and exceptions reported through events.
 */
using VelraTix.Core.Exceptions;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace VelraTix.Services.Interfaces;

public interface IUpdateService
{
    bool IsUpdateAvailable { get; }
    string LatestApplicationVersion { get; }
    bool IsDownloading { get; }
    double DownloadProgress { get; }

    event EventHandler<bool>? UpdateAvailable;
    event EventHandler<double>? DownloadProgressChanged;
    event EventHandler? UpdateDownloaded;
    event EventHandler<ExceptionRecord>? ExceptionRaised;
    Task CheckForUpdateAsync(CancellationToken cancellationToken);
    Task RunUpdateAsync(CancellationToken cancellationToken);
}
