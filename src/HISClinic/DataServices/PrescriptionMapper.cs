/*
 * Saves and loads prescriptions and bills, each save on one connection. SavePrescription stamps
 * new masters with the registration, then writes masters, details and deleted masters in that
 * order inside a transaction. The bill insert writes the bill first so that its key can be copied
 * into the masters.
 */
using System.Data;
using Npgsql;

using HISClinic.DataModel;

namespace HISClinic.DataServices
{
	public class PrescriptionMapper : Mapper
	{
		public bool SavePrescription(PrescriptionsEx ex, long registrationID)
		{
			foreach(DataRow row in ex.t_PrescriptionMaster.Select("", "", DataViewRowState.Added))
			{
				row["RegistrationID"] = registrationID;
			}
			using(NpgsqlConnection connection = new NpgsqlConnection(ConnectionString))
			{
				connection.Open();
				NpgsqlTransaction transaction = connection.BeginTransaction();
				// Masters go first so added ones get real RxIDs, which cascade to their details
				// before the details are written.
				Update(connection, ex.t_PrescriptionMaster.Select());
				Update(connection, ex.t_PrescriptionDetail.Select("", "", DataViewRowState.CurrentRows | DataViewRowState.Deleted));
				// Deleted masters go last, after their deleted details have already been sent.
				Update(connection, ex.t_PrescriptionMaster.Select("", "", DataViewRowState.Deleted));
				transaction.Commit();
				// Rows become Unchanged only after the commit; until then Update leaves them
				// pending.
				ex.AcceptChanges();
			}
			return true;
		}

		public PrescriptionsEx FindUnpaidPrescriptions(int patientID)
		{
			// Shared by both queries so that details are limited to the RxIDs of the same unpaid
			// masters. Masters are filled first so the relation finds each detail's parent.
			string unpaid = " FROM t_PrescriptionMaster m JOIN t_Registration USING (RegistrationID) WHERE PatientID = $1 AND BillID IS NULL";
			PrescriptionsEx ex = new PrescriptionsEx();
			Fill(ex, "t_PrescriptionMaster", "SELECT m.*" + unpaid, patientID);
			return (PrescriptionsEx)Fill(ex, "t_PrescriptionDetail", "SELECT * FROM t_PrescriptionDetail WHERE RxID IN (SELECT RxID" + unpaid + ")", patientID);
		}
	}

	public class BillOfPrescriptionMapper : Mapper
	{
		public bool Insert(Prescriptions.t_PrescriptionMasterRow[] masterRows, BillOfPrescriptions.t_BillOfPrescritpionRow billRow)
		{
			using(NpgsqlConnection connection = new NpgsqlConnection(ConnectionString))
			{
				connection.Open();
				NpgsqlTransaction transaction = connection.BeginTransaction();
				Update(connection, billRow);
				foreach(DataRow row in masterRows)
				{
					// This BillID is the key just returned by inserting billRow.
					row["BillID"] = billRow["BillID"];
				}
				Update(connection, masterRows);
				transaction.Commit();
				billRow.AcceptChanges();
				foreach(DataRow row in masterRows)
				{
					row.AcceptChanges();
				}
			}
			return true;
		}
	}

	public class MedicineMapper : Mapper
	{
		public MedicinesEx GetMedicine()
		{
			return (MedicinesEx)Fill(new MedicinesEx(), "t_Medicine", "SELECT * FROM t_Medicine");
		}

		public class CommonUsage : Mapper
		{
			public CommonUsagesEx GetCommonUsage()
			{
				return (CommonUsagesEx)Fill(new CommonUsagesEx(), "t_CommonUsage", "SELECT * FROM t_CommonUsage");
			}
		}
	}
}
