/*
 * Typed DataSet shells for patients, registrations and lookup lists. Patients and Registrations
 * build their single table with fixed columns through TypedTable, so rows come back as their
 * nested row classes. The lookup sets start with no tables and get one only when a mapper fills
 * it.
 */
using System.Data;

namespace HISClinic.DataModel
{
	public class Patients : DataSet
	{
		public Patients()
		{
			// Column 0, PatientID, is the key that a save reads back from the database through
			// RETURNING.
			Tables.Add(new TypedTable("t_Patient", typeof(t_PatientRow), "PatientID", typeof(int), "CardNumber", typeof(string), "PatientName", typeof(string)));
		}

		public TypedTable t_Patient
		{
			get { return (TypedTable)Tables["t_Patient"]; }
		}

		public class t_PatientRow : DataRow
		{
			public t_PatientRow(DataRowBuilder builder) : base(builder)
			{
			}

			public string CardNumber
			{
				get { return (string)this["CardNumber"]; }
			}
		}
	}

	public class PatientsEx : Patients
	{
	}

	public class Registrations : DataSet
	{
		public Registrations()
		{
			Tables.Add(new TypedTable("t_Registration", typeof(t_RegistrationRow), "RegistrationID", typeof(long), "PatientID", typeof(int), "DoctorID", typeof(int)));
		}

		public TypedTable t_Registration
		{
			get { return (TypedTable)Tables["t_Registration"]; }
		}

		public class t_RegistrationRow : DataRow
		{
			public t_RegistrationRow(DataRowBuilder builder) : base(builder)
			{
			}
		}
	}

	public class RegistrationsEx : Registrations
	{
	}

	public class RegistrationTypesEx : DataSet
	{
		/// <summary>
		/// Returns null until a table with this name has been filled in.
		/// </summary>
		public DataTable t_RegistrationType
		{
			get { return Tables["t_RegistrationType"]; }
		}
	}

	public class DiseasesEx : DataSet
	{
		public DataTable t_Disease
		{
			get { return Tables["t_Disease"]; }
		}
	}
}
