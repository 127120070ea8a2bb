// Stands in for System.Data.SqlServerCe.SqlCeTransaction (SQL Server Compact): a transaction on a
// SqlCeConnection, run as a SQLite transaction.
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
   public sealed class SqlCeTransaction : DbTransaction
   {
      private readonly SqlCeConnection connection;
      private readonly SqliteTransaction inner;

      internal SqlCeTransaction(SqlCeConnection connection, SqliteTransaction inner)
      {
         this.connection = connection;
         this.inner = inner;
      }

      internal SqliteTransaction Inner
      {
         get { return inner; }
      }

      protected override DbConnection DbConnection
      {
         get { return connection; }
      }

      public override IsolationLevel IsolationLevel
      {
         get { return inner.IsolationLevel; }
      }

      public override void Commit()
      {
         try
         {
            inner.Commit();
         }
         catch (SqliteException e)
         {
            throw new SqlCeException(e);
         }
      }

      public override void Rollback()
      {
         try
         {
            inner.Rollback();
         }
         catch (SqliteException e)
         {
            throw new SqlCeException(e);
         }
      }

      protected override void Dispose(bool disposing)
      {
         if (disposing)
         {
            inner.Dispose();
         }
         base.Dispose(disposing);
      }
   }
}
