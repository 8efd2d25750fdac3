using System;
using System.IO;
using System.Windows.Forms;
using PrinterDriverDLL;

namespace tallenex.Controls
{
	public static class Filesystem
	{
		public static bool IsInitialized;

		public static string DataPathCommon
		{
			get;
			set;
		}

		public static string DataPath
		{
			get;
			set;
		}

		/// <summary>
		/// Major version 6 or higher on Win32NT means Vista or later; this decides whether the
		/// per-machine and per-user data folders are used.
		/// </summary>
		public static bool IsWinVistaOrHigher()
		{
			OperatingSystem oSInfo = Environment.OSVersion;
			if (oSInfo.Platform != PlatformID.Win32NT || oSInfo.Version.Major < 6)
			{
				return false;
			}
			else
			{
				return true;
			}
		}

		/// <summary>
		/// Returns the machine-wide data folder, creating it and copying License.key from the
		/// install folder on first creation. Errors are logged and the path is still returned.
		/// </summary>
		public static string ApplicationDataPath()
		{
			string path;
			char directorySeparatorChar;
			// The resolved path is cached in DataPathCommon, so the folder choice is made once;
			// setting the property beforehand overrides it.
			if (string.IsNullOrEmpty(Filesystem.DataPathCommon))
			{
				// Before Vista, or on a non-NT platform, the data lives in the install folder
				// itself, so the copy steps below find source and target the same and do nothing.
				path = Application.StartupPath;
				if (Filesystem.IsWinVistaOrHigher())
				{
					string[] strArrays = new string[5];
					strArrays[0] = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
					int num = 1;
					directorySeparatorChar = Path.DirectorySeparatorChar;
					strArrays[num] = directorySeparatorChar.ToString();
					strArrays[2] = "Quavedex Coding";
					int num1 = 3;
					directorySeparatorChar = Path.DirectorySeparatorChar;
					strArrays[num1] = directorySeparatorChar.ToString();
					strArrays[4] = "aControl";
					path = string.Concat(strArrays);
				}
				Filesystem.DataPathCommon = path;
			}
			else
			{
				path = Filesystem.DataPathCommon;
			}
			try
			{
				// The licence is copied only when the shared folder is first created; a licence
				// added to the install folder later does not reach an existing folder.
				if (!Directory.Exists(path))
				{
					Directory.CreateDirectory(path);
					string str = path;
					directorySeparatorChar = Path.DirectorySeparatorChar;
					if (!File.Exists(string.Concat(str, directorySeparatorChar.ToString(), "License.key")))
					{
						string startupPath = Application.StartupPath;
						directorySeparatorChar = Path.DirectorySeparatorChar;
						if (File.Exists(string.Concat(startupPath, directorySeparatorChar.ToString(), "License.key")))
						{
							string str1 = Application.StartupPath;
							directorySeparatorChar = Path.DirectorySeparatorChar;
							string str2 = string.Concat(str1, directorySeparatorChar.ToString(), "License.key");
							string str3 = path;
							directorySeparatorChar = Path.DirectorySeparatorChar;
							File.Copy(str2, string.Concat(str3, directorySeparatorChar.ToString(), "License.key"));
						}
					}
				}
			}
			catch (Exception exception)
			{
				Logger.Log(exception, "ApplicationDataPath", "Filesystem");
			}
			return path;
		}

