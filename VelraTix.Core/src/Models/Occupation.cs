namespace VelraTix.Core.Models;

/// <summary>
/// A job-title node in an occupation taxonomy, with an optional parent and its children.
/// </summary>
public class Occupation
{
    /// <summary>
    /// ParentId is null for a root term. Parent and Children are virtual so an ORM can proxy them.
    /// </summary>
    public int Id { get; set; }
    public string Term { get; set; } = string.Empty;
    public string Code { get; set; } = string.Empty;

    public int? ParentId { get; set; }
    public virtual Occupation? Parent { get; set; }
    public virtual ICollection<Occupation> Children { get; set; } = new List<Occupation>();
}
