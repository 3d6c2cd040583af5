/*
 * File helpers that return null instead of throwing when a file to read is missing, and that
 * create the parent folders before writing. Text is read and written as UTF-8.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Spark
{
	public static class FileUtil
	{
		public static string GetMD5Hash(string filePath)
		{
			if (!File.Exists(filePath))
				return null;
			return GetMD5Hash(File.ReadAllBytes(filePath));
		}
		
		public static string GetMD5Hash(byte[] buffer)
		{
			if (buffer == null)
				return null;
			MD5 md5 = new MD5CryptoServiceProvider();
			// The 16-byte digest becomes 32 lowercase hex characters once BitConverter's dashes
			// are removed.
			return BitConverter.ToString(md5.ComputeHash(buffer)).Replace("-", string.Empty).ToLower();
		}
		
		/// <summary>
		/// When pathIsFile is true the last part is taken as a file name and only its folder is
		/// created; CreateDirectory also builds any missing parent folders.
		/// </summary>
		public static void MakeDirs(string path, bool pathIsFile = true)
		{
			if (pathIsFile)
				path = Path.GetDirectoryName(path);
			if (!Directory.Exists(path))
				Directory.CreateDirectory(path);
		}
		
		public static byte[] ReadBytes(string filePath)
		{
			if (!File.Exists(filePath))
				return null;
			return File.ReadAllBytes(filePath);
		}
		
		public static string ReadString(string filePath)
		{
			if (!File.Exists(filePath))
				return null;
			return File.ReadAllText(filePath, Encoding.UTF8);
		}
		
		public static void WriteBytes(string filePath, byte[] data)
		{
			MakeDirs(filePath);
			File.WriteAllBytes(filePath, data);
		}
		
		public static void WriteString(string filePath, string content)
		{
			MakeDirs(filePath);
			File.WriteAllText(filePath, content, Encoding.UTF8);
		}
	}
}
