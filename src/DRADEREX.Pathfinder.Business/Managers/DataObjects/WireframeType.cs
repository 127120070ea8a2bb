/*
 * The kinds of line a wireframe is built from. WireframeManager produces Image (the extents of the
 * whole drawing, always the first line), Segment (a profile feature's own line: segments, the short
 * fold of a hem and the chords of a radius), Linear and AfterBendProfile (the part in the machine
 * before and after the current sequence step). The drawing controls add StartPoint and EndPoint
 * vertex markers, DoubleLine paint indicators, and Poly and Radius outline pieces of their own.
 */
namespace DRADEREX.Pathfinder.Business.Managers.DataObjects
{
	/// <summary>
	/// Type of a <see cref="WireframeLine"/>; decides how the drawing controls draw and label it.
	/// </summary>
	public enum WireframeType
	{
		/// <summary>A line of a profile feature of the finished profile.</summary>
		Segment,
		/// <summary>A second, parallel line (painted side indicator).</summary>
		DoubleLine,
		/// <summary>A vertex marker at the start of a feature.</summary>
		StartPoint,
		/// <summary>A marker at the free end of the profile.</summary>
		EndPoint,
		/// <summary>The extents of the whole drawing: StartPoint holds the maxima, EndPoint the minima.</summary>
		Image,
		/// <summary>A line of the part as it lies in the machine before the current step; the
		/// drawing base draws these plainly, so the finished profile's segments are the same value.</summary>
		Linear = Segment,
		/// <summary>A piece of a polygon outline.</summary>
		Poly,
		/// <summary>A piece of a radius outline.</summary>
		Radius,
		/// <summary>A line of the part as it will be after the current step.</summary>
		AfterBendProfile
	}
}
