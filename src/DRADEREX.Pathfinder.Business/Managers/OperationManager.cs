/*
 * Keeps the place in the profile's operations that a run starts from or goes on at: the profile
 * being run, the index of its current operation and, within a radius bend, the current sub-step.
 */
using DRADEREX.Pathfinder.Data.Interfaces;

namespace DRADEREX.Pathfinder.Business.Managers
{
	/// <summary>
	/// The current operation of the profile being run.
	/// </summary>
	public class OperationManager
	{
		#region Private Members

		private static OperationManager instance;
		private IProfile currentProfile;
		private int currentOperationIndex;

		#endregion Private Members

		#region Singleton

		/// <summary>
		/// The one operation manager.
		/// </summary>
		public static OperationManager Instance
		{
			get
			{
				if (instance == null)
				{
					instance = new OperationManager();
				}
				return instance;
			}
		}

		private OperationManager()
		{
			currentProfile = null;
			currentOperationIndex = 0;
		}

		#endregion Singleton

		#region Public Properties

		/// <summary>
		/// The profile whose operations are run; a different profile starts again at its first
		/// operation.
		/// </summary>
		public IProfile CurrentProfile
		{
			get { return currentProfile; }
			set
			{
				if (value != currentProfile)
				{
					currentProfile = value;
					currentOperationIndex = 0;
				}
			}
		}

		/// <summary>
		/// Index of the current operation, never below 0 and, once a profile is set, within its
		/// operations.
		/// </summary>
		public int CurrentOperationIndex
		{
			get { return currentOperationIndex; }
			set
			{
				if (currentProfile != null && value >= currentProfile.Operations.Count)
				{
					value = currentProfile.Operations.Count - 1;
				}
				currentOperationIndex = (value < 0) ? 0 : value;
			}
		}

		/// <summary>
		/// Sets the sub-step a radius bend at the current operation goes on at (1 is the first).
		/// </summary>
		public int CurrentRadiusSubStepNumber
		{
			get
			{
				IOperation operation = CurrentOperation;
				return (operation != null) ? operation.CurrentSubStep : 1;
			}
			set
			{
				IOperation operation = CurrentOperation;
				if (operation != null)
				{
					if (operation.NumberOfSubSteps > 0 && value > operation.NumberOfSubSteps)
					{
						value = operation.NumberOfSubSteps;
					}
					operation.CurrentSubStep = value;
				}
			}
		}

		#endregion Public Properties

		#region Private Properties

		private IOperation CurrentOperation
		{
			get
			{
				if (currentProfile == null || currentOperationIndex >= currentProfile.Operations.Count)
				{
					return null;
				}
				return currentProfile.Operations[currentOperationIndex];
			}
		}

		#endregion Private Properties
	}
}
