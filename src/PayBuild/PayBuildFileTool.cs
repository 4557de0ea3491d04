/*
 * Static file helpers for the build tools: a platform-dependent root path, whole-file read and
 * write relative to that root, and copy and delete of files and folder trees by the paths given.
 * DeleteFolder empties a folder and CopyDirectory fills it, and the two are used together when a
 * folder is replaced.
 */
using System;
using System.IO;
using UnityEngine;


namespace PayBuild
{

    public class PayBuildFileTool
    {
        public PayBuildFileTool()
        {
        }

        public static string RootPath
        {
            get
            {
                // On Windows the trailing Assets is cut from dataPath, so C:/Proj/Assets becomes
                // C:/Proj/ and a name like Assets/x.csv resolves inside the project; mobile
                // platforms use the writable persistent folder.
                if (Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.Android)
                {
                    return Application.persistentDataPath + "/";
                }
                else if (Application.platform == RuntimePlatform.WindowsPlayer || Application.platform == RuntimePlatform.WindowsEditor)
                {
                    return System.Text.RegularExpressions.Regex.Replace(Application.dataPath, "Assets$", string.Empty);
                }
                else
                {
                    return Application.dataPath + "/";
                }
            }
        }

        public static void createORwriteFile(string fileName, string info)
        {
            // OpenOrCreate keeps any existing bytes, so the length is reset to zero below to
            // replace the old content instead of overwriting only its start.
            FileStream fileStream = new FileStream(RootPath + fileName, FileMode.OpenOrCreate, FileAccess.Write);
            StreamWriter streamWriter = new StreamWriter(fileStream);
            fileStream.SetLength(0);
            streamWriter.WriteLine(info);

            // Closing the writer also flushes and closes the underlying FileStream.
            streamWriter.Close();
            streamWriter.Dispose();

        }

        public static string ReadFile(string fileName)
        {
            string result;
            try
            {
                string path = RootPath + fileName;
                result = File.ReadAllText(path);
            }
            catch (Exception)
            {
                // Any read failure, such as a missing file, yields null instead of throwing.
                return null;
            }
            return result;
        }


        public static bool IsFileExists(string fileName)
        {
            return File.Exists(RootPath + fileName);
        }

        public static void CopyFile(string source, string destination)
        {
            // File.Copy throws if the destination already exists, so callers delete it first.
            File.Copy(source, destination);
        }

        public static void DelectFile(string fileName)
        {
            File.Delete(fileName);
        }

        public static void CopyDirectory(string sourcePath, string destinationPath)
        {
            DirectoryInfo info = new DirectoryInfo(sourcePath);
            Directory.CreateDirectory(destinationPath);
            foreach (FileSystemInfo fsi in info.GetFileSystemInfos())
            {
                string destName = Path.Combine(destinationPath, fsi.Name);
                if (fsi is System.IO.FileInfo)         //如果是文件，复制文件
                    File.Copy(fsi.FullName, destName);
                else                                   //如果是文件夹，新建文件夹，递归
                {
                    Directory.CreateDirectory(destName);
                    // Subfolders are copied depth-first, and an existing file at any destination
                    // name makes File.Copy throw.
                    CopyDirectory(fsi.FullName, destName);
                }
            }
        }

        //递归删除文件夹目录及文件
        public static void DeleteFolder(string dir)
        {
            if (!Directory.Exists(dir))
                return;
            foreach (string directory in Directory.GetFileSystemEntries(dir))
            {
                if (File.Exists(directory))
                {
                    FileInfo fi = new FileInfo(directory);
                    // Read-only files are set back to normal first, because File.Delete fails on
                    // them.
                    if (fi.Attributes.ToString().IndexOf("ReadOnly") != -1)
                        fi.Attributes = FileAttributes.Normal;
                    File.Delete(directory);
                }
                else
                {
                    DirectoryInfo d1 = new DirectoryInfo(directory);
                    if (d1.GetFileSystemInfos().Length != 0)
                    {
                        DeleteFolder(d1.FullName);////递归删除子文件夹
                    }
                    // Directory.Delete without the recursive flag needs an empty folder, hence the
                    // recursive pass above; the top folder itself is only emptied, not removed.
                    Directory.Delete(directory);
                }
            }
        }
    }

}