		/// <summary>
		/// Returns the per-user data folder, creating it and filling in Resource.json,
		/// PrinterGroups.bin and Config\acontrol.xml from the install folder when they are missing.
		/// Errors are logged and the path is returned anyway.
		/// </summary>
		public static string LocalApplicationDataPath()
		{
			string path = "";
			try
			{
				string str;
				char directorySeparatorChar;
				// Same caching rule as ApplicationDataPath, through DataPath; the returned path
				// stays "" only if an exception is thrown before it is set.
				if (string.IsNullOrEmpty(Filesystem.DataPath))
				{
					path = Application.StartupPath;
					if (Filesystem.IsWinVistaOrHigher())
					{
						string[] strArrays = new string[5];
						strArrays[0] = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
						int num = 1;
						directorySeparatorChar = Path.DirectorySeparatorChar;
						strArrays[num] = directorySeparatorChar.ToString();
						strArrays[2] = "Quavedex Coding";
						int num1 = 3;
						directorySeparatorChar = Path.DirectorySeparatorChar;
						strArrays[num1] = directorySeparatorChar.ToString();
						strArrays[4] = "aControl";
						path = string.Concat(strArrays);
					}
					Filesystem.DataPath = path;
				}
				else
				{
					path = Filesystem.DataPath;
				}
				// Migration runs only when the folder is created here, so data is copied from the
				// install folder once; an existing folder is never refreshed from it.
				if (!Directory.Exists(path))
				{
					Directory.CreateDirectory(path);
					Filesystem.Migrate(Application.StartupPath, path);
				}
				string str1 = path;
				directorySeparatorChar = Path.DirectorySeparatorChar;
				string str2 = string.Concat(str1, directorySeparatorChar.ToString(), "Resource.json");
				if (!File.Exists(str2))
				{
					string startupPath = Application.StartupPath;
					directorySeparatorChar = Path.DirectorySeparatorChar;
					if (File.Exists(string.Concat(startupPath, directorySeparatorChar.ToString(), "Resource.json")))
					{
						string str3 = Application.StartupPath;
						directorySeparatorChar = Path.DirectorySeparatorChar;
						File.Copy(string.Concat(str3, directorySeparatorChar.ToString(), "Resource.json"), str2);
					}
				}
				if (File.Exists(str2))
				{
					// Assume the file is empty until a read proves otherwise; a read that throws
					// is treated the same as an empty file, so the ".init" copy restores it in
					// both cases.
					bool flag = true;
					try
					{
						if ((File.ReadAllText(str2) ?? "").Length > 0)
						{
							flag = false;
						}
					}
					catch (Exception)
					{
					}
					if (flag)
					{
						// Overwrites the empty or unreadable Resource.json with its ".init"
						// sibling from the same folder; if that sibling is missing, the exception
						// falls to the outer catch and the later steps are skipped.
						File.Copy(str2 + ".init", str2, true);
					}
				}
				string str4 = path;
				directorySeparatorChar = Path.DirectorySeparatorChar;
				if (!File.Exists(string.Concat(str4, directorySeparatorChar.ToString(), "PrinterGroups.bin")))
				{
					string str5 = Application.StartupPath;
					directorySeparatorChar = Path.DirectorySeparatorChar;
					if (File.Exists(string.Concat(str5, directorySeparatorChar.ToString(), "PrinterGroups.bin")))
					{
						string str6 = Application.StartupPath;
						directorySeparatorChar = Path.DirectorySeparatorChar;
						string str7 = string.Concat(str6, directorySeparatorChar.ToString(), "PrinterGroups.bin");
						string str8 = path;
						directorySeparatorChar = Path.DirectorySeparatorChar;
						File.Copy(str7, string.Concat(str8, directorySeparatorChar.ToString(), "PrinterGroups.bin"));
					}
				}
				string[] strArrays1 = new string[5];
				strArrays1[0] = path;
				int num2 = 1;
				directorySeparatorChar = Path.DirectorySeparatorChar;
				strArrays1[num2] = directorySeparatorChar.ToString();
				strArrays1[2] = "Config";
				int num3 = 3;
				directorySeparatorChar = Path.DirectorySeparatorChar;
				strArrays1[num3] = directorySeparatorChar.ToString();
				strArrays1[4] = "acontrol.xml";
				// The install folder keeps this file under XMLConfig, while the data folder uses
				// Config; the copy maps one to the other.
				if (!File.Exists(string.Concat(strArrays1)))
				{
					string[] startupPath1 = new string[5];
					startupPath1[0] = Application.StartupPath;
					int num4 = 1;
					directorySeparatorChar = Path.DirectorySeparatorChar;
					startupPath1[num4] = directorySeparatorChar.ToString();
					startupPath1[2] = "XMLConfig";
					int num5 = 3;
					directorySeparatorChar = Path.DirectorySeparatorChar;
					startupPath1[num5] = directorySeparatorChar.ToString();
					startupPath1[4] = "acontrol.xml";
					if (File.Exists(string.Concat(startupPath1)))
					{
						string str9 = path;
						directorySeparatorChar = Path.DirectorySeparatorChar;
						string str10 = directorySeparatorChar.ToString();
						string str11 = "Config";
						directorySeparatorChar = Path.DirectorySeparatorChar;
						// Config may already exist from migration; it is created only when missing
						// so the copy below has a target.
						if (!Directory.Exists(string.Concat(str9, str10, str11, directorySeparatorChar.ToString())))
						{
							string str12 = path;
							directorySeparatorChar = Path.DirectorySeparatorChar;
							string str13 = directorySeparatorChar.ToString();
							string str14 = "Config";
							directorySeparatorChar = Path.DirectorySeparatorChar;
							Directory.CreateDirectory(string.Concat(str12, str13, str14, directorySeparatorChar.ToString()));
						}
						string[] startupPath2 = new string[5];
						startupPath2[0] = Application.StartupPath;
						int num6 = 1;
						directorySeparatorChar = Path.DirectorySeparatorChar;
						startupPath2[num6] = directorySeparatorChar.ToString();
						startupPath2[2] = "XMLConfig";
						int num7 = 3;
						directorySeparatorChar = Path.DirectorySeparatorChar;
						startupPath2[num7] = directorySeparatorChar.ToString();
						startupPath2[4] = "acontrol.xml";
						string str15 = string.Concat(startupPath2);
						string[] strArrays2 = new string[5];
						strArrays2[0] = path;
						int num8 = 1;
						directorySeparatorChar = Path.DirectorySeparatorChar;
						strArrays2[num8] = directorySeparatorChar.ToString();
						strArrays2[2] = "Config";
						int num9 = 3;
						directorySeparatorChar = Path.DirectorySeparatorChar;
						strArrays2[num9] = directorySeparatorChar.ToString();
						strArrays2[4] = "acontrol.xml";
						File.Copy(str15, string.Concat(strArrays2));
					}
				}
				// Installation.path is written once per process and then on every start, so it
				// always names the install folder of the latest run.
				if (!Filesystem.IsInitialized)
				{
					string str16 = path;
					directorySeparatorChar = Path.DirectorySeparatorChar;
					File.WriteAllText(string.Concat(str16, directorySeparatorChar.ToString(), "Installation.path"), Application.StartupPath);
					Filesystem.IsInitialized = true;
				}
			}
			catch (Exception exception1)
			{
				Logger.Log(exception1, "LocalApplicationDataPath", "Filesystem");
			}
			return path;
		}

