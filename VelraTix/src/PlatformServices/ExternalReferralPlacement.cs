using System;

namespace VelraTix.PlatformServices;

/// <summary>
/// The placement decision for the UTMD external-referral window, lifted onto plain
/// numbers so it can be tested without WPF or monitors.
///
/// Placement is settled against the monitor the doctor's own work panel is on.
/// </summary>
internal static class ExternalReferralPlacement
{
	/// <summary>
	/// The caller acts on the kind: only MatchPanel carries bounds, while the other two leave
	/// placement to the window itself.
	/// </summary>
	internal enum Kind
	{
		/// <summary>Left where it sits, in the runtime's own default.</summary>
		AnchorToWidget,
		/// <summary>Match the work panel's bounds before it's shown.</summary>
		MatchPanel,
		/// <summary>Ask for whole-screen afterwards.</summary>
		Maximize
	}

	internal readonly record struct Bounds(double Left, double Top, double Width, double Height);

	/// <summary>
	/// The state of the doctor's work panel that the placement is planned from.
	/// </summary>
	internal readonly record struct PanelState(
		bool Exists,
		bool SessionHidden,
		bool Visible,
		bool Minimized,
		bool Maximized,
		Bounds Bounds);

	/// <summary>
	/// WPF reports a window's bounds as -32000 while it is parked off-screen.
	/// Anything that far off is not a monitor, so it is read as "no panel" and
	/// the window is anchored instead.
	/// </summary>
	/// <example>
	/// Parked at -32000 - not a real monitor, so anchor rather than match it.
	/// </example>
	/// <example>
	/// A window on a monitor left of the primary whose coordinates read negative -
	/// kept, as long as neither is at or below -9000.
	/// </example>
	/// <example>
	/// One past the threshold - kept ; only ≤ -9000 is "nowhere".
	/// </example>
	internal static bool IsParkedOffScreen(Bounds b) => b.Left <= -9000 || b.Top <= -9000;

	internal readonly record struct Placement(Kind Kind, Bounds? Bounds);

	/// <summary>
	/// Every reading that cannot be trusted falls through to
	/// <see cref="Kind.AnchorToWidget"/>.
	/// </summary>
	/// <example>
	/// No panel, session hidden, not visible or minimized - anchored fresh.
	/// </example>
	/// <example>
	/// Maximised - asks for the whole screen, with no bounds to match.
	/// </example>
	/// <example>
	/// Parked off-screen - anchored fresh.
	/// </example>
	/// <example>
	/// Restored - matches the panel's bounds, each size no smaller than its floor.
	/// </example>
	/// <example>
	/// A panel whose width or height is not positive - anchored, so such bounds
	/// never reach the window.
	/// </example>
	internal static Placement Plan(PanelState panel,
		double minWidth, double minHeight)
	{
		// A panel that is absent, hidden or minimised gives no position to follow, so these cases
		// are settled before its bounds are read.
		if (!panel.Exists || panel.SessionHidden || !panel.Visible || panel.Minimized)
		{
			return new Placement(Kind.AnchorToWidget, null);
		}

		// Maximised is checked before the bounds, so a maximised panel is never rejected as parked
		// or zero-sized.
		if (panel.Maximized)
		{
			return new Placement(Kind.Maximize, null);
		}

		var bounds = panel.Bounds;
		// The negated comparisons also reject NaN, which would pass a plain "<= 0" test and reach
		// the window.
		if (IsParkedOffScreen(bounds) || !(bounds.Width > 0) || !(bounds.Height > 0))
		{
			return new Placement(Kind.AnchorToWidget, null);
		}

		// Only the size is floored, so the window opens where the panel sits. A 300x200 panel with
		// minimums of 600 and 400 becomes 600x400 at the same corner.
		return new Placement(Kind.MatchPanel, new Bounds(
			bounds.Left,
			bounds.Top,
			Math.Max(bounds.Width, minWidth),
			Math.Max(bounds.Height, minHeight)));
	}

	/// <summary>
	/// Fits the bounds inside the given working area, shrinking them to it
	/// where they are larger and shifting them back in where they overhang.
	/// </summary>
	/// <example>
	/// Fits entirely inside the work area - returned unchanged.
	/// </example>
	/// <example>
	/// Overhanging the right edge - shifted back in.
	/// </example>
	/// <example>
	/// Overhanging the bottom - shifted up.
	/// </example>
	internal static Bounds ClampToWorkArea(Bounds b, Bounds workArea)
	{
		// The size is cut down first so the shift below always has room: a 1200-wide window in a
		// 1000-wide area becomes 1000 wide.
		double width = Math.Min(b.Width, workArea.Width);
		double height = Math.Min(b.Height, workArea.Height);

		// Max is applied after Min, so the left edge wins when the window can't fit. In an area at
		// 0 wide 1000, a 400-wide window at left 800 moves to 600.
		double left = Math.Max(
			workArea.Left,
			Math.Min(b.Left, workArea.Left + workArea.Width - width));
		double top = Math.Max(
			workArea.Top,
			Math.Min(b.Top, workArea.Top + workArea.Height - height));

		return new Bounds(left, top, width, height);
	}
}
