/*
 * Declares queries for organization name, a focus-gained check, and process-running state.
 */
namespace VelraTix.SystmOne.Interfaces;

public interface IS1ProcessProvider
{
    string GetCurrentOrganizationName();
    bool CheckVelraTixFocusGained();
    bool IsSystmOneRunning();
}
