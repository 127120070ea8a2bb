// Stands in for System.Data.SqlServerCe.SqlCeCommand (SQL Server Compact): a command on a local
// database file. Each run becomes a SQLite command; the text is translated only where SQLite lacks
// what SQL CE has (SELECT @@identity, CONVERT(INT, x); GETDATE() is a registered function).
using System.Data.Common;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
   public sealed class SqlCeCommand : DbCommand
   {
      private static readonly Regex Identity = new Regex(@"@@identity\b", RegexOptions.IgnoreCase);
      private static readonly Regex ConvertToInt = new Regex(@"\bCONVERT\s*\(\s*INT\s*,\s*([^()]+?)\s*\)", RegexOptions.IgnoreCase);

      private string commandText = string.Empty;
      private SqlCeConnection connection;
      private SqlCeTransaction transaction;
      private readonly SqlCeParameterCollection parameters = new SqlCeParameterCollection();

      public SqlCeCommand()
      {
      }

      public SqlCeCommand(string commandText, SqlCeConnection connection)
      {
         CommandText = commandText;
         Connection = connection;
      }

      public override string CommandText
      {
         get { return commandText; }
         set { commandText = value ?? string.Empty; }
      }

      public override int CommandTimeout { get; set; }

      /// <summary>
      /// The stub stores CommandType but never reads it, so the text always runs as SQL. In SQL CE,
      /// CommandType.TableDirect instead opens the table named by CommandText.
      /// </summary>
      public override CommandType CommandType { get; set; } = CommandType.Text;

      public override bool DesignTimeVisible { get; set; }

      public override UpdateRowSource UpdatedRowSource { get; set; }

      public new SqlCeConnection Connection
      {
         get { return connection; }
         set { connection = value; }
      }

      public new SqlCeParameterCollection Parameters
      {
         get { return parameters; }
      }

      protected override DbConnection DbConnection
      {
         get { return connection; }
         set { connection = (SqlCeConnection)value; }
      }

      protected override DbParameterCollection DbParameterCollection
      {
         get { return parameters; }
      }

      protected override DbTransaction DbTransaction
      {
         get { return transaction; }
         set { transaction = (SqlCeTransaction)value; }
      }

      public override void Cancel()
      {
      }

      /// <summary>
      /// This does nothing in the stub, whereas SQL CE compiles the command here. Each run still
      /// builds a fresh SQLite command.
      /// </summary>
      public override void Prepare()
      {
      }

      protected override DbParameter CreateDbParameter()
      {
         return new SqlCeParameter();
      }

      public override int ExecuteNonQuery()
      {
         try
         {
            return CreateSqliteCommand().ExecuteNonQuery();
         }
         catch (SqliteException e)
         {
            throw new SqlCeException(e);
         }
      }

      public override object ExecuteScalar()
      {
         try
         {
            return CreateSqliteCommand().ExecuteScalar();
         }
         catch (SqliteException e)
         {
            throw new SqlCeException(e);
         }
      }

      protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
      {
         try
         {
            return CreateSqliteCommand().ExecuteReader(behavior);
         }
         catch (SqliteException e)
         {
            throw new SqlCeException(e);
         }
      }

      /// <summary>
      /// SQL CE text in SQLite's dialect.
      /// </summary>
      internal static string Translate(string sql)
      {
         sql = Identity.Replace(sql, "last_insert_rowid()");
         return ConvertToInt.Replace(sql, "CAST($1 AS INTEGER)");
      }

      private SqliteCommand CreateSqliteCommand()
      {
         if (connection == null)
         {
            throw new InvalidOperationException("The command has no connection.");
         }
         SqliteCommand command = new SqliteCommand(Translate(commandText), connection.Inner);
         if (transaction != null)
         {
            command.Transaction = transaction.Inner;
         }
         foreach (SqlCeParameter parameter in parameters)
         {
            command.Parameters.Add(new SqliteParameter(parameter.ParameterName, parameter.Value ?? DBNull.Value));
         }
         return command;
      }
   }
}
