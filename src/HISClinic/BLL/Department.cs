/*
 * Loads departments through DepartmentMapper and returns null rather than an empty set when no
 * rows come back, so callers must test for null.
 */
using System;

using HISClinic.DataModel;
using HISClinic.DataServices;

namespace HISClinic.BLL
{
	/// <summary>
	/// Department 的摘要说明。
	/// </summary>
	public class Department
	{
		public Department()
		{
		}

		public DepartmentsEx GetDepartment()
		{
			DepartmentsEx ex = new DepartmentMapper().GetDepartment();

			if(ex.t_Department.Rows.Count <= 0)
			{
				return null;
			}

			return ex;
		}
	}
}