		/// <summary>
		/// Copies subfolders first, then files, overwriting existing files. Each failure is logged
		/// and skipped, so a partial copy is possible and nothing is thrown for per-item errors; a
		/// missing source still throws from GetDirectories.
		/// </summary>
		public static void CopyDirectory(string srcDir, string destDir)
		{
			DirectoryInfo srcInfo = new DirectoryInfo(srcDir);
			if (!Directory.Exists(destDir))
			{
				try
				{
					Directory.CreateDirectory(destDir);
				}
				catch (Exception exception)
				{
					Logger.Log(exception, "", "Filesystem");
				}
			}
			foreach (DirectoryInfo directory in srcInfo.GetDirectories())
			{
				try
				{
					string fullName = directory.FullName;
					string str = destDir;
					char directorySeparatorChar = Path.DirectorySeparatorChar;
					Filesystem.CopyDirectory(fullName, string.Concat(str, directorySeparatorChar.ToString(), directory.Name));
				}
				catch (Exception exception1)
				{
					Logger.Log(exception1, "", "Filesystem");
				}
			}
			FileInfo[] files = srcInfo.GetFiles();
			for (int i = 0; i < (int)files.Length; i++)
			{
				FileInfo fileInfo = files[i];
				try
				{
					FileInfo fileInfo1 = fileInfo;
					string str1 = destDir;
					char directorySeparatorChar1 = Path.DirectorySeparatorChar;
					fileInfo1.CopyTo(string.Concat(str1, directorySeparatorChar1.ToString(), fileInfo.Name), true);
				}
				catch (Exception exception2)
				{
					Logger.Log(exception2, "", "Filesystem");
				}
			}
		}

