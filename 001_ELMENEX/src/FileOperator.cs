/*
 * Static helpers that create, delete, write and read files and folders through System.IO, reading
 * and writing text in Encoding.Default. The methods differ in how they handle failure.
 * CreateFolder, DeleteChildFolder, ReWriteData, AppendData, ReadFileData and checkValidSessionPath
 * pass exceptions on to the caller. DeleteFile, CreateFile and DeleParentFolder catch every
 * exception and return normally. ReadFileData creates a missing file before returning, so reading
 * a path that does not exist leaves an empty file behind.
 */
using System;
using System.Text;
using System.IO;

namespace ELMENEX
{
    /// <summary>
    /// Writer and Read File operator
    /// </summary>
    public class FileOperator
    {
        public FileOperator()
        {
        }
        /// <summary>
        /// Create folder with file path.
        /// </summary>
        /// <param name="folderPathName">Folder path.</param>
        public static void CreateFolder(string folderPathName)
        {
            // Trim throws NullReferenceException on a null path, and a blank or whitespace-only
            // path is skipped without error. CreateDirectory also builds any missing parent
            // folders.
            if (folderPathName.Trim().Length > 0)
            {
                try
                {
                    if (!Directory.Exists(folderPathName))
                    {
                        Directory.CreateDirectory(folderPathName);
                    }
                }
                catch
                {
                    throw;
                }
            }
        }
        /// <summary>
        /// Delete folder and all child items.
        /// </summary>
        /// <param name="folderPathName">Folder path.</param>
        public static void DeleteChildFolder(string folderPathName)
        {
            if (folderPathName.Trim().Length > 0)
            {
                try
                {
                    if (Directory.Exists(folderPathName))
                    {

                        // The true argument makes the delete recursive, so every file and
                        // subfolder goes with the folder. A path that does not exist is skipped by
                        // the check above.
                        Directory.Delete(folderPathName, true);
                    }
                }
                catch
                {
                    throw;
                }
            }
        }
        /// <summary>
        /// Delete file with full path.
        /// </summary>
        /// <param name="filePathName">File path.</param>
        public static void DeleteFile(string filePathName)
        {
            try
            {
                FileInfo delfile = new FileInfo(filePathName);
                // FileInfo.Delete does nothing for a missing file. Any other failure, such as a
                // file held open elsewhere, is caught below, so the caller cannot tell whether the
                // file is still there.
                delfile.Delete();
            }
            catch
            { }
        }
        public static void CreateFile(string filePathName)
        {
            try
            {
                FileInfo newfile = new FileInfo(filePathName);
                if (!newfile.Exists)
                {
                    // Create returns an open stream, which is closed at once so the new empty file
                    // is not left locked.
                    FileStream fs = newfile.Create();
                    fs.Close();
                }
            }
            catch
            { }
        }
        /// <summary>
        /// Delete parent folder.
        /// </summary>
        /// <param name="folderPathName">Folder path.</param>
        public static void DeleParentFolder(string folderPathName)
        {
            try
            {
                DirectoryInfo deldir = new DirectoryInfo(folderPathName);
                if (deldir.Exists)
                {
                    // DirectoryInfo.Delete with no arguments removes only an empty folder. On a
                    // non-empty one it throws, the catch below hides that, and the folder stays.
                    deldir.Delete();
                }
            }
            catch
            { }
        }
        /// <summary>
        /// Rewrite data for a file.
        /// </summary>
        /// <param name="filePathName">File path.</param>
        /// <param name="writeWord">Content.</param>
        public static void ReWriteData(string filePathName, string writeWord)
        {
            try
            {
                FileInfo newfile = new FileInfo(filePathName);
                if (!newfile.Exists)
                {
                    FileStream fs = newfile.Create();
                    fs.Close();
                }
                // FileMode.Create truncates an existing file, so the new text replaces the old
                // content rather than being added to it.
                using (FileStream fs = new FileStream(filePathName, FileMode.Create, FileAccess.ReadWrite))
                using (StreamWriter sw = new StreamWriter(fs, System.Text.Encoding.Default))
                {
                    sw.Write(writeWord);
                    sw.Flush();
                    sw.Close();
                    fs.Close();
                }
            }
            catch
            {
                throw;
            }
        }
        /// <summary>
        /// Append write.
        /// </summary>
        /// <param name="filePathName">File path.</param>
        /// <param name="writeWord">Content.</param>
        public static void AppendData(string filePathName, string writeWord)
        {
            try
            {
                // FileMode.Append creates the file if it is missing and positions writes at its
                // end.
                using (FileStream fs = new FileStream(filePathName, FileMode.Append, FileAccess.Write))
                using (StreamWriter sw = new StreamWriter(fs, System.Text.Encoding.Default))
                {
                    sw.Write(writeWord);
                    sw.Flush();
                    sw.Close();
                    fs.Close();
                }
            }
            catch
            {
                throw;
            }
        }
        /// <summary>
        /// Read all content from file.
        /// </summary>
        /// <param name="filePathName">File path.</param>
        /// <returns>Content.</returns>
        public static string ReadFileData(string filePathName)
        {
            try
            {
                string data = "";
                FileInfo newfile = new FileInfo(filePathName);
                // A missing file is created empty and an empty string is returned, with no
                // exception.
                if (!newfile.Exists)
                {
                    FileStream fs = newfile.Create();
                    fs.Close();
                }
                else
                {
                    FileStream fr = new FileStream(filePathName, FileMode.Open, FileAccess.Read);
                    StreamReader sr = new StreamReader(fr, System.Text.Encoding.Default);
                    data = sr.ReadToEnd();
                    fr.Close();
                    sr.Close();
                }
                return data;
            }
            catch
            {
                throw;
            }
        }
        /// <summary>
        /// check directory path
        /// </summary>
        /// <param name="filePathName"></param>
        /// <returns></returns>
        public static DirectoryInfo checkValidSessionPath(string filePathName)
        {
            try
            {
                // The DirectoryInfo constructor does not check that the folder exists. It throws
                // only for a path it cannot accept, such as null or an empty string.
                DirectoryInfo di = new DirectoryInfo(filePathName);
                return di;
            }
            catch
            {
                throw;
            }
        }
    }
}
