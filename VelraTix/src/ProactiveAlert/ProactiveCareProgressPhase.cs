/*
 * Names the two proactive care progress phases, Preparing and Checking.
 */
namespace VelraTix.ProactiveAlert;

internal enum ProactiveCareProgressPhase
{
    Preparing,
    Checking
}
