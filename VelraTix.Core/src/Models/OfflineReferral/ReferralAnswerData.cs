namespace VelraTix.Core.Models.OfflineReferral;

/// <summary>
/// Represents clinical empowerment question answers
/// </summary>
public class ReferralAnswerData
{
    /// <summary>
    /// Gets or sets the question identifier
    /// </summary>
    public string FormField { get; set; } = string.Empty;

    /// <summary>
    /// Gets or sets the question value
    /// </summary>
    public string? Value { get; set; }

    /// <summary>
    /// Gets or sets the question display value
    /// </summary>
    public string? DisplayValue { get; set; }

    /// <summary>
    /// Gets or sets the question label
    /// </summary>
    public string Label { get; set; } = string.Empty;

    /// <summary>
    /// Gets or sets whether the question is required
    /// </summary>
    public bool IsRequired { get; set; }

    /// <summary>
    /// Gets or sets the question identifier (fallback)
    /// </summary>
    public int Id { get; set; }

    /// <summary>
    /// Gets or sets whether it's a custom question
    /// </summary>
    public bool IsCustom { get; set; }
}
