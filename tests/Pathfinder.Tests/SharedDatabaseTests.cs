using System;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Xunit;

namespace Pathfinder.Tests
{
	/// <summary>
	/// The job library on the shared database: each test starts the stand-in (stubs/SharedDatabaseServer) on a free
	/// loopback port and sends it, through System.Data.SqlClient, the commands the program's job DACs send.
	/// </summary>
	public class SharedDatabaseTests : IDisposable
	{
		private readonly Process server;
		private readonly SqlConnection connection;
		private readonly Guid machine = Guid.NewGuid();

		public SharedDatabaseTests()
		{
			TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			int port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();

			string folder = AppDomain.CurrentDomain.BaseDirectory;
			while (!Directory.Exists(Path.Combine(folder, "stubs")))
				folder = Path.GetDirectoryName(folder.TrimEnd(Path.DirectorySeparatorChar));
			ProcessStartInfo start = new ProcessStartInfo("python3",
				"-B stubs/SharedDatabaseServer/shared_database_server.py --port " + port);
			start.WorkingDirectory = folder;
			start.UseShellExecute = false;
			start.RedirectStandardOutput = true;
			server = Process.Start(start);
			server.StandardOutput.ReadLine();

			// The form of the program's connection: instance "127.0.0.1,PORT", shared database name, machine login.
			connection = new SqlConnection("Data Source=127.0.0.1," + port +
				";Initial Catalog=PathfinderShared;User ID=Machine1;Password=secret");
			connection.Open();
			Execute("EXEC RegisterFoldingMachine @guid, @userLastName, @userFirstName, @name, @description ",
				"@guid", machine, "@userLastName", "Doe", "@userFirstName", "Jo", "@name", "Folder 1", "@description", "");
		}

		public void Dispose()
		{
			connection.Dispose();
			server.Kill();
			server.WaitForExit();
		}

		private DataTable Execute(string sql, params object[] namesAndValues)
		{
			SqlCommand command = new SqlCommand(sql, connection);
			for (int i = 0; i < namesAndValues.Length; i += 2)
				command.Parameters.AddWithValue((string)namesAndValues[i], namesAndValues[i + 1]);
			DataSet result = new DataSet();
			new SqlDataAdapter(command).Fill(result);
			return result.Tables.Count > 0 ? result.Tables[0] : null;
		}

		private int CreateJob(string identifier)
		{
			SqlCommand command = new SqlCommand("EXEC CreateOrUpdateJob @machineGUID, @userLastName, @userFirstName, " +
				"  @jobIdentifier, @eclipseItemID, @partName, @order, @productCode, @customerName,  " +
				"  @materialType, @thickness, @length, @color, @dueDate, @quantity, @labelNote,  " +
				"  @isArchived, @isCancelled, @isCreatedByOrderDesk ", connection);
			object[] values = { "@machineGUID", machine, "@userLastName", "Doe", "@userFirstName", "Jo",
				"@jobIdentifier", identifier, "@eclipseItemID", "", "@partName", "Gutter", "@order", "O-7",
				"@productCode", "P-1", "@customerName", "Smith", "@materialType", "Steel", "@thickness", 0.5f,
				"@length", 120f, "@color", "Red", "@dueDate", DateTime.Now.AddDays(3), "@quantity", 4,
				"@labelNote", "", "@isArchived", false, "@isCancelled", false, "@isCreatedByOrderDesk", false };
			for (int i = 0; i < values.Length; i += 2)
				command.Parameters.AddWithValue((string)values[i], values[i + 1]);
			Assert.Equal(1, command.ExecuteNonQuery());
			return Convert.ToInt32(Execute("SELECT ID FROM Job WHERE JobIdentifier = @jobIdentifier ",
				"@jobIdentifier", identifier).Rows[0]["ID"]);
		}

		private DataTable JobList(int filter)
		{
			// JobQueryCriterion.QueryCommand: filter, sort field, ascending, search, search type, text, number, machine query.
			return Execute(string.Format("EXEC GetJobList {0}, 1, 1, 0, 0, '', -1, True ", filter));
		}

