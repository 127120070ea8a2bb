namespace DRADEREX.Pathfinder.Data.Enums
{
	/// <summary>
	/// Error types that are possible with a list of profile features.
	/// </summary>
	public enum ProfileFeatureErrorType : uint
	{
		/// <summary>
		/// There was no error.
		/// </summary>
		None			= 0x00,
		/// <summary>
		/// The profile doesn't have at least three features.
		/// </summary>
		NotAtLeastThreeFeatures	= 0x01,
		/// <summary>
		/// The profile starts with a hem.
		/// </summary>
		StartWithHem			= 0x02,
		/// <summary>
		/// The profile starts with an angle.
		/// </summary>
		StartWithAngle			= 0x04,
		/// <summary>
		/// The profile starts with a radius.
		/// </summary>
		StartWithRadius			= 0x08,
		/// <summary>
		/// The profile ends with a hem.
		/// </summary>
		EndWithHem				= 0x10,
		/// <summary>
		/// The profile ends with an angle.
		/// </summary>
		EndWithAngle			= 0x20,
		/// <summary>
		/// The profile ends with a radius.
		/// </summary>
		EndWithRadius			= 0x40,
		/// <summary>
		/// There are two angles next to each other.
		/// </summary>
		AngleAngle				= 0x80,
		/// <summary>
		/// There is an angle next to a hem.
		/// </summary>
		AngleHem				= 0x100,
		/// <summary>
		/// There is an angle next to a radius.
		/// </summary>
		AngleRadius				= 0x200,
		/// <summary>
		/// There are two hems next to each other.
		/// </summary>
		HemHem					= 0x400,
		/// <summary>
		/// There is a hem next to a radius.
		/// </summary>
		HemRadius				= 0x800,
		/// <summary>
		/// There are two radiuses next to each other.
		/// </summary>
		RadiusRadius			= 0x1000,
		/// <summary>
		/// There are two segments next to each other.
		/// </summary>
		SegmentSegment			= 0x2000
	}
}
