namespace VelraTix.SharedPlatformLibrary.VelraTixView;

/// <summary>The workstation identity the page asks for; Challenge echoes a published challenge.</summary>
internal sealed record WorkstationIdentityDto(string HostMachineId, string HostSessionId, string CapturedAtUtc, string? Challenge);