		/// <summary>
		/// Same overwrite copy with files before subfolders; a failure is not caught here and
		/// propagates to the caller.
		/// </summary>
		public static void CopyDirectory(DirectoryInfo srcDir, DirectoryInfo destDir)
		{
			if (!destDir.Exists)
			{
				try
				{
					destDir.Create();
				}
				catch (Exception exception)
				{
					Logger.Log(exception, "", "Filesystem");
				}
			}
			FileInfo[] files = srcDir.GetFiles();
			for (int i = 0; i < (int)files.Length; i++)
			{
				FileInfo fileInfo = files[i];
				fileInfo.CopyTo(Path.Combine(destDir.FullName, fileInfo.Name), true);
			}
			DirectoryInfo[] directories = srcDir.GetDirectories();
			for (int j = 0; j < (int)directories.Length; j++)
			{
				DirectoryInfo directoryInfo = directories[j];
				Filesystem.CopyDirectory(directoryInfo, new DirectoryInfo(Path.Combine(destDir.FullName, directoryInfo.Name)));
			}
		}

		public static void MoveDirectory(string strSourceDir, string strDestDir, bool bDelSource)
		{
			if (Directory.Exists(strSourceDir))
			{
				// Directory.Move cannot cross volume roots, so on different roots a copy is made
				// and the source is deleted only if asked.
				if (Directory.GetDirectoryRoot(strSourceDir) != Directory.GetDirectoryRoot(strDestDir))
				{
					try
					{
						Filesystem.CopyDirectory(new DirectoryInfo(strSourceDir), new DirectoryInfo(strDestDir));
						if (bDelSource)
						{
							// A failed copy throws out of CopyDirectory, so the source is kept.
							Directory.Delete(strSourceDir, true);
						}
					}
					catch (Exception exception)
					{
						Logger.Log(exception, "", "Filesystem");
					}
				}
				else
				{
					try
					{
						Directory.Move(strSourceDir, strDestDir);
					}
					catch (Exception exception1)
					{
						Logger.Log(exception1, "", "Filesystem");
					}
				}
			}
		}

		/// <summary>
		/// Moves by relocating each file, then deletes the source tree once no file is left in it;
		/// files that failed to move stay in the source.
		/// </summary>
		public static void MoveDirectory(string sourceDirectory, string destDirectory)
		{
			if (Directory.Exists(sourceDirectory))
			{
				try
				{
					Filesystem.MoveDirectory_Recurse(sourceDirectory, destDirectory);
					if (Directory.GetFiles(sourceDirectory, "*", SearchOption.AllDirectories).Length == 0)
					{
						Directory.Delete(sourceDirectory, true);
					}
				}
				catch (Exception exception)
				{
					Logger.Log(exception, "", "Filesystem");
				}
			}
		}

		/// <summary>
		/// Files are moved without overwrite, so a name already present at the destination fails;
		/// the catch then stops the rest of this folder, not the whole tree.
		/// </summary>
		private static void MoveDirectory_Recurse(string sourceDirectory, string destDirectory)
		{
			try
			{
				DirectoryInfo directoryInfo = new DirectoryInfo(sourceDirectory);
				if (!Directory.Exists(destDirectory))
				{
					Directory.CreateDirectory(destDirectory);
				}
				// Only the top-level entries are checked here; deeper levels are handled by the
				// recursive call.
				if ((int)directoryInfo.GetDirectories().Length != 0)
				{
					DirectoryInfo[] directories = directoryInfo.GetDirectories();
					for (int i = 0; i < (int)directories.Length; i++)
					{
						DirectoryInfo directoryInfo1 = directories[i];
						string fullName = directoryInfo1.FullName;
						string str = destDirectory;
						char directorySeparatorChar = Path.DirectorySeparatorChar;
						Filesystem.MoveDirectory_Recurse(fullName, string.Concat(str, directorySeparatorChar.ToString(), directoryInfo1.Name));
					}
				}
				FileInfo[] files = directoryInfo.GetFiles();
				for (int j = 0; j < (int)files.Length; j++)
				{
					FileInfo fileInfo = files[j];
					FileInfo fileInfo1 = fileInfo;
					string str1 = destDirectory;
					char directorySeparatorChar1 = Path.DirectorySeparatorChar;
					fileInfo1.MoveTo(string.Concat(str1, directorySeparatorChar1.ToString(), fileInfo.Name));
				}
			}
			catch (Exception exception)
			{
				Logger.Log(exception, "", "Filesystem");
			}
		}

