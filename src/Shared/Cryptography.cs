using System;
using System.Text;

namespace Shared
{
	/// <summary>
	/// The stored form of secrets such as a genealogy's mail password: the UTF-8 bytes mixed with
	/// a key and their position, written as Base64.
	/// </summary>
	public class Cryptography
	{
		private static readonly byte[] oKey = Encoding.ASCII.GetBytes("LevelManager");

		/// <summary>
		/// The stored form of sPlain in sEncrypted. Returns 1, or -1 with sErr.
		/// </summary>
		public static int Encrypt_String(string sPlain, ref string sEncrypted, ref string sErr)
		{
			try
			{
				sEncrypted = Convert.ToBase64String(Mix(Encoding.UTF8.GetBytes(sPlain)));
				return 1;
			}
			catch (Exception ex)
			{
				sErr = ex.Message;
				return -1;
			}
		}

		/// <summary>
		/// The plain text of the stored form sEncrypted in sDecrypted. Returns 1, or -1 with sErr.
		/// </summary>
		public static int Decrypt_String(string sEncrypted, ref string sDecrypted, ref string sErr)
		{
			try
			{
				sDecrypted = Encoding.UTF8.GetString(Mix(Convert.FromBase64String(sEncrypted)));
				return 1;
			}
			catch (Exception ex)
			{
				sErr = ex.Message;
				return -1;
			}
		}

		private static byte[] Mix(byte[] oBytes)
		{
			for (int i = 0; i < oBytes.Length; i++)
				oBytes[i] ^= (byte)(oKey[i % oKey.Length] ^ (i * 7));
			return oBytes;
		}
	}
}
