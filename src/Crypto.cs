using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace ObbeNor {
	/// <summary>
	/// Stellt Methoden für die Verschlüsselung, Entschlüsselung und Hash-Eigenschaft von Passwörtern zur Verfügung.
	/// </summary>
	public class Crypto {
		/// <summary>
		///   Encrypts the string.
		/// </summary>
		/// <param name="clearText">The clear text.</param>
		/// <param name="Key">The key.</param>
		/// <param name="IV">The initialize vector.</param>
		private static byte[] EncryptString(byte[] clearText, byte[] Key, byte[] IV) {
			var ms = new MemoryStream();
			var alg = Rijndael.Create();
			alg.Key = Key;
			alg.IV = IV;

			var cs = new CryptoStream(ms, alg.CreateEncryptor(), CryptoStreamMode.Write);
			cs.Write(clearText, 0, clearText.Length);
			cs.Close();
			return ms.ToArray();
		}

		/// <summary>
		///   Verschlüsselt den Text
		/// </summary>
		/// <param name="clearText">Der Text</param>
		public static string EncryptString(string clearText) {
			var clearBytes = Encoding.Unicode.GetBytes(clearText);
			var pdb = new PasswordDeriveBytes("PASSPHRASE_PLACEHOLDER", new byte[] {
				0x00,
				0x00,
				0x00,
				0x00,
				0x00,
				0x00,
				0x00,
				0x00,
				0x00,
				0x00,
				0x00,
				0x00,
				0x00
			});
			return Convert.ToBase64String(EncryptString(clearBytes, pdb.GetBytes(32), pdb.GetBytes(16)));
		}

		/// <summary>
		///   Entschlüsselt die Bytes
		/// </summary>
		/// <param name="cipherData">Bytes</param>
		/// <param name="Key">Key</param>
		/// <param name="IV">IV</param>
		private static byte[] DecryptString(byte[] cipherData, byte[] Key, byte[] IV) {
			var ms = new MemoryStream();
			var alg = Rijndael.Create();
			alg.Key = Key;
			alg.IV = IV;

			var cs = new CryptoStream(ms, alg.CreateDecryptor(), CryptoStreamMode.Write);
			cs.Write(cipherData, 0, cipherData.Length);
			cs.Close();
			return ms.ToArray();
		}

		/// <summary>
		///   Entschlüsselt den Text.
		/// </summary>
		/// <param name="cipherText">Der Text</param>
		public static string DecryptString(string cipherText) {
			var cipherBytes = Convert.FromBase64String(cipherText);
			var pdb = new PasswordDeriveBytes("PASSPHRASE_PLACEHOLDER", new byte[] {
				0x00,
				0x00,
				0x00,
				0x00,
				0x00,
				0x00,
				0x00,
				0x00,
				0x00,
				0x00,
				0x00,
				0x00,
				0x00
			});

			var decryptedData = DecryptString(cipherBytes, pdb.GetBytes(32), pdb.GetBytes(16));
			return Encoding.Unicode.GetString(decryptedData);
		}

		/// <summary>Erstellt einen HASH des eingegebenen Texts.</summary>
		/// <param name="txt">Text</param>
		public static string GetMD5Hash(string txt) {
			if (string.IsNullOrWhiteSpace(txt)) return string.Empty;

			var md5 = new MD5CryptoServiceProvider();
			var b = Encoding.Default.GetBytes(txt);
			var result = BitConverter.ToString(md5.ComputeHash(b));
			return result;
		}

		/// <summary>
		///   Erstellt einen HASH des eingegebenen Texts.
		/// </summary>
		/// <param name="txt">Text</param>
		public static string GetMD5HashUnicode(string txt) {
			if (string.IsNullOrWhiteSpace(txt)) return string.Empty;

			var md5 = new MD5CryptoServiceProvider();
			var b = Encoding.Unicode.GetBytes(txt);
			var result = BitConverter.ToString(md5.ComputeHash(b));
			return result;
		}

		/// <summary>
		///   Stellt fest, ob die Hashs des Textes übereinstimmen. Sie müssen aber mit GetMd5Hash erstellt wurden sein.
		/// </summary>
		/// <param name="txt1">The TXT1.</param>
		/// <param name="txt2">The TXT2.</param>
		public static bool CompareHashes(string txt1, string txt2) {
			txt1 = txt1.Replace("-", "").Replace(" ", "").ToLower();
			txt2 = txt2.Replace("-", "").Replace(" ", "").ToLower();
			var toret = txt1 == txt2;
			return toret;
		}

		/// <summary>
		///   Erstellt einen HASH der eingegebenen Bytes.
		/// </summary>
		/// <param name="data">Bytes</param>
		public static string GetMD5Hash(byte[] data) {
			if (data == null) return string.Empty;

			var md5 = new MD5CryptoServiceProvider();
			var result = BitConverter.ToString(md5.ComputeHash(data));
			return result;
		}
	}
}
