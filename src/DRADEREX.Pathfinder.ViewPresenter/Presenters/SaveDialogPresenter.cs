/*
 * Lets the operator name a profile and save it, and rejects names that conflict. The caller sets
 * IsSecondarySave and then calls LoadProfile, which creates the view, records the profile's name,
 * ID and shared status, and fills the view. When the view asks to save, the entered name goes to
 * CurrentProfileManager's conflict check. On a conflict the error is shown and the dialog stays
 * open for another try. On success the thumbnail is captured and DialogClosed(true) is raised; a
 * cancel raises DialogClosed(false).
 */
using System;
using DRADEREX.Pathfinder.ViewPresenter.ViewInterfaces.Dialogs;
using DRADEREX.Pathfinder.ViewPresenter.PresenterInterfaces.Dialogs;
using DRADEREX.Pathfinder.Utilities.Delegates;
using DRADEREX.Pathfinder.Data.Interfaces;
using DRADEREX.Pathfinder.Business.Managers;
using DRADEREX.Pathfinder.Data.Enums;
using DRADEREX.Pathfinder.ViewPresenter.Views.Dialogs;
using DRADEREX.Pathfinder.ViewPresenter.Resources;
using DRADEREX.Pathfinder.Data.Global;
using System.Drawing;

namespace DRADEREX.Pathfinder.ViewPresenter.Presenters
{
    // Ignore Spelling: Presenter

    internal class SaveDialogPresenter : ISaveDialogPresenter
    {
        #region Private Data Members

        /// <summary>
        /// Carries whether the dialog ended in an accepted save (true) or a cancel (false).
        /// </summary>
        private BoolDelegate dialogClosed;

        /// <summary>
        /// Stays -1 until LoadProfile copies the profile's ID; it is passed to the conflict check
        /// with the name.
        /// </summary>
        private int profileID = -1;
        /// <summary>
        /// True for every ProfileType other than Local; it is passed to the conflict check.
        /// </summary>
        private bool isSharedProfile = false;

        private ISaveDialog view;
        private bool isDisposed = false;

        /// <summary>
        /// Copied to the view in LoadProfile, so it must be set before that call.
        /// </summary>
        private bool isSecondarySave;
        /// <summary>
        /// Starts empty and is replaced by the profile's name at load and by the view's text on
        /// every save attempt, including rejected ones.
        /// </summary>
        private string profileName;
        /// <summary>
        /// Stays null until a save passes the conflict check; a cancel leaves the previous value in
        /// place.
        /// </summary>
        private Image thumbnail;

        #endregion

        #region Public Events

        public event BoolDelegate DialogClosed
        {
            add { dialogClosed += value; }
            remove { dialogClosed -= value; }
        }

        #endregion

        #region Constructors

        public SaveDialogPresenter()
        {
            isSecondarySave = false;
            profileName = string.Empty;
            thumbnail = null;
        }

        ~SaveDialogPresenter()
        {
            Dispose();
        }

        #endregion

        #region IDisposable Members

        public void Dispose()
        {
            if (!isDisposed && view != null) DisposeView();
            isDisposed = true;
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only call if view is not null.
        /// </summary>
        private void DisposeView()
        {
            // SaveProfile is the only view event subscribed, so it is the only one removed.
            view.SaveProfile -= OnSaveProfile;

            view.Dispose();
        }

        #endregion

        #region ISaveDialogPresenter Members

        public bool IsSecondarySave { get { return isSecondarySave; } set { isSecondarySave = value; } }

        public string ProfileName { get { return profileName; } set { profileName = value; } }

        /// <summary>
        /// Read-only; it is set only in OnSaveProfile after a successful name check.
        /// </summary>
        public Image Thumbnail { get { return thumbnail; } }

        public void LoadProfile(IProfile profile, bool forceKeyboardPrompt)
        {
            // Each call builds a new view, and the handler is attached before the fields are
            // filled.
            view = new SaveDialog();
            view.SaveProfile += OnSaveProfile;

            this.profileName = profile.Name;
            this.profileID = profile.ID;
            this.isSharedProfile = profile.ProfileType != ProfileType.Local;
            view.ProfileName = profile.Name;
            view.ProfileThumbnail = profile.Thumbnail;
            view.ProfileOrientationAngle = profile.OrientationAngle;
            view.SetProfileFeatures(profile.ProfileFeatures);
            view.IsProfileNonGraphical = profile.IsNonGraphicalProfile;
            view.IsSecondarySave = this.isSecondarySave;
            // True only when the ID is not -1 and no prompt is forced: ID 42 with false gives
            // true, while ID -1 or forceKeyboardPrompt true gives false.
            view.SaveWithoutChanges = ((profile.ID != -1) && !forceKeyboardPrompt);
            view.Show();
            view.Focus();
        }

        #endregion

        #region Event Handling Methods

        private void OnSaveProfile(bool isSave)
        {
            // A cancel, or a save with no view, closes the dialog with false.
            if (isSave && view != null)
            {
                profileName = view.ProfileName;
                string errorText = string.Empty;
                // Returns false on a conflict and puts the message in errorText.
                bool ret = CurrentProfileManager.Instance.CheckSaveProfileNameConflict(profileName, profileID, isSharedProfile, out errorText);
                if (!ret)
                {
                    // errorText is used as a format string, with Environment.NewLine filling {0}.
                    MessageDialogPresenter.ShowOKMessageDialog(string.Format(errorText, Environment.NewLine));
                    // The dialog stays open and no event is raised, so the operator can change the
                    // name and try again.
                    view.TrySaveAgain();
                }
                else
                {
                    // The thumbnail is taken before CloseDialog disposes the view.
                    thumbnail = view.ProfileThumbnail;
                    CloseDialog(true);
                }
            }
            else
            {
                CloseDialog(false);
            }
        }

        #endregion

        #region Private Methods

        private void CloseDialog(bool value)
        {
            // The view is torn down before subscribers receive the result.
            if (view != null) DisposeView();
            Fire_DialogClosed(value);
        }

        private void Fire_DialogClosed(bool isSave)
        {
            if (dialogClosed != null)
                dialogClosed(isSave);
        }

        #endregion	
    }
}
