/*
 * Base for the data mappers. Fill runs a parameterised query into a named DataSet table, while
 * Update and Save write changed rows back through Npgsql and read generated keys into added rows.
 */
using System.Data;
using Npgsql;

namespace HISClinic.DataServices
{
	public class Mapper
	{
		/// <summary>
		/// Fill and Save build their connections from this shared value on each call.
		/// </summary>
		public static string ConnectionString = "Host=localhost;Username=his;Password=his;Database=his";

		protected static DataSet Fill(DataSet dataSet, string tableName, string sql, params object[] values)
		{
			NpgsqlDataAdapter adapter = new NpgsqlDataAdapter(sql, ConnectionString);
			foreach(object value in values)
			{
				// Values bind in argument order to $1, $2, and so on.
				adapter.SelectCommand.Parameters.AddWithValue(value);
			}
			adapter.Fill(dataSet, tableName);
			return dataSet;
		}

		protected static void Update(NpgsqlConnection connection, params DataRow[] rows)
		{
			if(rows.Length == 0)
				return;
			DataTable table = rows[0].Table;
			NpgsqlDataAdapter adapter = new NpgsqlDataAdapter("SELECT * FROM " + table.TableName, connection);
			adapter.InsertCommand = new NpgsqlCommandBuilder(adapter).GetInsertCommand().Clone();
			// The first column must be the generated key: RETURNING with FirstReturnedRecord
			// writes it back into each inserted row.
			adapter.InsertCommand.CommandText += " RETURNING " + table.Columns[0].ColumnName;
			adapter.InsertCommand.UpdatedRowSource = UpdateRowSource.FirstReturnedRecord;
			DataRow[] added = table.Select("", "", DataViewRowState.Added);
			// Rows keep their Added, Modified or Deleted state after the call, which leaves
			// acceptance to the caller. The finally block returns every added row of the table,
			// passed or not, to Added with its current values, even if the update throws.
			adapter.AcceptChangesDuringUpdate = false;
			try
			{
				adapter.Update(rows);
			}
			finally
			{
				foreach(DataRow row in added)
				{
					row.AcceptChanges();
					row.SetAdded();
				}
			}
		}

		protected static bool Save(DataRow row)
		{
			Update(new NpgsqlConnection(ConnectionString), row);
			row.AcceptChanges();
			return true;
		}
	}
}
