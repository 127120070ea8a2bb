/*
 * Decides which culture the application uses, taking it from the stored language setting or from a
 * language picker dialog. LoadLanguage handles start-up: it uses the stored name, or forces the
 * dialog when that name is empty. The public SelectLanguage lets the user change the language
 * later. Both paths end in PersistAndSetLanguage, which stores the chosen culture and applies it.
 */
using System.Globalization;
using System.Resources;
using System.Windows.Forms;

using DRADEREX.Pathfinder.Data.DataObjects;
using DRADEREX.Pathfinder.Data.Global;
using DRADEREX.Pathfinder.Utilities;
using DRADEREX.Pathfinder.ViewPresenter.Ported.Dialogs;
using DRADEREX.Pathfinder.ViewPresenter.Resources;

namespace DRADEREX.Pathfinder.ViewPresenter.Ported.Business
{
    public class LanguageManager
    {
        /// <summary>
        /// Holds the culture chosen by the last load or dialog; it is null until one of them sets
        /// it.
        /// </summary>
        private CultureInfo selectedLanguage;

        public LanguageManager()
        {
            selectedLanguage = null;
        }

        /// <summary>
        /// Returns true when a language name is already stored.
        /// </summary>
        public bool LanguageExists()
        {
            string currentLanguage = string.Empty;
            currentLanguage = GeneralInformation.Instance.CurrentLanguage;
            return (currentLanguage != string.Empty);
        }

        public CultureInfo LoadLanguage()
        {
            string currentLanguage = string.Empty;
            currentLanguage = GeneralInformation.Instance.CurrentLanguage;
            if (currentLanguage == string.Empty)
            {
                SelectLanguage(true);
            }
            else
            {
                selectedLanguage = new CultureInfo(currentLanguage);
            }
            return PersistAndSetLanguage();
        }

        public bool SelectLanguage()
        {
            // Seeding with the stored culture means the dialog only counts as a change when a
            // different name is picked.
            selectedLanguage = new CultureInfo(GeneralInformation.Instance.CurrentLanguage);
            if (SelectLanguage(false))
            {
                PersistAndSetLanguage();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Writes the culture's name back to settings and pushes the culture to the global data and
        /// both resource classes.
        /// </summary>
        private CultureInfo PersistAndSetLanguage()
        {
            GeneralInformation.Instance.CurrentLanguage = selectedLanguage.Name;
            GlobalData.Instance.CurrentLanguage = selectedLanguage;
            FormResource.Culture = selectedLanguage;
            MessageResource.Culture = selectedLanguage;
            return selectedLanguage;
        }


        /// <summary>
        /// Returns true only when the dialog returns OK with a culture whose Name differs from
        /// selectedLanguage. For example, if "de-DE" is stored and "de-DE" is picked, it returns
        /// false.
        /// </summary>
        private bool SelectLanguage(bool forceSelection)
        {
            string currentLanguage = string.Empty;
            currentLanguage = GeneralInformation.Instance.CurrentLanguage;
            using (SelectLanguageDialog languagePicker = new SelectLanguageDialog(currentLanguage, forceSelection))
            {
                if (languagePicker.ShowDialog() == DialogResult.OK)
                {
                    if (selectedLanguage == null || selectedLanguage.Name != languagePicker.SelectedLanguage.Name)
                    {
                        selectedLanguage = languagePicker.SelectedLanguage;
                        return true;
                    }
                    return false;
                }
            }
            return false;
        }
    }
}
