// Stands in for System.Data.SqlServerCe.SqlCeException (SQL Server Compact): the error of a failed
// statement, here carrying SQLite's message and error code.
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
   [Serializable]
   public class SqlCeException : DbException
   {
      public SqlCeException(string message) : base(message)
      {
      }

      internal SqlCeException(SqliteException inner) : base(inner.Message, inner)
      {
         HResult = (int)inner.ErrorCode;
      }
   }
}
