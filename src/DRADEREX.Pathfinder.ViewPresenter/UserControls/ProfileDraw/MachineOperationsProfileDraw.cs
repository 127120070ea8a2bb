using System;
using System.Drawing.Drawing2D;

using DRADEREX.Pathfinder.Data.Interfaces;
using DRADEREX.Pathfinder.Utilities;
using DRADEREX.Pathfinder.Business.Managers.DataObjects;

namespace DRADEREX.Pathfinder.ViewPresenter.UserControls.ProfileDraw
{
	/// <summary>
	/// User control for drawing the sequencer profile
	/// </summary>
	internal class MachineOperationsProfileDraw : SequencerProfileDraw
	{
		#region Private Vars
		private bool isDisposed;
		#endregion Private Vars

		#region Finalization
		/// <summary>
		/// Finalizer
		/// </summary>
		~MachineOperationsProfileDraw()
		{
			Dispose(false);
		}

		/// <summary>
		/// Dispose of the control
		/// </summary>
		/// <param name="disposing">True if we released managed resources</param>
		protected override void Dispose(bool disposing)
		{
			if(!isDisposed && disposing) CleanupControls();
			
			isDisposed = true;
			
			//Dispose of the base
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// Perform any needed control cleanup when disposing (not when finalizing)
		/// </summary>
		protected override void CleanupControls()
		{
			//Unregister all bound events
			Visible = false;
			SuspendLayout();
			UnregisterUIEvents();
			
			base.CleanupControls();
		}

		/// <summary>
		/// Unregister for events of interest
		/// </summary>
		protected override void UnregisterUIEvents()
		{
		}
		#endregion Finalization

		/// <summary>
        /// Brings the current sequence context of the drawing closer in sync with the Machine Operations data
		/// </summary>
        /// <param name="newBackgauge">The new backgauge position</param>
        /// <param name="newBendingBeam">The new bending beam position</param>
        /// <param name="newClampingBeam">The new clamping beam position</param>
        public void UpdateAxisPositions(float newBackgauge, float newBendingBeam,  float newClampingBeam)
        {
            bool forceLineListRecalculate = false;
            bool drawAgain = false;

            if (newBackgauge != backgaugePosition) // Back goes from Top To the Bottom player code moving away from back gauge is positive value code moving toward back gauge is negative value
            {
                backgaugePosition = newBackgauge;
                drawAgain = true;
            }

            if (newBendingBeam != Math.Abs(bendingBeamPosition)) // Up goes from Bottom To the Top player code moving away from Bending Beam is positive value code moving toward Bending Beam is negative value
            {
                bendingBeamPosition = (newBendingBeam * -1);

                // If the bending beam is fully up, recalculate line list (this moves the after bend profile)
                if (bendingBeamPosition >= 0)
                    forceLineListRecalculate = true;

                drawAgain = true;
            }

            if (newClampingBeam != Math.Abs(clampingBeamPosition)) // Left goes from Front To the Back player code moving away from back gauge is positive value code moving toward back gauge is negative value
            {
                clampingBeamPosition = (newClampingBeam * -1);
                drawAgain = true;
            }

            // If the bending beam is fully open, then allow line list recalculation
            if (forceLineListRecalculate)
                RebuildLineList();

            // Refresh drawing if any positions changed
            if (drawAgain)
                UpdateDrawing();
        }
		
		/// <summary>
		/// Update the current machine positions
		/// </summary>
		/// <param name="scaleFactor">The scale factor</param>
		protected override void UpdateMachinePositions(float scaleFactor)
		{
		}
		
		/// <summary>
		/// Update the UI by forcing a refresh
		/// </summary>
		private void UpdateDrawing()
		{
			// Check if we are running on a different thread
			if (InvokeRequired)
			{
				DRADEREX.Pathfinder.Utilities.Delegates.EmptyDelegate tempDelegate = new DRADEREX.Pathfinder.Utilities.Delegates.EmptyDelegate(UpdateDrawing);
				Invoke(tempDelegate, null);
			}
			else
            {
                shouldRescale = false; // Need to disable rescaling or part will draw out of view boundry (usually above)
				Refresh();
            }
		}
	}
}
