/*
 * Runs one of four operations against a removable drive: copying the two log files, copying the
 * local database, restoring the local database from a file, or importing data from another
 * database. The chosen job is started on a thread-pool thread with BeginInvoke, and then the UI
 * thread shows a modal ProgressDialog. The worker and its callback send their result messages to
 * the dialog with Control.Invoke. Each worker first blocks on waitEvent_ until the dialog's Shown
 * event sets it. A successful restore or settings import sets shutDown_, and when the dialog
 * closes, FormClosed raises StopApplication.
 */
using System;
using System.IO;
using System.Runtime.Remoting.Messaging;
using System.Threading;
using System.Windows.Forms;

using DRADEREX.Pathfinder.Business;
using DRADEREX.Pathfinder.Business.Managers;
using DRADEREX.Pathfinder.Data.DataObjects;
using DRADEREX.Pathfinder.Data.Exceptions;
using DRADEREX.Pathfinder.Data.Managers;
using DRADEREX.Pathfinder.Utilities.Delegates;
using DRADEREX.Pathfinder.Utilities.WriteFiltering;
using DRADEREX.Pathfinder.ViewPresenter.Ported.Dialogs;
using DRADEREX.Pathfinder.ViewPresenter.Presenters;
using DRADEREX.Pathfinder.ViewPresenter.Resources;

namespace DRADEREX.Pathfinder.ViewPresenter.Ported.Business
{
    internal class BackupRestoreManager
    {
        /// <summary>
        /// File filter handed to CustomFileDialog, so only .sdf database files are offered on the
        /// drive.
        /// </summary>
        private const string EXTENSION = "*.sdf";

        private const string comLogFile_ = "DRADEREX_Comm.log";
        private const string systemLogFile = "DRADEREX_System.log";

        public event EmptyDelegate StopApplication;
        private BackupDatabaseDelegate backupRestoreDelegate_;
        private StringDelegate askQuestionDelegate_;
        private ImportDelegate importDelegate_;
        private IAsyncResult backupRestoreAsyncResult_;
        private ProgressDialog checkUpdateDialog_;
        private EmptyDelegate closeDialogDelegate_;
        /// <summary>
        /// Written on the UI thread before the worker starts and read by BackupCurrentDatabase, so
        /// the overwrite answer must be set before BeginInvoke.
        /// </summary>
        private bool overrideFile_ = false;
        /// <summary>
        /// Set on a worker thread by RestoreCallback or ImportData and read on the UI thread in
        /// FormClosed to decide whether the application stops.
        /// </summary>
        private bool shutDown_ = false;
        /// <summary>
        /// Auto-reset, so one Set from the dialog's Shown event releases exactly one WaitOne in
        /// the running worker.
        /// </summary>
        private AutoResetEvent waitEvent_;
        private bool isDisposed = false;

        ~BackupRestoreManager()
        {
            Dispose();
        }

