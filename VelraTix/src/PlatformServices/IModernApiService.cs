namespace VelraTix.Core.Interfaces;

/// <summary>
/// A clinical-system service on the modern (client API) integration rather than the legacy local
/// API; callers tell the two apart by this type.
/// </summary>
public interface IModernApiService : IApiService
{
}
