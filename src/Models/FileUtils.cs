/*
 * Finds per-record folders under a document root read from the GetDocumentStoragePath stored
 * procedure, writes files into them and purges old ones. GetSharedFilePath and
 * SaveBytesInSharedFolder both build root\RecordId\ and pass each candidate through
 * IsInsideFolder, refusing anything that resolves outside its parent. CleanImages uses
 * GetSharedFilePath to find the folder, deletes stale files in it, then runs a cleanup procedure
 * through Entity Framework. SaveBytesInSharedFolder leaves the root it read in NetworkPath.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Web;
using Dapper;
using RalbeRen.Models;

namespace RalbeRen.Models
{
    public class FileUtils
    {
        /// <summary>
        /// Set by SaveBytesInSharedFolder to the root it read, with a trailing backslash added.
        /// </summary>
        public string NetworkPath { get; set; }

        public string GetSharedFilePath(string RecordId)
        {
            try
            {
                    string storagePath = String.Empty;
                    var parameters = new DynamicParameters();

                    using (ConnectionFactory.GetConnection())
                    {
                        List<dynamic> result =
                        GenericRepository.GetAllByStoredProc<dynamic>("GetDocumentStoragePath", parameters).ToList();
                        // The first row's Value column is the root; an empty result makes .Value
                        // throw, and the catch turns that into null. Example: root D:\Docs and
                        // RecordId 42 give D:\Docs\42\.
                        string networkPath = result.FirstOrDefault().Value + "\\";
                        string RecordPath = String.Format("{0}\\", RecordId);

                        storagePath = networkPath + RecordPath;

                        // A RecordId such as ..\x resolves outside the root, so null comes back
                        // instead of a path.
                        if (!IsInsideFolder(networkPath, storagePath))
                        {
                            return null;
                        }
                    }

                    return storagePath;
            }
            catch (Exception exc)
            {
                return null;
            }

        }

        /// <summary>
        /// Writes bits to root\RecordId\LocalFile, creating the record folder if needed. A rejected
        /// path returns with nothing written; any other failure throws to the caller.
        /// </summary>
        public void SaveBytesInSharedFolder(byte[] bits, string LocalFile, string RecordId)
        {
            try
            {
                var parameters = new DynamicParameters();

                using (ConnectionFactory.GetConnection())
                {
                    List<dynamic> result =
                    GenericRepository.GetAllByStoredProc<dynamic>("GetDocumentStoragePath", parameters).ToList();
                    NetworkPath = result.FirstOrDefault().Value + "\\";
                    string RecordPath = String.Format("{0}\\", RecordId);
                    var path = NetworkPath + RecordPath + LocalFile;

                    // Two checks: the record folder must resolve under the root, and the file
                    // under the record folder, so a LocalFile of ..\y.jpg, which lands in the root
                    // itself, is refused.
                    if (!IsInsideFolder(NetworkPath, NetworkPath + RecordPath) ||
                        !IsInsideFolder(NetworkPath + RecordPath, path))
                    {
                        return;
                    }

                    bool exists = Directory.Exists(NetworkPath + RecordPath);

                    if (!exists)
                    {                        
                        // Path.Combine yields the same path as the concatenation because
                        // NetworkPath ends in a separator; CreateDirectory also creates any
                        // missing parents.
                        string pathString = System.IO.Path.Combine(NetworkPath, RecordPath);
                        System.IO.Directory.CreateDirectory(pathString);
                    }

                    // An existing file with the same name is overwritten.
                    File.WriteAllBytes(path, bits);
                }
            }
            catch (Exception exc)
            { 
                throw;
            }
        }

        /// <summary>
        /// Normalizes both paths with GetFullPath, then makes the base end in exactly one separator
        /// before the case-insensitive prefix test, so D:\Docs2\a is not taken as inside D:\Docs.
        /// Example: base D:\Docs\ and path D:\Docs\42\..\..\x resolve to D:\Docs\ and D:\x, giving
        /// false.
        /// </summary>
        private static bool IsInsideFolder(string basePath, string path)
        {
            string baseFull = Path.GetFullPath(basePath).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            string full = Path.GetFullPath(path);
            return full.StartsWith(baseFull, StringComparison.OrdinalIgnoreCase);
        }

        public void CleanImages(string folder)
        {
            // GetSharedFilePath returns null on failure; then no file is listed and only the
            // procedure below runs.
            string sharedPath = GetSharedFilePath(folder);
            // Only files directly in the folder are listed, not those in subfolders.
            string[] allFiles = sharedPath == null ? new string[0] : System.IO.Directory.GetFiles(sharedPath);
            foreach (var item in allFiles)
            {
                FileInfo fileInfo = new FileInfo(item);
                // A file last accessed more than two days before the current local time is
                // deleted; an exception from listing or deleting is not caught and stops the
                // method before the procedure runs.
                if (fileInfo.LastAccessTime < DateTime.Now.AddDays(-2))
                {
                    fileInfo.Delete();
                }
            }

            // The context is created only for this call and disposed when the block ends.
            using (var dataContext = new DC_AIMSEntities())
            {
                dataContext.Database.ExecuteSqlCommand("exec dbo.RemoveCombinedImages");
            }
        }

    }
}
