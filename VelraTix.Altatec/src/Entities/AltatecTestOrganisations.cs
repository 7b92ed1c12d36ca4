using System;

namespace VelraTix.Altatec.Entities;

/// <summary>
/// Test primary care organisations require an alternative ALTATEC product
/// identifier and presentation from a dedicated ALTATEC IP address.
/// </summary>
public static class AltatecTestOrganisations
{
	/// <summary>
	/// This is returned as ProductId whenever IsTest is true.
	/// </summary>
	public static readonly Guid TestSupplierId = Guid.Parse("00000000-0000-0000-0000-000000000000");

	/// <summary>
	/// This is returned as Address whenever IsTest is true.
	/// </summary>
	public const string TestAddress = "203.0.113.54";

	/// <summary>
	/// ALTATEC web 'test' and 'pilot' organisations.
	/// </summary>
	public static bool IsTest(int databaseKey) => databaseKey is 28579 or 29929;
}
