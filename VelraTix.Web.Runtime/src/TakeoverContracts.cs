/*
 * Defines the abstractions the takeover code depends on: listing a process's top-level windows and
 * posting a close to one, observing a process against an expected identity, checking whether a
 * file is Authenticode-trusted, and waiting for a set duration.
 */
namespace VelraTix.Web.Runtime;

public interface ITopLevelWindowControl
{
    IReadOnlyList<nint> EnumerateForProcess(int processId);
    bool PostClose(nint window);
}

public enum ExactProcessObservation
{
    Running,
    ConfirmedExited,
    Indeterminate,
    WrongIdentity
}

public interface IExactProcessInspection
{
    ExactProcessObservation Observe(ExactProcessIdentity expected);
}

public interface IAuthenticodeVerifier
{
    bool IsTrusted(string filePath, bool requireProductIdentity, out string detail);
}

public interface IBoundedWait
{
    void Delay(TimeSpan duration);
}