        public void Dispose()
        {
            isDisposed = true;
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The flags are tested in order and only the first true one runs; materials, settings and
        /// profiles matter only for import. All per-run state and a new dialog are created on each
        /// call, and ShowDialog blocks here until the user closes the dialog.
        /// </summary>
        internal void BackupRestoreAsync(bool backupLog, bool backupAllDB, bool restoreAllDB, bool import, bool materials, bool settings, bool profiles)
        {
            overrideFile_ = false;
            shutDown_ = false;
            waitEvent_ = new AutoResetEvent(false);
            checkUpdateDialog_ = new ProgressDialog();
            checkUpdateDialog_.ShouldEnableCancel = true;
            checkUpdateDialog_.Shown += new EventHandler(checkUpdateDialog__Shown);
            checkUpdateDialog_.FormClosed += new FormClosedEventHandler(checkUpdateDialog__FormClosed);
            closeDialogDelegate_ = checkUpdateDialog_.Close;
            askQuestionDelegate_ = checkUpdateDialog_.AskQuestion;

            if (backupLog)
            {
                // The true argument returns only the removable drive's root, for example "E:\",
                // with no file dialog; BackupLogs appends the log file names to it.
                string file = OpenFile(CustomFileDialogMode.Save, true);
                if (file != null && !(file == string.Empty))
                {
                    checkUpdateDialog_.Title = string.Format(MessageResource.BackupLogFiles, Environment.NewLine);
                    // The log copy first waits for the dialog's Shown event, as the other workers do.
                    backupRestoreDelegate_ = new BackupDatabaseDelegate(delegate (string drive) { waitEvent_.WaitOne(); return BackupLogs(drive); });
                    AsyncCallback callback = new AsyncCallback(BackupCallback);
                    // The worker is started before ShowDialog because ShowDialog does not return
                    // until the dialog closes.
                    backupRestoreAsyncResult_ = backupRestoreDelegate_.BeginInvoke(file, callback, null);
                    checkUpdateDialog_.StartProgress("");
                    checkUpdateDialog_.ShowDialog();
                }
            }
            else if (backupAllDB)
            {
                string file = OpenFile(CustomFileDialogMode.Save);
                if ((file != null) && (file != string.Empty))
                {
                    // The overwrite question is asked here on the UI thread, because the worker
                    // must not show dialogs and reads only the stored answer.
                    if (new FileInfo(file).Extension == string.Empty)
                    {
                        file = file + ".sdf";
                    }
                    if (File.Exists(file))
                    {
                        string question = string.Format(MessageResource.FileExistsOverwrite, file);
                        overrideFile_ = MessageDialogPresenter.ShowYesNoMessageDialog(question);
                    }
                    else
                    {
                        overrideFile_ = false;
                    }
                    checkUpdateDialog_.Title = string.Format(MessageResource.BackupData, Environment.NewLine);
                    backupRestoreDelegate_ = new BackupDatabaseDelegate(BackupCurrentDatabase);
                    AsyncCallback callback = new AsyncCallback(BackupCallback);
                    backupRestoreAsyncResult_ = backupRestoreDelegate_.BeginInvoke(file, callback, null);
                    checkUpdateDialog_.StartProgress("");
                    checkUpdateDialog_.ShowDialog();
                }
            }
            else if (restoreAllDB)
            {
                string file = OpenFile(CustomFileDialogMode.Open);
                // An existing file starts the restore. A non-empty path that does not exist shows
                // a message in the dialog and starts no worker. An empty path, from cancelling or
                // from having no drive, does nothing.
                if ((file != null) && (file != string.Empty) && (File.Exists(file)))
                {
                    checkUpdateDialog_.Title = string.Format(MessageResource.RestoreData, Environment.NewLine);
                    backupRestoreDelegate_ = new BackupDatabaseDelegate(RestoreAllData);
                    AsyncCallback callback = new AsyncCallback(RestoreCallback);
                    backupRestoreAsyncResult_ = backupRestoreDelegate_.BeginInvoke(file, callback, null);
                    checkUpdateDialog_.StartProgress("");
                    checkUpdateDialog_.ShowDialog();
                }
                else if ((file != null) && (file != string.Empty) && (File.Exists(file) == false))
                {
                    string msg = string.Format(MessageResource.FileDoesNotExist, file);
                    checkUpdateDialog_.StartProgress("");
                    checkUpdateDialog_.Title = FormResource.RestoreData;
                    checkUpdateDialog_.ShowMessage(msg);
                    checkUpdateDialog_.ShowDialog();
                }
            }
            else if (import)
            {
                string file = OpenFile(CustomFileDialogMode.Open);
                if (file != null && file != string.Empty && File.Exists(file))
                {
                    checkUpdateDialog_.Title = string.Format(MessageResource.ImportData, Environment.NewLine);
                    importDelegate_ = new ImportDelegate(ImportData);
                    AsyncCallback callback = new AsyncCallback(ImportCallback);
                    backupRestoreAsyncResult_ = importDelegate_.BeginInvoke(file, materials,settings,profiles, callback, null);
                    checkUpdateDialog_.StartProgress("");
                    checkUpdateDialog_.ShowDialog();
                }
                else if ((file != null) && (file != string.Empty) && (File.Exists(file) == false))
                {
                    string msg = string.Format(MessageResource.FileDoesNotExist, file);
                    checkUpdateDialog_.StartProgress("");
                    checkUpdateDialog_.Title = FormResource.ImportData;
                    checkUpdateDialog_.ShowMessage(msg);
                    checkUpdateDialog_.ShowDialog();
                }
            }
        }

        private void checkUpdateDialog__FormClosed(object sender, FormClosedEventArgs e)
        {
            // StopApplication is raised only after the dialog closes, so the user sees the
            // completion message before the application stops.
            if (shutDown_)
            {
                if (StopApplication != null) { StopApplication(); }
            }
        }

        private void checkUpdateDialog__Shown(object sender, EventArgs e)
        {
            // The dialog's window exists by the time Shown fires, so releasing the waiting worker
            // here lets later Invoke calls on the dialog succeed.
            waitEvent_.Set();
        }

        /// <summary>
        /// Runs on the worker thread. EndInvoke returns the worker's result and rethrows any
        /// exception it raised, which leaves rtnCode false. If EndInvoke was already called,
        /// rtnCode stays false and the cancelled message is shown.
        /// </summary>
        private void BackupCallback(IAsyncResult asyncResult)
        {
            AsyncResult result = (AsyncResult)asyncResult;
            BackupDatabaseDelegate dlg = (BackupDatabaseDelegate)result.AsyncDelegate;
            bool rtnCode = false;
            if (!result.EndInvokeCalled)
            {
                try
                {
                    rtnCode = dlg.EndInvoke(asyncResult);
                }
                catch (Exception)
                {
                    rtnCode = false;
                }
            }

            StringDelegate showDlg = new StringDelegate(checkUpdateDialog_.ShowMessage);

            if (rtnCode)
            {
                // ShowMessage runs through Invoke, so the dialog is updated on its own UI thread.
                checkUpdateDialog_.Invoke(showDlg, MessageResource.BackupComplete);
            }
            else
            {
                checkUpdateDialog_.Invoke(showDlg, MessageResource.BackupCancelled);
            }
        }

        private void RestoreCallback(IAsyncResult asyncResult)
        {
            AsyncResult result = (AsyncResult)asyncResult;
            BackupDatabaseDelegate dlg = (BackupDatabaseDelegate)result.AsyncDelegate;
            bool rtnCode = false;
            if (!result.EndInvokeCalled)
            {
                try
                {
                    rtnCode = dlg.EndInvoke(asyncResult);
                }
                catch (Exception)
                {
                    rtnCode = false;
                }
            }

            StringDelegate showDlg = new StringDelegate(checkUpdateDialog_.ShowMessage);

            if (rtnCode)
            {
                checkUpdateDialog_.Invoke(showDlg, MessageResource.RestoreComplete);
                // shutDown_ is set only after a successful restore, so closing the dialog then
                // stops the application while the database connection is read-only.
                shutDown_ = true;
            }
            else
            {
                shutDown_ = false;
                checkUpdateDialog_.Invoke(showDlg, MessageResource.RestoreCancelled);
            }
        }

        /// <summary>
        /// Only completes the asynchronous call; ImportData shows its own result messages.
        /// </summary>
        private void ImportCallback(IAsyncResult asyncResult)
        {
            AsyncResult result = (AsyncResult)asyncResult;
            ImportDelegate dlg = (ImportDelegate)result.AsyncDelegate;
            if (!result.EndInvokeCalled)
            {
                dlg.EndInvoke(asyncResult);
            }
        }

        private bool BackupCurrentDatabase(string fileName)
        {
            bool createdFile = false;
            // Blocks until the progress dialog is shown, which consumes the event set in
            // checkUpdateDialog__Shown.
            waitEvent_.WaitOne();
            if ((fileName != null) && (fileName != string.Empty))
            {
                FileInfo f = new FileInfo(fileName);
                // A name with no extension gets one, so "E:\backup" becomes "E:\backup.sdf".
                if (f.Extension == string.Empty)
                {
                    fileName = fileName + ".sdf";
                }
                // The copy is made if the target is new or the user agreed to overwrite; otherwise
                // the method returns false and the callback reports BackupCancelled.
                if ((File.Exists(fileName) == false) || (File.Exists(fileName) && (overrideFile_ == true)))
                {
                    File.Copy(DatabaseConnectionManager.Instance.LocalDatabasePath, fileName, true);
                    createdFile = true;
                }
                else
                {
                    createdFile = false;
                }
            }

            return createdFile;
        }

        private bool BackupLogs(string fileName)
        {
            bool createdFile = false;

            // Buffered log entries are flushed first so that the copies contain them.
            LoggingManager.Instance.FlushLogBuffers();

            // Each log is copied only while its lock is held, and finally releases the lock even
            // if the copy throws. The result is true if either copy succeeded, and a copy
            // exception reaches the caller through EndInvoke.
            bool locked = LoggingManager.Instance.LockCommLogFile();
            if (locked)
            {
                try
                {
                    // fileName is a drive root here, so for example the target becomes
                    // "E:\DRADEREX_Comm.log".
                    File.Copy(LoggingManager.Instance.CommLogFilePath, Path.Combine(fileName, comLogFile_), true);
                    createdFile = true;
                }
                finally
                {
                    LoggingManager.Instance.UnlockCommLogFile();
                }
            }

            locked = LoggingManager.Instance.LockSystemLogFile();
            if (locked)
            {
                try
                {
                    File.Copy(LoggingManager.Instance.SystemLogFilePath, Path.Combine(fileName, systemLogFile), true);
                    createdFile = true;
                }
                finally
                {
                    LoggingManager.Instance.UnlockSystemLogFile();
                }
            }

            return createdFile;
        }

        private bool RestoreAllData(string restoreDbFile)
        {
            waitEvent_.WaitOne();
            if ((restoreDbFile != string.Empty) && File.Exists(restoreDbFile))
            {
                try
                {
                    // Assigning the temporary path is where the data layer rejects the file with
                    // an exception. Only the unrestorable-version error shows a message; any other
                    // data-layer error also returns false, and the callback reports
                    // RestoreCancelled.
                    DatabaseConnectionManager.Instance.TemporaryDatabasePath = restoreDbFile;
                }
                catch (DRADEREXDataLayerException adlEx)
                {
                    if (adlEx.ErrorNumber == DRADEREXDataLayerErrorCodes.UNRESTORABLE_DATABASE_VERSION)
                    {
                        MessageDialogPresenter.ShowOKMessageDialog(String.Format(MessageResource.BlockRestoreOldDatabase, Environment.NewLine,
                                                                                 adlEx.ErrorMessage, "1.21"));
                    }
                    return false;
                }

                // The Archive folder sits beside the startup folder, so "C:\App\Bin" gives
                // "C:\App\Archive".
                string folder = Path.Combine(new DirectoryInfo(Application.StartupPath).Parent.FullName, "Archive");
                if (!Directory.Exists(folder))
                {
                    Directory.CreateDirectory(folder);
                }

                FileInfo databaseFile = new FileInfo(DatabaseConnectionManager.Instance.LocalDatabasePath);
                // The last four characters of the database name are dropped, and month, day and
                // year are added with the extension. "Data.sdf" becomes "Data-M-D-YYYY.sdf", so a
                // second restore on the same day overwrites that archive copy.
                string backupFile = Path.Combine(folder, string.Format("{0}-{1}-{2}-{3}{4}",
                                                  databaseFile.Name.Remove(databaseFile.Name.Length - 4), DateTime.Now.Month,
                                                  DateTime.Now.Day, DateTime.Now.Year, databaseFile.Extension));
                // The attributes are cleared because the later File.Copy over LocalDatabasePath
                // with overwrite enabled fails if that file is read-only.
                File.SetAttributes(DatabaseConnectionManager.Instance.LocalDatabasePath, FileAttributes.Normal);
                File.Copy(DatabaseConnectionManager.Instance.LocalDatabasePath, backupFile, true);
                //Commit the backup file
                WriteFilterManager.Instance.CommitFile(backupFile.Remove(0, 2));

                // The local database is replaced only after the current copy has been archived,
                // and the connection is then switched to read-only with general information
                // refreshed.
                File.Copy(restoreDbFile, DatabaseConnectionManager.Instance.LocalDatabasePath, true);
                DatabaseConnectionManager.Instance.ConnectionMode = DatabaseConnectionMode.RO;
                GeneralInformation.Instance.ForceUpdate();

                return (true);
            }
            return (false);
        }

        private bool ImportData(string fileName, bool materials, bool settings, bool profiles)
        {
            bool rtnCode = false;
            waitEvent_.WaitOne();

            // shutDown_ is reset here so a failed import does not stop the application.
            if (fileName != string.Empty && File.Exists(fileName))
            {
                shutDown_ = false;

                bool validDb = false;

                try
                {
                    DatabaseConnectionManager.Instance.TemporaryDatabasePath = fileName;
                    validDb = true;
                }
                catch (DRADEREXDataLayerException e)
                    {
                        if (e.ErrorNumber == DRADEREXDataLayerErrorCodes.UNRESTORABLE_DATABASE_VERSION)
                        {
                            // An outdated database is accepted only when IsGodLogin is true, by
                            // forcing an upgrade of the temporary database. Otherwise, and for any
                            // other data-layer error, validDb stays false and the import is
                            // reported as cancelled.
                            if (Data.Global.GlobalData.Instance.IsGodLogin)
                            {
                                DatabaseConnectionManager.Instance.ForceTemporaryDatabaseUpgrade();
                                validDb = true;
                            }
                            else
                            {
                                MessageDialogPresenter.ShowOKMessageDialog(String.Format(MessageResource.BlockImportOldDatabase,
                                                                                         Environment.NewLine, e.ErrorMessage,
                                                                                         "1.21"));
                            }
                        }
                    }

                StringDelegate showDlg = new StringDelegate(checkUpdateDialog_.ShowMessage);
                if (validDb)
                {
                    // At most one category is imported per call, tried in the order settings,
                    // materials, profiles. If settings was requested but ImportSettings returns
                    // false, the materials branch is still tried. Only a settings import sets
                    // shutDown_.
                    if (settings && DatabaseImportManager.Instance.ImportSettings())
                    {
                        shutDown_ = true;
                        checkUpdateDialog_.Invoke(showDlg, MessageResource.ImportSettingsComplete);
                        rtnCode = true;
                    }
                    else if (materials && DatabaseImportManager.Instance.ImportMaterials())
                    {
                        // The materials collection is reloaded so that in-memory data matches the
                        // import.
                        CollectionManager.Instance.UpdateMaterials();
                        checkUpdateDialog_.Invoke(showDlg, MessageResource.ImportMaterialsComplete);
                        rtnCode = true;
                    }
                    else if (profiles && DatabaseImportManager.Instance.ImportProfiles())
                    {
                        checkUpdateDialog_.Invoke(showDlg, MessageResource.ImportProfilesComplete);
                        rtnCode = true;
                    }
                }
                // The temporary path is cleared on every path after a file was given, whether the
                // import succeeded, failed or the file was rejected.
                DatabaseConnectionManager.Instance.TemporaryDatabasePath = string.Empty;
                if (!rtnCode)
                {
                    checkUpdateDialog_.Invoke(showDlg, MessageResource.ImportCancelled);
                }
            }
            return rtnCode;
        }

        private string OpenFile(CustomFileDialogMode mode)
        {
            return OpenFile(mode, false);
        }

        /// <summary>
        /// Only the first ready removable drive is used and drives that are not ready are skipped.
        /// With rtnDriveOnly the drive root, such as "E:\", is returned at once. Otherwise a file
        /// dialog rooted at the drive returns the chosen name, or an empty string on cancel. With
        /// no ready removable drive the user is asked to insert one and an empty string is
        /// returned.
        /// </summary>
        private string OpenFile(CustomFileDialogMode mode, bool rtnDriveOnly)
        {
            DriveInfo[] info = DriveInfo.GetDrives();
            foreach (DriveInfo driveInfo in info)
            {
                if (driveInfo.DriveType == DriveType.Removable)
                {
                    if (driveInfo.IsReady)
                    {
                        if (rtnDriveOnly)
                        {
                            return driveInfo.RootDirectory.Name;
                        }
                        using (CustomFileDialog openFileDialog__ = new CustomFileDialog(mode, driveInfo.RootDirectory.FullName,
                                                                                 EXTENSION))
                        {
                            DialogResult result = openFileDialog__.ShowDialog();
                            if (result == DialogResult.OK)
                            {
                                return openFileDialog__.FileName;
                            }
                            return string.Empty;
                        }
                    }
                }
            }
            MessageDialogPresenter.ShowOKMessageDialog(MessageResource.InsertUSBStorageDevice);
            return string.Empty;
        }
    }
}
