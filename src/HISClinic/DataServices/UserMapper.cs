/*
 * Loads users, doctors and departments. The login lookup leaves out the Password column, which
 * GetPassword reads on its own by UserID.
 */
using System.Data;

using HISClinic.DataModel;

namespace HISClinic.DataServices
{
	public class UserMapper : Mapper
	{
		public UsersEx FindUser(string loginName)
		{
			return (UsersEx)Fill(new UsersEx(), "t_User", "SELECT UserID, LoginName, UserName, DepartmentID FROM t_User WHERE LoginName = $1", loginName);
		}

		public byte[] GetPassword(int userID)
		{
			// Throws when no user has that ID, because Rows[0] does not exist.
			return (byte[])Fill(new DataSet(), "t_User", "SELECT Password FROM t_User WHERE UserID = $1", userID).Tables[0].Rows[0][0];
		}

		public class Doctor : Mapper
		{
			/// <summary>
			/// Doctors are users with a department; UserID is renamed to DoctorID to match the
			/// t_Doctor table.
			/// </summary>
			private const string Sql = "SELECT UserID AS DoctorID, UserName, DepartmentID FROM t_User WHERE DepartmentID IS NOT NULL";

			public DoctorsEx GetDoctor()
			{
				return (DoctorsEx)Fill(new DoctorsEx(), "t_Doctor", Sql);
			}

			public DoctorsEx GetDoctor(int doctorID)
			{
				return (DoctorsEx)Fill(new DoctorsEx(), "t_Doctor", Sql + " AND UserID = $1", doctorID);
			}
		}
	}

	public class DepartmentMapper : Mapper
	{
		public DepartmentsEx GetDepartment()
		{
			return (DepartmentsEx)Fill(new DepartmentsEx(), "t_Department", "SELECT * FROM t_Department");
		}
	}
}
