using VelraTix.Altatec.Bridge;
using VelraTix.Altatec.Contracts;
using VelraTix.SystmOne.Interfaces;
using Microsoft.Extensions.DependencyInjection;
using System;

namespace VelraTix.Diagnostics;

/// <summary>Holds one harness view model per clinical SDK. The SDK-related services are resolved
/// from a scoped DI scope (so the singleton app container is left untouched). Resolution failures
/// are captured and passed on to the harness view models rather than thrown.</summary>
public sealed class ClinicalSdkHarnessViewModel : IDisposable
{
    private readonly IServiceScope _scope;

    public AltatecHarnessViewModel Altatec { get; }
    public SystmOneHarnessViewModel SystmOne { get; }

    /// <summary>
    /// The scope is owned by this instance and released in Dispose. Services resolved from it are
    /// only valid until then.
    /// </summary>
    public ClinicalSdkHarnessViewModel(IServiceScopeFactory scopeFactory)
    {
        _scope = scopeFactory.CreateScope();
        IServiceProvider sp = _scope.ServiceProvider;

        // Each resolution is tried on its own, so one failing integration still lets the others be
        // shown.
        IAltatecService? altatecService = TryResolve<IAltatecService>(sp, out string? altatecErr);
        AltatecDispatchApiDispatcher? dispatcher = TryResolve<AltatecDispatchApiDispatcher>(sp, out string? dispatchErr);
        IS1Client? s1Client = TryResolve<IS1Client>(sp, out string? s1Err);

        // Only the first Altatec error is passed on. If both fail, dispatchErr is dropped.
        Altatec = new AltatecHarnessViewModel(altatecService, dispatcher, altatecErr ?? dispatchErr);
        SystmOne = new SystmOneHarnessViewModel(s1Client, s1Err);
    }

    /// <summary>
    /// Returns null with a null error when T is simply not registered. A non-null error means
    /// construction threw.
    /// </summary>
    private static T? TryResolve<T>(IServiceProvider sp, out string? error) where T : class
    {
        error = null;
        try { return sp.GetService<T>(); }
        catch (Exception ex)
        {
            error = ex.GetType().Name + ": " + ex.Message;
            return null;
        }
    }

    public void Dispose()
    {
        // SystmOne is disposed before the scope, while the services it holds are still alive.
        SystmOne.Dispose();
        _scope.Dispose();
    }
}
