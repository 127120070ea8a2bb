/*
 * What the configured machine can do and how it looks. The capability flags come from the machine
 * type, black box and options in GeneralInformation and from the parameters the machine type's
 * parameter collection keeps (a machine type drops the parameters of what it lacks). The tool
 * shapes and interference zones the sequence drawing shows are built from the machine parameters
 * (backgauge travel, clamping surface and opening, bending beam angle), in inches with the bend
 * line at the origin, the table behind it and the bending beam in front, then scaled and turned
 * into drawing coordinates (Y down). CommunicationProxy is the link to the controller.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using DRADEREX.Pathfinder.Data.Collections;
using DRADEREX.Pathfinder.Data.DataObjects;
using DRADEREX.Pathfinder.Data.Enums;
using DRADEREX.Pathfinder.Data.Interfaces;
using DRADEREX.Pathfinder.Data.Managers;

namespace DRADEREX.Pathfinder.Business.Managers
{
	/// <summary>
	/// The machine's capabilities, shapes and controller link.
	/// </summary>
	public class MachineManager
	{
		#region Constants

		/// <summary>
		/// Corners used for the bending beam's swept zone.
		/// </summary>
		private const int SWEEP_SEGMENTS = 12;

		#endregion Constants

		#region Private Members

		private static MachineManager instance;
		private ICommunicationProxy communicationProxy;

		#endregion Private Members

		#region Singleton

		/// <summary>
		/// The one machine manager.
		/// </summary>
		public static MachineManager Instance
		{
			get
			{
				if (instance == null)
				{
					instance = new MachineManager();
				}
				return instance;
			}
		}

		private MachineManager()
		{
			communicationProxy = new Communication.CommunicationProxy();
		}

		#endregion Singleton

		#region Controller

		/// <summary>
		/// The link to the machine's controller.
		/// </summary>
		public ICommunicationProxy CommunicationProxy
		{
			get { return communicationProxy; }
			set { communicationProxy = value; }
		}

		#endregion Controller

		#region Capabilities

		/// <summary>
		/// The clamping beam works hydraulically at a set pressure: a hydraulic machine type, or one
		/// that keeps clamp pressure parameters.
		/// </summary>
		public bool IsHydraulicWithPressure
		{
			get
			{
				return GeneralInformation.Instance.CurrentMachineType == MachineType.JouanelHydraulic ||
					HasParameter(Parameters.ClampingBeamMinimumClampPressure);
			}
		}

		/// <summary>
		/// The radius adjustment option is installed.
		/// </summary>
		public bool IsRadiusAdjustmentEnabled
		{
			get { return (GeneralInformation.Instance.CurrentMachineOptions & MachineOptions.RADIUSADJUSTMENT) != 0; }
		}

		/// <summary>
		/// The shear option is installed.
		/// </summary>
		public bool IsShearEnabled
		{
			get { return (GeneralInformation.Instance.CurrentMachineOptions & MachineOptions.SHEAR) != 0; }
		}

		/// <summary>
		/// The backgauge is driven over SERCOS.
		/// </summary>
		public bool IsSERCOSEnabled
		{
			get { return (GeneralInformation.Instance.CurrentMachineOptions & MachineOptions.SERCOS) != 0; }
		}

		/// <summary>
		/// The fourth axis turns the clamping beam: the machine has its parameters but not the radius
		/// adjustment that would use it otherwise.
		/// </summary>
		public bool IsClampRotateEnabled
		{
			get { return HasParameter(Parameters.RadiusEncoderDirection) && !IsRadiusAdjustmentEnabled; }
		}

		/// <summary>
		/// A beam moves at a fast and a slow speed (the machine keeps both speeds of it).
		/// </summary>
		public bool HasTwoSpeedBeam
		{
			get
			{
				return (HasParameter(Parameters.BendAngleFast) && HasParameter(Parameters.BendAngleSlow)) ||
					(HasParameter(Parameters.ClampFastSpeed) && HasParameter(Parameters.ClampSlowSpeed));
			}
		}

		/// <summary>
		/// The backgauge has fingers that are set up apart (finger distance and offset parameters).
		/// </summary>
		public bool CanSetupMultipleBackgaugeFingers
		{
			get { return HasParameter(Parameters.BackgaugeFingerDistance) && HasParameter(Parameters.BackgaugeFingerOffset); }
		}

		/// <summary>
		/// Some axis works from an incremental encoder and must be referenced after power-up: the
		/// backgauge unless SERCOS drives it, and any beam whose encoder can be referenced.
		/// </summary>
		public bool NeedToReferenceSomeAxis
		{
			get
			{
				return (!IsSERCOSEnabled && HasParameter(Parameters.BackgaugeEncoderDirection)) ||
					CanReferenceBendingBeamEncoder || CanReferenceClampingBeamEncoder || CanReferenceRadiusAdjustmentEncoder;
			}
		}

		/// <summary>
		/// The bending beam has an encoder that can be referenced.
		/// </summary>
		public bool CanReferenceBendingBeamEncoder
		{
			get { return HasParameter(Parameters.BendingBeamEncoderDirection); }
		}

		/// <summary>
		/// The clamping beam has an encoder that can be referenced.
		/// </summary>
		public bool CanReferenceClampingBeamEncoder
		{
			get { return HasParameter(Parameters.ClampingBeamEncoderDirection); }
		}

		/// <summary>
		/// The radius adjustment is installed and has an encoder that can be referenced.
		/// </summary>
		public bool CanReferenceRadiusAdjustmentEncoder
		{
			get { return IsRadiusAdjustmentEnabled && HasParameter(Parameters.RadiusEncoderDirection); }
		}

		#endregion Capabilities

		#region Shapes

		/// <summary>
		/// The table: from behind the backgauge's farthest position to the bend line, as deep as
		/// the clamping surface.
		/// </summary>
		public PointF[] GetCurrentScaledTableShape(float scaleFactor)
		{
			float depth = Parameter.BackgaugeMaximumPosition.CurrentValue + ToolSize;
			float height = ToolSize;
			return Scale(scaleFactor, new PointF[]
			{
				new PointF(0, 0), new PointF(-depth, 0), new PointF(-depth, -height), new PointF(0, -height)
			});
		}

		/// <summary>
		/// The backgauge finger standing on the table at the given distance behind the bend line.
		/// </summary>
		public PointF[] GetCurrentScaledBackgaugeShape(float scaleFactor, float backgaugePosition)
		{
			float size = ToolSize / 2;
			return Scale(scaleFactor, new PointF[]
			{
				new PointF(-backgaugePosition, 0), new PointF(-backgaugePosition - size, 0),
				new PointF(-backgaugePosition - size, size), new PointF(-backgaugePosition, size)
			});
		}

		/// <summary>
		/// The clamping beam open to the given height: its clamping surface behind the bend line
		/// and its nose leaning back as far as the bending beam folds.
		/// </summary>
		public PointF[] GetCurrentScaledClampingBeamShape(float scaleFactor, float clampingBeamPosition)
		{
			return Scale(scaleFactor, ClampingBeamOutline(clampingBeamPosition));
		}

		/// <summary>
		/// The bending beam in front of the bend line, folded up by the given angle in degrees.
		/// </summary>
		public PointF[] GetCurrentScaledBendingBeamShape(float scaleFactor, float bendingBeamPosition)
		{
			float width = BendingBeamWidth(ToolSize);
			float height = ToolSize;
			PointF[] outline = new PointF[]
			{
				new PointF(0, 0), new PointF(width, 0), new PointF(width, -height), new PointF(0, -height)
			};
			for (int i = 0; i < outline.Length; i++)
			{
				outline[i] = Sequencer.Sequencer.Rotate(outline[i], bendingBeamPosition);
			}
			return Scale(scaleFactor, outline);
		}

		/// <summary>
		/// Where a flange swinging behind the bend line meets the clamping beam: the beam at its
		/// smallest opening.
		/// </summary>
		public IList<PointF[]> GetCurrentScaledInnerInterferencePolygons(float scaleFactor)
		{
			List<PointF[]> polygons = new List<PointF[]>();
			polygons.Add(Scale(scaleFactor, ClampingBeamOutline(Parameter.ClampingBeamMinimumOpeningHeight.CurrentValue)));
			return polygons;
		}

		/// <summary>
		/// Where a flange in front of the bend line meets the bending beam: the zone the beam sweeps
		/// up to its largest angle.
		/// </summary>
		public IList<PointF[]> GetCurrentScaledOuterInterferencePolygons(float scaleFactor)
		{
			float reach = BendingBeamWidth(ToolSize);
			float maximumAngle = Parameter.BendingBeamMaximumAngle.CurrentValue;
			PointF[] sweep = new PointF[SWEEP_SEGMENTS + 2];
			sweep[0] = new PointF(0, 0);
			for (int i = 0; i <= SWEEP_SEGMENTS; i++)
			{
				sweep[i + 1] = Sequencer.Sequencer.Advance(PointF.Empty, maximumAngle * i / SWEEP_SEGMENTS, reach);
			}
			List<PointF[]> polygons = new List<PointF[]>();
			polygons.Add(Scale(scaleFactor, sweep));
			return polygons;
		}

		#endregion Shapes

		#region Internal Methods

		/// <summary>
		/// How far the bending beam reaches in front of the bend line: as far as the clamping
		/// surface reaches behind it.
		/// </summary>
		internal static float BendingBeamWidth(float clampingBeamSurfaceDimension)
		{
			return clampingBeamSurfaceDimension;
		}

		#endregion Internal Methods

		#region Private Methods

		private static ParameterCollectionBase Parameter
		{
			get { return CollectionManager.Instance.Parameters; }
		}

		/// <summary>
		/// Size the tools are drawn at: the depth of the clamping surface.
		/// </summary>
		private static float ToolSize
		{
			get { return Parameter.ClampingBeamSurfaceDimension.CurrentValue; }
		}

		/// <summary>
		/// Whether the machine type's parameter collection keeps the parameter.
		/// </summary>
		private static bool HasParameter(int parameterID)
		{
			return Parameter.GetValueTypeByParameterID(parameterID) != typeof(object);
		}

		/// <summary>
		/// The clamping beam's outline at an opening, in machine inches.
		/// </summary>
		private static PointF[] ClampingBeamOutline(float opening)
		{
			float surface = ToolSize;
			float height = ToolSize * 2;
			PointF nose = Sequencer.Sequencer.Advance(new PointF(0, opening), Parameter.BendingBeamMaximumAngle.CurrentValue, height);
			return new PointF[]
			{
				new PointF(0, opening), new PointF(-surface, opening), new PointF(-surface - height, opening + height),
				new PointF(Math.Min(nose.X, -surface), opening + height), nose
			};
		}

		/// <summary>
		/// Machine inches to drawing units: scaled, Y pointing down.
		/// </summary>
		private static PointF[] Scale(float scaleFactor, PointF[] points)
		{
			PointF[] scaled = new PointF[points.Length];
			for (int i = 0; i < points.Length; i++)
			{
				scaled[i] = new PointF(points[i].X * scaleFactor, -points[i].Y * scaleFactor);
			}
			return scaled;
		}

		#endregion Private Methods
	}
}
