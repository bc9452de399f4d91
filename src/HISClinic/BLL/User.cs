/*
 * Logs users in by name and password, and loads doctor lists through UserMapper. Login finds the
 * user by login name and hashes the user's ID followed by the supplied password with SHA-1. It
 * compares those bytes with the stored hash fetched for that user ID and reports the outcome
 * through the out LoginResult.
 */
using System;
using System.Security.Cryptography;

using HISClinic.DataModel;
using HISClinic.DataServices;

namespace HISClinic.BLL
{
	/// <summary>
	/// 用户登陆
	/// </summary>
	public class User
	{
		public User()
		{
		}

		//登陆，返回用户表
		public UsersEx Login(string loginName, string password, out LoginResult loginResult)
		{
			UsersEx ex = new UserMapper().FindUser(loginName);
			if(ex.t_User.Rows.Count > 0)
			{
				Users.t_UserRow row = (Users.t_UserRow)ex.t_User.Rows[0];
				Password newPassword = new Password(row.UserID.ToString(), password);
				// The user set is returned for both Success and InvalidPassword, so callers must
				// check loginResult rather than the return value; only an unknown name returns
				// null.
				loginResult = newPassword.Equals(new UserMapper().GetPassword(row.UserID))
					? LoginResult.Success	
					: LoginResult.InvalidPassword;

				//验证密码
				return ex;
			}
			else
			{
				loginResult = LoginResult.InvalidLoginName;
				return null;
			}
		}

		public enum LoginResult
		{
			InvalidLoginName = 1,
			InvalidPassword,
			Success
		}



		public class Password
		{
			private byte[] _password;

			public Password(string salt, string password)
			{
				this._password = Encrypt(salt, password);
			}

			private byte[] Encrypt(string salt, string password)
			{
				HashAlgorithm hash = new SHA1CryptoServiceProvider();

				return hash.ComputeHash(System.Text.Encoding.Default.GetBytes(salt + password));
			}

			public override bool Equals(object obj)
			{
				return this.Equals((byte[])obj);
			}

			public bool Equals(byte[] pwd)
			{
				return this.CompareBytes(this._password, pwd);
			}

			private bool CompareBytes(byte[] bts1, byte[] bts2)
			{
				// Hashes of different lengths never match; otherwise every byte must be equal.
				if(bts1.Length != bts2.Length)
					return false;

				for(int i = 0; i < bts1.Length; i++)
				{
					if(bts1[i] != bts2[i])
						return false;
				}

				return true;
			}
		}


		public class Doctor
		{
			public Doctor()
			{
			}

			public DoctorsEx GetDoctor()
			{
				DoctorsEx ex = new UserMapper.Doctor().GetDoctor();

				if(ex.t_Doctor.Rows.Count <= 0)
				{
					return null;
				}

				return ex;
			}

			public DoctorsEx GetDoctor(int doctorID)
			{
				DoctorsEx ex = new UserMapper.Doctor().GetDoctor(doctorID);

				if(ex.t_Doctor.Rows.Count <= 0)
				{
					return null;
				}

				return ex;
			}

		}
	}
}
