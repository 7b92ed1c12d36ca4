/*
 * Polls a release channel on a timer and, for the kinds "application" and "supervisor", takes a
 * candidate from a signed pointer through download, verification, installation, qualification and
 * promotion. RunAsync drives the loop and hands every pass's outcome to the injected report
 * callback. RunOnePassAsync performs one pass and turns ordinary failures into an
 * UpdatePassOutcome instead of an exception. The manifest must verify against the trust roots
 * before the package is fetched. QualifyAndActivateAsync holds a generation lease while the
 * injected qualify delegate runs, then lets CandidatePromotion decide against the pointer identity
 * captured earlier in the same pass.
 */
using VelraTix.Web.Runtime;

namespace VelraTix.Web.Supervisor;

internal sealed class UpdateEngine
{
    /// <summary>
    /// Default channel root. Requests append "/{kind}/latest.json", then
    /// "/{kind}/manifests/{version}/manifest.json" and the same path with ".sig".
    /// </summary>
    private const string ChannelBaseUrl = "https://builds.updates.example/channel/web/production";
    /// <summary>Setting that points the engine at another channel host, e.g. a loopback stand-in.</summary>
    internal const string ChannelUrlVariable = "VELRATIX_WEB_UPDATE_CHANNEL_URL";
    /// <summary>
    /// Counts every attempt, the first included. A pass that keeps hitting contention runs at most
    /// three times, with two 30-second waits between the runs.
    /// </summary>
    private const int ActivationContentionAttempts = 3;
    private static readonly TimeSpan LoopInterval = TimeSpan.FromMinutes(2);
    /// <summary>
    /// Applies to every request on the shared client, including the package download. That download
    /// also has its own DownloadPacing.DownloadBudget, and whichever runs out first cancels it.
    /// </summary>
    private static readonly TimeSpan RequestTimeout = TimeSpan.FromMinutes(5);
    private static readonly TimeSpan ActivationContentionRetryDelay = TimeSpan.FromSeconds(30);

    private readonly WebRuntimePaths _paths;
    private readonly GenerationStore _store;
    private readonly TrustRootRegistry _trustRoots;
    private readonly Action<string, UpdateResult, RollbackReason> _report;
    private readonly PackageVerifier _packageVerifier;
    private readonly CandidatePromotion _promotion;
    private readonly Func<string, string, string, CancellationToken, Task<CandidateQualificationOutcome>> _qualify;
    /// <summary>
    /// An unset or empty setting falls back to ChannelBaseUrl. All trailing slashes are trimmed, so
    /// the joined request paths never contain a doubled slash.
    /// </summary>
    private readonly string _channelBaseUrl = Environment.GetEnvironmentVariable(ChannelUrlVariable) is { Length: > 0 } url
        ? url.TrimEnd('/') : ChannelBaseUrl;
    /// <summary>
    /// Seeded with the machine name and DownloadPacing.SpreadWindow. It is consulted only through
    /// IsDue, just before the package download.
    /// </summary>
    private readonly DownloadPacing.Schedule _schedule = new(
        Environment.MachineName,
        DownloadPacing.SpreadWindow);

    public UpdateEngine(
        WebRuntimePaths paths,
        GenerationStore store,
        TrustRootRegistry trustRoots,
        Action<string, UpdateResult, RollbackReason> report,
        Func<string, string, string, CancellationToken, Task<CandidateQualificationOutcome>> qualify)
    {
        _paths = paths;
        _store = store;
        _trustRoots = trustRoots;
        _report = report;
        // Built here rather than injected. It checks the extracted files against the verified
        // manifest.
        _packageVerifier = new PackageVerifier(new AuthenticodeVerifier());
        // Shares the same store instance the engine uses for pointer capture, installation and
        // cleanup.
        _promotion = new CandidatePromotion(store);
        _qualify = qualify;
    }

