/*
 * End-to-end tests against the database through the BLL classes. One test covers login and
 * lookups; the other follows one patient from card registration through prescriptions to a bill.
 */
using System;
using HISClinic.BLL;
using HISClinic.DataModel;
using Xunit;

public class ClinicTests
{
	[Fact]
	public void LoginDoctorsAndLookups()
	{
		User.LoginResult result;
		new User().Login("doctor", "123456", out result);
		Assert.Equal(User.LoginResult.Success, result);
		new User().Login("doctor", "", out result);
		Assert.Equal(User.LoginResult.InvalidPassword, result);
		Assert.Null(new User().Login("nobody", "", out result));
		Assert.All(new object[] { new User.Doctor().GetDoctor(), new User.Doctor().GetDoctor(1), new Department().GetDepartment(), new Disease().GetDisease(),
			new Medicine().GetMedicine(), new Medicine.CommonUsage().GetCommonUsage(), new RegistrationType().GetRegistrationType() }, Assert.NotNull);
	}

	[Fact]
	public void PatientRegistrationPrescriptionsAndBill()
	{
		var patient = new Patient();
		// Ticks give a card number that differs per run, so FindPatientByCardNumber finds this
		// patient.
		var card = DateTime.Now.Ticks.ToString();
		// Columns fill in order: null goes to PatientID, which is left to the database, and card
		// goes to CardNumber.
		var row = (Patients.t_PatientRow)new PatientsEx().t_Patient.Rows.Add(null, card);
		patient.AddPatientInfo(row);
		var id = (int)row["PatientID"];
		Assert.Throws<ApplicationException>(() => patient.AddPatientInfo(row));
		row["PatientName"] = "Li";
		patient.EditPatientInfo(row);
		Assert.Equal("Li", patient.FindPatientByCardNumber(card).t_Patient.Rows[0]["PatientName"]);

		new Registration().AddRegistration((Registrations.t_RegistrationRow)new RegistrationsEx().t_Registration.Rows.Add(null, id, 1));
		var registrationID = (long)new Registration().FindRegistration(id, 1).t_Registration.Rows[0]["RegistrationID"];

		var rx = new PrescriptionsEx();
		var first = rx.t_PrescriptionMaster.Rows.Add();
		// Columns are DetailID, RxID, MedicineID, Quantity and UnitPrice. 2 at 1.5 is 3 and 3 at 2
		// is 6, which gives the first master a total of 9.
		var gone = rx.t_PrescriptionDetail.Rows.Add(null, first["RxID"], 1, 2, 1.5m);
		rx.t_PrescriptionDetail.Rows.Add(null, first["RxID"], 1, 3, 2m);
		// The second master gets RxID -2; 4 at 0.25 is 1.
		var line = rx.t_PrescriptionDetail.Rows.Add(null, rx.t_PrescriptionMaster.Rows.Add()["RxID"], 1, 4, 0.25m);
		Prescription.CalculateSumTotal(rx);
		Assert.Equal(9m, first["SumTotal"]);
		var prescription = new Prescription();
		prescription.SavePrescriptions(rx, registrationID);
		Assert.False(prescription.SavePrescriptions(rx, registrationID));
		// After this edit the line is 8 × 0.25 = 2. Deleting gone leaves the first master at 6, so
		// the unpaid total is 6 + 2 = 8.
		line["Quantity"] = 8;
		gone.Delete();
		Prescription.CalculateSumTotal(rx);
		prescription.SavePrescriptions(rx, registrationID);

		var unpaid = prescription.FindUnpaidPrescriptions(id);
		Assert.Equal(8m, unpaid.t_PrescriptionMaster.Compute("SUM(SumTotal)", ""));
		Assert.Equal(8m, Prescription.CalculateSumTotal(unpaid.t_PrescriptionDetail));
		new BillOfPrescription().AddNewBillOfPrescription((Prescriptions.t_PrescriptionMasterRow[])unpaid.t_PrescriptionMaster.Select(),
			(BillOfPrescriptions.t_BillOfPrescritpionRow)new BillOfPrescriptions().Tables[0].Rows.Add(null, 8m));
		// The test expects no unpaid prescriptions once the bill has taken them.
		Assert.Null(prescription.FindUnpaidPrescriptions(id));
	}
}
