/*
 * Resolves two data folders and seeds them with files from the startup folder. One folder sits
 * under the common application data folder, the other under local application data, and on Windows
 * before major version 6 both fall back to the startup folder. Each resolved path is cached in a
 * static property, so later calls reuse it without recomputing. The shared folder gets a license
 * key only when it is first created, while the local folder gets Migrate's subfolder copies on
 * creation plus resource, printer group and XML config files checked on every call. Most failures
 * are logged through Logger instead of thrown, so callers still receive a path after a partial
 * setup.
 */
using System;
using System.IO;
using System.Windows.Forms;
using PrinterDriverDLL;

namespace tallenex.Controls
{
	public static class Filesystem
	{
		/// <summary>
		/// Starts false, so the first LocalApplicationDataPath call that reaches the end of its
		/// setup writes Installation.path; later calls skip that write while it stays true.
		/// </summary>
		public static bool IsInitialized;

		/// <summary>
		/// Cache for ApplicationDataPath; a non-empty value set beforehand replaces the resolved
		/// shared path, and null or empty makes the next call resolve it again.
		/// </summary>
		public static string DataPathCommon
		{
			get;
			set;
		}

		/// <summary>
		/// Cache for LocalApplicationDataPath, with the same override and null-or-empty rules as
		/// DataPathCommon.
		/// </summary>
		public static string DataPath
		{
			get;
			set;
		}

		/// <summary>
		/// Any NT platform reporting major version 6 or higher returns true; for example 5.1
		/// returns false, as does any non-NT platform.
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

