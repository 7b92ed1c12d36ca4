using VelraTix.Core.Enums;

namespace VelraTix.Core.Models.Clinical;

/// <summary>
/// Represents a problem on a patient's problem list.
/// </summary>
public sealed record ClinicalProblem(
    ProblemStatus Status,
    ProblemSignificance Significance,
    int ProblemType,
    int ExpectedDuration
);
