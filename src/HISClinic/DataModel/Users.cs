/*
 * User, doctor and department DataSets. The t_User table is created with no columns, so its schema
 * comes entirely from whichever query fills it.
 */
using System.Data;

namespace HISClinic.DataModel
{
	public class Users : DataSet
	{
		public Users()
		{
			Tables.Add(new TypedTable("t_User", typeof(t_UserRow)));
		}

		public TypedTable t_User
		{
			get { return (TypedTable)Tables["t_User"]; }
		}

		public class t_UserRow : DataRow
		{
			public t_UserRow(DataRowBuilder builder) : base(builder)
			{
			}

			/// <summary>
			/// Works only after a fill whose query returned an integer UserID column.
			/// </summary>
			public int UserID
			{
				get { return (int)this["UserID"]; }
			}
		}
	}

	public class UsersEx : Users
	{
	}

	public class DoctorsEx : DataSet
	{
		public DataTable t_Doctor
		{
			get { return Tables["t_Doctor"]; }
		}
	}

	public class DepartmentsEx : DataSet
	{
		public DataTable t_Department
		{
			get { return Tables["t_Department"]; }
		}
	}
}
