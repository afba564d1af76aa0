using System;
using System.Configuration;
using System.IO;
using Shared.NucleusEnumerators;

namespace FileManager
{
	/// <summary>
	/// The product's file store: each stored file is kept under its file id in the folder named
	/// by the FileStore setting.
	/// </summary>
	public class FileManager
	{
		private Shared.Tools oTools;

		public FileManager(ref Shared.Tools roTools)
		{
			oTools = roTools;
		}

		private static string StoreFolder
		{
			get
			{
				string sFolder = ConfigurationManager.AppSettings["FileStore"];
				if (string.IsNullOrEmpty(sFolder))
					sFolder = Path.Combine(Path.GetTempPath(), "LevelManagerFileStore");
				Directory.CreateDirectory(sFolder);
				return sFolder;
			}
		}

		private static string StoredFile(int iFileId)
		{
			return Path.Combine(StoreFolder, iFileId.ToString());
		}

		/// <summary>
		/// Stores a copy of sPath under a new file id. Returns 1, or -1 with sErr.
		/// </summary>
		public int Save(ref int iFileId, string sPath, ref string sErr, bool bCompress, Document.DocumentType eType)
		{
			try
			{
				int iNewId = 1;
				foreach (string sFile in Directory.GetFiles(StoreFolder))
				{
					int iId;
					if (int.TryParse(Path.GetFileName(sFile), out iId) && iId >= iNewId)
						iNewId = iId + 1;
				}
				File.Copy(sPath, StoredFile(iNewId));
				iFileId = iNewId;
				return 1;
			}
			catch (Exception ex)
			{
				sErr = ex.Message;
				return -1;
			}
		}

		/// <summary>
		/// Replaces the content of a stored file with sPath. Returns 1, or -1 with sErr.
		/// </summary>
		public int Overwrite(int iFileId, string sPath, ref string sErr)
		{
			try
			{
				if (!File.Exists(StoredFile(iFileId)))
					throw new Exception("File " + iFileId + " is not in the file store.");
				File.Copy(sPath, StoredFile(iFileId), true);
				return 1;
			}
			catch (Exception ex)
			{
				sErr = ex.Message;
				return -1;
			}
		}

		/// <summary>
		/// Copies a stored file to sDestination. Returns 1, or -1 with sErr.
		/// </summary>
		public int Copy(int iFileId, string sDestination, ref string sErr, int iVersion)
		{
			try
			{
				File.Copy(StoredFile(iFileId), sDestination, true);
				return 1;
			}
			catch (Exception ex)
			{
				sErr = ex.Message;
				return -1;
			}
		}

		public void Delete(int iFileId, ref string sErr)
		{
			try
			{
				File.Delete(StoredFile(iFileId));
			}
			catch (Exception ex)
			{
				sErr = ex.Message;
			}
		}
	}
}
