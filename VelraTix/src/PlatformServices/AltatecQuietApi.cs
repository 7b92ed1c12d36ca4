using System;
using VelraTix.SharedPlatformLibrary.PatientIdentity;

namespace VelraTix.PlatformServices;

/// <summary>
/// Decisions about the on-screen patient when the ALTATEC API is used.
/// </summary>
internal static class AltatecQuietApi
{
	/// <summary>
	/// Whether the screen's patient line is kept through a failed fetch.
	/// Returns false when ALTATEC or the banner says there is no patient, or
	/// nothing is on screen ; otherwise the line is kept unless the banner
	/// names another patient.
	/// </summary>
	internal static bool KeepOnScreen(bool altatecSaidNoPatient,
		bool bannerSaysNoPatient, PatientNames onScreen, PatientNames banner) =>
		!(altatecSaidNoPatient || bannerSaysNoPatient || onScreen == null) &&
		(banner == null || !NamesAnotherPatient(onScreen, banner));

	/// <summary>
	/// Whether to clear the screen after a failed fetch. With no on-screen id
	/// it clears unless the banner shows the screen's patient ; otherwise it
	/// clears only when the fetch names a different patient.
	/// </summary>
	internal static bool ClearAfterFailedFetch(int openDbId, int? onScreenDbId,
		bool bannerShowsScreenPatient = false)
	{
		// A fetch that names the screen's own patient is no evidence of a
		// departure.
		if (!onScreenDbId.HasValue)
			return !bannerShowsScreenPatient;
		// A failed fetch for the screen's own patient, such as 42 against 42, keeps the screen;
		// any other id clears it.
		return onScreenDbId.Value != openDbId;
	}

	/// <summary>
	/// Whether the banner's name belongs to a different patient from the one
	/// on screen.
	/// </summary>
	internal static bool NamesAnotherPatient(PatientNames onScreen, PatientNames banner) =>
		PatientNameMatch.NamesAnotherPatient(onScreen, banner);

	/// <summary>
	/// Parses a date of birth ; null when it will not parse.
	/// </summary>
	internal static DateOnly? ParseDateOfBirth(string value) =>
		PatientNameMatch.ParseDateOfBirth(value);
}
