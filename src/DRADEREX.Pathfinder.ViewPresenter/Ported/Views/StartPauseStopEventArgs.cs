/*
 * Event arguments holding one StartPauseStopActivity value, given at construction and replaceable
 * later through the Activity property's public setter.
 */
using System;
using DRADEREX.Pathfinder.Data;

namespace DRADEREX.Pathfinder.ViewPresenter.Ported.Views
{
	internal class StartPauseStopEventArgs : System.EventArgs
	{
		private StartPauseStopActivity activity;

		public StartPauseStopEventArgs(StartPauseStopActivity activity)
		{
			this.activity = activity;
		}

		public StartPauseStopActivity Activity
		{
			get { return activity; }
			set { activity = value; }
		}
	}
}
