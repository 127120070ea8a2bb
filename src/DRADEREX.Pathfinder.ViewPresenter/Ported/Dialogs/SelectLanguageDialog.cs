/*
 * Shows a dialog listing six interface languages and returns the chosen one as a CultureInfo. The
 * constructor builds the controls, loads the fixed culture list with defaults, then overwrites the
 * starting language and forced-OK flag with its arguments before InitializeUI preselects the
 * matching row and enables or disables Cancel. Resource texts replace the designer captions only
 * when the form's Load event fires. The culture list, the list box items and the code switch share
 * one order, so list box row i always maps to availableLanguages[i].
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;

using DRADEREX.Pathfinder.ViewPresenter.Views;

using Resources = DRADEREX.Pathfinder.ViewPresenter.Resources;
using Delegates = DRADEREX.Pathfinder.Utilities.Delegates;
using Dialogs = DRADEREX.Pathfinder.ViewPresenter.Views.Dialogs;

#endregion

namespace DRADEREX.Pathfinder.ViewPresenter.Ported.Dialogs
{
    internal class SelectLanguageDialog : ViewPresenter.Views.Dialogs.DialogBase
    {
        #region Attributes

        /// <summary>
        /// Culture code the dialog opens with; only InitializeUI reads it to choose the preselected
        /// row, and it is not updated when the user changes the selection.
        /// </summary>
        private string selectedLanguage;
        /// <summary>
        /// When true, InitializeUI disables the Cancel button; the designer also hides the control
        /// box.
        /// </summary>
        private bool isForcedToOK;

        /// <summary>
        /// Cultures in list box order; SelectedLanguage indexes it with the list box's
        /// SelectedIndex, so adding or reordering a culture here needs the same change to
        /// InitializeUI's items and switch.
        /// </summary>
        private IList<CultureInfo> availableLanguages;

        /// <summary>
        /// Set by Dispose so CleanupControls runs once even if Dispose is called again or the
        /// finalizer runs later.
        /// </summary>
        private bool isDisposed;

        #endregion


        #region Control Event Declarations

        /// <summary>Required designer variable.</summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Label instructionLabel;
        private System.Windows.Forms.ListBox languageListBox;

        #endregion


        #region Constructor, Initialization, and Dispose

        public SelectLanguageDialog(string selectedLanguage, bool isForcedToOK)
        {
            // The controls must exist before InitializeUI touches cancelButton and
            // languageListBox.
            InitializeComponent();

            // Sets the defaults first so the two assignments below override them; swapping the
            // order would always open on English with Cancel enabled.
            InitializeInstanceVariables();

            this.selectedLanguage = selectedLanguage;
            this.isForcedToOK = isForcedToOK;

            InitializeUI();

            // Translation waits for Load, so the resource texts are read before the form is first
            // displayed rather than at construction.
            this.Load += new EventHandler(SelectLanguageDialog_Load);
        }

        private void InitializeInstanceVariables()
        {
            selectedLanguage = "en";
            isForcedToOK = false;

            availableLanguages = new List<CultureInfo>();
            availableLanguages.Add(new CultureInfo("en")); // English
            availableLanguages.Add(new CultureInfo("es")); // Spanish
            availableLanguages.Add(new CultureInfo("de")); // German
            availableLanguages.Add(new CultureInfo("fr")); // French
            availableLanguages.Add(new CultureInfo("ru")); // Russian
            availableLanguages.Add(new CultureInfo("zh-CHS")); // Chinese
        }

        private void InitializeUI()
        {
            cancelButton.Enabled = !isForcedToOK;

            languageListBox.Items.Clear();
            languageListBox.Items.Add(Resources.FormResource.LanguageEnglish);
            languageListBox.Items.Add(Resources.FormResource.LanguageSpanish);
            languageListBox.Items.Add(Resources.FormResource.LanguageGerman);
            languageListBox.Items.Add(Resources.FormResource.LanguageFrench);
            languageListBox.Items.Add(Resources.FormResource.LanguageRussian);
            languageListBox.Items.Add(Resources.FormResource.LanguageChinese);

            // Codes are compared exactly, and unknown or null codes take the default branch and
            // select English; for example "it" or "EN" both give index 0.
            int selectedIndex = -1;
            switch (selectedLanguage)
            {
                case "en":
                    selectedIndex = 0;
                    break;
                case "es":
                    selectedIndex = 1;
                    break;
                case "de":
                    selectedIndex = 2;
                    break;
                case "fr":
                    selectedIndex = 3;
                    break;
                case "ru":
                    selectedIndex = 4;
                    break;
                case "zh-CHS":
                    selectedIndex = 5;
                    break;
                default:
                    selectedIndex = 0;
                    break;
            }
            languageListBox.SelectedIndex = selectedIndex;
        }

        /// <inherits />
        protected override void RegisterUIEvents()
        {
            base.RegisterUIEvents();
        }

        #region Initialize Form

        private void InitializeOnLoad()
        {
        }

        #endregion

        #region Translate UI Text

        private void TranslateUIText()
        {
            Text = Resources.FormResource.SelectLanguage;
            instructionLabel.Text = Resources.MessageResource.SelectLanguage;
            okButton.Text = Resources.FormResource.OK;
            cancelButton.Text = Resources.FormResource.Cancel;
        }

        #endregion

        #region Destructor and Dispose

        /// <inherits />
        ~SelectLanguageDialog()
        {
            Dispose(false);
        }

        /// <inherits />
        protected override void CleanupControls()
        {
            base.CleanupControls();
            Visible = false;

            UnregisterUIEvents();
        }

        /// <inherits />
        protected override void UnregisterUIEvents()
        {
        }

        #endregion

        #endregion


        #region Event Handler Methods

        private void SelectLanguageDialog_Load(object sender, EventArgs e)
        {
            RegisterUIEvents();
            InitializeOnLoad();
            TranslateUIText();
        }

        #endregion


        #region Public Properties

        public CultureInfo SelectedLanguage
        {
            get
            {
                // SelectedIndex is -1 when no row is selected; the range check then falls back to
                // English, as it does for any index past the culture list.
                int selectedIndex = languageListBox.SelectedIndex;
                if ((selectedIndex >= 0) && (selectedIndex < availableLanguages.Count))
                    return availableLanguages[selectedIndex];
                return availableLanguages[0]; // English
            }
        }

        #endregion


        #region Operations

        /// <inherits />
        protected override void Dispose(bool disposing)
        {
            // When called off the thread that owns the form's handle, the call is re-posted to
            // that thread with BeginInvoke and returns at once, so disposal happens later and
            // asynchronously.
            if (this.InvokeRequired)
            {
                Utilities.Delegates.DisposeDelegate d = new Utilities.Delegates.DisposeDelegate(this.Dispose);
                this.BeginInvoke(d, new object[] { disposing });
                return;
            }

            if (!isDisposed)
            {
                CleanupControls();

                if (disposing)
                {
                    if (components != null) components.Dispose();
                }
            }
            // Only the local cleanup is guarded; base.Dispose runs on every call, including repeat
            // ones.
            isDisposed = true;

            base.Dispose(disposing);
        }

        #endregion


        #region Code generated by the Windows Form Designer

        /// <summary>Required method for Designer support - do not modify
        /// the contents of this method with the code editor.</summary>
        private void InitializeComponent()
        {
            this.instructionLabel = new System.Windows.Forms.Label();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.languageListBox = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            // 
            // instructionLabel
            // 
            this.instructionLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.instructionLabel.Location = new System.Drawing.Point(20, 20);
            this.instructionLabel.Name = "instructionLabel";
            this.instructionLabel.Size = new System.Drawing.Size(380, 70);
            this.instructionLabel.TabIndex = 47;
            this.instructionLabel.Text = "Please select the language for Pathfinder to use.";
            this.instructionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(154, 267);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(120, 45);
            this.okButton.TabIndex = 17;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(280, 267);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(120, 45);
            this.cancelButton.TabIndex = 18;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // languageListBox
            // 
            this.languageListBox.FormattingEnabled = true;
            this.languageListBox.ItemHeight = 19;
            this.languageListBox.Location = new System.Drawing.Point(20, 105);
            this.languageListBox.Name = "languageListBox";
            this.languageListBox.Size = new System.Drawing.Size(380, 156);
            this.languageListBox.TabIndex = 48;
            // 
            // SelectLanguageDialog
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(420, 323);
            this.ControlBox = false;
            this.Controls.Add(this.languageListBox);
            this.Controls.Add(this.instructionLabel);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "SelectLanguageDialog";
            this.Padding = new System.Windows.Forms.Padding(20);
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Select Language";
            this.TopMost = true;
            this.ResumeLayout(false);

        }

        #endregion
    }
}
