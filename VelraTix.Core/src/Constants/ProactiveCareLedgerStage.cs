/*
 * Three ordered stages, Phase1 through Phase3, of the proactive care ledger.
 */
namespace VelraTix.Core.Constants;

public enum ProactiveCareLedgerStage
{
    Phase1,

    Phase2,

    Phase3
}
