/*
 * Tests a freshly installed generation before it is accepted. The candidate executable is launched
 * in a sandbox: a private temp root, a cleared environment and a unique pipe name and nonce. It is
 * placed in a process-tree job, and only then is its named start event set. The qualifier then
 * polls once per interval for process exit, a memory sample and a HealthLedger verdict. Between
 * polls it reads hello, ready and heartbeat frames from the pipe. The outcome is Qualified only
 * after a matching hello, a ready and ledger.IsQualified. Every exit path stops the candidate and
 * deletes the sandbox directory.
 */
using VelraTix.Web.Lifecycle;
using VelraTix.Web.Runtime;
using System.Diagnostics;
using System.IO.Pipes;
using System.Security.Cryptography;
using System.Text.Json;

namespace VelraTix.Web.Supervisor;

internal sealed class CandidateQualifier
{
    private static readonly TimeSpan HealthCheckInterval = TimeSpan.FromSeconds(1);
    private static readonly TimeSpan ShutdownGrace = TimeSpan.FromSeconds(5);
    private readonly HealthPolicyOptions _healthOptions = SupervisorHealthLimits.Options();

    public async Task<CandidateQualificationOutcome> QualifyAsync(
        string kind,
        string generationDirectory,
        string version,
        CancellationToken cancellationToken)
    {
        // Any kind other than "supervisor" is treated as the application.
        var expectedRole = kind == "supervisor" ? "supervisor" : "application";
        var executableName = kind == "supervisor" ? "VelraTix.Web.Supervisor.exe" : "VelraTix.Web.exe";
        var executablePath = Path.Combine(generationDirectory, executableName);
        if (!File.Exists(executablePath))
        {
            // A missing executable is reported as a crash, the same reason used for a failed
            // launch.
            return CandidateQualificationOutcome.Failed(RollbackReason.Crash);
        }

        // A fresh pipe name per run keeps concurrent qualifications apart. The 64-hex-character
        // nonce must come back in the hello, which ties the connected client to this particular
        // launch.
        var pipeName = "VelraTix.Web.Qualification." + Guid.NewGuid().ToString("N");
        var qualificationNonce = Convert.ToHexString(RandomNumberGenerator.GetBytes(32));
        var qualificationRoot = Path.Combine(
            Path.GetTempPath(),
            "VelraTix.Web.Qualification",
            Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(qualificationRoot);
        // maxNumberOfServerInstances is 1, so only one client can connect to this pipe.
        using var pipe = new NamedPipeServerStream(
            pipeName,
            PipeDirection.InOut,
            1,
            PipeTransmissionMode.Byte,
            PipeOptions.Asynchronous);
        // The event is manual-reset and starts unsignalled. Its name reaches the candidate through
        // --job-start-gate, and it is set only after the process has been assigned to the job.
        var startGateName = "VelraTix.Web.JobGate." + Guid.NewGuid().ToString("N");
        using var startGate = new EventWaitHandle(false, EventResetMode.ManualReset, startGateName);
        Process? process = null;
        try
        {
            process = StartCandidate(
                executablePath,
                generationDirectory,
                pipeName,
                version,
                qualificationNonce,
                qualificationRoot,
                startGateName);
            if (process == null)
            {
                // The inner try has not started yet, so the sandbox has to be deleted here.
                TryDeleteQualificationRoot(qualificationRoot);
                return CandidateQualificationOutcome.Failed(RollbackReason.Crash);
            }

            ProcessTreeJob? processJob = null;
            try
            {
                processJob = ProcessTreeJob.TryCreateAndAssign(process);
                if (processJob == null)
                {
                    // Returning here still runs the inner finally. With processJob null,
                    // StopCandidateAsync falls back to killing the process tree directly.
                    return CandidateQualificationOutcome.Failed(RollbackReason.Crash);
                }
                startGate.Set();

                var ledger = new HealthLedger(_healthOptions);
                ledger.OnProcessStarted();
                // While waiting for the connection, the loop checks for exit and for a ledger
                // failure once per interval. If the token is cancelled, connectTask completes as
                // cancelled and the following await throws OperationCanceledException.
                var connectTask = pipe.WaitForConnectionAsync(cancellationToken);
                while (!connectTask.IsCompleted)
                {
                    if (process.HasExited)
                    {
                        return CandidateQualificationOutcome.Failed(RollbackReason.Crash);
                    }
                    var failureBeforeConnect = ledger.Evaluate();
                    if (failureBeforeConnect != RollbackReason.None)
                    {
                        return CandidateQualificationOutcome.Failed(failureBeforeConnect);
                    }
                    await Task.WhenAny(connectTask, Task.Delay(HealthCheckInterval, cancellationToken)).ConfigureAwait(false);
                }
                await connectTask.ConfigureAwait(false);
                var candidateHello = false;
                var candidateReady = false;
                // The pending read is kept across iterations, so a frame that takes longer than
                // one interval is not abandoned and a second read is never issued on the pipe at
                // the same time.
                Task<FrameReadResult>? pendingFrame = null;
                while (!cancellationToken.IsCancellationRequested)
                {
                    if (process.HasExited)
                    {
                        return CandidateQualificationOutcome.Failed(RollbackReason.Crash);
                    }
                    try
                    {
                        // Refresh is needed because Process caches its counters. Without it the
                        // ledger would receive a stale memory figure.
                        process.Refresh();
                        ledger.OnResourceSample(process.PrivateMemorySize64);
                    }
                    catch (Exception)
                    {
                        return CandidateQualificationOutcome.Failed(RollbackReason.Crash);
                    }
                    var pollFailure = ledger.Evaluate();
                    if (pollFailure != RollbackReason.None)
                    {
                        return CandidateQualificationOutcome.Failed(pollFailure);
                    }
                    // Qualification is checked before the next read, so the check that finally
                    // passes happens on the iteration after the last frame that was needed.
                    if (candidateHello && candidateReady && ledger.IsQualified)
                    {
                        return CandidateQualificationOutcome.Qualified();
                    }

                    pendingFrame ??= LifecycleFraming.ReadLineAsync(pipe, cancellationToken);
                    var completed = await Task.WhenAny(pendingFrame, Task.Delay(HealthCheckInterval, cancellationToken))
                        .ConfigureAwait(false);
                    if (!ReferenceEquals(completed, pendingFrame))
                    {
                        continue;
                    }

                    var frame = await pendingFrame.ConfigureAwait(false);
                    pendingFrame = null;
                    if (frame.IsEndOfStream)
                    {
                        return CandidateQualificationOutcome.Failed(RollbackReason.Crash);
                    }
                    // Oversized, unparsable or empty lines are skipped rather than treated as
                    // failures.
                    if (frame.IsOversized
                        || frame.Line == null
                        || !LifecycleMessage.TryParse(frame.Line, out var message, out _)
                        || message == null)
                    {
                        continue;
                    }

                    if (message.Type == "hello")
                    {
                        // Every field must match exactly, and the supervisor offers only protocol
                        // version 1. A hello that omits ProtocolMin or ProtocolMax is negotiated
                        // as 0. A failed hello ends qualification at once, while ready before
                        // hello and heartbeat before ready are ignored.
                        candidateHello =
                            string.Equals(message.Role, expectedRole, StringComparison.Ordinal)
                            && string.Equals(message.Product, "VelraTix Web", StringComparison.Ordinal)
                            && string.Equals(message.Generation, version, StringComparison.Ordinal)
                            && string.Equals(message.QualificationNonce, qualificationNonce, StringComparison.Ordinal)
                            && LifecycleProtocol.Negotiate(
                                1,
                                1,
                                message.ProtocolMin ?? 0,
                                message.ProtocolMax ?? 0) != null;
                        if (!candidateHello)
                        {
                            return CandidateQualificationOutcome.Failed(RollbackReason.Crash);
                        }
                    }
                    else if (message.Type == "ready" && candidateHello)
                    {
                        candidateReady = true;
                        ledger.OnReady();
                    }
                    else if (message.Type == "heartbeat" && candidateHello && candidateReady)
                    {
                        ledger.OnHeartbeat();
                    }
                }

                // The loop only exits through cancellation, so reaching this line means the caller
                // cancelled.
                throw new OperationCanceledException(cancellationToken);
            }
            finally
            {
                // Stopping comes first so the candidate no longer holds files in the sandbox when
                // it is deleted.
                await StopCandidateAsync(process, pipe, processJob).ConfigureAwait(false);
                TryDeleteQualificationRoot(qualificationRoot);
            }
        }
        finally
        {
            process?.Dispose();
        }
    }

    private static Process? StartCandidate(
        string executablePath,
        string workingDirectory,
        string pipeName,
        string version,
        string qualificationNonce,
        string qualificationRoot,
        string startGateName)
    {
        try
        {
            // ArgumentList passes each argument separately, so values such as the data-root path
            // need no manual quoting.
            var startInfo = new ProcessStartInfo(executablePath)
            {
                UseShellExecute = false,
                CreateNoWindow = true,
                WorkingDirectory = workingDirectory,
                ArgumentList =
                {
                    "--qualification",
                    "--qualification-pipe", pipeName,
                    "--parent-pid",
                },
            };
            startInfo.ArgumentList.Add(Environment.ProcessId.ToString());
            startInfo.ArgumentList.Add("--generation");
            startInfo.ArgumentList.Add(version);
            startInfo.ArgumentList.Add("--qualification-nonce");
            startInfo.ArgumentList.Add(qualificationNonce);
            startInfo.ArgumentList.Add("--data-root");
            startInfo.ArgumentList.Add(qualificationRoot);
            startInfo.ArgumentList.Add("--job-start-gate");
            startInfo.ArgumentList.Add(startGateName);
            // After clearing, the candidate sees only SystemRoot, WINDIR and PATH from this
            // process, and only if they are set. Its temp and profile folders all point into the
            // sandbox.
            startInfo.Environment.Clear();
            CopyRequiredEnvironment(startInfo, "SystemRoot");
            CopyRequiredEnvironment(startInfo, "WINDIR");
            CopyRequiredEnvironment(startInfo, "PATH");
            startInfo.Environment["TEMP"] = qualificationRoot;
            startInfo.Environment["TMP"] = qualificationRoot;
            startInfo.Environment["USERPROFILE"] = qualificationRoot;
            startInfo.Environment["LOCALAPPDATA"] = qualificationRoot;
            startInfo.Environment["APPDATA"] = qualificationRoot;
            startInfo.Environment["DOTNET_ENVIRONMENT"] = "Qualification";
            startInfo.Environment["VELRATIX_QUALIFICATION"] = "1";
            startInfo.Environment["VELRATIX_DISABLE_NETWORK"] = "1";
            startInfo.Environment["VELRATIX_DISABLE_CLINICAL"] = "1";
            return Process.Start(startInfo);
        }
        catch (Exception)
        {
            // Any launch failure is collapsed to null, which QualifyAsync reports as a crash.
            return null;
        }
    }
    private static void CopyRequiredEnvironment(ProcessStartInfo startInfo, string name)
    {
        var value = Environment.GetEnvironmentVariable(name);
        // Unset or empty variables are simply left out of the child's environment.
        if (!string.IsNullOrEmpty(value))
        {
            startInfo.Environment[name] = value;
        }
    }
    /// <summary>
    /// Recursive delete. Any failure is swallowed and the directory is left behind.
    /// </summary>
    private static void TryDeleteQualificationRoot(string path)
    {
        try
        {
            if (Directory.Exists(path))
            {
                Directory.Delete(path, true);
            }
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Shuts the candidate down gracefully first, then by force. One five-second token covers both
    /// the shutdown write and the wait for exit.
    /// </summary>
    private static async Task StopCandidateAsync(Process process, NamedPipeServerStream pipe, ProcessTreeJob? processJob)
    {
        try
        {
            if (pipe.IsConnected && !process.HasExited)
            {
                using var timeout = new CancellationTokenSource(ShutdownGrace);
                await LifecycleFraming.WriteAsync(
                    pipe,
                    new LifecycleMessage { Type = "shutdown" },
                    timeout.Token).ConfigureAwait(false);
                await process.WaitForExitAsync(timeout.Token).ConfigureAwait(false);
            }
        }
        catch (Exception)
        {
            // Forced termination below is the authoritative cleanup path.
        }

        try
        {
            if (!process.HasExited)
            {
                // The job kills the whole process tree. Without a job, Kill on the entire tree is
                // used instead.
                if (processJob != null)
                {
                    processJob.Terminate();
                }
                else
                {
                    try { process.Kill(entireProcessTree: true); } catch (Exception) { /* The candidate may have exited. */ }
                }
            }
            if (processJob != null)
            {
                // When there is a job, the method returns once the job is empty rather than
                // waiting on the single process.
                await processJob.WaitForEmptyAsync().ConfigureAwait(false);
                return;
            }
            // Retries every second until exit is observed, so this method never returns while the
            // candidate is still alive.
            while (!process.HasExited)
            {
                try
                {
                    await process.WaitForExitAsync(CancellationToken.None).ConfigureAwait(false);
                }
                catch (Exception)
                {
                    await Task.Delay(TimeSpan.FromSeconds(1)).ConfigureAwait(false);
                }
            }
        }
        finally
        {
            processJob?.Dispose();
        }
    }
}
