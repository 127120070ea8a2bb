/*
 * Drives pages of the Tools view and the program's managers against a new local database, a
 * ControllerStandIn on a loopback port, or both, and checks what each change leaves behind. The
 * persistence tests share one pattern: LocalDatabaseTests.StartInNewFolder, a change made through
 * a page or a manager singleton, LocalDatabaseTests.Restart, and then a fresh read of the
 * singleton. The controller tests go through ShownWithTheController, which swaps MachineManager's
 * communication proxy for one aimed at the ControllerStandIn and puts the old proxy back
 * afterwards. Pages are hosted on throwaway forms and driven through reflection on their private
 * fields and handlers. Application.DoEvents or StartTests.Pump lets queued UI work run between
 * steps.
 */
extern alias standin;

using System;
using System.Configuration;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DRADEREX.Pathfinder.Business.Communication;
using DRADEREX.Pathfinder.Business.Managers;
using DRADEREX.Pathfinder.Data.Collections;
using DRADEREX.Pathfinder.Data.DataObjects;
using DRADEREX.Pathfinder.Data.Enums;
using DRADEREX.Pathfinder.Data.Exceptions;
using DRADEREX.Pathfinder.Data.Interfaces;
using DRADEREX.Pathfinder.Data.Lists;
using DRADEREX.Pathfinder.Data.Managers;
using DRADEREX.Pathfinder.ViewPresenter.Ported.Business;
using DRADEREX.Pathfinder.ViewPresenter.Ported.Dialogs;
using DRADEREX.Pathfinder.ViewPresenter.Ported.UserControls;
using DRADEREX.Pathfinder.ViewPresenter.Ported.UserControls.Calibration;
using DRADEREX.Pathfinder.ViewPresenter.Ported.UserControls.Tools;
using DRADEREX.Pathfinder.Utilities.Enums;
using DRADEREX.Pathfinder.ViewPresenter.Resources;
using DRADEREX.Pathfinder.ViewPresenter.Views.Dialogs;
using DRADEREX.Pathfinder.ViewPresenter.Views.Dialogs.Message;
using MelneDex.Comm_IO;
using standin::FoldingMachineController;
using Xunit;

namespace Pathfinder.Tests
{
	/// <summary>
	/// The jobs of the Tools view: what a page changes is stored and read back after a restart.
	/// </summary>
	public class ToolsJobTests
	{
		/// <summary>
		/// OnClick, as a touch does: PerformClick skips a button Mono thinks unselectable.
		/// </summary>
		static void Touch(Control page, string buttonName)
		{
			// Raises Button's protected OnClick through reflection on the one control of that name
			// anywhere under the page. Single throws when the name matches no control or several,
			// so a renamed button fails the test instead of being skipped quietly.
			typeof(Button).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic)
				.Invoke(page.Controls.Find(buttonName, true).Single(), new object[] { EventArgs.Empty });
		}

		/// <summary>
		/// Shows the page on a form talking to the controller stand-in until the condition holds.
		/// </summary>
		static bool ShownWithTheController<T>(Func<T> newPage, Func<T, bool> condition) where T : Control
		{
			int port = ControllerTests.FreePortPair();
			// The singleton's proxy is kept here and restored in the finally, so later tests do
			// not inherit a proxy whose connection this method disposes.
			ICommunicationProxy previous = MachineManager.Instance.CommunicationProxy;
			using (ControllerStandIn controller = new ControllerStandIn(port))
			using (CommunicationProxy proxy = new CommunicationProxy(new FoldbusEthernet_IO("127.0.0.1", port)))
			using (Form form = new Form())
			{
				// The controller is started and the proxy installed before the page is created, so
				// anything the page asks of MachineManager while it is built or shown goes to a
				// listening controller.
				controller.Start();
				MachineManager.Instance.CommunicationProxy = proxy;
				T page = newPage();
				try
				{
					form.Controls.Add(page);
					form.Show();
					Stopwatch clock = Stopwatch.StartNew();
					// Polls for up to 5 s and pumps the message loop, so the page's timers and
					// marshalled updates run. The 20 ms sleep keeps the loop from spinning.
					while (!condition(page) && clock.ElapsedMilliseconds < 5000)
					{
						Application.DoEvents();
						Thread.Sleep(20);
					}
					// The condition is called once more after the loop. A condition that turns
					// true right at the deadline still passes, and a condition with side effects,
					// like the SERCOS test's send, runs one extra time.
					return condition(page);
				}
				finally
				{
					// The finally runs before the using blocks dispose the form, proxy and
					// controller. It also restores the previous proxy when the condition throws.
					page.Dispose();
					MachineManager.Instance.CommunicationProxy = previous;
				}
			}
		}

