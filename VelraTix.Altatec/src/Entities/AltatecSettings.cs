namespace VelraTix.Altatec.Entities;

/// <summary>
/// Represents AltatecSettings
/// </summary>
public sealed class AltatecSettings
{
	/// <summary>
	/// Apply the appropriate ALTATEC endpoint and credentials for a primary care
	/// organisation. Test organisations have to present with an alternative
	/// product identifier and dedicated IP address, so the configured
	/// credentials are preserved and swapped in here.
	/// </summary>
	public void UseConnectionFor(int databaseKey)
	{
		// The first call captures the configured product identifier before it is overwritten, so
		// later calls for a non-test organisation can restore it. If ProductId is still empty on
		// that first call, the capture stays empty and will be retried next time.
		if (this.ConfiguredProductId == Guid.Empty)
		{
			this.ConfiguredProductId = this.ProductId;
		}

		// The configured address is captured on the first call, just like the product identifier.
		// An empty Address on that call leaves ConfiguredAddress empty, so the capture is
		// attempted again.
		if (string.IsNullOrEmpty(this.ConfiguredAddress) && this.Address != AltatecTestOrganisations.TestAddress)
		{
			this.ConfiguredAddress = this.Address;
		}

		// Both values are chosen again on every call, so switching from a test organisation to a
		// normal one puts the configured pair back.
		bool isTest = AltatecTestOrganisations.IsTest(databaseKey);

		// ProductId and Address always change together, so the supplier identity never reaches the
		// wrong endpoint.
		this.ProductId = isTest ? AltatecTestOrganisations.TestSupplierId : this.ConfiguredProductId;
		this.Address = isTest ? AltatecTestOrganisations.TestAddress : this.ConfiguredAddress;
	}

	/// <summary>
	/// Gets or sets the InteropHost value
	/// </summary>
	public string InteropHost
	{
		get => this._interopHost;
		set
		{
			// Setting the host rebuilds both service URLs. They are never built anywhere else and
			// stay null until the first set, because the "localhost" default is applied only to
			// the field.
			this._interopHost = value;
			this.InteropUrl = $"https://{this._interopHost}/Altatec.InteropService/Interop.asmx";
			this.InteropFileRecordUrl = $"https://{this._interopHost}/Altatec.InteropService/InteropFileRecordService.asmx";
		}
	}

	/// <summary>
	/// Gets the value of machine name.
	/// </summary>
	/// <value>
	/// Name of the machine.
	/// </value>
	public static string MachineName { get => Utils.Utilities.RetrieveMachineName(); }

	/// <summary>
	/// Gets or sets the AltatecVersion value
	/// </summary>
	public string AltatecVersion { get; set; } = string.Empty;

	/// <summary>
	/// Gets or sets the ProductId value
	/// </summary>
	public Guid ProductId { get; set; } = Guid.Empty;

	/// <summary>
	/// Gets or sets the Address value
	/// </summary>
	public string Address { get; set; } = string.Empty;

	/// <summary>
	/// Gets or sets the configured ProductId value
	/// </summary>
	public Guid ConfiguredProductId { get; set; } = Guid.Empty;

	/// <summary>
	/// Gets or sets the configured Address value
	/// </summary>
	public string ConfiguredAddress { get; set; } = string.Empty;

	/// <summary>
	/// Gets or sets the SecureKey value
	/// </summary>
	public string SecureKey { get; set; } = string.Empty;

	/// <summary>
	/// Gets or sets the DatabaseKey value
	/// </summary>
	public int? DatabaseKey { get; set; }

	/// <summary>
	/// Gets or sets the DatabaseCode value
	/// </summary>
	public string DatabaseCode { get; set; } = string.Empty;

	/// <summary>
	/// Gets or sets the InteropUrl value
	/// </summary>
	public string? InteropUrl { get; private set; }

	/// <summary>
	/// Gets or sets the IsActivated value
	/// </summary>
	public bool IsActivated { get; set; }

	/// <summary>
	/// Gets or sets the InteropFileRecordUrl value
	/// </summary>
	public string? InteropFileRecordUrl { get; private set; }

	/// <summary>
	/// Gets or sets the CompressData value
	/// </summary>
	public bool CompressData { get; set; }

	/// <summary>
	/// Gets or sets the FramePort value
	/// </summary>
	public int FramePort { get; set; } = 8092;

	/// <summary>
	/// Gets or sets the UserInRoleGuid value
	/// </summary>
	public Guid UserInRoleGuid { get; set; } = Guid.Empty;

	/// <summary>
	/// Gets or sets the SecurityKeys value
	/// </summary>
	public IReadOnlyList<string> SecurityKeys { get; set; } = [];

	/// <summary>
	/// Gets or sets the current ALTATEC user
	/// </summary>
	public AltatecUser? CurrentUser { get; set; }

	/// <summary>
	/// Gets or sets the current ALTATEC user
	/// </summary>
	public AltatecStaff? CurrentUserDetails { get; set; }

	/// <summary>
	/// Gets or sets the Organisation value
	/// </summary>
	public Core.Models.EMISAPI.AltatecOrganisation? Organisation { get; set; }

	/// <summary>
	/// Gets or sets the SessionId value
	/// </summary>
	public string SessionId { get; set; } = string.Empty;

	/// <summary>
	/// Gets or sets the CurrentPatientDbId value
	/// </summary>
	public int? CurrentPatientDbId { get; set; }

	/// <summary>
	/// Gets the interopHost value.
	/// </summary>
	private string _interopHost = "localhost";
}
