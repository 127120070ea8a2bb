/*
 * The direction in which a sequence is shown step by step. The drawing controls take it where they
 * take the radius sub-step to show: going forward, a radius bend is shown from its first sub-step.
 */
namespace DRADEREX.Pathfinder.Sequencer
{
	/// <summary>
	/// Direction of travel through a sequence, as the radius sub-step number a step starts at.
	/// </summary>
	public static class SequencerDirection
	{
		/// <summary>
		/// Forward through the sequence: a radius bend starts at its first sub-step.
		/// </summary>
		public const int Forward = 1;
	}
}