    /// <summary>
    /// Cancellation inside the try block returns normally. Cancellation during the initial delay or
    /// the interval delay instead throws out of this method.
    /// </summary>
    public async Task RunAsync(CancellationToken cancellationToken)
    {
        // Hold off the first pass so supervisor restarts and boot-time spikes do not thunder the
        // channel.
        await Task.Delay(DownloadPacing.InitialDelay(Random.Shared), cancellationToken).ConfigureAwait(false);
        // A single client serves the whole loop and is disposed only when RunAsync exits.
        using var http = new HttpClient { Timeout = RequestTimeout };
        while (!cancellationToken.IsCancellationRequested)
        {
            try
            {
                // Application always runs before supervisor. If a report throws, the remaining
                // kind and the cleanup are skipped for that cycle.
                foreach (var kind in new[] { "application", "supervisor" })
                {
                    // Only a pass that deferred on activation contention is retried, a bounded
                    // number of times.
                    for (var attempt = 1; attempt <= ActivationContentionAttempts; attempt++)
                    {
                        var outcome = await RunOnePassAsync(http, kind, cancellationToken).ConfigureAwait(false);
                        // Each attempt is reported, so a contended pass followed by an activation
                        // produces two reports.
                        _report(kind, outcome.Result, outcome.Reason);
                        // If attempts 1 and 2 are contended, each is followed by a delay. A
                        // contended attempt 3 is reported and the loop ends without waiting again.
                        if (outcome.Result != UpdateResult.ActivationContended
                            || attempt == ActivationContentionAttempts)
                            break;
                        await Task.Delay(ActivationContentionRetryDelay, cancellationToken).ConfigureAwait(false);
                    }
                }
                // Reached only when both kinds finished without an exception escaping.
                _store.Cleanup("application");
                _store.Cleanup("supervisor");
            }
            catch (OperationCanceledException) when (cancellationToken.IsCancellationRequested)
            {
                // This filter excludes OperationCanceledException not caused by this token. Those
                // fall to the general catch and count as a loop failure.
                return;
            }
            catch (Exception)
            {
                // An unclassified fault still emits one plain faulted result per channel.
                TryReportLoopFailure("application");
                TryReportLoopFailure("supervisor");
            }
            // Runs after both success and a fault. Cancellation here propagates out of RunAsync.
            await Task.Delay(LoopInterval, cancellationToken).ConfigureAwait(false);
        }
    }

