namespace VelraTix.Altatec.Entities;

/// <summary>
/// Represents Organisation
/// </summary>
public sealed class Organisation
{
	/// <summary>
	/// Gets or sets the DbId value
	/// </summary>
	public required int DbId { get; init; }

	/// <summary>
	/// Gets or sets the Guid value
	/// </summary>
	public string Guid { get; init; } = string.Empty;

	/// <summary>
	/// Gets or sets the Name value
	/// </summary>
	public string Name { get; init; } = string.Empty;

	/// <summary>
	/// Gets or sets the NationalCode value
	/// </summary>
	public string NationalCode { get; init; } = string.Empty;

	/// <summary>
	/// Gets or sets the Telephone value
	/// </summary>
	public string? Telephone { get; init; }

	/// <summary>
	/// Gets or sets the Email value
	/// </summary>
	public string? Email { get; init; }

	/// <summary>
	/// Gets or sets the Address value
	/// </summary>
	public OrganisationAddress? Address { get; init; }
}
