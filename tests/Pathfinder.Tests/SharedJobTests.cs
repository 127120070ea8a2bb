/*
 * Runs the program's job, note, connection and profile-copy paths with the local database and the
 * shared server both in use, mode 2. The constructor starts a server, writes the mode 2 settings,
 * sets a current user that has only a last name, and registers this machine through Program.
 * Dispose clears that user, resets the settings and kills the server. Some tests call the managers
 * directly. Others drive the program's dialogs by reflection, with Windows Forms timers that
 * answer modal forms, using helpers from StartTests and ProfileJobTests. The checks cover
 * registration, disconnecting at program end, login with an unreachable server, job search and
 * sort, reading notes, confirming completions and copying local profiles once.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using DRADEREX.Pathfinder;
using DRADEREX.Pathfinder.Data.DataObjects;
using DRADEREX.Pathfinder.Data.Enums;
using DRADEREX.Pathfinder.Data.Global;
using DRADEREX.Pathfinder.Data.Interfaces;
using DRADEREX.Pathfinder.Data.Managers;
using DRADEREX.Pathfinder.Data.SQL;
using DRADEREX.Pathfinder.ViewPresenter.Presenters;
using DRADEREX.Pathfinder.ViewPresenter.Views.Dialogs;
using DRADEREX.Pathfinder.ViewPresenter.Views.Dialogs.Message;
using Xunit;

namespace Pathfinder.Tests
{
	/// <summary>
	/// The job library, job notes, the connection and the profile copy as the program joins them, against the shared
	/// database stand-in with the local and the shared database in use (LocalAndNetwork).
	/// </summary>
	public class SharedJobTests : IDisposable
	{
		private readonly Process server;
		/// <summary>
		/// Kept so a test can point the settings back at the live server after pointing them at an
		/// unreachable address.
		/// </summary>
		private readonly int port;

		public SharedJobTests()
		{
			server = SharedDatabaseTests.StartServer(out port);
			SharedDatabaseTests.UseSettings(2, "127.0.0.1," + port);
			// Set before registering, because CreateJob and the completion calls pass this user to
			// the store.
			GlobalData.Instance.CurrentUser = new PathfinderUser { LastName = "Operator" };
			Program.RegisterFoldingMachine();
		}

		public void Dispose()
		{
			GlobalData.Instance.CurrentUser = null;
			SharedDatabaseTests.UseSettings(0, "");
			server.Kill();
			server.WaitForExit();
		}

		/// <summary>
		/// Jobs made here have quantity 3 and are marked as created by the order desk; a non-empty
		/// labelNote becomes the unread note checked in the note test.
		/// </summary>
		private static IJob CreateJob(string identifier, string profileName, string labelNote)
		{
			IJob job = new Job { JobIdentifier = identifier, ProfileName = profileName, MaterialType = MaterialType.Steel,
				DueDate = DateTime.Now.AddDays(1), Quantity = 3, IsCreatedByOrderDesk = true };
			Assert.True(DatabaseStoreManager.Instance.InsertOrUpdateJob(GlobalData.Instance.CurrentUser, ref job, labelNote));
			return job;
		}

		[Fact]
		public void SettingsFromTheConnectionWizardRegisterTheMachine()
		{
			// As the wizard's OK in Tools: new settings, then ConnectionInfoChanged reconnects and registers.
			GeneralInformation.Instance.CurrentMachineName = "Folder 9";
			// The connection settings are read again after the name change, and then the machine
			// registers again.
			DatabaseConnectionManager.Instance.ReadConnectionSettings();
			Program.RegisterFoldingMachine();

			// The only machine definition has the new name and the current GUID, so the
			// constructor's registration was updated rather than joined by a second one.
			IMachineDefinition machine = Assert.Single(DatabaseLoadManager.Instance.GetMachineDefinitions());
			Assert.Equal("Folder 9", machine.Name);
			Assert.Equal(GeneralInformation.Instance.CurrentMachineGUID, machine.GUID);
		}

		[Fact]
		public void TheProgramsEndDisconnectsTheMachineForTheLastUser()
		{
			Program.Stop();

			IDbCommand command = CommonDatabaseUtilities.CreateCommand(DatabaseConnectionType.Network);
			// Joins MAX(IsConnected) and the last name from the disconnect event into one string;
			// "0 Operator" means no machine is still connected and the event names the
			// constructor's user.
			command.CommandText = "SELECT MAX(IsConnected) || ' ' || (SELECT UserLastName FROM Event WHERE EventType = 'DisconnectFoldingMachine') FROM MachineDefinition";
			Assert.Equal("0 Operator", CommonDatabaseUtilities.ExecuteScalarSQL(command, DatabaseConnectionType.Network));

			// The shared database out of reach then: its error is shown, and the program still ends.
			GeneralInformation.Instance.CurrentSharedDatabaseInstance = "127.0.0.1,1";
			DatabaseConnectionManager.Instance.ReadConnectionSettings();
			Form shown = null;
			// Runs Program.Stop while each form shown is recorded and answered with OK; the form
			// recorded must be the exception dialog.
			ProfileJobTests.Answering(form => { shown = form; StartTests.Click(form, "okButton"); }, Program.Stop);
			Assert.IsType<ExceptionMessageDialog>(shown);
		}

		[Fact]
		public void LoginWithTheSharedDatabaseOutOfReachShowsItsErrorAndGoesOnUntilTheCorrectedConnectionRegisters()
		{
			// Not a first start; then a location where no server answers, as the connection wizard accepts it.
			GeneralInformation.Instance.CurrentLanguage = "en";
			GeneralInformation.Instance.RealMachineType = MachineType.Jorns;
			GeneralInformation.Instance.CurrentSharedDatabaseInstance = "127.0.0.1,1";
			DatabaseConnectionManager.Instance.ReadConnectionSettings();
			bool isErrorShown = false;
			// A Windows Forms timer ticks on the UI thread while messages are pumped, so it can
			// click OK on a modal error dialog that would otherwise block the test.
			Timer answerer = new Timer();
			answerer.Interval = 50;
			answerer.Tick += delegate
			{
				foreach (Form form in Application.OpenForms)
					if (form is ExceptionMessageDialog)
					{
						isErrorShown = true;
						StartTests.Click(form, "okButton");
						// Answers at most one error dialog per tick.
						return;
					}
			};
			answerer.Start();
			Form mainDialog = Program.Start();
			try
			{
				mainDialog.Show();
				// Logging in against the unreachable server shows the error, and the main dialog
				// is enabled again afterward.
				StartTests.Click(StartTests.WaitFor<LoginDialog>(), "loginButton");
				StartTests.Pump();
				Assert.True(isErrorShown);
				Assert.True(mainDialog.Enabled);

				// Corrected in Advanced settings (the wizard's settings read again), then the next login.
				GeneralInformation.Instance.CurrentSharedDatabaseInstance = "127.0.0.1," + port;
				GeneralInformation.Instance.CurrentMachineName = "Folder 9";
				DatabaseConnectionManager.Instance.ReadConnectionSettings();
				// Logging out and in again registers the machine with the corrected server, under
				// the new name.
				StartTests.Click(mainDialog, "logOutButton");
				StartTests.Click(StartTests.WaitFor<LoginDialog>(), "loginButton");
				StartTests.Pump();
				Assert.Equal("Folder 9", Assert.Single(DatabaseLoadManager.Instance.GetMachineDefinitions()).Name);
			}
			finally
			{
				// Always stops the timer, closes the main dialog and stops the program, then pumps
				// messages so the closing steps run before the next test.
				answerer.Stop();
				mainDialog.Close();
				Program.Stop();
				StartTests.Pump();
			}
		}

		[Fact]
		public void LibrarySearchSortsTheMatchingJobsAndAJobFindsItsSharedProfile()
		{
			// A Network profile is stored first under the name the jobs use, so a job can point at
			// it by ID.
			IProfile profile = DatabaseStoreManager.Instance.NewProfile();
			profile.Name = "Ridge cap";
			profile.ProfileType = ProfileType.Network;
			profile.MaterialType = MaterialType.Steel;
			profile.Thumbnail = new Bitmap(8, 8);
			Assert.True(DatabaseTransactionManager.Instance.InsertProfile(ref profile));
			CreateJob("B-1", "Ridge cap", "");
			CreateJob("B-2", "Ridge cap", "");
			CreateJob("B-3", "Gutter", "");

			IJobQueryCriterion criterion = DatabaseLoadManager.Instance.GetNewJobManagementCriterion();
			criterion.IsPathfinderQuery = true;
			criterion.SearchType = JobSearchType.ProfileName;
			criterion.SearchText = "cap";
			criterion.SortFieldType = JobFieldType.JobIdentifier;
			criterion.IsSortedAscending = false;
			// A search on profile names for "cap" matches B-1 and B-2 but not B-3's Gutter, and
			// the descending sort by identifier puts B-2 first.
			IList<IJob> jobs = DatabaseLoadManager.Instance.GetJobsByCriterion(criterion);

			Assert.Equal(new[] { "B-2", "B-1" }, new[] { jobs[0].JobIdentifier, jobs[1].JobIdentifier });
			Assert.Equal(2, jobs.Count);
			// The listed job carries the ID of the shared profile that has its profile name.
			Assert.Equal("Ridge cap", DatabaseLoadManager.Instance.GetProfileByIDAndType(jobs[0].ProfileID, ProfileType.Network).Name);

			// A thickness search whose text is no number matches no job.
			criterion.SearchType = JobSearchType.MaterialThickness;
			criterion.SearchText = "thin";
			Assert.Empty(DatabaseLoadManager.Instance.GetJobsByCriterion(criterion));
		}

		[Fact]
		public void OrderDeskNoteClickedInTheNoteDialogIsMarkedRead()
		{
			// The label note given when the job is created is the unread order-desk note.
			IJob job = CreateJob("C-1", "Gutter", "Bend the hem first");
			DatabaseLoadManager.Instance.GetJobNotesByJob(ref job);
			Assert.True(job.HasUnreadNotesForPathfinder);

			JobNoteDialogPresenter presenter = new JobNoteDialogPresenter();
			presenter.Job = job;
			presenter.ShowDialog();
			try
			{
				// Reaches the presenter's private view and that view's private notes list box by
				// reflection.
				FieldInfo viewField = typeof(JobNoteDialogPresenter).GetField("view", BindingFlags.Instance | BindingFlags.NonPublic);
				Control view = (Control)viewField.GetValue(presenter);
				ListBox notes = (ListBox)view.GetType().GetField("notesListBox", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(view);
				// Selecting the first note in the list is what marks it read.
				notes.SelectedIndex = 0;
			}
			finally
			{
				// Disposing in finally closes the dialog even if a reflection step throws.
				presenter.Dispose();
			}

			DatabaseLoadManager.Instance.GetJobNotesByJob(ref job);
			// Afterwards neither this job nor any job in the library has an unread order-desk
			// note.
			Assert.False(job.HasUnreadNotesForPathfinder);
			Assert.False(DatabaseLoadManager.Instance.AreUnreadOrderDeskJobNotes());
		}

		[Fact]
		public void ConfirmingInTheSummaryDialogSettlesThisMachinesCompletions()
		{
			IJob job = CreateJob("D-1", "Gutter", "");
			// Two completions are reported for this machine.
			Assert.True(DatabaseStoreManager.Instance.JobProfileCompleted(GlobalData.Instance.CurrentUser, job));
			Assert.True(DatabaseStoreManager.Instance.JobProfileCompleted(GlobalData.Instance.CurrentUser, job));

			// The confirmation prompt offers this machine's two completions; a timer accepts them.
			JobConfirmationSummaryDialogPresenter presenter = new JobConfirmationSummaryDialogPresenter();
			presenter.Job = job;
			presenter.ShowDialog();
			Timer answerer = new Timer();
			answerer.Interval = 50;
			answerer.Tick += delegate
			{
				foreach (Form form in Application.OpenForms)
					if (form is JobProfileConfirmationMessageDialog)
					{
						// Calls the prompt's private confirm handler by name with a null sender.
						Handler(form, "confirmButton_Click");
						return;
					}
			};
			answerer.Start();
			try
			{
				// Calls the summary view's private confirmButton_Click; the call waits on the
				// prompt until the timer confirms it.
				Handler(typeof(JobConfirmationSummaryDialogPresenter).GetField("view", BindingFlags.Instance | BindingFlags.NonPublic)
					.GetValue(presenter), "confirmButton_Click");
			}
			finally
			{
				answerer.Stop();
				presenter.Dispose();
			}

			// A single summary with 2 confirmed and 0 unconfirmed shows that both completions were
			// settled.
			IJobProfileCompletionSummary summary = Assert.Single(DatabaseLoadManager.Instance.GetJobProfileCompletionSummariesByJob(job));
			Assert.Equal(2, summary.QuantityConfirmed);
			Assert.Equal(0, summary.QuantityUnconfirmed);
		}

		private static void Handler(object form, string name)
		{
			// Invokes a private instance method by name with a null sender and empty arguments; if
			// no such method exists, GetMethod returns null and the call throws.
			form.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty });
		}

		[Fact]
		public void LocalProfilesAreCopiedToTheSharedDatabaseOnce()
		{
			IProfile profile = DatabaseStoreManager.Instance.NewProfile();
			profile.Name = "Drip edge";
			profile.MaterialType = MaterialType.Steel;
			profile.Thumbnail = new Bitmap(8, 8);
			// This profile is stored without setting a profile type, unlike the Network profile in
			// the search test.
			Assert.True(DatabaseTransactionManager.Instance.InsertProfile(ref profile));

			// As Tools > Administrator tools > Copy profiles to shared database reads the local file.
			int copied = 0;
			// The copy reads from TemporaryDatabasePath, so that path is set to the local file for
			// the copy and cleared afterward.
			DatabaseConnectionManager.Instance.TemporaryDatabasePath = DatabaseConnectionManager.Instance.LocalDatabasePath;
			Assert.True(DatabaseImportManager.Instance.CopyProfilesToSharedDatabase(ref copied));
			// The first copy reports 1 profile; the second run over the same file reports 0, which
			// is checked after the path is cleared.
			Assert.Equal(1, copied);
			Assert.True(DatabaseImportManager.Instance.CopyProfilesToSharedDatabase(ref copied));
			DatabaseConnectionManager.Instance.TemporaryDatabasePath = string.Empty;

			Assert.Equal(0, copied);
			IProfileQueryCriterion shared = DatabaseLoadManager.Instance.GetNewProfileCriterion();
			shared.ProfileType = ProfileType.Network;
			shared.ForceSearchOnProfileType = true;
			// A Network search forced on profile type finds exactly one profile with this name, so
			// the second run made no duplicate.
			Assert.Equal("Drip edge", Assert.Single(DatabaseLoadManager.Instance.GetProfilesByCriterion(shared)).Name);
		}
	}
}
