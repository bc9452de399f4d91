/*
 * Loads registration types through RegistrationTypeMapper and returns null, not an empty set, when
 * none come back.
 */
using System;

using HISClinic.DataModel;
using HISClinic.DataServices;

namespace HISClinic.BLL
{
	/// <summary>
	/// RegistrationType 的摘要说明。
	/// </summary>
	public class RegistrationType
	{
		public RegistrationType()
		{
		}

		public RegistrationTypesEx GetRegistrationType()
		{
			RegistrationTypesEx ex = new RegistrationTypeMapper().GetRegistrationType();

			if(ex.t_RegistrationType.Rows.Count <= 0)
			{
				return null;
			}

			return ex;
		}
	}
}
