namespace VelraTix.Altatec.Entities;

/// <summary>
/// Represents Initialise
/// </summary>
public sealed class Initialise
{
	/// <summary>
	/// Gets or sets the Code value
	/// </summary>
	public int? Code { get; set; }

	/// <summary>
	/// Gets or sets the Product value
	/// </summary>
	public string Product { get; set; } = string.Empty;

	/// <summary>
	/// Gets or sets the Version value
	/// </summary>
	public string Version { get; set; } = string.Empty;

	/// <summary>
	/// Gets or sets the LoginId value
	/// </summary>
	public string LoginId { get; set; } = string.Empty;

	/// <summary>
	/// Gets or sets the Error value
	/// </summary>
	public string Error { get; set; } = string.Empty;

	/// <summary>
	/// Gets or sets the Outcome value
	/// </summary>
	public string Outcome { get; set; } = string.Empty;

	/// <summary>
	/// Gets or sets the SessionId value
	/// </summary>
	public string SessionId { get; set; } = string.Empty;
}
