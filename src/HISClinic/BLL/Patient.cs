/*
 * Adds, edits and looks up patients through PatientMapper, with card number as the lookup key.
 * Adding first looks the card number up and throws on a duplicate, so an insert only happens for a
 * card not yet stored.
 */
using System;

using HISClinic.DataModel;
using HISClinic.DataServices;

namespace HISClinic.BLL
{
	/// <summary>
	/// Patient 的摘要说明。
	/// </summary>
	public class Patient
	{
		public Patient()
		{
		}

		public bool AddPatientInfo(Patients.t_PatientRow patientRow)
		{
			if(!IsCardNumberExists(patientRow.CardNumber))
			{
				return new PatientMapper().Insert(patientRow);
			}
			else
				throw new ApplicationException("卡号已经存在！");
		}

		public bool EditPatientInfo(Patients.t_PatientRow patientRow)
		{
			return new PatientMapper().Update(patientRow);		
		}

		public PatientsEx FindPatientByCardNumber(string cardNumber)
		{
			return new PatientMapper().FindPatientByCardNumber(cardNumber);
		}

		private bool IsCardNumberExists(string cardNumber)
		{
			PatientsEx ex = new PatientMapper().FindPatientByCardNumber(cardNumber);
			// Any matching row counts as existing, whatever its other fields hold.
			if(ex.t_Patient.Count > 0)
			{
				return true;
			}
			return false;
		}
	}
}
