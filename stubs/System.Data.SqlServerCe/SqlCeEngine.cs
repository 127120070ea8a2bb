// Stands in for System.Data.SqlServerCe.SqlCeEngine (SQL Server Compact): creates the empty local
// database file named by a connection string (here an empty SQLite file).
using System.IO;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
   public sealed class SqlCeEngine : IDisposable
   {
      private readonly string connectionString;

      public SqlCeEngine(string connectionString)
      {
         this.connectionString = connectionString;
      }

      /// <summary>
      /// Creates the database file; like SQL CE it refuses a file that already exists.
      /// </summary>
      public void CreateDatabase()
      {
         string path = SqlCeConnection.GetDataSource(connectionString);
         if (File.Exists(path))
         {
            throw new SqlCeException("The database file already exists: " + path);
         }
         SqliteConnection.CreateFile(path);
      }

      public void Dispose()
      {
      }
   }
}
