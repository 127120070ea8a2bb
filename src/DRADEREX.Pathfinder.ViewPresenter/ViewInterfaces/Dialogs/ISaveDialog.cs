/*
 * Defines the save dialog's contract. The view raises SaveProfile with a Boolean. The other side
 * sets the name, angle, thumbnail and features, and can call TrySaveAgain to repeat the attempt.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using DRADEREX.Pathfinder.Data.Interfaces;
using DRADEREX.Pathfinder.Utilities.Delegates;

namespace DRADEREX.Pathfinder.ViewPresenter.ViewInterfaces.Dialogs
{
    internal interface ISaveDialog : IView
    {
        #region Events

        event BoolDelegate SaveProfile;

        #endregion

        void Show();

        #region Properties

        Boolean IsSecondarySave { get; set; }
        Boolean SaveWithoutChanges { get; set; }
        String ProfileName { get; set; }
        Single ProfileOrientationAngle { get; set; }
        Boolean IsProfileNonGraphical { get; set; }
        Image ProfileThumbnail { get; set; }

        #endregion

        void SetProfileFeatures(IList<IProfileFeature> features);
        void TrySaveAgain();
    }
}