		[Fact]
		public void IOStatusPageShowsTheControllersFunctionNamesAndTheEmergencyStopInputOn()
		{
			// Assigned inside the condition, so the assertion after the wait can read the table
			// the page filled. Because the condition runs at least once, rows is set by then.
			DataTable rows = null;

			Assert.True(ShownWithTheController(() => new IOStatus(), page =>
			{
				rows = (DataTable)typeof(IOStatus).GetField("ioStatusDataTable", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(page);
				// The private table is fetched again on each poll. The DataTable.Select filter
				// must match exactly one row with the emergency stop input on.
				return rows.Select("InputName = 'EmergencyStopStatus' AND InputValue = true").Length == 1;
			}));
			// Reached only when the wait succeeded, because Assert.True fails first otherwise.
			Assert.Equal("BackgaugeFront", rows.Rows[0]["OutputName"]);
		}

		[Fact]
		public void ExpandedIOPageShowsTheControllersEncoderCount()
		{
			// Any text in the encoder count box counts as shown. The value itself is not checked.
			Assert.True(ShownWithTheController(() => new ExpandedIOStatus(), page => page.Controls.Find("encoderCountTextBox", true).Single().Text.Length > 0));
		}

		[Fact]
		public void SystemInformationPageShowsTheControllersSoftwareAndThatTheWriteFilterIsOutOfReach()
		{
			// Both must hold in the same poll: the file name the controller reports, and the
			// literal ERROR in the filter label.
			Assert.True(ShownWithTheController(() => new SystemInfo(), page =>
				page.Controls.Find("bbFileNameTextBox", true).Single().Text == "5225BB.S19"
				&& page.Controls.Find("filterEnabledLabel", true).Single().Text == "ERROR"));
		}

		[Fact]
		public void SERCOSPageShowsTheDrivesPhaseAndChangesIt()
		{
			// Flips once, so the change is requested only the first time the drive reports phase
			// 4. Later polls only wait for the text to read 2.
			bool sent = false;

			Assert.True(ShownWithTheController(() => new SERCOSDiagnostics(), page =>
			{
				Control phase = page.Controls.Find("currentPhaseTextBox", true).Single();
				if (!sent && phase.Text == "4")
				{
					((RadioButton)page.Controls.Find("phase2RadioButton", true).Single()).Checked = true;
					Touch(page, "phaseSendButton");
					sent = true;
				}
				// Returns false while nothing has been sent, even if the phase already reads 2 for
				// some other reason.
				return sent && phase.Text == "2";
			}));
		}

		[Fact]
		public void MachineParameterChangedIsReadBackAfterARestart()
		{
			// Starting on an empty database folder means any value seen after Restart can only
			// come from what this test stored.
			LocalDatabaseTests.StartInNewFolder();
			// The machine type is set before the parameter is touched, because the type decides
			// which parameter collection CollectionManager builds (see the Ralsaza test).
			GeneralInformation.Instance.RealMachineType = MachineType.Jorns;
			((ValueParameter<float>)CollectionManager.Instance.Parameters[123]).CurrentValue = 30f;

			// The value asserted below is read after Restart, so it must have reached the database
			// rather than stayed in memory.
			LocalDatabaseTests.Restart();

			Assert.Equal(30f, ((ValueParameter<float>)CollectionManager.Instance.Parameters[123]).CurrentValue);
		}

		[Fact]
		public void MachineParameterChangedIsSentToTheControllerAtOnce()
		{
			int port = ControllerTests.FreePortPair();
			// The proxy the program makes opens this port.
			KeyValueConfigurationCollection settings = FirmwareFlashTests.ProgramSettings();
			// The key is written into the program's settings before the proxy below is constructed
			// without arguments, so that proxy connects to this port.
			settings.Add("ControllerPortNumber", port.ToString());
			try
			{
				LocalDatabaseTests.StartInNewFolder();
				GeneralInformation.Instance.RealMachineType = MachineType.Jorns;
				// The proxy is never assigned anywhere. The test only needs it to exist while the
				// parameter changes, and it checks that the new value arrives at the controller.
				using (ControllerStandIn controller = new ControllerStandIn(port))
				using (new CommunicationProxy())
				{
					controller.Start();
					CollectionManager.Instance.Parameters.BackgaugeMaximumPosition.CurrentValue = 35f;
					// SpinUntil polls for up to 3000 ms and returns false on timeout, which
					// Assert.True turns into a failure.
					Assert.True(SpinWait.SpinUntil(() => controller.Machine.Parameter(Parameters.BackgaugeMaximumPosition) == 35f, 3000));
				}
			}
			finally
			{
				// Removing the key and then restarting, even after a failed assertion, gives later
				// tests the settings and singletons they expect.
				settings.Remove("ControllerPortNumber");
				LocalDatabaseTests.Restart();
			}
		}

		[Fact]
		public void MachineTypeChangedToRalsazaBuildsItsParametersAgainAfterARestart()
		{
			LocalDatabaseTests.StartInNewFolder();
			GeneralInformation.Instance.RealMachineType = MachineType.Ralsaza;

			LocalDatabaseTests.Restart();

			// Checking the runtime type shows the parameters were rebuilt for the stored machine
			// type, not just that the type value was kept.
			Assert.IsType<ParameterCollectionRalsaza>(CollectionManager.Instance.Parameters);
		}

		/// <summary>
		/// Opens the machine wizard as Change machine does, chooses the type at the index and presses OK;
		/// returns the index shown selected when it opened.
		/// </summary>
		static int ChooseInMachineWizard(int index)
		{
			// -2 means the timer never ran. The combo box's own -1 (nothing selected) is a real
			// answer that the test expects on the first open.
			int shown = -2;
			using (MachineWizardDialog wizard = new MachineWizardDialog(true))
			using (System.Windows.Forms.Timer answerer = new System.Windows.Forms.Timer())
			{
				// A Windows Forms timer ticks on this thread. ShowDialog blocks here but pumps
				// messages, so the tick fires inside the modal loop about 50 ms later.
				answerer.Interval = 50;
				answerer.Tick += delegate
				{
					// Stopped first, so the handler runs only once even if pressing OK takes
					// longer than the interval.
					answerer.Stop();
					ComboBox machineTypes = StartTests.Field<ComboBox>(wizard, "machineTypeComboBox");
					shown = machineTypes.SelectedIndex;
					machineTypes.SelectedIndex = index;
					// OK closes the wizard, which lets ShowDialog return and the using blocks
					// dispose the wizard and the timer.
					StartTests.Click(wizard, "okButton");
				};
				answerer.Start();
				wizard.ShowDialog();
			}
			return shown;
		}

		[Fact]
		public void EachMachineTypeTheWizardListsIsStoredAsThatTypeAndShownWhenItOpensAgain()
		{
			// The order must match the wizard's machineTypeComboBox items, because the loop
			// chooses each type by its position in this array.
			MachineType[] listed = { MachineType.Jorns, MachineType.Schechtl, MachineType.Premel, MachineType.Ralsaza,
				MachineType.Jouanel, MachineType.JouanelHydraulic, MachineType.Roper, MachineType.Schechtl305, MachineType.Thalmann,
				MachineType.ThalmannZR, MachineType.ASC, MachineType.Tensol, MachineType.Vector, MachineType.Jouanel15MM };
			LocalDatabaseTests.StartInNewFolder();

			// Each pass expects the wizard to open on the type chosen in the pass before, which
			// the Restart in between stored. Pass 0 sees -1, and pass 3 sees 2 (Premel) and
			// chooses 3 (Ralsaza).
			for (int index = 0; index < listed.Length; index++)
			{
				Assert.Equal(index - 1, ChooseInMachineWizard(index));
				LocalDatabaseTests.Restart();
				Assert.Equal(listed[index], GeneralInformation.Instance.RealMachineType);
			}
		}

		[Fact]
		public void MachineChangedToAnotherBlackBoxSaysTheProgramClosesAndClosesIt()
		{
			// Stays false through the first start, so the black box index is chosen only in the
			// wizard that Change machine opens.
			bool isChanging = false;
			string message = null;
			// The first start's dialogs are answered; Change machine keeps Jorns with the XL250D box (not the 5225A).
			StartTests.StartOnNewDatabase(delegate
			{
				// An OKMessageDialog is answered before anything else and its text kept, since
				// that text is what the test asserts. Otherwise, during Change machine, the
				// wizard's second black box is selected before the usual first-start answers are
				// given.
				foreach (Form form in Application.OpenForms)
				{
					if (form is OKMessageDialog)
					{
						message = StartTests.Field<Label>(form, "messageLabel").Text;
						StartTests.Click(form, "okButton");
						return;
					}
					if (isChanging && form is MachineWizardDialog)
						StartTests.Field<ComboBox>(form, "blackBoxComboBox").SelectedIndex = 1;
				}
				StartTests.AnswerFirstStartDialogs();
			}, delegate (Form mainDialog)
			{
				mainDialog.Show();
				StartTests.Click(StartTests.WaitFor<LoginDialog>(), "loginButton");
				StartTests.Pump();
				isChanging = true;

				// The assertions follow this call directly, so by the time it returns the black
				// box must be stored, the notice's text captured and the main dialog disposed.
				DRADEREX.Pathfinder.Program.OnChangeMachineTypeRequested();

				Assert.Equal(DRADEREXBlackBox.XL250D, GeneralInformation.Instance.CurrentBlackBoxType);
				// The resource is a format string filled with Environment.NewLine, so it is
				// compared after formatting, as the notice shows it.
				Assert.Equal(String.Format(MessageResource.ShutdownRestartToUseChanges, Environment.NewLine), message);
				Assert.True(mainDialog.IsDisposed);
			});
		}

		[Fact]
		public void EveryListOnTheClockAndPreferencePagesStartsOnAValueItOffers()
		{
			LocalDatabaseTests.StartInNewFolder();
			GeneralInformation.Instance.RealMachineType = MachineType.Jorns;

			foreach (int id in CollectionManager.Instance.Parameters.DateTimeKeys.Concat(CollectionManager.Instance.Parameters.PreferenceKeys))
			{
				// The as-cast skips every parameter among the date-time and preference keys that
				// is not a list.
				ListParameterBase list = CollectionManager.Instance.Parameters[id] as ListParameterBase;
				if (list != null)
				{
					// InRange includes both ends: a list of 3 values accepts indexes 0 to 2, so -1
					// or an index past the end fails.
					Assert.InRange(list.CurrentSelectedIndex, 0, list.ValidValues.Length - 1);
				}
			}
		}

		[Fact]
		public void LanguageChosenIsLoadedAtTheNextStartAndItsTextsFallBackToTheNeutralOnes()
		{
			LocalDatabaseTests.StartInNewFolder();
			GeneralInformation.Instance.CurrentLanguage = "de";
			// Restarting after storing the choice makes LoadLanguage read it from the database,
			// not from the value just set.
			LocalDatabaseTests.Restart();
			try
			{
				Assert.Equal("de", new LanguageManager().LoadLanguage().Name);
				// The property, read under the culture LoadLanguage chose, must equal the
				// invariant-culture lookup of the same key. This shows a text missing from the de
				// resources falls back to the neutral one.
				Assert.Equal(FormResource.ResourceManager.GetString("SettingsOperatorPreferences", CultureInfo.InvariantCulture), FormResource.SettingsOperatorPreferences);
			}
			finally
			{
				// A null Culture makes the resource classes follow the thread's UI culture again,
				// so later tests do not run with German texts.
				FormResource.Culture = MessageResource.Culture = null;
			}
		}

		/// <summary>
		/// Shows the settings page on a form and chooses an item of one of its lists, as the operator does.
		/// </summary>
		static void Choose(Control page, string comboBoxName, int index)
		{
			// Disposing the form also disposes the page on it, so the selection must be stored by
			// the page's own handling before this block ends.
			using (Form form = new Form())
			{
				form.Controls.Add(page);
				form.Show();
				// Lets the page's Load and layout run before the selection is made.
				Application.DoEvents();
				((ComboBox)page.GetType().GetField(comboBoxName, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(page)).SelectedIndex = index;
			}
		}

		[Fact]
		public void QuickSearchLevelChosenOnItsPageIsReadBackAfterARestart()
		{
			LocalDatabaseTests.StartInNewFolder();
			// The enum value is used as the item index, so the combo box's items must be in
			// MainSearchType order.
			Choose(new SearchSettings(), "search01ComboBox", (int)MainSearchType.ProfileName);

			LocalDatabaseTests.Restart();

			Assert.Equal(MainSearchType.ProfileName, MachineProfile.Instance.MainSearchType01);
		}

		[Fact]
		public void TitleBarShownOnTheAdvancedSettingsPageIsReadBackAfterARestart()
		{
			LocalDatabaseTests.StartInNewFolder();
			// Index 1 of the title bar list is expected to mean shown, as the assertion after
			// Restart checks.
			Choose(new AdvancedSettings(), "showTitleBarComboBox", 1);

			LocalDatabaseTests.Restart();

			Assert.True(MachineProfile.Instance.ShowTitleBar);
		}

		[Fact]
		public void ThicknessAddedOnTheMaterialPageIsStored()
		{
			LocalDatabaseTests.StartInNewFolder();
			MaterialDefinitionDisplay page = new MaterialDefinitionDisplay();
			// Editing is enabled and steel selected before the page is shown, so the add and save
			// buttons act on steel.
			page.AreControlsEditable = true;
			page.MaterialType = MaterialType.Steel;
			using (Form form = new Form())
			{
				form.Controls.Add(page);
				form.Show();
				Application.DoEvents();
				Touch(page, "addButton");
				MaterialDetailList steel = CollectionManager.Instance.Materials[MaterialType.Steel];
				// The new detail is the last one in CollectionManager's steel list, which the page
				// edits. It is changed there directly, between add and save.
				steel[steel.Count - 1].Thickness = 0.05f;
				Touch(page, "saveButton");
			}

			LocalDatabaseTests.Restart();

			// Compared within 1e-6 because the float may come back from storage slightly rounded.
			Assert.Contains(CollectionManager.Instance.Materials[MaterialType.Steel], detail => Math.Abs(detail.Thickness - 0.05f) < 1e-6);
		}

		static ICalibrationMeasurement Measurement(float measured, int reading)
		{
			// A new measurement from DatabaseLoadManager, holding the measured value and the count
			// read at that point.
			ICalibrationMeasurement measurement = DatabaseLoadManager.Instance.GetNewCalibrationMeasurement();
			measurement.Measurement = measured;
			measurement.Count = reading;
			return measurement;
		}

		[Fact]
		public void CalibrationMeasurementsAreStoredWhenThePageIsLeftAndOneAtAReadingAlreadyListedIsRefused()
		{
			LocalDatabaseTests.StartInNewFolder();
			GeneralInformation.Instance.RealMachineType = MachineType.Jorns;
			CalibrationDetails details = new CalibrationDetails();
			details.MeasurementAxis = MachineAxisType.Ram;
			using (Form form = new Form())
			{
				form.Controls.Add(details);
				form.Show();
				Application.DoEvents();
				Assert.True(details.AddMeasurement(Measurement(90f, 1200)));
				// The same reading of 1200 with a different value is refused, so two measurements
				// of one axis cannot share a reading.
				Assert.False(details.AddMeasurement(Measurement(45f, 1200)));
				Assert.True(details.AddMeasurement(Measurement(45f, 600)));
				// CheckAndLeave(true) is what stores the list. The Restart afterwards shows it
				// reached the database.
				Assert.True(details.CheckAndLeave(true));
			}

			LocalDatabaseTests.Restart();

			// Expected as 600 then 1200 although 1200 was added first, so the list comes back
			// ordered by count.
			Assert.Equal(new[] { 600, 1200 }, CollectionManager.Instance.CalibrationMeasurements[MachineAxisType.Ram].Select(m => m.Count));
		}

		[Fact]
		public void BackupIsACopyOfTheDatabaseThatAnImportReads()
		{
			LocalDatabaseTests.StartInNewFolder();
			MaterialDetailList steel = CollectionManager.Instance.Materials[MaterialType.Steel];
			IMaterialDetail detail = new MaterialDetail();
			detail.MaterialType = MaterialType.Steel;
			detail.Thickness = 0.07f;
			steel.Add(detail);
			// The committed extra thickness of 0.07 is absent from a new database, so finding it
			// after the import shows the import read the backup.
			CollectionManager.Instance.Materials.CommitDetails(MaterialType.Steel);
			string backup = Path.Combine(Path.GetTempPath(), "pathfinder-" + Guid.NewGuid().ToString("N") + ".sdf");
			BackupRestoreManager manager = new BackupRestoreManager();
			// An already signalled event is put in the private waitEvent_ before
			// BackupCurrentDatabase is invoked outside its dialog.
			typeof(BackupRestoreManager).GetField("waitEvent_", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(manager, new AutoResetEvent(true));
			Assert.True((bool)typeof(BackupRestoreManager).GetMethod("BackupCurrentDatabase", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(manager, new object[] { backup }));

			// a backup that cannot be written (its folder is a file) ends in the dialog's cancelled message, not in the callback
			using (ProgressDialog dialog = new ProgressDialog())
			{
				// The manager's private dialog field, the Shown handler and the asynchronous call
				// with BackupCallback as completion are wired by hand, in the order the flow
				// needs.
				typeof(BackupRestoreManager).GetField("checkUpdateDialog_", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(manager, dialog);
				dialog.Shown += (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), manager, "checkUpdateDialog__Shown");
				((BackupDatabaseDelegate)Delegate.CreateDelegate(typeof(BackupDatabaseDelegate), manager, "BackupCurrentDatabase"))
					.BeginInvoke(Path.Combine(backup, "backup.sdf"), (AsyncCallback)Delegate.CreateDelegate(typeof(AsyncCallback), manager, "BackupCallback"), null);
				dialog.Show();
				Control message = dialog.Controls.Find("messageLabel", true).Single();
				// Waits at most 100 × 50 ms = 5 s, pumping messages so the outcome posted from the
				// worker reaches the label.
				for (int i = 0; i < 100 && message.Text == string.Empty; i++)
				{
					Thread.Sleep(50);
					StartTests.Pump();
				}
				Assert.Equal(MessageResource.BackupCancelled, message.Text);
			}

			LocalDatabaseTests.StartInNewFolder();
			// The second new folder gives an empty database. Setting the backup as the temporary
			// database makes ImportMaterials read from it.
			DatabaseConnectionManager.Instance.TemporaryDatabasePath = backup;
			Assert.True(DatabaseImportManager.Instance.ImportMaterials());
			// The temporary path is cleared before UpdateMaterials, so the reload reads the
			// current database the import wrote into.
			DatabaseConnectionManager.Instance.TemporaryDatabasePath = string.Empty;
			CollectionManager.Instance.UpdateMaterials();

			Assert.Contains(CollectionManager.Instance.Materials[MaterialType.Steel], d => Math.Abs(d.Thickness - 0.07f) < 1e-6);
		}

		[Fact]
		public void BackupOfLogsCopiesBothLogsWhenNoSystemEventWasLogged()
		{
			string folder = LoggingManager.Instance.LogFolder;
			// A unique log folder, restored in the finally, keeps the test away from real logs.
			LoggingManager.Instance.LogFolder = Path.Combine(Path.GetTempPath(), "PathfinderLogs-" + Guid.NewGuid().ToString("N"));
			string drive = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "pathfinder-" + Guid.NewGuid().ToString("N"))).FullName;
			try
			{
				LoggingManager.Instance.FlushLogBuffers();
				// Flushing and then deleting the system log gives the case where no system event
				// was ever written.
				File.Delete(LoggingManager.Instance.SystemLogFilePath);

				Assert.True((bool)typeof(BackupRestoreManager).GetMethod("BackupLogs", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(new BackupRestoreManager(), new object[] { drive }));

				Assert.True(File.Exists(Path.Combine(drive, "DRADEREX_Comm.log")));
				// A missing system log is expected to be backed up as an empty file, not to make
				// the backup fail.
				Assert.Equal(string.Empty, File.ReadAllText(Path.Combine(drive, "DRADEREX_System.log")));
			}
			finally
			{
				// Both folders are deleted recursively before the original log folder is restored.
				Directory.Delete(LoggingManager.Instance.LogFolder, true);
				Directory.Delete(drive, true);
				LoggingManager.Instance.LogFolder = folder;
			}
		}

		[Fact]
		public void ImportOfAFileThatIsNoDatabaseIsRefused()
		{
			LocalDatabaseTests.StartInNewFolder();
			string file = Path.Combine(Path.GetTempPath(), "pathfinder-" + Guid.NewGuid().ToString("N") + ".sdf");
			// A file that exists but holds plain text, so the refusal comes from its content, not
			// from a missing path.
			File.WriteAllText(file, "no database");

			DRADEREXDataLayerException refused = Assert.Throws<DRADEREXDataLayerException>(() => DatabaseConnectionManager.Instance.TemporaryDatabasePath = file);

			// The error number, not just the exception type, identifies the reason for the
			// refusal.
			Assert.Equal(DRADEREXDataLayerErrorCodes.UNRESTORABLE_DATABASE_VERSION, refused.ErrorNumber);
		}
	}
}
