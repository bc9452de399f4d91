/*
 * Settles prescriptions by handing the chosen prescription master rows and one bill row to
 * BillOfPrescriptionMapper.Insert. Its true or false result is returned unchanged, and no checks
 * are made here.
 */
using HISClinic.DataModel;
using HISClinic.DataServices;

namespace HISClinic.BLL
{
	/// <summary>
	/// BillOfPrescription 的摘要说明。
	/// </summary>
	public class BillOfPrescription
	{
		public BillOfPrescription()
		{
		}

		/// <summary>
		/// 结算
		/// </summary>
		/// <param name="prescriptionMasterRows">结算的处方</param>
		/// <param name="billOfPrescritpionRow">结算单明细</param>
		public bool AddNewBillOfPrescription(Prescriptions.t_PrescriptionMasterRow[] prescriptionMasterRows, BillOfPrescriptions.t_BillOfPrescritpionRow billOfPrescritpionRow)
		{
			return new BillOfPrescriptionMapper().Insert(prescriptionMasterRows, billOfPrescritpionRow);
		}
	}
}
