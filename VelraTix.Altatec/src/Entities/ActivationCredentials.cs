namespace VelraTix.Altatec.Entities;

/// <summary>
/// Caller-supplied activation credentials.
/// </summary>
public abstract record ActivationCredentials;

/// <summary>Username + password credential.</summary>
public sealed record PasswordCredentials(string Username, string Password) : ActivationCredentials;

/// <summary>Smart-card credential.</summary>
public sealed record SmartCardCredentials() : ActivationCredentials;
