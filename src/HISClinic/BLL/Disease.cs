/*
 * Loads diseases through DiseaseMapper and returns null, not an empty set, when no disease rows
 * come back.
 */
using System;

using HISClinic.DataModel;
using HISClinic.DataServices;

namespace HISClinic.BLL
{
	/// <summary>
	/// Disease 的摘要说明。
	/// </summary>
	public class Disease
	{
		public Disease()
		{
		}

		public DiseasesEx GetDisease()
		{
			DiseasesEx ex = new DiseaseMapper().GetDisease();

			if(ex.t_Disease.Rows.Count <= 0)
			{
				return null;
			}

			return ex;
		}

	}
}
