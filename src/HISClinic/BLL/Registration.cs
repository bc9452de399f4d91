/*
 * Inserts registrations and finds them by patient and doctor through RegistrationMapper. A lookup
 * with no matching rows returns null instead of an empty set.
 */
using System;

using HISClinic.DataModel;
using HISClinic.DataServices;

namespace HISClinic.BLL
{
	/// <summary>
	/// Registration 的摘要说明。
	/// </summary>
	public class Registration
	{
		public Registration()
		{
		}

		public bool AddRegistration(Registrations.t_RegistrationRow registrationRow)
		{
			return new RegistrationMapper().Insert(registrationRow);
		}

		public RegistrationsEx FindRegistration(int patientID, int doctorID)
		{
			RegistrationsEx ex = new RegistrationMapper().FindRegistration(patientID, doctorID);
			if(ex.t_Registration.Count <= 0)
			{
				return null;
			}
			return ex;
		}
	}
}
