using System;
using System.IO;
using System.Xml;

namespace VelraTix.PlatformServices;

/// <summary>
/// Reads a single user's record out of the ALTATEC <c>getOrganisation</c> XML
/// response.
/// <para>
/// The user is matched on the user-in-role id (<c>DBID</c>) first ;
/// <c>GUID</c> is only the fallback. Keep the userInRoleId match tried first.
/// </para>
/// </summary>
internal static class AltatecOrganisationUserParser
{
	// The ALTATEC medical-record schema every getOrganisation response uses.
	private const string XmlNamespaceUrl = "http://www.altatec.com/emisopen/MedicalRecord";

	/// <summary>
	/// Finds the user in an organisation's user list and pulls out the five
	/// fields the simple consultation records as a user's. Either identifier
	/// selects the user - pass <c>0</c> / <c>null</c> for one you don't have.
	/// Returns <c>null</c> when the document can't be read or no <c>User</c>
	/// in it matches. Every field is trimmed and folds to <c>null</c> when
	/// blank or absent.
	/// </summary>
    public static OrgUser FindUser(string organisationXml,
		int userInRoleId, Guid? userInRoleGuid = null)
    {
		// An empty document can't hold a user, so it is turned away before any parsing.
		if (string.IsNullOrEmpty(organisationXml))
			return null;

		// With neither a positive DBID nor a non-empty GUID there is nothing to match on, so no
		// search is run.
		if (userInRoleId <= 0 && (userInRoleGuid is not Guid g || g == Guid.Empty))
			return null;

		try
		{
			// Both the document and the reader have their resolver cleared, so no external entity
			// or DTD is fetched while loading.
			var doc = new XmlDocument { XmlResolver = null };
			using (var stringReader = new StringReader(organisationXml))
			using (var xmlReader = XmlReader.Create(stringReader,
				new XmlReaderSettings { XmlResolver = null }))
			{
				doc.Load(xmlReader);
			}

			var nsmgr = new XmlNamespaceManager(doc.NameTable);
			nsmgr.AddNamespace("mr", XmlNamespaceUrl);

			XmlNode node = null;
			// DBID is tried first; a GUID only gets its turn when the DBID search finds nothing.
			if (userInRoleId > 0)
			{
				node = doc.SelectSingleNode(
					$"//mr:UserList/mr:User[mr:DBID=\"{userInRoleId}\"]", nsmgr);
			}
			// A GUID that matches a different user from the DBID is never seen, because any DBID
			// hit ends the search here.
			if (node == null && userInRoleGuid is Guid guid && guid != Guid.Empty)
			{
				node = doc.SelectSingleNode(
					$"//mr:UserList/mr:User[mr:GUID=\"{guid}\"]", nsmgr);
			}
			if (node == null)
				return null;

			// Paths are read relative to the matched User, so a nested path such as
			// Category/Description needs its own prefix on each step.
			string Child(string name)
			{
				var text = node.SelectSingleNode($"mr:{name}", nsmgr)?.InnerText;
				return string.IsNullOrWhiteSpace(text) ? null : text.Trim();
			}

			return new OrgUser(
				Email: Child("Email"),
				Title: Child("Title"),
				FirstNames: Child("FirstNames"),
				LastName: Child("LastName"),
				JobRole: Child("Category/mr:Description"));
		}
		catch (XmlException)
		{
			// Malformed XML reads as "no user" rather than throwing to the caller.
			return null;
		}
	}

	/// <summary>
	/// The organisation user's fields the simple consultation records as a
	/// user's. Each one is the trimmed element text, or <c>null</c> when the
	/// element is missing or blank.
	/// </summary>
	internal sealed record OrgUser(
		string Email,
		string Title,
		string FirstNames,
		string LastName,
		string JobRole = null);
}
