/*
 * Loads medicines and common usages through MedicineMapper and its nested CommonUsage class. Each
 * getter returns null rather than an empty set when its table has no rows.
 */
using System;

using HISClinic.DataModel;
using HISClinic.DataServices;

namespace HISClinic.BLL
{
	/// <summary>
	/// Medicine 的摘要说明。
	/// </summary>
	public class Medicine
	{
		public Medicine()
		{
		}

		public MedicinesEx GetMedicine()
		{
			MedicinesEx ex = new MedicineMapper().GetMedicine();
			if(ex.t_Medicine.Rows.Count <= 0)
			{
				return null;
			}
			return ex;
		}

		public class CommonUsage
		{
			public CommonUsage()
			{
			}

			public CommonUsagesEx GetCommonUsage()
			{
				CommonUsagesEx ex = new MedicineMapper.CommonUsage().GetCommonUsage();
				if(ex.t_CommonUsage.Rows.Count <= 0)
				{
					return null;
				}
				return ex;
			}
		}
	}
}
