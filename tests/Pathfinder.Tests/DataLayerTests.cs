/*
 * Exercises CommonDatabaseUtilities against a fresh local database file for each test. The
 * constructor points DatabaseConnectionManager at a new empty folder, so the tables made here
 * never meet earlier ones. Execute and InsertItem build commands through the same utilities the
 * tests check. The cases cover rollback, the wrapping of SQL failures as
 * DRADEREXDataLayerException, the last identity after inserts, and the refusal of a file that is
 * no database.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlServerCe;
using System.IO;
using DRADEREX.Pathfinder.Data.Exceptions;
using DRADEREX.Pathfinder.Data.Managers;
using DRADEREX.Pathfinder.Data.SQL;
using Xunit;

namespace Pathfinder.Tests
{
	/// <summary>
	/// Commands go through CommonDatabaseUtilities to the local database file that DatabaseConnectionManager
	/// opens (a temporary file here, named by its setting).
	/// </summary>
	public class DataLayerTests
	{
		/// <summary>
		/// xUnit creates one instance per test method, so each test starts with its own new
		/// database.
		/// </summary>
		public DataLayerTests()
		{
			LocalDatabaseTests.StartInNewFolder();
		}

		[Fact]
		public void RolledBackTransactionLeavesNothing()
		{
			Execute("CREATE TABLE RollbackItem (ID INTEGER PRIMARY KEY, Name NVARCHAR(50))");

			CommonDatabaseUtilities.BeginTransaction();
			InsertItem("RollbackItem", "Gutter");
			// A count of 0 afterwards shows that the insert ran inside the transaction and was
			// undone with it.
			CommonDatabaseUtilities.RollbackTransaction();

			IDbCommand count = CommonDatabaseUtilities.CreateCommand(DatabaseConnectionType.Local);
			count.CommandText = "SELECT COUNT(*) FROM RollbackItem";
			Assert.Equal(0, Convert.ToInt32(CommonDatabaseUtilities.ExecuteScalarSQL(count, DatabaseConnectionType.Local)));
		}

		[Fact]
		public void FailingStatementSurfacesAsDataLayerException()
		{
			Assert.Throws<DRADEREXDataLayerException>(() => Execute("INSERT INTO NoSuchTable (Name) VALUES ('x')"));
		}

		[Fact]
		public void IdentityAfterInsertIsTheNewId()
		{
			Execute("CREATE TABLE IdentityItem (ID INTEGER PRIMARY KEY, Name NVARCHAR(50))");
			InsertItem("IdentityItem", "First");
			InsertItem("IdentityItem", "Second");

			// After two inserts the expected identity is 2, which is the latest insert's ID and
			// not the first one's.
			Assert.Equal(2, CommonDatabaseUtilities.GetLastIdentity(DatabaseConnectionType.Local));
		}

		[Fact]
		public void FileThatIsNoDatabaseCanNotBeRestored()
		{
			string path = Path.GetTempFileName();
			File.WriteAllText(path, "not a database");
			try
			{
				DRADEREXDataLayerException e = Assert.Throws<DRADEREXDataLayerException>(
					() => DatabaseConnectionManager.Instance.TemporaryDatabasePath = path);
				Assert.Equal(DRADEREXDataLayerErrorCodes.UNRESTORABLE_DATABASE_VERSION, e.ErrorNumber);
			}
			finally
			{
				// The path is cleared in finally whether or not the throw happened, so later tests
				// do not keep it.
				DatabaseConnectionManager.Instance.TemporaryDatabasePath = string.Empty;
				File.Delete(path);
			}
		}

		private static void Execute(string sql)
		{
			IDbCommand command = CommonDatabaseUtilities.CreateCommand(DatabaseConnectionType.Local);
			command.CommandText = sql;
			CommonDatabaseUtilities.ExecuteSQL(command, DatabaseConnectionType.Local, true);
		}

		private static void InsertItem(string table, string name)
		{
			IDbCommand command = CommonDatabaseUtilities.CreateCommand(DatabaseConnectionType.Local);
			// Only the table name is concatenated. The value goes in through the @name parameter.
			command.CommandText = "INSERT INTO " + table + " (Name) VALUES (@name)";
			IDbDataParameter parameter = command.CreateParameter();
			parameter.ParameterName = "@name";
			// The parameter must be in the collection before AssignParameters, which fills it from
			// the dictionary by matching the key to ParameterName.
			command.Parameters.Add(parameter);
			CommonDatabaseUtilities.AssignParameters(command, DatabaseConnectionType.Local,
				new Dictionary<string, object> { { "@name", name } });
			Assert.True(CommonDatabaseUtilities.ExecuteSQL(command, DatabaseConnectionType.Local));
		}
	}
}
