namespace DRADEREX.Pathfinder.Business.Managers
{
	/// <summary>
	/// Progress of a SmartPath search: steps sequenced so far and in all. Returning true cancels
	/// the search.
	/// </summary>
	public delegate bool SequenceDelegate(int currentStepNumber, int totalSteps);
}