		/// <summary>
		/// Copies the known data subfolders from the install folder into the new per-user folder;
		/// each is skipped when absent, and an exception stops the remaining ones.
		/// </summary>
		private static void Migrate(string fromPath, string toPath)
		{
			try
			{
				string str = fromPath;
				char directorySeparatorChar = Path.DirectorySeparatorChar;
				if (Directory.Exists(string.Concat(str, directorySeparatorChar.ToString(), "Backups")))
				{
					string str1 = fromPath;
					directorySeparatorChar = Path.DirectorySeparatorChar;
					string str2 = string.Concat(str1, directorySeparatorChar.ToString(), "Backups");
					string str3 = toPath;
					directorySeparatorChar = Path.DirectorySeparatorChar;
					Filesystem.CopyDirectory(str2, string.Concat(str3, directorySeparatorChar.ToString(), "Backups"));
				}
				string str4 = fromPath;
				directorySeparatorChar = Path.DirectorySeparatorChar;
				if (Directory.Exists(string.Concat(str4, directorySeparatorChar.ToString(), "Config")))
				{
					string str5 = fromPath;
					directorySeparatorChar = Path.DirectorySeparatorChar;
					string str6 = string.Concat(str5, directorySeparatorChar.ToString(), "Config");
					string str7 = toPath;
					directorySeparatorChar = Path.DirectorySeparatorChar;
					Filesystem.CopyDirectory(str6, string.Concat(str7, directorySeparatorChar.ToString(), "Config"));
				}
				string str8 = fromPath;
				directorySeparatorChar = Path.DirectorySeparatorChar;
				if (Directory.Exists(string.Concat(str8, directorySeparatorChar.ToString(), "FileParser")))
				{
					string str9 = fromPath;
					directorySeparatorChar = Path.DirectorySeparatorChar;
					string str10 = string.Concat(str9, directorySeparatorChar.ToString(), "FileParser");
					string str11 = toPath;
					directorySeparatorChar = Path.DirectorySeparatorChar;
					Filesystem.CopyDirectory(str10, string.Concat(str11, directorySeparatorChar.ToString(), "FileParser"));
				}
				string str12 = fromPath;
				directorySeparatorChar = Path.DirectorySeparatorChar;
				if (Directory.Exists(string.Concat(str12, directorySeparatorChar.ToString(), "Formats")))
				{
					string str13 = fromPath;
					directorySeparatorChar = Path.DirectorySeparatorChar;
					string str14 = string.Concat(str13, directorySeparatorChar.ToString(), "Formats");
					string str15 = toPath;
					directorySeparatorChar = Path.DirectorySeparatorChar;
					Filesystem.CopyDirectory(str14, string.Concat(str15, directorySeparatorChar.ToString(), "Formats"));
				}
				string str16 = fromPath;
				directorySeparatorChar = Path.DirectorySeparatorChar;
				if (Directory.Exists(string.Concat(str16, directorySeparatorChar.ToString(), "Histories")))
				{
					string str17 = fromPath;
					directorySeparatorChar = Path.DirectorySeparatorChar;
					string str18 = string.Concat(str17, directorySeparatorChar.ToString(), "Histories");
					string str19 = toPath;
					directorySeparatorChar = Path.DirectorySeparatorChar;
					Filesystem.CopyDirectory(str18, string.Concat(str19, directorySeparatorChar.ToString(), "Histories"));
				}
				string str20 = fromPath;
				directorySeparatorChar = Path.DirectorySeparatorChar;
				if (Directory.Exists(string.Concat(str20, directorySeparatorChar.ToString(), "LogFiles")))
				{
					string str21 = fromPath;
					directorySeparatorChar = Path.DirectorySeparatorChar;
					string str22 = string.Concat(str21, directorySeparatorChar.ToString(), "LogFiles");
					string str23 = toPath;
					directorySeparatorChar = Path.DirectorySeparatorChar;
					Filesystem.CopyDirectory(str22, string.Concat(str23, directorySeparatorChar.ToString(), "LogFiles"));
				}
			}
			catch (Exception exception)
			{
				Logger.Log(exception, string.Concat("Migrate ", fromPath, " --> ", toPath), "Filesystem");
			}
		}
	}
}
