using System;using DRADEREX.Pathfinder.Data.Interfaces;namespace DRADEREX.Pathfinder.Data.DataObjects
{
	/// <summary>
	/// Delegate that's used when passing along a single profile feature. 
	/// </summary>
	/// <param name="feature">The profile feature.</param>
	public delegate void ProfileFeatureDelegate(IProfileFeature feature);
}
