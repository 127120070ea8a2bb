/*
 * Defines the job confirmation summary dialog. The other side sets the identifier and the
 * confirmation and completion-summary lists, then calls Show and listens for DialogClosed and
 * ConfirmButtonClicked.
 */
using System;
using System.Collections.Generic;

using DRADEREX.Pathfinder.Utilities.Delegates;
using DRADEREX.Pathfinder.Data.Interfaces;

namespace DRADEREX.Pathfinder.ViewPresenter.ViewInterfaces.Dialogs.Job
{
    internal interface IJobConfirmationSummaryDialog : IView
    {
        #region Events

        event EmptyDelegate DialogClosed;

        event EmptyDelegate ConfirmButtonClicked;

        #endregion

        #region Properties

        String Identifier { get; set; }

        IList<IJobConfirmation> JobConfirmations { get; set; }
        IList<IJobProfileCompletionSummary> JobProfileCompletionSummaries { get; set; }

        #endregion

        #region Methods

        void Show();

        #endregion
    }
}
