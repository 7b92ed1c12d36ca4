namespace VelraTix.Altatec.Entities;

/// <summary>
/// Represents AltatecUser
/// </summary>
public sealed class AltatecUser
{
	/// <summary>
	/// Gets or sets the UserInRoleId value
	/// </summary>
	public required int UserInRoleId { get; init; }

	/// <summary>
	/// Gets the UserLoginName value
	/// </summary>
	public string UserLoginName { get; init; } = string.Empty;

	/// <summary>
	/// Gets the UserDisplayName value
	/// </summary>
	public string UserDisplayName { get; init; } = string.Empty;

	/// <summary>
	/// Gets or sets the UserInRoleRoleProfileId value
	/// </summary>
	public required int UserInRoleRoleProfileId { get; init; }

	/// <summary>
	/// Gets or sets the UserInRoleGuid value
	/// </summary>
	public required Guid UserInRoleGuid { get; init; }
}
