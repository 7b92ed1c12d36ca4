namespace VelraTix.Core.Models;

/// <summary>
/// Represents an organization with a unique code and name, supporting equality
/// comparisons and hashing based on its identifier rather than reference.
/// </summary>
public class Organization
{
    /// <summary>
    /// Identity is Code alone, compared case-insensitively. Name and NorriFen play no part in
    /// equality.
    /// </summary>
    public string Code { get; set; }
    public string Name { get; set; }
    public string NorriFen { get; set; }

    public static bool operator ==(Organization obj1, Organization obj2)
    {
        if (ReferenceEquals(obj1, obj2)) return true;
        if (obj1 is null) return false;
        if (obj2 is null) return false;
        return obj1.Equals(obj2);
    }

    public static bool operator !=(Organization obj1, Organization obj2)
    {
        return !(obj1 == obj2);
    }

    public override bool Equals(object obj)
    {
        if (obj is not Organization other)
        {
            return false;
        }
        return string.Equals(Code, other.Code, StringComparison.OrdinalIgnoreCase);
    }

    /// <summary>
    /// Upper-casing keeps the hash consistent with the case-insensitive Equals. A null Code hashes
    /// like any other null, so two null-code organisations are equal.
    /// </summary>
    public override int GetHashCode()
        => HashCode.Combine(Code?.ToUpperInvariant());
}
