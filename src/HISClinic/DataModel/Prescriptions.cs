/*
 * Master–detail prescription DataSet, plus bill and medicine lookup sets. The master table hands
 * out temporary negative RxIDs, and a relation ties each detail's RxID to its master. Detail rows
 * can therefore be built before their master has a database key, and they follow the master once a
 * key is returned.
 */
using System;
using System.Data;

namespace HISClinic.DataModel
{
	public class Prescriptions : DataSet
	{
		public Prescriptions()
		{
			TypedTable master = new TypedTable("t_PrescriptionMaster", typeof(t_PrescriptionMasterRow), "RxID", typeof(int), "RegistrationID", typeof(long), "SumTotal", typeof(decimal), "BillID", typeof(int));
			DataColumn rxID = master.Columns[0];
			rxID.AutoIncrement = true;
			// New master rows get RxID -1, then -2, and so on, until a save writes returned keys
			// over them.
			rxID.AutoIncrementSeed = rxID.AutoIncrementStep = -1;
			Tables.Add(master);
			Tables.Add(new t_PrescriptionDetailDataTable("t_PrescriptionDetail", typeof(t_PrescriptionDetailRow), "DetailID", typeof(int), "RxID", typeof(int), "MedicineID", typeof(int), "Quantity", typeof(int), "UnitPrice", typeof(decimal), "SubTotal", typeof(decimal)));
			// The relation's foreign-key constraint cascades key changes by default. When a save
			// writes a real RxID into a master row, the matching detail rows take the same value.
			// With constraints enforced, it also rejects a detail whose RxID matches no master.
			Relations.Add(rxID, t_PrescriptionDetail.Columns["RxID"]);
		}

		public TypedTable t_PrescriptionMaster
		{
			get { return (TypedTable)Tables["t_PrescriptionMaster"]; }
		}

		public t_PrescriptionDetailDataTable t_PrescriptionDetail
		{
			get { return (t_PrescriptionDetailDataTable)Tables["t_PrescriptionDetail"]; }
		}

		/// <summary>
		/// Keeps the (name, row type, columns) constructor that TypedTable.CreateInstance calls
		/// through reflection.
		/// </summary>
		public class t_PrescriptionDetailDataTable : TypedTable
		{
			public t_PrescriptionDetailDataTable(string tableName, Type rowType, params object[] columns) : base(tableName, rowType, columns)
			{
			}
		}

		public class t_PrescriptionMasterRow : DataRow
		{
			public t_PrescriptionMasterRow(DataRowBuilder builder) : base(builder)
			{
			}

			public int RxID
			{
				get { return (int)this["RxID"]; }
			}

			public decimal SumTotal
			{
				get { return (decimal)this["SumTotal"]; }
				set { this["SumTotal"] = value; }
			}
		}

		public class t_PrescriptionDetailRow : DataRow
		{
			public t_PrescriptionDetailRow(DataRowBuilder builder) : base(builder)
			{
			}

			public int Quantity
			{
				get { return (int)this["Quantity"]; }
			}

			public decimal UnitPrice
			{
				get { return (decimal)this["UnitPrice"]; }
			}

			public decimal SubTotal
			{
				get { return (decimal)this["SubTotal"]; }
			}
		}
	}

	public class PrescriptionsEx : Prescriptions
	{
	}

	public class BillOfPrescriptions : DataSet
	{
		public BillOfPrescriptions()
		{
			Tables.Add(new TypedTable("t_BillOfPrescritpion", typeof(t_BillOfPrescritpionRow), "BillID", typeof(int), "SumTotal", typeof(decimal)));
		}

		public class t_BillOfPrescritpionRow : DataRow
		{
			public t_BillOfPrescritpionRow(DataRowBuilder builder) : base(builder)
			{
			}
		}
	}

	public class MedicinesEx : DataSet
	{
		public DataTable t_Medicine
		{
			get { return Tables["t_Medicine"]; }
		}
	}

	public class CommonUsagesEx : DataSet
	{
		public DataTable t_CommonUsage
		{
			get { return Tables["t_CommonUsage"]; }
		}
	}
}