    // Never throws: a failing report for one kind must not stop the loop.
    private void TryReportLoopFailure(string kind)
    {
        try
        {
            _report(kind, UpdateResult.UpdateLoopFailed, RollbackReason.None);
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Reason stays None except for pointer corruption and qualification failures.
    /// </summary>
    internal readonly record struct UpdatePassOutcome(
        UpdateResult Result,
        RollbackReason Reason = RollbackReason.None);

    /// <summary>
    /// Caller cancellation is rethrown. GenerationPointerLockException becomes ActivationContended,
    /// the only result RunAsync retries. Any other escaped exception becomes
    /// FileVerificationFailed.
    /// </summary>
    internal async Task<UpdatePassOutcome> RunOnePassAsync(HttpClient http, string kind, CancellationToken cancellationToken)
    {
        // Checked before any network traffic.
        if (!_trustRoots.IsProvisioned)
            return new UpdatePassOutcome(UpdateResult.TrustRootUnprovisioned);

        // Stays null until a download is about to start. Passes that end earlier therefore delete
        // nothing in the finally block.
        string? stagingDirectory = null;
        try
        {
            // The small signed pointer comes first, before any package download.
            WebRuntimeReleasePointer? pointer;
            byte[] manifestBytes;
            byte[] signatureBytes;
            ManifestSignature? signature;
            try
            {
                var requestUri = $"{_channelBaseUrl}/{kind}/latest.json";
                using var pointerResponse = await http.GetAsync(requestUri, cancellationToken).ConfigureAwait(false);
                // A 404 means nothing is published for this kind and is kept apart from other HTTP
                // errors.
                if (pointerResponse.StatusCode == System.Net.HttpStatusCode.NotFound)
                    return new UpdatePassOutcome(UpdateResult.NoManifest);
                if (!pointerResponse.IsSuccessStatusCode)
                    return new UpdatePassOutcome(UpdateResult.DownloadFailed);

                var pointerPayload = await pointerResponse.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                pointer = WebRuntimeReleasePointer.FromJson(pointerPayload);
                // The pointer version passes the same checks as the manifest version later does,
                // before it is interpolated into the manifest URL.
                if (pointer is null || pointer.Schema != 1
                    || !PackageVerifier.IsSafeVersion(pointer.Version)
                    || !PackageVerifier.TryParseGenerationVersion(pointer.Version, out _))
                    return new UpdatePassOutcome(UpdateResult.ManifestUnverified);

                requestUri = $"{_channelBaseUrl}/{kind}/manifests/{pointer.Version}/manifest.json";
                using var manifestResponse = await http.GetAsync(requestUri, cancellationToken).ConfigureAwait(false);
                if (!manifestResponse.IsSuccessStatusCode)
                    return new UpdatePassOutcome(UpdateResult.ManifestUnverified);
                manifestBytes = await manifestResponse.Content.ReadAsByteArrayAsync(cancellationToken).ConfigureAwait(false);
                using var signatureResponse = await http.GetAsync($"{requestUri}.sig", cancellationToken).ConfigureAwait(false);
                if (!signatureResponse.IsSuccessStatusCode)
                    return new UpdatePassOutcome(UpdateResult.ManifestUnverified);
                signatureBytes = await signatureResponse.Content.ReadAsByteArrayAsync(cancellationToken).ConfigureAwait(false);
                signature = ManifestSignature.FromJson(System.Text.Encoding.UTF8.GetString(signatureBytes));
            }
            catch (HttpRequestException)
            {
                return new UpdatePassOutcome(UpdateResult.DownloadFailed);
            }
            catch (TaskCanceledException) when (!cancellationToken.IsCancellationRequested)
            {
                return new UpdatePassOutcome(UpdateResult.DownloadFailed);
            }

            // Verification runs over the raw downloaded bytes before parsing. The manifest parsed
            // next is therefore exactly the signed content.
            if (_trustRoots.Verify(manifestBytes, signature) != TrustVerdict.Trusted)
                return new UpdatePassOutcome(UpdateResult.ManifestUnverified);

            var manifest = WebRuntimeManifest.FromJson(System.Text.Encoding.UTF8.GetString(manifestBytes));
            // The kind must match, and the version must equal the pointer's version by ordinal
            // comparison. A signed manifest for another kind or version, served under this path,
            // is refused.
            if (manifest is null || manifest.Kind != kind || !string.Equals(manifest.Version, pointer.Version, StringComparison.Ordinal)
                || !PackageVerifier.HasValidStartupTakeoverContract(manifest))
                return new UpdatePassOutcome(UpdateResult.ManifestUnverified);

            // Confine the version before it feeds a filesystem path. Anything other than a
            // canonical bare version fails closed.
            if (!PackageVerifier.IsSafeVersion(manifest.Version))
                return new UpdatePassOutcome(UpdateResult.ManifestUnverified);
            if (!PackageVerifier.TryParseGenerationVersion(manifest.Version, out var candidateTimestamp))
                return new UpdatePassOutcome(UpdateResult.ManifestUnverified);

            // Evaluate the signed candidate against the current pointer before spending bandwidth.
            var expectedPointer = _store.CapturePointerIdentity(kind);
            if (expectedPointer.Exists && !expectedPointer.IsValid)
                return new UpdatePassOutcome(UpdateResult.FileSystemFailure, RollbackReason.PointerCorrupt);
            if (expectedPointer.Exists)
            {
                if (!PackageVerifier.TryParseGenerationVersion(expectedPointer.Version, out var existingTimestamp))
                    return new UpdatePassOutcome(UpdateResult.FileSystemFailure, RollbackReason.PointerCorrupt);
                var versionComparison = candidateTimestamp.CompareTo(existingTimestamp);
                if (versionComparison == 0)
                {
                    // Same version as the current pointer: reported as Activated, with no download
                    // or promotion.
                    return new UpdatePassOutcome(UpdateResult.Activated);
                }
                // Older versions are denied as a policy decision.
                if (versionComparison < 0)
                    return new UpdatePassOutcome(UpdateResult.ManifestUnverified);
            }

            // A newer version can already exist in the generation store. Use the full
            // qualification and promotion path before falling through to download.
            if (Directory.Exists(_paths.GenerationDirectory(kind, manifest.Version))
                && File.Exists(Path.Combine(_paths.GenerationDirectory(kind, manifest.Version), ".complete")))
            {
                return await QualifyAndActivateAsync(
                    kind, manifest.Version,
                    _paths.GenerationDirectory(kind, manifest.Version),
                    expectedPointer, cancellationToken).ConfigureAwait(false);
            }

            // The interval spreading gates only the package download.
            if (!_schedule.IsDue(kind, manifest.Version))
                return new UpdatePassOutcome(UpdateResult.DownloadScheduled);

            stagingDirectory = _paths.NewStagingDirectory();
            Directory.CreateDirectory(stagingDirectory);
            var packagePath = Path.Combine(stagingDirectory, "package.zip");
            // The package download has its own budget, linked to the caller's cancellation.
            try
            {
                // Linked, so either the budget expiring or the caller cancelling stops the
                // download. Disposed when the block exits.
                using var cutBudget = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken);
                cutBudget.CancelAfter(DownloadPacing.DownloadBudget);
                using var response = await http.GetAsync(
                    manifest.PackageUrl, HttpCompletionOption.ResponseHeadersRead, cutBudget.Token).ConfigureAwait(false);
                if (!response.IsSuccessStatusCode)
                    return new UpdatePassOutcome(UpdateResult.DownloadFailed);

                await using (var source = await response.Content.ReadAsStreamAsync(cutBudget.Token).ConfigureAwait(false))
                await using (var destination = File.Create(packagePath))
                {
                    await DownloadPacing.CopyCappedAsync(
                        source, destination, 524288, cutBudget.Token).ConfigureAwait(false);
                }
            }
            catch (Exception ex) when ((ex is HttpRequestException or IOException or OperationCanceledException)
                && !cancellationToken.IsCancellationRequested)
            {
                return new UpdatePassOutcome(UpdateResult.DownloadFailed);
            }

            var actualLength = new FileInfo(packagePath).Length;
            // The size is compared first, and the short-circuit skips hashing a wrong-sized file.
            // The hash comparison ignores case, so upper- and lower-case hex both match.
            if (actualLength != manifest.PackageSize
                || !string.Equals(PackageVerifier.ComputeSha256(packagePath), manifest.PackageSha256, StringComparison.OrdinalIgnoreCase))
                return new UpdatePassOutcome(UpdateResult.PackageHashMismatch);

            var extractDirectory = Path.Combine(stagingDirectory, "extracted");
            try
            {
                // Any extraction failure, whatever its kind, is reported as ExtractFailed.
                System.IO.Compression.ZipFile.ExtractToDirectory(packagePath, extractDirectory);
            }
            catch (Exception)
            {
                return new UpdatePassOutcome(UpdateResult.ExtractFailed);
            }
            var verification = _packageVerifier.Verify(manifest, extractDirectory);
            if (!verification.IsVerified)
                return new UpdatePassOutcome(UpdateResult.FileVerificationFailed);

            // Written into the extracted tree before installation, so the raw manifest and
            // signature bytes travel into the generation.
            SignedTakeoverManifestReceipt.Write(extractDirectory, manifestBytes, signatureBytes);

            // Install returns the directory that qualification uses. The staging directory is
            // still deleted in the finally block.
            var generationDirectory = _store.Install(kind, manifest.Version, extractDirectory);
            return await QualifyAndActivateAsync(kind, manifest.Version, generationDirectory, expectedPointer, cancellationToken).ConfigureAwait(false);
        }
        catch (OperationCanceledException)
        {
            // Rethrown so the caller's cancellation reaches RunAsync rather than becoming a
            // failure result.
            throw;
        }
        catch (GenerationPointerLockException)
        {
            return new UpdatePassOutcome(UpdateResult.ActivationContended);
        }
        catch (Exception)
        {
            return new UpdatePassOutcome(UpdateResult.FileVerificationFailed);
        }
        finally
        {
            // Runs on every exit once staging was assigned, success included.
            if (stagingDirectory is not null)
            {
                try
                {
                    if (Directory.Exists(stagingDirectory))
                        Directory.Delete(stagingDirectory, recursive: true);
                }
                catch (Exception)
                {
                    // A failed cleanup must not replace the pass's outcome.
                }
            }
        }
    }

    private async Task<UpdatePassOutcome> QualifyAndActivateAsync(
        string kind, string version, string generationDirectory,
        GenerationPointerIdentity expectedPointer, CancellationToken cancellationToken)
    {
        // Held across both qualification and promotion, and released on return or throw.
        using var generationLease = _store.AcquireGenerationLease(kind, version);
        CandidateQualificationOutcome qualification;
        try
        {
            qualification = await _qualify(kind, generationDirectory, version, cancellationToken).ConfigureAwait(false);
        }
        catch (OperationCanceledException)
        {
            throw;
        }
        catch (Exception)
        {
            // A throwing qualify delegate becomes a failed qualification, so Promote still runs
            // and records the rejection.
            qualification = CandidateQualificationOutcome.Failed(RollbackReason.QualificationFailure);
        }

        var result = _promotion.Promote(kind, version, expectedPointer, qualification);
        // Metadata is written only for the application kind, and only when it both qualified and
        // was activated.
        if (kind == "application" && qualification.IsQualified
            && result is UpdateResult.Activated)
        {
            new TakeoverCapabilityMetadata
            {
                Generation = version,
                StagedPlanAStartTimeUtcTicks = SupervisorPlanAEpoch.Current
            }.Write(generationDirectory);
        }
        // The qualification's failure reason is forwarded with whatever result Promote returned.
        return new UpdatePassOutcome(result, qualification.FailureReason);
    }
}
