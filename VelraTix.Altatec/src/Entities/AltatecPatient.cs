namespace VelraTix.Altatec.Entities;

/// <summary>
/// Represents AltatecPatient
/// </summary>
public sealed class AltatecPatient
{
	/// <summary>
	/// Gets or sets the DbId value
	/// </summary>
	public required int DbId { get; init; }

	/// <summary>
	/// Gets the NhsNumber value
	/// </summary>
	public required string NhsNumber { get; init; } = string.Empty;

	/// <summary>
	/// Gets the FirstName value
	/// </summary>
	public required string FirstName { get; init; } = string.Empty;

	/// <summary>
	/// Gets the LastName value
	/// </summary>
	public required string LastName { get; init; } = string.Empty;

	/// <summary>
	/// Gets or sets the Title value
	/// </summary>
	public string? Title { get; init; }

	/// <summary>
	/// Gets or sets the MiddleNames value
	/// </summary>
	public string? MiddleNames { get; init; }

	/// <summary>
	/// Gets or sets the DateOfBirth value
	/// </summary>
	public required string DateOfBirth { get; init; } = string.Empty;

	/// <summary>
	/// Gets or sets the Sex value
	/// </summary>
	public required string Sex { get; init; } = string.Empty;

	/// <summary>
	/// Gets or sets the Email value
	/// </summary>
	public string? Email { get; init; }

	/// <summary>
	/// Gets or sets the Mobile value
	/// </summary>
	public string? Mobile { get; init; }

	/// <summary>
	/// Gets or sets the HomeTelephone value
	/// </summary>
	public string? HomeTelephone { get; init; }

	/// <summary>
	/// Gets the Address value
	/// </summary>
	public PatientAddress? Address { get; init; }
}
