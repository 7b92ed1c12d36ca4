namespace VelraTix.SharedPlatformLibrary.VelraTixView;

/// <summary>An external referral form as read from its page: where it posts and its fields.</summary>
internal sealed class FormSchemaDto
{
    public string Url { get; init; } = string.Empty;
    public string? FormAction { get; init; }
    public string? FormMethod { get; init; }
    public List<FormFieldDto> Fields { get; init; } = new();
}

internal sealed class FormFieldDto
{
    public string Name { get; init; } = string.Empty;
    public string Type { get; init; } = "text";
    public string? Label { get; init; }
    public string? Placeholder { get; init; }
    public bool Required { get; init; }
    public string? DefaultValue { get; init; }
    public List<FormFieldOptionDto>? Options { get; init; }
}

internal sealed class FormFieldOptionDto
{
    public string Value { get; init; } = string.Empty;
    public string? Label { get; init; }
    public bool Selected { get; init; }
}
