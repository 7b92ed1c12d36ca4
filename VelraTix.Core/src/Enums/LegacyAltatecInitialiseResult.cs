/*
 * Immutable record holding an initialise call's success flag, codes and error.
 */
namespace VelraTix.Core.Enums;

public sealed record LegacyAltatecInitialiseResult(bool IsSuccess, int ResultCode, int Outcome, string Error);