		public static string ApplicationDataPath()
		{
			string path;
			char directorySeparatorChar;
			// Assembles the common application data folder, a separator and two fixed folder
			// names, then caches the result so the platform check runs only once.
			if (string.IsNullOrEmpty(Filesystem.DataPathCommon))
			{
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
				// The key is seeded only when the folder is newly created, so an existing shared
				// folder without License.key is left without one.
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

		public static string LocalApplicationDataPath()
		{
			// Starting from an empty string means an exception before the path is resolved makes
			// the method return "".
			string path = "";
			try
			{
				if (string.IsNullOrEmpty(Filesystem.DataPath))
				{
					path = Application.StartupPath;
					if (Filesystem.IsWinVistaOrHigher())
					{
						path = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + Path.DirectorySeparatorChar + "Quavedex Coding" + Path.DirectorySeparatorChar + "aControl";
					}
					Filesystem.DataPath = path;
				}
				else
				{
					path = Filesystem.DataPath;
				}
				// Migrate runs only on creation; when the fallback path is the startup folder
				// itself, the directory already exists and nothing is migrated.
				if (!Directory.Exists(path))
				{
					Directory.CreateDirectory(path);
					Filesystem.Migrate(Application.StartupPath, path);
				}
				// Unlike the license key, this and the next two seeding steps are checked on every
				// call, so a deleted file is restored from the startup folder.
				string resourceFile = path + Path.DirectorySeparatorChar + "Resource.json";
				if (!File.Exists(resourceFile))
				{
					if (File.Exists(Application.StartupPath + Path.DirectorySeparatorChar + "Resource.json"))
					{
						File.Copy(Application.StartupPath + Path.DirectorySeparatorChar + "Resource.json", resourceFile);
					}
				}
				if (File.Exists(resourceFile))
				{
					// If reading throws, isEmpty stays true, so an unreadable file is overwritten
					// from the .init copy just like an empty one.
					bool isEmpty = true;
					try
					{
						if ((File.ReadAllText(resourceFile) ?? "").Length > 0)
						{
							isEmpty = false;
						}
					}
					catch (Exception)
					{
					}
					if (isEmpty)
					{
						// If the .init file is missing this throws into the outer catch, which
						// skips the PrinterGroups, config and Installation.path steps for this
						// call.
						File.Copy(resourceFile + ".init", resourceFile, true);
					}
				}
				if (!File.Exists(path + Path.DirectorySeparatorChar + "PrinterGroups.bin"))
				{
					if (File.Exists(Application.StartupPath + Path.DirectorySeparatorChar + "PrinterGroups.bin"))
					{
						File.Copy(Application.StartupPath + Path.DirectorySeparatorChar + "PrinterGroups.bin", path + Path.DirectorySeparatorChar + "PrinterGroups.bin");
					}
				}
				// The source subfolder is XMLConfig but the destination subfolder is Config.
				if (!File.Exists(path + Path.DirectorySeparatorChar + "Config" + Path.DirectorySeparatorChar + "acontrol.xml"))
				{
					if (File.Exists(Application.StartupPath + Path.DirectorySeparatorChar + "XMLConfig" + Path.DirectorySeparatorChar + "acontrol.xml"))
					{
						if (!Directory.Exists(path + Path.DirectorySeparatorChar + "Config" + Path.DirectorySeparatorChar))
						{
							Directory.CreateDirectory(path + Path.DirectorySeparatorChar + "Config" + Path.DirectorySeparatorChar);
						}
						File.Copy(Application.StartupPath + Path.DirectorySeparatorChar + "XMLConfig" + Path.DirectorySeparatorChar + "acontrol.xml", path + Path.DirectorySeparatorChar + "Config" + Path.DirectorySeparatorChar + "acontrol.xml");
					}
				}
				if (!Filesystem.IsInitialized)
				{
					// Records the startup folder, overwriting any earlier contents of the file.
					File.WriteAllText(path + Path.DirectorySeparatorChar + "Installation.path", Application.StartupPath);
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
		/// Subfolders are copied before files, and existing files are overwritten. A failure on any
		/// single subfolder or file is logged and the copy moves on. A missing source folder makes
		/// GetDirectories throw, and that is not caught here.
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
					Filesystem.CopyDirectory(directory.FullName, destDir + Path.DirectorySeparatorChar + directory.Name);
				}
				catch (Exception exception1)
				{
					Logger.Log(exception1, "", "Filesystem");
				}
			}
			FileInfo[] files = srcInfo.GetFiles();
			for (int i = 0; i < files.Length; i++)
			{
				FileInfo fileInfo = files[i];
				try
				{
					fileInfo.CopyTo(destDir + Path.DirectorySeparatorChar + fileInfo.Name, true);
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
			// A failed create is only logged, and the first file copy afterwards then throws to
			// the caller.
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
			for (int i = 0; i < files.Length; i++)
			{
				FileInfo fileInfo = files[i];
				fileInfo.CopyTo(Path.Combine(destDir.FullName, fileInfo.Name), true);
			}
			DirectoryInfo[] directories = srcDir.GetDirectories();
			for (int j = 0; j < directories.Length; j++)
			{
				DirectoryInfo directoryInfo = directories[j];
				Filesystem.CopyDirectory(directoryInfo, new DirectoryInfo(Path.Combine(destDir.FullName, directoryInfo.Name)));
			}
		}

		/// <summary>
		/// When the roots match, Directory.Move removes the source whatever bDelSource is.
		/// Directory.Move also throws if strDestDir already exists, which is then logged.
		/// </summary>
		public static void MoveDirectory(string strSourceDir, string strDestDir, bool bDelSource)
		{
			if (Directory.Exists(strSourceDir))
			{
				// Roots compare as strings, for example "C:\" against "D:\"; Directory.Move cannot
				// cross volumes, so differing roots fall back to copy-then-delete.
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
					// Only files are counted, so empty subfolders left behind do not block the
					// delete.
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
		/// Subfolders are handled before files. An exception at one level is logged and stops the
		/// rest of that level, but the parent level continues. FileInfo.MoveTo does not overwrite,
		/// so an existing destination file stops that folder's remaining moves, and the source then
		/// keeps files and is not deleted.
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
				if (directoryInfo.GetDirectories().Length != 0)
				{
					DirectoryInfo[] directories = directoryInfo.GetDirectories();
					for (int i = 0; i < directories.Length; i++)
					{
						DirectoryInfo subDirectory = directories[i];
						Filesystem.MoveDirectory_Recurse(subDirectory.FullName, destDirectory + Path.DirectorySeparatorChar + subDirectory.Name);
					}
				}
				FileInfo[] files = directoryInfo.GetFiles();
				for (int j = 0; j < files.Length; j++)
				{
					FileInfo fileInfo = files[j];
					fileInfo.MoveTo(destDirectory + Path.DirectorySeparatorChar + fileInfo.Name);
				}
			}
			catch (Exception exception)
			{
				Logger.Log(exception, "", "Filesystem");
			}
		}

		/// <summary>
		/// Copies up to six named subfolders and skips any that are absent. Because these are
		/// copies, the originals stay in fromPath. A throw from one copy is logged and skips the
		/// subfolders after it.
		/// </summary>
		private static void Migrate(string fromPath, string toPath)
		{
			try
			{
				if (Directory.Exists(fromPath + Path.DirectorySeparatorChar + "Backups"))
				{
					Filesystem.CopyDirectory(fromPath + Path.DirectorySeparatorChar + "Backups", toPath + Path.DirectorySeparatorChar + "Backups");
				}
				if (Directory.Exists(fromPath + Path.DirectorySeparatorChar + "Config"))
				{
					Filesystem.CopyDirectory(fromPath + Path.DirectorySeparatorChar + "Config", toPath + Path.DirectorySeparatorChar + "Config");
				}
				if (Directory.Exists(fromPath + Path.DirectorySeparatorChar + "FileParser"))
				{
					Filesystem.CopyDirectory(fromPath + Path.DirectorySeparatorChar + "FileParser", toPath + Path.DirectorySeparatorChar + "FileParser");
				}
				if (Directory.Exists(fromPath + Path.DirectorySeparatorChar + "Formats"))
				{
					Filesystem.CopyDirectory(fromPath + Path.DirectorySeparatorChar + "Formats", toPath + Path.DirectorySeparatorChar + "Formats");
				}
				if (Directory.Exists(fromPath + Path.DirectorySeparatorChar + "Histories"))
				{
					Filesystem.CopyDirectory(fromPath + Path.DirectorySeparatorChar + "Histories", toPath + Path.DirectorySeparatorChar + "Histories");
				}
				if (Directory.Exists(fromPath + Path.DirectorySeparatorChar + "LogFiles"))
				{
					Filesystem.CopyDirectory(fromPath + Path.DirectorySeparatorChar + "LogFiles", toPath + Path.DirectorySeparatorChar + "LogFiles");
				}
			}
			catch (Exception exception)
			{
				Logger.Log(exception, string.Concat("Migrate ", fromPath, " --> ", toPath), "Filesystem");
			}
		}
	}
}
