// Stands in for System.Data.SqlServerCe.SqlCeDataAdapter (SQL Server Compact): fills a DataSet
// from a SqlCeCommand's result.
using System.Data.Common;

namespace System.Data.SqlServerCe
{
   public sealed class SqlCeDataAdapter : DbDataAdapter
   {
      public SqlCeDataAdapter()
      {
      }

      public SqlCeDataAdapter(SqlCeCommand selectCommand)
      {
         SelectCommand = selectCommand;
      }
   }
}
