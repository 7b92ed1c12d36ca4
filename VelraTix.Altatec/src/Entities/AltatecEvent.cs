using System;

namespace VelraTix.Altatec.Entities;

/// <summary>
/// ALTATEC clinical event row.
/// </summary>
public sealed class AltatecEvent
{
    public int DbId { get; init; }

    public Guid? EventGuid { get; init; }

    public int FileStatus { get; init; }

    /// <summary>
    /// Author identity — DbId / RefId / Guid surfaced as a structured object.
    /// </summary>
    public AltatecIdentity? Author { get; init; }

    /// <summary>
    /// OriginalAuthor uses a separate type from Author, so it may carry different fields.
    /// </summary>
    public AltatecOriginalAuthor? OriginalAuthor { get; init; }

    /// <summary>
    /// Code and TermId share the AltatecCode type but hold different concepts; both can be null.
    /// </summary>
    public AltatecCode? Code { get; init; }

    public AltatecCode? TermId { get; init; }

    public string Description { get; init; } = string.Empty;

    /// <summary>
    /// DescriptiveText is nullable, while Description defaults to empty, so check each one in its
    /// own way.
    /// </summary>
    public string? DescriptiveText { get; init; }

    public DateTime? Date { get; init; }

    /// <summary>
    /// DatePart is a raw int that qualifies Date; Date can be null while DatePart is still 0.
    /// </summary>
    public int DatePart { get; init; }

    public int PolicyId { get; init; }

    public AltatecEpisodicity? Episodicity { get; init; }

    public int EventType { get; init; }

    public int Abnormal { get; init; }

    public AltatecProblem? Problem { get; init; }

    /// <summary>
    /// Value and Units stay as strings, so values that aren't numbers pass through unparsed.
    /// </summary>
    public string? Value { get; init; }

    public string? Units { get; init; }
}
