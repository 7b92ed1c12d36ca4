using System;
using System.Diagnostics;
using VelraTix.Providers.Interfaces;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;

namespace VelraTix.Providers.Implementation;

/// <summary>
/// Factory for creating appropriate transcription providers based on configuration and feature flags
/// </summary>
public class TranscriptionProviderFactory : ITranscriptionProviderFactory
{
    private readonly IServiceProvider serviceProvider;
    private readonly IConfiguration configuration;

    /// <summary>
    /// Initializes a new instance of the TranscriptionProviderFactory class
    /// </summary>
    public TranscriptionProviderFactory(IServiceProvider serviceProvider, IConfiguration configuration)
    {
        this.serviceProvider = serviceProvider;
        this.configuration = configuration;
    }

    /// <summary>
    /// Creates and returns an appropriate transcription provider based on configuration
    /// </summary>
    /// <returns>An ITranscriptionProvider implementation</returns>
    public ITranscriptionProvider CreateProvider()
    {
        // Every failure, including a missing service registration for the chosen provider, falls
        // back to the default provider, so callers always receive a provider.
        try
        {
            // First check feature flags to determine which provider to use
            var useAzure = configuration.GetValue<bool>("FeatureFlags:UseAzure", false);
            var useAWS = configuration.GetValue<bool>("FeatureFlags:UseAWS", false);
            var useClearNotes = configuration.GetValue<bool>("FeatureFlags:UseClearNotes", false);
            var useJoyGenAI = configuration.GetValue<bool>("FeatureFlags:UseJoyGenAI", false);

            // Check for debug overrides if a debugger is attached
            if (Debugger.IsAttached && configuration.GetValue<bool>("FeatureFlags:DebugOverrideEnabled", false))
            {
                // Each debug key falls back to the normal flag, so only the keys that are present
                // override it. Takes effect only while a debugger is attached and
                // DebugOverrideEnabled is true.
                useAzure = configuration.GetValue<bool>("FeatureFlags:Debug:UseAzure", useAzure);
                useAWS = configuration.GetValue<bool>("FeatureFlags:Debug:UseAWS", useAWS);
                useClearNotes = configuration.GetValue<bool>("FeatureFlags:Debug:UseClearNotes", useClearNotes);
                useJoyGenAI = configuration.GetValue<bool>("FeatureFlags:Debug:UseJoyGenAI", useJoyGenAI);
            }

            Serilog.Log.Information(
                "[TranscriptionProviderFactory::CreateProvider] Creating provider with flags: UseAzure={UseAzure}, UseAWS={UseAWS}, UseClearNotes={UseClearNotes}, UseJoyGenAI={UseJoyGenAI}",
                useAzure, useAWS, useClearNotes, useJoyGenAI);

            // Use the most specific provider if available
            if (useAzure)
            {
                // Fixed precedence when several flags are true: Azure, then JoyGenAI, then AWS,
                // then ClearNotes.
                return serviceProvider.GetRequiredService<IAzureTranscriptionProvider>();
            }
            else if (useJoyGenAI)
            {
                return serviceProvider.GetRequiredService<IJoyTranscriptionProvider>();
            }
            else if (useAWS)
            {
                return serviceProvider.GetRequiredService<IAWSTranscriptionProvider>();
            }
            else if (useClearNotes)
            {
                return serviceProvider.GetRequiredService<IClearNotesTranscriptionProvider>();
            }

            // If no specific providers are enabled, use the default provider
            return serviceProvider.GetRequiredService<IDefaultTranscriptionProvider>();
        }
        catch (Exception ex)
        {
            // If IDefaultTranscriptionProvider is not registered either, this call throws out of
            // CreateProvider.
            Serilog.Log.Error(ex, "[TranscriptionProviderFactory::CreateProvider] Error creating transcription provider: {Message}", ex.Message);

            // Fall back to the default provider in case of errors
            return serviceProvider.GetRequiredService<IDefaultTranscriptionProvider>();
        }
    }
}
