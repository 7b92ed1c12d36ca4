namespace VelraTix.Altatec.Entities;

/// <summary>
/// Represents AltatecStaff
/// </summary>
public sealed class AltatecStaff
{
	/// <summary>
	/// Gets or sets the DbId value
	/// </summary>
	public required int DbId { get; init; }

	/// <summary>
	/// Gets or sets the StaffGuid value
	/// </summary>
	public Guid? StaffGuid { get; init; }

	/// <summary>
	/// Gets or sets the Title value
	/// </summary>
	public string Title { get; init; } = string.Empty;

	/// <summary>
	/// Gets the FirstNames value
	/// </summary>
	public string FirstNames { get; init; } = string.Empty;

	/// <summary>
	/// Gets the LastName value
	/// </summary>
	public string LastName { get; init; } = string.Empty;

	/// <summary>
	/// Gets or sets the DisplayName value
	/// </summary>
	public string DisplayName { get; init; } = string.Empty;

	/// <summary>
	/// Gets or sets the NationalCode value
	/// </summary>
	public string? NationalCode { get; init; }

	/// <summary>
	/// Gets or sets the JobTitle value
	/// </summary>
	public string? JobTitle { get; init; }

	/// <summary>
	/// Gets or sets the Username value
	/// </summary>
	public string? Username { get; init; }

	/// <summary>
	/// Gets or sets the IsActive value
	/// </summary>
	public bool IsActive { get; init; }

	/// <summary>
	/// Gets or sets the IsDoctor value
	/// </summary>
	public bool IsDoctor { get; init; }
}
