/*
 * One straight line of a wireframe, in inches. Index is the profile feature the line belongs to
 * (-1 for the extents line). AngleInSpace, Slope and Intercept are worked out from the two points,
 * so a line that is scaled or mirrored by a drawing control keeps them right; Slope and Intercept
 * are null for a vertical line. StartAngle and SweepAngle carry, for the chords of a radius, the
 * direction at the start of the arc and the arc's signed turn in degrees (0 for other lines).
 */
using System;
using System.Drawing;

namespace DRADEREX.Pathfinder.Business.Managers.DataObjects
{
	/// <summary>
	/// A line of a profile or sequence wireframe.
	/// </summary>
	public class WireframeLine
	{
		#region Private Members

		private int index;
		private WireframeType type;
		private PointF startPoint;
		private PointF endPoint;
		private float startAngle;
		private float sweepAngle;

		#endregion Private Members

		#region Constructors

		/// <summary>
		/// An empty segment line of no feature.
		/// </summary>
		public WireframeLine()
			: this(-1, WireframeType.Segment, PointF.Empty, PointF.Empty, 0, 0)
		{
		}

		/// <summary>
		/// A line of no feature between two points.
		/// </summary>
		public WireframeLine(WireframeType type, PointF startPoint, PointF endPoint)
			: this(-1, type, startPoint, endPoint, 0, 0)
		{
		}

		/// <summary>
		/// A line of the feature at <paramref name="index"/>.
		/// </summary>
		/// <param name="index">Index of the profile feature the line belongs to.</param>
		/// <param name="type">Kind of line.</param>
		/// <param name="startPoint">Start of the line.</param>
		/// <param name="endPoint">End of the line.</param>
		/// <param name="startAngle">For a radius chord: the direction at the start of its arc, in degrees.</param>
		/// <param name="sweepAngle">For a radius chord: the arc's signed turn, in degrees.</param>
		public WireframeLine(int index, WireframeType type, PointF startPoint, PointF endPoint, float startAngle, float sweepAngle)
		{
			this.index = index;
			this.type = type;
			this.startPoint = startPoint;
			this.endPoint = endPoint;
			this.startAngle = startAngle;
			this.sweepAngle = sweepAngle;
		}

		#endregion Constructors

		#region Public Properties

		/// <summary>
		/// Index of the profile feature the line belongs to.
		/// </summary>
		public int Index
		{
			get { return index; }
			set { index = value; }
		}

		/// <summary>
		/// Kind of line.
		/// </summary>
		public WireframeType Type
		{
			get { return type; }
			set { type = value; }
		}

		/// <summary>
		/// Start of the line.
		/// </summary>
		public PointF StartPoint
		{
			get { return startPoint; }
			set { startPoint = value; }
		}

		/// <summary>
		/// End of the line.
		/// </summary>
		public PointF EndPoint
		{
			get { return endPoint; }
			set { endPoint = value; }
		}

		/// <summary>
		/// For a radius chord, the direction at the start of its arc in degrees.
		/// </summary>
		public float StartAngle
		{
			get { return startAngle; }
		}

		/// <summary>
		/// For a radius chord, the signed turn of its arc in degrees.
		/// </summary>
		public float SweepAngle
		{
			get { return sweepAngle; }
		}

		/// <summary>
		/// Direction from StartPoint to EndPoint in degrees, -180 to 180, counter-clockwise from
		/// the positive X axis.
		/// </summary>
		public float AngleInSpace
		{
			get
			{
				return (float)(Math.Atan2(endPoint.Y - startPoint.Y, endPoint.X - startPoint.X) * 180.0 / Math.PI);
			}
		}

		/// <summary>
		/// Slope of the line through both points; null for a vertical line.
		/// </summary>
		public float? Slope
		{
			get
			{
				float run = endPoint.X - startPoint.X;
				if (run == 0)
				{
					return null;
				}
				return (endPoint.Y - startPoint.Y) / run;
			}
		}

		/// <summary>
		/// Y at which the line through both points crosses the Y axis; null for a vertical line.
		/// </summary>
		public float? Intercept
		{
			get
			{
				float? slope = Slope;
				if (slope == null)
				{
					return null;
				}
				return startPoint.Y - slope.Value * startPoint.X;
			}
		}

		#endregion Public Properties
	}
}
