using System;

namespace DRADEREX.Pathfinder.Updater.Exceptions
{
	/// <summary>
	/// Thrown when an object of the updater could not be created; its Source names the object's type.
	/// </summary>
	public class DRADEREXCreateObjectException : Exception
	{
		#region Construction
		public DRADEREXCreateObjectException(Type objectType, string message, Exception innerException)
			: base(message, innerException)
		{
			this.Source = objectType.FullName;
		}
		#endregion
	}
}
