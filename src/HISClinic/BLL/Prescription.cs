/*
 * Computes prescription money totals in memory and passes saving and unpaid lookups to
 * PrescriptionMapper. Each detail row's subtotal is quantity times unit price. A master's total
 * sums the subtotals of the detail rows sharing its RxID. The set-wide CalculateSumTotal
 * recomputes subtotals first, so master totals use current values.
 */
using System;
using System.Data;

using HISClinic.DataModel;
using HISClinic.DataServices;

namespace HISClinic.BLL
{
	/// <summary>
	/// Prescription 的摘要说明。
	/// </summary>
	public class Prescription
	{
		public Prescription()
		{
		}

		public static void CalculateSubTotal(Prescriptions.t_PrescriptionDetailDataTable prescriptionDetail)
		{
			foreach (Prescriptions.t_PrescriptionDetailRow row in prescriptionDetail)
			{
				row.BeginEdit();
				// BeginEdit and EndEdit commit the new value as one row edit; for quantity 3 and
				// unit price 2.50 the subtotal becomes 7.50.
				row["SubTotal"] = CalculateSubTotal(row);
				row.EndEdit();
			}
		}

		public static decimal CalculateSubTotal(Prescriptions.t_PrescriptionDetailRow prescriptionDetailRow)
		{
			return prescriptionDetailRow.Quantity * prescriptionDetailRow.UnitPrice;
		}

		public static void CalculateSumTotal(PrescriptionsEx prescriptionsEx)
		{
			decimal sumTotal = 0;

			CalculateSubTotal(prescriptionsEx.t_PrescriptionDetail);			

			foreach(Prescriptions.t_PrescriptionMasterRow row in prescriptionsEx.t_PrescriptionMaster)
			{
				Prescriptions.t_PrescriptionDetailRow[] detailRows = (Prescriptions.t_PrescriptionDetailRow[])prescriptionsEx.t_PrescriptionDetail.Select("RxID=" + row.RxID);
				if(detailRows != null)
				{
					for(int i = 0; i < detailRows.Length; i++)
					{
						sumTotal += detailRows[i].SubTotal;
					}
				}
				row.SumTotal = sumTotal;
				// Reset so the next master row starts its sum from zero instead of carrying the
				// previous prescription's total.
				sumTotal = 0;
			}
		}

		public static decimal CalculateSumTotal(Prescriptions.t_PrescriptionDetailDataTable prescriptionDetail)
		{
			decimal sumTotal = 0;

			foreach(Prescriptions.t_PrescriptionDetailRow row in prescriptionDetail)
			{
				sumTotal += row.SubTotal;
			}

			return sumTotal;
		}

		/// <summary>
		/// 保存处方
		/// </summary>
		/// <returns>是否成功</returns>
		public bool SavePrescriptions(PrescriptionsEx prescriptionsEx, long RegistrationID)
		{
			// With no pending changes in the set, the mapper is never called and false is
			// returned.
			if(prescriptionsEx.GetChanges() == null)
				return false;
			return new PrescriptionMapper().SavePrescription(prescriptionsEx, RegistrationID);
		}
		
		public PrescriptionsEx FindUnpaidPrescriptions(int PatientID)
		{
			PrescriptionsEx ex = new PrescriptionMapper().FindUnpaidPrescriptions(PatientID);
			if(ex.t_PrescriptionMaster.Count <= 0)
			{
				return null;
			}
			return ex;
		}
	}
}
