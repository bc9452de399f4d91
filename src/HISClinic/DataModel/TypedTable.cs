/*
 * DataTable whose rows are created as a given DataRow subclass, so callers can cast rows to the
 * nested row types. Columns are passed as alternating name and type arguments.
 */
using System;
using System.Collections;
using System.Data;

namespace HISClinic.DataModel
{
	public class TypedTable : DataTable, IEnumerable
	{
		private Type rowType;

		public TypedTable(string tableName, Type rowType, params object[] columns) : base(tableName)
		{
			this.rowType = rowType;
			// Arguments are read two at a time, so an odd count throws on the missing type.
			for(int i = 0; i < columns.Length; i += 2)
			{
				Columns.Add((string)columns[i], (Type)columns[i + 1]);
			}
		}

		/// <summary>
		/// Counts deleted rows as well, unlike enumeration, which goes through Select() and skips
		/// them.
		/// </summary>
		public int Count
		{
			get { return Rows.Count; }
		}

		public IEnumerator GetEnumerator()
		{
			return Select().GetEnumerator();
		}

		protected override Type GetRowType()
		{
			return rowType;
		}

		protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
		{
			return (DataRow)Activator.CreateInstance(rowType, new object[] { builder });
		}

		protected override DataTable CreateInstance()
		{
			return (DataTable)Activator.CreateInstance(GetType(), new object[] { TableName, rowType, new object[0] });
		}
	}
}
