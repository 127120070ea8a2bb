/*
 * Declares a callback signature reporting a changed parameter's id, value and state.
 */
namespace DRADEREX.Pathfinder.Data.DataObjects
{
	public delegate void ParameterChangedDelegate(object sender, int id, string currentValue, string state, bool sendToController);
}
