// Stands in for System.Data.SqlServerCe.SqlCeParameter and SqlCeParameterCollection (SQL Server
// Compact): named command parameters, bound by value when the command runs on SQLite.
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;

namespace System.Data.SqlServerCe
{
   public sealed class SqlCeParameter : DbParameter
   {
      private string parameterName = string.Empty;
      private string sourceColumn = string.Empty;
      private DbType dbType = DbType.Object;

      public SqlCeParameter()
      {
      }

      public SqlCeParameter(string parameterName, object value)
      {
         ParameterName = parameterName;
         Value = value;
      }

      /// <summary>
      /// DbType is only stored. It stays Object when Value is set and is not used when the value is
      /// bound, whereas SqlCeParameter infers the type from Value.
      /// </summary>
      public override DbType DbType
      {
         get { return dbType; }
         set { dbType = value; }
      }

      public override ParameterDirection Direction { get; set; } = ParameterDirection.Input;

      public override bool IsNullable { get; set; }

      public override string ParameterName
      {
         get { return parameterName; }
         set { parameterName = value ?? string.Empty; }
      }

      public override int Size { get; set; }

      public override string SourceColumn
      {
         get { return sourceColumn; }
         set { sourceColumn = value ?? string.Empty; }
      }

      public override bool SourceColumnNullMapping { get; set; }

      public override DataRowVersion SourceVersion { get; set; } = DataRowVersion.Current;

      public override object Value { get; set; }

      public override void ResetDbType()
      {
         dbType = DbType.Object;
      }
   }

   public sealed class SqlCeParameterCollection : DbParameterCollection
   {
      private readonly List<SqlCeParameter> items = new List<SqlCeParameter>();

      public override int Count
      {
         get { return items.Count; }
      }

      public override object SyncRoot
      {
         get { return ((ICollection)items).SyncRoot; }
      }

      public override bool IsFixedSize
      {
         get { return false; }
      }

      public override bool IsReadOnly
      {
         get { return false; }
      }

      public override bool IsSynchronized
      {
         get { return false; }
      }

      public new SqlCeParameter this[string parameterName]
      {
         get { return (SqlCeParameter)GetParameter(parameterName); }
         set { SetParameter(parameterName, value); }
      }

      public override int Add(object value)
      {
         items.Add((SqlCeParameter)value);
         return items.Count - 1;
      }

      public override void AddRange(Array values)
      {
         foreach (object value in values)
         {
            Add(value);
         }
      }

      public override void Clear()
      {
         items.Clear();
      }

      public override bool Contains(object value)
      {
         return items.Contains(value as SqlCeParameter);
      }

      public override bool Contains(string value)
      {
         return IndexOf(value) >= 0;
      }

      public override void CopyTo(Array array, int index)
      {
         ((ICollection)items).CopyTo(array, index);
      }

      public override IEnumerator GetEnumerator()
      {
         return items.GetEnumerator();
      }

      public override int IndexOf(object value)
      {
         return items.IndexOf(value as SqlCeParameter);
      }

      /// <summary>
      /// Finds a parameter by name, with or without its leading '@', ignoring case as SQL CE does.
      /// </summary>
      public override int IndexOf(string parameterName)
      {
         string wanted = (parameterName ?? string.Empty).TrimStart('@');
         return items.FindIndex(p => string.Equals(p.ParameterName.TrimStart('@'), wanted, StringComparison.OrdinalIgnoreCase));
      }

      public override void Insert(int index, object value)
      {
         items.Insert(index, (SqlCeParameter)value);
      }

      public override void Remove(object value)
      {
         items.Remove((SqlCeParameter)value);
      }

      public override void RemoveAt(int index)
      {
         items.RemoveAt(index);
      }

      public override void RemoveAt(string parameterName)
      {
         RemoveAt(CheckedIndexOf(parameterName));
      }

      protected override DbParameter GetParameter(int index)
      {
         return items[index];
      }

      protected override DbParameter GetParameter(string parameterName)
      {
         return items[CheckedIndexOf(parameterName)];
      }

      protected override void SetParameter(int index, DbParameter value)
      {
         items[index] = (SqlCeParameter)value;
      }

      protected override void SetParameter(string parameterName, DbParameter value)
      {
         items[CheckedIndexOf(parameterName)] = (SqlCeParameter)value;
      }

      private int CheckedIndexOf(string parameterName)
      {
         int index = IndexOf(parameterName);
         if (index < 0)
         {
            throw new IndexOutOfRangeException("No parameter named " + parameterName + ".");
         }
         return index;
      }
   }
}