		private void JobEvent(string procedure, int job)
		{
			Execute("EXEC " + procedure + " @guid, @userLastName, @userFirstName, @jobID ",
				"@guid", machine, "@userLastName", "Doe", "@userFirstName", "Jo", "@jobID", job);
		}

		[Fact]
		public void CreatedJobIsListedByTheFilterItMatchesOnly()
		{
			int job = CreateJob("J-100");

			DataTable notStarted = JobList(3);
			Assert.Equal("J-100", notStarted.Rows[0]["JobIdentifier"]);
			Assert.Equal(4, notStarted.Rows[0]["Quantity"]);
			Assert.IsType<byte[]>(notStarted.Rows[0]["Thumbnail"]);
			Assert.Equal(0, JobList(4).Rows.Count);

			JobEvent("StartJob", job);
			Assert.Equal(1, JobList(4).Rows.Count);
			Assert.Equal(0, JobList(3).Rows.Count);
		}

		[Fact]
		public void AddedNoteIsListedFirst()
		{
			int job = CreateJob("J-200");
			foreach (string text in new[] { "first", "second" })
				Execute("EXEC CreateOrUpdateJobNote @machineGUID, @userLastName, @userFirstName, @jobID, " +
					"   @sequenceNumber, @creationDate, @text, @isLabelNote, @isCreatedByPathfinder, @hasBeenRead ",
					"@machineGUID", machine, "@userLastName", "Doe", "@userFirstName", "Jo", "@jobID", job,
					"@sequenceNumber", -1, "@creationDate", DateTime.Now, "@text", text, "@isLabelNote", false,
					"@isCreatedByPathfinder", true, "@hasBeenRead", false);

			DataTable notes = Execute("SELECT n.JobID, n.SequenceNumber, n.IsLabelNote, md.Name AS CreationMachineName, " +
				"  n.CreationDate, n.NoteText, n.IsCreatedByPathfinder, n.HasBeenRead " +
				"FROM JobNote n JOIN MachineDefinition md ON md.ID = n.MachineDefinitionID " +
				"WHERE JobID = @jobID ORDER BY SequenceNumber DESC", "@jobID", job);
			Assert.Equal(new object[] { "second", "first" }, new[] { notes.Rows[0]["NoteText"], notes.Rows[1]["NoteText"] });
			Assert.Equal("Folder 1", notes.Rows[0]["CreationMachineName"]);
		}

		[Fact]
		public void ConfirmingPartsSettlesTheUnconfirmedCompletions()
		{
			int job = CreateJob("J-300");
			for (int i = 0; i < 3; i++)
				JobEvent("JobProfileCompleted", job);
			Assert.Equal(3, JobList(5).Rows[0]["UnconfirmedCompletions"]);

			Execute("EXEC ConfirmJobProfileCompletions @guid, @userLastName, @userFirstName, @jobID, @countConfirmed ",
				"@guid", machine, "@userLastName", "Doe", "@userFirstName", "Jo", "@jobID", job, "@countConfirmed", 2);

			DataTable summary = Execute("SELECT jwc.JobID, md.GUID, md.Name,    jwc.ConfirmedCompletions, " +
				"jwc.UnconfirmedCompletions FROM JobsWithCompletionsByMachine jwc " +
				"JOIN MachineDefinition md ON md.ID = jwc.MachineDefinitionID WHERE JobID = @jobID ", "@jobID", job);
			Assert.Equal(machine, summary.Rows[0]["GUID"]);
			Assert.Equal(2, Convert.ToInt32(summary.Rows[0]["ConfirmedCompletions"]));
			Assert.Equal(0, Convert.ToInt32(summary.Rows[0]["UnconfirmedCompletions"]));
			Assert.Equal(0, JobList(5).Rows.Count);
		}

		[Fact]
		public void ProcedureFromAnUnregisteredMachineIsRefused()
		{
			int job = CreateJob("J-400");
			Assert.Throws<SqlException>(() => Execute("EXEC LoadJob @guid, @userLastName, @userFirstName, @jobID ",
				"@guid", Guid.NewGuid(), "@userLastName", "Doe", "@userFirstName", "Jo", "@jobID", job));
		}
	}
}
