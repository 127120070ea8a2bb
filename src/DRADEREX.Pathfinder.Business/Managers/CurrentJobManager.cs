/*
 * Holds the job being produced (loaded from the job library) and reloads its notes from the
 * database when asked, so notes added elsewhere (the order desk) show.
 */
using DRADEREX.Pathfinder.Data.Interfaces;
using DRADEREX.Pathfinder.Data.Managers;

namespace DRADEREX.Pathfinder.Business.Managers
{
	/// <summary>
	/// The current job.
	/// </summary>
	public class CurrentJobManager
	{
		#region Private Members

		private static CurrentJobManager instance;
		private IJob currentJob;

		#endregion Private Members

		#region Singleton

		/// <summary>
		/// The one current job manager.
		/// </summary>
		public static CurrentJobManager Instance
		{
			get
			{
				if (instance == null)
				{
					instance = new CurrentJobManager();
				}
				return instance;
			}
		}

		private CurrentJobManager()
		{
			currentJob = null;
		}

		#endregion Singleton

		#region Public Members

		/// <summary>
		/// The job being produced; null when none is loaded.
		/// </summary>
		public IJob CurrentJob
		{
			get { return currentJob; }
			set { currentJob = value; }
		}

		/// <summary>
		/// Reloads the current job's notes from the database.
		/// </summary>
		public void RefreshCurrentJob()
		{
			if (currentJob != null)
			{
				IJob job = currentJob;
				DatabaseLoadManager.Instance.GetJobNotesByJob(ref job);
				currentJob = job;
			}
		}

		#endregion Public Members
	}
}
