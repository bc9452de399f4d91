/*
 * Thin mappers for patients, registrations and two lookup lists. Inserts and edits go through
 * Mapper.Save, and lookups go through Fill with positional parameters.
 */
using HISClinic.DataModel;

namespace HISClinic.DataServices
{
	public class PatientMapper : Mapper
	{
		public bool Insert(Patients.t_PatientRow row)
		{
			return Save(row);
		}

		/// <summary>
		/// Takes the same path as Insert; the row's state decides whether an INSERT or an UPDATE is
		/// sent.
		/// </summary>
		public bool Update(Patients.t_PatientRow row)
		{
			return Save(row);
		}

		public PatientsEx FindPatientByCardNumber(string cardNumber)
		{
			return (PatientsEx)Fill(new PatientsEx(), "t_Patient", "SELECT * FROM t_Patient WHERE CardNumber = $1", cardNumber);
		}
	}

	public class RegistrationMapper : Mapper
	{
		public bool Insert(Registrations.t_RegistrationRow row)
		{
			return Save(row);
		}

		public RegistrationsEx FindRegistration(int patientID, int doctorID)
		{
			// patientID binds to $1 and doctorID to $2, following argument order.
			return (RegistrationsEx)Fill(new RegistrationsEx(), "t_Registration", "SELECT * FROM t_Registration WHERE PatientID = $1 AND DoctorID = $2", patientID, doctorID);
		}
	}

	public class RegistrationTypeMapper : Mapper
	{
		public RegistrationTypesEx GetRegistrationType()
		{
			return (RegistrationTypesEx)Fill(new RegistrationTypesEx(), "t_RegistrationType", "SELECT * FROM t_RegistrationType");
		}
	}

	public class DiseaseMapper : Mapper
	{
		public DiseasesEx GetDisease()
		{
			return (DiseasesEx)Fill(new DiseasesEx(), "t_Disease", "SELECT * FROM t_Disease");
		}
	}
}
