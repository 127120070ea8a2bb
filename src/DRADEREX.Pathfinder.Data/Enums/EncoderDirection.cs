namespace DRADEREX.Pathfinder.Data.Enums
{
	/// <summary>
	/// Specifies a rotation direction.
	/// </summary>
	public enum EncoderDirection
	{
		/// <summary>
		/// right handed rotation
		/// </summary>
		Clockwise = 0,
		/// <summary>
		/// left hand rotation
		/// </summary>
		CounterClockwise = 1
	}
}
