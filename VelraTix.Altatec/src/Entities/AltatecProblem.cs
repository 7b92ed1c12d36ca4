namespace VelraTix.Altatec.Entities;

/// <summary>
/// Represents AltatecProblem
/// </summary>
public sealed record AltatecProblem(int ProblemStatus, int GroupingStatus, int ProblemType, int Significance, int ExpectedDuration);
