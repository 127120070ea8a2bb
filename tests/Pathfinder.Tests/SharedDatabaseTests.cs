/*
 * Tests the job library against a shared database server that runs as a separate Python process on
 * a loopback port. The program reaches that server through connection settings written into the
 * local database. StartServer picks a free port and waits for the server's first output line.
 * UseSettings rewrites the connection row and clears two singletons, so that the connection
 * manager and GeneralInformation are rebuilt from that row. The constructor registers a new
 * machine GUID and makes it current, and Dispose resets the settings and kills the server. The
 * tests cover filtering, note order, completion confirmations, archiving and cancelling, and
 * refusing events from a machine that is not registered.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Data.SqlServerCe;
using DRADEREX.Pathfinder.Data.DataObjects;
using DRADEREX.Pathfinder.Data.Enums;
using DRADEREX.Pathfinder.Data.Exceptions;
using DRADEREX.Pathfinder.Data.Interfaces;
using DRADEREX.Pathfinder.Data.Managers;
using Xunit;

namespace Pathfinder.Tests
{
	/// <summary>
	/// The job library on the shared database: each test starts the stand-in (stubs/SharedDatabaseServer) on a free
	/// loopback port, points the local settings at it (NetworkOnly, instance "127.0.0.1,PORT") and goes through the
	/// program's load and store managers, its DACs and System.Data.SqlClient.
	/// </summary>
	public class SharedDatabaseTests : IDisposable
	{
		/// <summary>
		/// Server process started for this test instance and killed in Dispose.
		/// </summary>
		private readonly Process server;
		/// <summary>
		/// User passed to every store call the tests make.
		/// </summary>
		private readonly IPathfinderUser user = new PathfinderUser { FirstName = "Jo", LastName = "Doe" };
		/// <summary>
		/// GUID registered as this machine; one test swaps the current GUID for an unregistered
		/// one.
		/// </summary>
		private readonly Guid machine = Guid.NewGuid();

		public SharedDatabaseTests()
		{
			int port;
			server = StartServer(out port);
			// The settings point at the server just started before the machine is registered, so
			// the registration goes to that server.
			UseSettings(1, "127.0.0.1," + port);
			DatabaseStoreManager.Instance.RegisterFoldingMachine(user, new MachineDefinition(machine, "Folder 1", "", DateTime.Now));
			// Loading jobs and other events are checked against this current GUID.
			GeneralInformation.Instance.CurrentMachineGUID = machine;
		}

		/// <summary>
		/// Starts the stand-in on a free loopback port, with its tables in memory.
		/// </summary>
		internal static Process StartServer(out int port)
		{
			// Binding to port 0 lets the system choose a free loopback port; its number is read
			// and the listener is stopped so the server can bind to it.
			TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();

			string folder = AppDomain.CurrentDomain.BaseDirectory;
			// Walks up from the test output folder until it finds a folder that holds stubs; that
			// folder becomes the working directory, so the relative script path resolves.
			while (!Directory.Exists(Path.Combine(folder, "stubs")))
				folder = Path.GetDirectoryName(folder.TrimEnd(Path.DirectorySeparatorChar));
			ProcessStartInfo start = new ProcessStartInfo("python3",
				"-B stubs/SharedDatabaseServer/shared_database_server.py --port " + port);
			start.WorkingDirectory = folder;
			start.UseShellExecute = false;
			start.RedirectStandardOutput = true;
			Process server = Process.Start(start);
			// Blocks until the server writes its first line, so no test connects before the server
			// is ready.
			server.StandardOutput.ReadLine();
			return server;
		}

		public void Dispose()
		{
			// Writes mode 0 with an empty instance, then kills the server and waits for its exit
			// before the next test starts one.
			UseSettings(0, "");
			server.Kill();
			server.WaitForExit();
		}

		/// <summary>
		/// Writes the connection settings into the local GeneralInformation row and lets the managers start again
		/// from them, as the program does when it starts.
		/// </summary>
		internal static void UseSettings(int connectionMode, string instance)
		{
			// Each call starts a new local database folder, and the row written below is in that
			// new file.
			LocalDatabaseTests.StartInNewFolder();
			// The manager is put in LocalOnly mode before the local file's path is read from its
			// environment setting.
			DatabaseConnectionManager.Instance.ConnectionMode = DatabaseConnectionMode.LocalOnly;
			string path = Environment.GetEnvironmentVariable(DatabaseConnectionManager.LocalDatabasePathSetting);
			using (SqlCeConnection connection = new SqlCeConnection("Data Source=" + path + ";"))
			using (SqlCeCommand command = new SqlCeCommand("UPDATE GeneralInformation SET DatabaseConnectionMode = " +
				connectionMode + ", SharedDatabaseInstance = '" + instance + "', SharedDatabaseName = 'PathfinderShared', " +
				"MachineName = 'Folder1', MachinePassword = 'secret'", connection))
			{
				connection.Open();
				command.ExecuteNonQuery();
			}
			BindingFlags flags = BindingFlags.Static | BindingFlags.NonPublic;
			// Nulls the private static fields databaseConnectionManager and generalInformation by
			// reflection; if either field is renamed, GetField returns null and this throws.
			typeof(DatabaseConnectionManager).GetField("databaseConnectionManager", flags).SetValue(null, null);
			typeof(GeneralInformation).GetField("generalInformation", flags).SetValue(null, null);
		}

		/// <summary>
		/// Stores a job with quantity 4 that is due in three days; InsertOrUpdateJob takes it by
		/// ref, so the returned job carries the ID that later calls use.
		/// </summary>
		private IJob CreateJob(string identifier)
		{
			IJob job = new Job { JobIdentifier = identifier, ProfileName = "Gutter", OrderName = "O-7", CustomerName = "Smith",
				MaterialType = MaterialType.Steel, MaterialThickness = 0.5f, MaterialLength = 120f, MaterialColor = "Red",
				DueDate = DateTime.Now.AddDays(3), Quantity = 4 };
			Assert.True(DatabaseStoreManager.Instance.InsertOrUpdateJob(user, ref job, ""));
			return job;
		}

		/// <summary>
		/// Lists jobs for one filter as a Pathfinder query; the tests read the result by index.
		/// </summary>
		private static IList<IJob> JobList(JobFilterType filter)
		{
			IJobQueryCriterion criterion = DatabaseLoadManager.Instance.GetNewJobManagementCriterion();
			criterion.FilterType = filter;
			criterion.IsPathfinderQuery = true;
			return DatabaseLoadManager.Instance.GetJobsByCriterion(criterion);
		}

		[Fact]
		public void CreatedJobIsListedByTheFilterItMatchesOnly()
		{
			IJob job = CreateJob("J-100");

			// A new job appears under NotStarted only; after StartJob it moves to Started and
			// leaves NotStarted.
			IList<IJob> notStarted = JobList(JobFilterType.NotStarted);
			Assert.Equal("J-100", notStarted[0].JobIdentifier);
			Assert.Equal(4, notStarted[0].Quantity);
			Assert.Empty(JobList(JobFilterType.Started));

			Assert.True(DatabaseStoreManager.Instance.StartJob(user, job));
			Assert.Single(JobList(JobFilterType.Started));
			Assert.Empty(JobList(JobFilterType.NotStarted));
		}

		[Fact]
		public void AddedNoteIsListedFirst()
		{
			IJob job = CreateJob("J-200");
			foreach (string text in new[] { "first", "second" })
			{
				IJobNote note = DatabaseLoadManager.Instance.GetNewJobNote();
				note.JobID = job.ID;
				note.SequenceNumber = -1;
				note.CreationDate = DateTime.Now;
				note.Text = text;
				note.IsCreatedByPathfinder = true;
				// Two notes are stored in order, "first" then "second", with the same fields apart
				// from their text.
				Assert.True(DatabaseStoreManager.Instance.InsertOrUpdateJobNote(user, note));
			}

			DatabaseLoadManager.Instance.GetJobNotesByJob(ref job);
			// Notes come back newest first, and each carries the name of the machine registered in
			// the constructor.
			Assert.Equal(new[] { "second", "first" }, new[] { job.Notes[0].Text, job.Notes[1].Text });
			Assert.Equal("Folder 1", job.Notes[0].CreationMachineName);
		}

		[Fact]
		public void ConfirmingPartsSettlesTheUnconfirmedCompletions()
		{
			IJob job = CreateJob("J-300");
			// Three completions from this machine show as 3 unconfirmed on the WithUnconfirmed
			// list.
			for (int i = 0; i < 3; i++)
				Assert.True(DatabaseStoreManager.Instance.JobProfileCompleted(user, job));
			Assert.Equal(3, JobList(JobFilterType.WithUnconfirmed)[0].UnconfirmedCompletions);

			// Confirming 2 of the 3 leaves a summary with 2 confirmed and 0 unconfirmed, and the
			// job drops off the WithUnconfirmed list.
			Assert.True(DatabaseStoreManager.Instance.ConfirmJobProfileCompletions(user, job, 2));

			IJobProfileCompletionSummary summary = DatabaseLoadManager.Instance.GetJobProfileCompletionSummariesByJob(job)[0];
			Assert.Equal(machine, summary.MachineGUID);
			Assert.Equal(2, summary.QuantityConfirmed);
			Assert.Equal(0, summary.QuantityUnconfirmed);
			Assert.Equal(2, DatabaseLoadManager.Instance.GetJobConfirmationsByJob(job)[0].QuantityConfirmed);
			Assert.Empty(JobList(JobFilterType.WithUnconfirmed));
		}

		[Fact]
		public void EditedJobIsArchivedThenCancelled()
		{
			IJob job = CreateJob("J-500");
			// Storing again through the same method changes the stored quantity from 4 to 6.
			job.Quantity = 6;
			Assert.True(DatabaseStoreManager.Instance.InsertOrUpdateJob(user, ref job, ""));
			Assert.Equal(6, JobList(JobFilterType.NotStarted)[0].Quantity);

			// Archiving hides the job from the All filter but keeps its identifier active;
			// DeleteOrCancelJob then removes it from the active identifiers.
			Assert.True(DatabaseStoreManager.Instance.ArchiveOrUnarchiveJob(user, job));
			Assert.Empty(JobList(JobFilterType.All));
			Assert.Equal(new[] { "J-500" }, DatabaseLoadManager.Instance.GetAllActiveJobIdentifiers());

			Assert.True(DatabaseDeleteManager.Instance.DeleteOrCancelJob(user, job));
			Assert.Empty(DatabaseLoadManager.Instance.GetAllActiveJobIdentifiers());
		}

		[Fact]
		public void EventFromAnUnregisteredMachineIsRefused()
		{
			IJob job = CreateJob("J-400");
			// Switches the current GUID to one that was never registered, so loading the job
			// raises the data layer exception.
			GeneralInformation.Instance.CurrentMachineGUID = Guid.NewGuid();
			Assert.Throws<DRADEREXDataLayerException>(() => DatabaseStoreManager.Instance.LoadJob(user, job));
		}
	}
}
