// Stands in for System.Data.SqlServerCe.SqlCeConnection (SQL Server Compact): a connection to a
// local database file, kept as a SQLite file and opened through Mono.Data.Sqlite.
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
   public sealed class SqlCeConnection : DbConnection
   {
      private string connectionString;
      private readonly SqliteConnection inner = new SqliteConnection();

      static SqlCeConnection()
      {
         SqliteFunction.RegisterFunction(typeof(SqlCeGetDateFunction));
      }

      public SqlCeConnection()
      {
      }

      public SqlCeConnection(string connectionString)
      {
         ConnectionString = connectionString;
      }

      /// <summary>The SQLite connection that runs the commands.</summary>
      internal SqliteConnection Inner
      {
         get { return inner; }
      }

      /// <summary>
      /// SQL CE connection string; only "Data Source" is used, the engine's other keys are ignored.
      /// </summary>
      public override string ConnectionString
      {
         get { return connectionString; }
         set
         {
            connectionString = value;
            inner.ConnectionString = "Data Source=" + GetDataSource(value) + ";Version=3";
         }
      }

      public override string Database
      {
         get { return string.Empty; }
      }

      public override string DataSource
      {
         get { return GetDataSource(connectionString); }
      }

      public override string ServerVersion
      {
         get { return inner.ServerVersion; }
      }

      public override ConnectionState State
      {
         get { return inner.State; }
      }

      public override void Open()
      {
         try
         {
            inner.Open();
         }
         catch (SqliteException e)
         {
            throw new SqlCeException(e);
         }
      }

      public override void Close()
      {
         inner.Close();
      }

      public override void ChangeDatabase(string databaseName)
      {
         throw new NotSupportedException();
      }

      public new SqlCeTransaction BeginTransaction()
      {
         return (SqlCeTransaction)BeginDbTransaction(IsolationLevel.Unspecified);
      }

      protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
      {
         try
         {
            return new SqlCeTransaction(this, inner.BeginTransaction());
         }
         catch (SqliteException e)
         {
            throw new SqlCeException(e);
         }
      }

      protected override DbCommand CreateDbCommand()
      {
         SqlCeCommand command = new SqlCeCommand();
         command.Connection = this;
         return command;
      }

      protected override void Dispose(bool disposing)
      {
         if (disposing)
         {
            inner.Dispose();
         }
         base.Dispose(disposing);
      }

      /// <summary>
      /// The file named by "Data Source" in a SQL CE connection string.
      /// </summary>
      internal static string GetDataSource(string connectionString)
      {
         DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
         builder.ConnectionString = connectionString ?? string.Empty;
         object dataSource;
         if (builder.TryGetValue("Data Source", out dataSource))
         {
            return Convert.ToString(dataSource);
         }
         return string.Empty;
      }
   }

   /// <summary>
   /// GETDATE(), which SQLite lacks: the local date and time, as SQL CE gives it.
   /// </summary>
   [SqliteFunction(Name = "GETDATE", Arguments = 0, FuncType = FunctionType.Scalar)]
   internal class SqlCeGetDateFunction : SqliteFunction
   {
      public override object Invoke(object[] args)
      {
         return DateTime.Now;
      }
   }
}
