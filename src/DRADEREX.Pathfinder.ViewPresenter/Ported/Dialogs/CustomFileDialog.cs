/*
 * Shows a modal file picker that browses from a starting folder, lists its subfolders and the
 * files matching a search pattern, and hands back a chosen path through FileName in either Open or
 * Save mode. The constructor builds the controls and stores the mode, folder and pattern. The Load
 * handler then hooks the events, sets the texts and fills the list. The current folder in
 * rootFolder and the path in fileName are shared by the list, the name box, the up and new-folder
 * buttons and the OK handler, and each of these can change them. Folder entries carry a non-null
 * Tag and file entries a null one, which is how a selection tells them apart.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Windows.Forms;
using DRADEREX.Pathfinder.Utilities;
using DRADEREX.Pathfinder.Utilities.Delegates;
using DRADEREX.Pathfinder.ViewPresenter.Resources;
using DRADEREX.Pathfinder.ViewPresenter.Presenters;
using DRADEREX.Pathfinder.ViewPresenter.Views.Dialogs;
using DRADEREX.Pathfinder.CoreUserControls;

namespace DRADEREX.Pathfinder.ViewPresenter.Ported.Dialogs
{
    internal class CustomFileDialog : DialogBase
    {
        /// <summary>
        /// Passed to the name edit control as its length limit each time that control is
        /// initialised.
        /// </summary>
        private const int FILE_NAME_MAX_LENGTH = 20;

        /// <summary>
        /// Folder whose contents are listed. It is replaced when the user opens a subfolder or goes
        /// up, so every path built later is relative to where the user has browsed.
        /// </summary>
        private DirectoryInfo rootFolder;
        private CustomFileDialogMode mode;
        /// <summary>
        /// List entry being named while a folder is created; only this entry may finish a label
        /// edit.
        /// </summary>
        private ListViewItem newFolderItem;
        private string fileExtension;
        /// <summary>
        /// Result handed out by FileName. In Open mode it holds a full path; in Save mode it holds
        /// the typed text until OK adds the folder in front.
        /// </summary>
        private string fileName;
        /// <summary>
        /// True from the new-folder click until the folder is created or rejected for bad
        /// characters; while it is set, selection changes are ignored.
        /// </summary>
        private bool isCreatingFolder;
        /// <summary>
        /// Keeps CleanupControls from running again when Dispose is called more than once.
        /// </summary>
        private bool isDisposed;

        public CustomFileDialog(CustomFileDialogMode mode, string rootFolder, string fileExtension)
        {
            InitializeComponent();
            // Runs before the constructor arguments are stored; in the reverse order it would
            // reset mode, folder and extension to their defaults.
            InitializeInstanceVariables();
            InitializeUI();

            this.mode = mode;
            this.rootFolder = new DirectoryInfo(rootFolder);
            this.fileExtension = fileExtension;

            // Events are hooked and the list is filled in the Load handler, not here, so the
            // controls only react once the form loads.
            this.Load += CustomFileDialog_Load;
        }

        private void InitializeInstanceVariables()
        {
            rootFolder = null;
            mode = CustomFileDialogMode.Open;
            newFolderItem = null;
            fileExtension = string.Empty;
            fileName = string.Empty;
            isCreatingFolder = false;
        }

        /// <summary>
        /// Initializes the user interface.
        /// </summary>
        private void InitializeUI()
        {
            upDirectoryButton.Image = EvraTra.Common.ImageFactory.GetImage(EvraTra.Common.ImageFactory.ImageLibrary.GeneralUse_Glyphs,
                                    EvraTra.Common.ImageFactory.ImageCategory.Menus, "FolderUp_48");

            newDirectoryButton.Image = EvraTra.Common.ImageFactory.GetImage(EvraTra.Common.ImageFactory.ImageLibrary.GeneralUse_Glyphs,
                                                EvraTra.Common.ImageFactory.ImageCategory.Menus, "NewFolder_48");

            // The folder image is added first and the file image second, giving the indexes 0 and
            // 1 that PopulateListView and the new-folder button use for folders and files.
            fileImageList.Images.Add(EvraTra.Common.ImageFactory.GetImage(EvraTra.Common.ImageFactory.ImageLibrary.GeneralUse_Glyphs,
                                                EvraTra.Common.ImageFactory.ImageCategory.Menus, "Folder_48"));

            fileImageList.Images.Add(EvraTra.Common.ImageFactory.GetImage(EvraTra.Common.ImageFactory.ImageLibrary.GeneralUse_Glyphs,
                                                EvraTra.Common.ImageFactory.ImageCategory.Menus, "PathfinderRose_48"));

            // Label editing is on for every entry; the AfterLabelEdit handler cancels edits on
            // anything but a new folder.
            fileListView.LabelEdit = true;
        }

        protected override void RegisterUIEvents()
        {
            base.RegisterUIEvents();

            okButton.Click += okButton_Click;
            fileListView.AfterLabelEdit += fileListView_AfterLabelEdit;
            fileListView.SelectedIndexChanged += fileListView_SelectedIndexChanged;
            upDirectoryButton.Click += upDirectoryButton_Click;
            newDirectoryButton.Click += newDirectoryButton_Click;

            stringEditFileName.TextUpdated += stringEditFileName_TextUpdated;
            stringEditFileName.TextValidated += stringEditFileName_TextValidated;
        }

        /// <summary>
        /// Initializes the on load.
        /// </summary>
        private void InitializeOnLoad()
        {
            if (mode == CustomFileDialogMode.Save)
            {
                // Save mode proposes a default name built from the current date in year-month-day
                // form. It is a bare name, and OK later puts the current folder in front of it.
                fileName = string.Format("PB_{0}.sdf", DateTime.Now.ToString("yyyy-MM-dd"));
                stringEditFileName.InitData(fileName, FILE_NAME_MAX_LENGTH, false);
            }
            else
            {
                stringEditFileName.InitData("", FILE_NAME_MAX_LENGTH, false);
                fileName = string.Empty;
            }

            switch (mode)
            {
                case CustomFileDialogMode.Save:
                    this.Text = FormResource.FileSave;
                    okButton.Text = FormResource.Save;
                    break;
                case CustomFileDialogMode.Open:
                    this.Text = FormResource.FileOpen;
                    okButton.Text = FormResource.Open;
                    // Creating folders is offered only when saving.
                    newDirectoryButton.Visible = false;
                    break;
            }

            // The heading and list are filled only once the mode is known, and the same pair of
            // steps is repeated whenever the folder changes.
            availableFilesTextLabel.Text = string.Format(FormResource.AvailableFilesInDirectory, rootFolder.FullName);
            PopulateListView();
        }

        /// <summary>
        /// Translates the UI text.
        /// </summary>
        private void TranslateUIText()
        {
            fileNameTextLabel.Text = FormResource.FileName;
            // This OK caption is replaced by Open or Save in InitializeOnLoad, which the Load
            // handler runs afterwards.
            okButton.Text = FormResource.OK;
            cancelButton.Text = FormResource.Cancel;
        }

        /// <summary>
        /// Releases the unmanaged resources used by the <see cref="CustomFileDialog"/> class
        /// and optionally releases the managed resources.
        /// </summary>
        ~CustomFileDialog()
        {
            // Passing false leaves the components container undisposed in Dispose.
            Dispose(false);
        }

        /// <summary>
        /// Cleanups the controls.
        /// </summary>
        protected override void CleanupControls()
        {
            base.CleanupControls();
            this.Visible = false;
            UnregisterUIEvents();

            //Dispose controls of this form
            if (draderexKeyboard != null)
                draderexKeyboard.Dispose();
            if (stringEditFileName != null)
                stringEditFileName.Dispose();
        }

        protected override void UnregisterUIEvents()
        {
            // Detaches the same handlers that RegisterUIEvents attaches, so after cleanup the
            // dialog no longer reacts to its controls.
            okButton.Click -= okButton_Click;
            fileListView.AfterLabelEdit -= fileListView_AfterLabelEdit;
            fileListView.SelectedIndexChanged -= fileListView_SelectedIndexChanged;
            upDirectoryButton.Click -= upDirectoryButton_Click;
            newDirectoryButton.Click -= newDirectoryButton_Click;

            stringEditFileName.TextUpdated -= stringEditFileName_TextUpdated;
            stringEditFileName.TextValidated -= stringEditFileName_TextValidated;
        }

        #region Properties

        public string FileName
        {
            // Read after the dialog closes. In Open mode it is a full path; in Save mode it is the
            // name with the folder in front once OK was clicked.
            get { return fileName; }
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Handles the Load event of the CustomFileDialog control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void CustomFileDialog_Load(object sender, EventArgs e)
        {
            // Order matters: TranslateUIText sets a generic OK caption that InitializeOnLoad then
            // replaces with Open or Save.
            RegisterUIEvents();
            TranslateUIText();
            InitializeOnLoad();
        }


        /// <summary>
        /// Handles delegate when text is validated on textbox in the DRADEREXStringEditControl control.
        /// </summary>
        /// <param name="Text">The text.</param>
        private bool stringEditFileName_TextValidated(string Text)
        {
            // Returning false rejects the text. An empty name, or one with any character the
            // platform disallows in file names, shows a message instead.
            if (Text == string.Empty)
            {
                MessageDialogPresenter.ShowOKMessageDialog(MessageResource.ValidFileNameRequired);
                return false;
            }

            if (Text.IndexOfAny(System.IO.Path.GetInvalidFileNameChars()) > -1)
            {
                // The listed characters are only shown to the user; the check above uses the
                // platform's full set.
                string msg = string.Format(MessageResource.FileNameInvalidCharacters,
                                Environment.NewLine, "\\ / : * ? \" < > |");
                
                MessageDialogPresenter.ShowOKMessageDialog(msg);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Handles delegate when text is updated on textbox in the DRADEREXStringEditControl control.
        /// </summary>
        /// <param name="Text">The text.</param>
        private void stringEditFileName_TextUpdated(string Text)
        {
            // Open mode keeps a full path, which OK tests with File.Exists; for example, folder
            // C:\Data and text a.sdf give C:\Data\a.sdf. Save mode keeps the bare text.
            if (mode == CustomFileDialogMode.Open)
            {
                fileName = rootFolder.FullName + "\\" + Text;
            }
            else
            {
                fileName = Text;
            }
        }

        /// <summary>
        /// Handles the SelectedIndexChanged event of the fileListView control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void fileListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With no selection, or with a selection change made while a new folder is being
            // named, the folder and name stay as they are.
            if (fileListView.SelectedItems.Count == 0 || isCreatingFolder)
                return;

            // Files are added with a null Tag and folders with an empty-string Tag, so null means
            // a file was picked and its name is copied into the name box and the path.
            if (fileListView.SelectedItems[0].Tag == null)
            {
                //Selected file item
                stringEditFileName.InitData(fileListView.SelectedItems[0].Text, FILE_NAME_MAX_LENGTH, false);
                fileName = rootFolder.FullName + "\\" + fileListView.SelectedItems[0].Text;
            }
            else
            {
                //Selected folder item
                rootFolder = new DirectoryInfo(rootFolder.FullName + "\\" + fileListView.SelectedItems[0].Text);
                // Clicking a folder opens it: the list is refilled from the new folder and the
                // heading is updated.
                PopulateListView();
                availableFilesTextLabel.Text = string.Format(FormResource.AvailableFilesInDirectory, rootFolder.FullName);
            }
        }

        /// <summary>
        /// Handles the Click event of the upDirectoryButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void upDirectoryButton_Click(object sender, EventArgs e)
        {
            // Going up needs a separator in the path and a parent folder. At a drive root such as
            // C:\ the parent is null, so nothing changes.
            int lastBackSlash = rootFolder.FullName.LastIndexOf('\\');
            if (lastBackSlash > -1 && rootFolder.Parent != null)
            {
                rootFolder = rootFolder.Parent;
                PopulateListView();
                availableFilesTextLabel.Text = string.Format(FormResource.AvailableFilesInDirectory, rootFolder.FullName);
            }
        }

        /// <summary>
        /// Handles the Click event of the newDirectoryButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void newDirectoryButton_Click(object sender, EventArgs e)
        {
            isCreatingFolder = true;
            // Image index 0 shows the entry as a folder, and the empty-string Tag marks it as one
            // for the selection handler.
            newFolderItem = new ListViewItem(FormResource.NewFolder, 0);
            newFolderItem.Tag = "";
            fileListView.Items.Add(newFolderItem);
            // Starts in-place renaming; the folder is created on disk only when the edit ends in
            // fileListView_AfterLabelEdit.
            newFolderItem.BeginEdit();
        }
        /// <summary>
        /// Handles the Click event of the okButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void okButton_Click(object sender, EventArgs e)
        {
            //When in "save" mode, user editable text is the only thing in the filename, so prefix the current folder.
            if (mode == CustomFileDialogMode.Save)
            {
                // Save mode returns here without further checks, and the button's OK result closes
                // the dialog. A name taken from a list selection already starts with the folder
                // path and stays unchanged. A typed name such as a.sdf becomes the folder path, a
                // backslash and a.sdf.
                if (!fileName.StartsWith(rootFolder.FullName))
                {
                    fileName = rootFolder.FullName + "\\" + fileName;
                }
                return;
            }

            // The button's OK result is set before this handler runs. Resetting DialogResult to
            // None keeps the dialog open and returns focus to the name box.
            if (fileName == string.Empty && mode == CustomFileDialogMode.Open)
            {
                MessageDialogPresenter.ShowOKMessageDialog(MessageResource.ValidFileNameRequired);
                this.DialogResult = DialogResult.None;
                stringEditFileName.Focus();
                return;
            }

            // A name that does not lead to an existing file is refused the same way, with a
            // message naming the path tried.
            if (!File.Exists(fileName) && mode == CustomFileDialogMode.Open)
            {
                string msg = string.Format("{0}  {1}", string.Format(MessageResource.FileDoesNotExist, fileName),
                                                        MessageResource.ValidFileNameRequired);
                MessageDialogPresenter.ShowOKMessageDialog(msg);
                this.DialogResult = DialogResult.None;
                stringEditFileName.Focus();
            }
        }

        /// <summary>
        /// Handles the AfterLabelEdit event of the fileListView control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.LabelEditEventArgs"/> instance containing the event data.</param>
        private void fileListView_AfterLabelEdit(object sender, LabelEditEventArgs e)
        {
            // Only the entry made by the new-folder button may be renamed; edits to existing files
            // or folders are cancelled.
            if (!isCreatingFolder || fileListView.Items[e.Item] != newFolderItem)
            {
                e.CancelEdit = true;
                return;
            }

            // A null Label means the text was left unchanged, so only typed text is checked. Bad
            // characters drop the new folder entry and end folder creation.
            if (e.Label != null && e.Label.IndexOfAny(System.IO.Path.GetInvalidFileNameChars()) > -1)
            {
                string msg = string.Format(MessageResource.FolderNameInvalidCharacters, 
                                            System.Environment.NewLine, 
                                            "\\ / : * ? \" < > |");
                
                MessageDialogPresenter.ShowOKMessageDialog(msg);
                this.isCreatingFolder = false;
                e.CancelEdit = true;
                this.fileListView.Items.Remove(this.newFolderItem);
                return;
            }

            // When the text is unchanged, the default new-folder caption still on the item is used
            // as the name.
            string dirName = e.Label == null ? rootFolder.FullName + "\\" + newFolderItem.Text :
                                               rootFolder.FullName + "\\" + e.Label;

            // On success the entry stays in the list as a folder that can be opened. If the name
            // is taken, the message is shown and editing restarts with isCreatingFolder still set.
            if (!Directory.Exists(dirName))
            {
                Directory.CreateDirectory(dirName);
                newFolderItem.Selected = false;
                isCreatingFolder = false;
            }
            else
            {
                string msg = string.Format(MessageResource.FolderAlreadyExists, dirName);
                MessageDialogPresenter.ShowOKMessageDialog(msg);
                newFolderItem.BeginEdit();
            }
        }

        #endregion

        #region Private Helper Functions

        /// <summary>
        /// Populates the list view.
        /// </summary>
        private void PopulateListView()
        {
            // Nothing is listed until both an extension and a folder are set. If the folder is
            // missing, the previous entries are left in place.
            if (fileExtension != string.Empty && rootFolder != null)
            {
                if (!Directory.Exists(rootFolder.FullName))
                    return;

                fileListView.Items.Clear();
                // Subfolders come first, with image 0 and an empty-string Tag. Files follow with
                // image 1 and no Tag, and the selection handler relies on that difference.
                foreach (DirectoryInfo d in rootFolder.GetDirectories())
                {
                    //Add directories first
                    ListViewItem newItem = new ListViewItem(d.Name, 0);
                    newItem.Tag = "";
                    fileListView.Items.Add(newItem);
                }
                // The extension is used as a search pattern, so a value such as *.sdf lists the
                // matching files.
                foreach (FileInfo fi in rootFolder.GetFiles(fileExtension))
                {
                    //Then add files with the set file extension
                    fileListView.Items.Add(fi.Name, 1);
                }
            }
        }

        #endregion

        #region IDisposable Members

        /// <summary>
        /// Because this form is a secondary UI window, make sure to dispose of the object through
        /// the main UI window.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            //If called from another object's thread, invoke on the main UI thread.
            if (InvokeRequired)
            {
                // A call from another thread is queued on the UI thread, and this call returns at
                // once, before disposal has happened.
                DisposeDelegate dd = new DisposeDelegate(Dispose);
                BeginInvoke(dd, new object[] { disposing });
            }
            else
            {
                // The flag makes the cleanup run once, but base.Dispose is still called on every
                // pass.
                if (!isDisposed)
                {
                    CleanupControls();
                    // Clean up any components being used.
                    if (disposing)
                    {
                        if (components != null)
                            components.Dispose();
                    }
                }
                isDisposed = true;
                base.Dispose(disposing);
            }
        }

        #endregion

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.buttonTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.fileNameTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.fileNameTextLabel = new System.Windows.Forms.Label();
            this.stringEditFileName = new DRADEREX.Pathfinder.CoreUserControls.EditControls.DRADEREXStringEditControl();
            this.upperTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.fileListView = new System.Windows.Forms.ListView();
            this.fileImageList = new System.Windows.Forms.ImageList(this.components);
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.availableFilesTextLabel = new System.Windows.Forms.Label();
            this.upDirectoryButton = new System.Windows.Forms.Button();
            this.newDirectoryButton = new System.Windows.Forms.Button();
            this.keyboardPanel = new System.Windows.Forms.Panel();
            this.draderexKeyboard = new DRADEREX.Pathfinder.CoreUserControls.UserInput.DRADEREXKeyboard();
            this.buttonTableLayoutPanel.SuspendLayout();
            this.fileNameTableLayoutPanel.SuspendLayout();
            this.upperTableLayoutPanel.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.keyboardPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // okButton
            // 
            this.okButton.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(139, 3);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(120, 40);
            this.okButton.TabIndex = 0;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(401, 3);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(120, 40);
            this.cancelButton.TabIndex = 1;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // buttonTableLayoutPanel
            // 
            this.buttonTableLayoutPanel.AutoSize = true;
            this.buttonTableLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.buttonTableLayoutPanel.ColumnCount = 5;
            this.buttonTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.buttonTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.buttonTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
            this.buttonTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.buttonTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
            this.buttonTableLayoutPanel.Controls.Add(this.cancelButton, 3, 0);
            this.buttonTableLayoutPanel.Controls.Add(this.okButton, 1, 0);
            this.buttonTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.buttonTableLayoutPanel.Location = new System.Drawing.Point(0, 520);
            this.buttonTableLayoutPanel.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.buttonTableLayoutPanel.Name = "buttonTableLayoutPanel";
            this.buttonTableLayoutPanel.RowCount = 1;
            this.buttonTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.buttonTableLayoutPanel.Size = new System.Drawing.Size(662, 46);
            this.buttonTableLayoutPanel.TabIndex = 2;
            // 
            // fileNameTableLayoutPanel
            // 
            this.fileNameTableLayoutPanel.AutoSize = true;
            this.fileNameTableLayoutPanel.ColumnCount = 2;
            this.fileNameTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35F));
            this.fileNameTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 65F));
            this.fileNameTableLayoutPanel.Controls.Add(this.fileNameTextLabel, 0, 0);
            this.fileNameTableLayoutPanel.Controls.Add(this.stringEditFileName, 1, 0);
            this.fileNameTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fileNameTableLayoutPanel.Location = new System.Drawing.Point(2, 197);
            this.fileNameTableLayoutPanel.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.fileNameTableLayoutPanel.Name = "fileNameTableLayoutPanel";
            this.fileNameTableLayoutPanel.RowCount = 1;
            this.fileNameTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.fileNameTableLayoutPanel.Size = new System.Drawing.Size(658, 43);
            this.fileNameTableLayoutPanel.TabIndex = 0;
            // 
            // fileNameTextLabel
            // 
            this.fileNameTextLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.fileNameTextLabel.AutoSize = true;
            this.fileNameTextLabel.Location = new System.Drawing.Point(143, 12);
            this.fileNameTextLabel.Name = "fileNameTextLabel";
            this.fileNameTextLabel.Size = new System.Drawing.Size(84, 19);
            this.fileNameTextLabel.TabIndex = 5;
            this.fileNameTextLabel.Text = "File Name";
            this.fileNameTextLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // stringEditFileName
            // 
            this.stringEditFileName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.stringEditFileName.Location = new System.Drawing.Point(230, 7);
            this.stringEditFileName.Margin = new System.Windows.Forms.Padding(0, 7, 0, 0);
            this.stringEditFileName.Name = "stringEditFileName";
            this.stringEditFileName.Size = new System.Drawing.Size(428, 36);
            this.stringEditFileName.TabIndex = 0;
            // 
            // upperTableLayoutPanel
            // 
            this.upperTableLayoutPanel.ColumnCount = 1;
            this.upperTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.upperTableLayoutPanel.Controls.Add(this.fileNameTableLayoutPanel, 0, 2);
            this.upperTableLayoutPanel.Controls.Add(this.fileListView, 0, 1);
            this.upperTableLayoutPanel.Controls.Add(this.tableLayoutPanel4, 0, 0);
            this.upperTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.upperTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.upperTableLayoutPanel.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.upperTableLayoutPanel.Name = "upperTableLayoutPanel";
            this.upperTableLayoutPanel.RowCount = 3;
            this.upperTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.upperTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.upperTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.upperTableLayoutPanel.Size = new System.Drawing.Size(662, 244);
            this.upperTableLayoutPanel.TabIndex = 0;
            // 
            // fileListView
            // 
            this.fileListView.Activation = System.Windows.Forms.ItemActivation.OneClick;
            this.fileListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fileListView.LargeImageList = this.fileImageList;
            this.fileListView.Location = new System.Drawing.Point(2, 80);
            this.fileListView.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.fileListView.MultiSelect = false;
            this.fileListView.Name = "fileListView";
            this.fileListView.Size = new System.Drawing.Size(658, 109);
            this.fileListView.SmallImageList = this.fileImageList;
            this.fileListView.TabIndex = 0;
            this.fileListView.TabStop = false;
            this.fileListView.UseCompatibleStateImageBehavior = false;
            this.fileListView.View = System.Windows.Forms.View.List;
            // 
            // fileImageList
            // 
            this.fileImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.fileImageList.ImageSize = new System.Drawing.Size(32, 32);
            this.fileImageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.AutoSize = true;
            this.tableLayoutPanel4.ColumnCount = 3;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel4.Controls.Add(this.availableFilesTextLabel, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.upDirectoryButton, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.newDirectoryButton, 2, 0);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 1;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel4.Size = new System.Drawing.Size(656, 70);
            this.tableLayoutPanel4.TabIndex = 2;
            // 
            // availableFilesTextLabel
            // 
            this.availableFilesTextLabel.AutoSize = true;
            this.availableFilesTextLabel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.availableFilesTextLabel.Location = new System.Drawing.Point(2, 51);
            this.availableFilesTextLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.availableFilesTextLabel.Name = "availableFilesTextLabel";
            this.availableFilesTextLabel.Size = new System.Drawing.Size(512, 19);
            this.availableFilesTextLabel.TabIndex = 6;
            this.availableFilesTextLabel.Text = "Available Files";
            this.availableFilesTextLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // upDirectoryButton
            // 
            this.upDirectoryButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.upDirectoryButton.Location = new System.Drawing.Point(519, 3);
            this.upDirectoryButton.Name = "upDirectoryButton";
            this.upDirectoryButton.Size = new System.Drawing.Size(64, 64);
            this.upDirectoryButton.TabIndex = 7;
            this.upDirectoryButton.TabStop = false;
            this.upDirectoryButton.UseVisualStyleBackColor = true;
            // 
            // newDirectoryButton
            // 
            this.newDirectoryButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.newDirectoryButton.Location = new System.Drawing.Point(589, 3);
            this.newDirectoryButton.Name = "newDirectoryButton";
            this.newDirectoryButton.Size = new System.Drawing.Size(64, 64);
            this.newDirectoryButton.TabIndex = 8;
            this.newDirectoryButton.TabStop = false;
            this.newDirectoryButton.UseVisualStyleBackColor = true;
            // 
            // keyboardPanel
            // 
            this.keyboardPanel.Controls.Add(this.draderexKeyboard);
            this.keyboardPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.keyboardPanel.Location = new System.Drawing.Point(0, 244);
            this.keyboardPanel.Name = "keyboardPanel";
            this.keyboardPanel.Size = new System.Drawing.Size(662, 276);
            this.keyboardPanel.TabIndex = 8;
            // 
            // draderexKeyboard
            // 
            this.draderexKeyboard.BackColor = System.Drawing.Color.Transparent;
            this.draderexKeyboard.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.draderexKeyboard.CausesValidation = false;
            this.draderexKeyboard.Dock = System.Windows.Forms.DockStyle.Fill;
            this.draderexKeyboard.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.draderexKeyboard.IsInExpandedMode = false;
            this.draderexKeyboard.Location = new System.Drawing.Point(0, 0);
            this.draderexKeyboard.MinimumSize = new System.Drawing.Size(660, 275);
            this.draderexKeyboard.Name = "draderexKeyboard";
            this.draderexKeyboard.Size = new System.Drawing.Size(662, 276);
            this.draderexKeyboard.TabIndex = 0;
            this.draderexKeyboard.UseSendKeys = true;
            // 
            // CustomFileDialog
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(662, 566);
            this.ControlBox = false;
            this.Controls.Add(this.upperTableLayoutPanel);
            this.Controls.Add(this.keyboardPanel);
            this.Controls.Add(this.buttonTableLayoutPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.Name = "CustomFileDialog";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Save / Open File";
            this.buttonTableLayoutPanel.ResumeLayout(false);
            this.fileNameTableLayoutPanel.ResumeLayout(false);
            this.fileNameTableLayoutPanel.PerformLayout();
            this.upperTableLayoutPanel.ResumeLayout(false);
            this.upperTableLayoutPanel.PerformLayout();
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.keyboardPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Owns the image list and is disposed only when Dispose is called with true.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.TableLayoutPanel buttonTableLayoutPanel;
        private System.Windows.Forms.TableLayoutPanel fileNameTableLayoutPanel;
        private System.Windows.Forms.Label fileNameTextLabel;
        private System.Windows.Forms.TableLayoutPanel upperTableLayoutPanel;
        private System.Windows.Forms.Label availableFilesTextLabel;
        private System.Windows.Forms.ListView fileListView;
        private DRADEREX.Pathfinder.CoreUserControls.EditControls.DRADEREXStringEditControl stringEditFileName;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.Panel keyboardPanel;
        /// <summary>
        /// Disposed together with the name editor in CleanupControls, not through components.
        /// </summary>
        private DRADEREX.Pathfinder.CoreUserControls.UserInput.DRADEREXKeyboard draderexKeyboard;
        private System.Windows.Forms.Button upDirectoryButton;
        private System.Windows.Forms.Button newDirectoryButton;
        private System.Windows.Forms.ImageList fileImageList;
    }
}
