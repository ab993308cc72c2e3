/*
 * Packs a folder into a zip with DotNetZip's ZipFile and extracts a zip back into a folder.
 * Archive stores the folder's own files at the archive root and the files of each immediate
 * subfolder under that subfolder's name; deeper levels are not walked. UnArchive creates the
 * target folder if needed, then extracts entry by entry, overwriting existing files and skipping
 * any entry that IsInsideFolder finds would land outside the target.
 */
using System;
using System.IO;

using Ionic.Zip;

namespace GameFramework.IO
{
    public class Archiver
    {
        #region Static Methods
        public static void Archive(string outputFile, DirectoryInfo di, string extension)
        {
            using (var zip = new ZipFile())
            {
                FileInfo[] files = di.GetFiles();

                for (int i = 0; i < files.Length; i++)
                {
                    FileInfo file = files[i];
                    zip.AddFile(file.FullName, "");
                }

                DirectoryInfo[] directories = di.GetDirectories();
                for (int i = 0; i < directories.Length; i++)
                {
                    var dir = directories[i];
                    files = dir.GetFiles();

                    for (int j = 0; j < files.Length; j++)
                    {
                        FileInfo file = files[j];
                        // Files go under the subfolder's name, e.g. photos/a.png; folders inside
                        // dir are never visited, so their files are not added.
                        zip.AddFile(file.FullName, dir.Name);
                    }
                }

                zip.Save(outputFile);
            }

        }
        public static void UnArchive(string sourceFile, string outputPath)
        {
            if (!new DirectoryInfo(outputPath).Exists)
                new DirectoryInfo(outputPath).Create();

            using (var zip = ZipFile.Read(sourceFile))
            {
                foreach (var file in zip)
                {
                    // An entry whose resolved path falls outside outputPath is skipped, and the
                    // loop carries on with the rest.
                    if (!IsInsideFolder(outputPath, file.FileName))
                        continue;

                    file.ExtractExistingFile = ExtractExistingFileAction.OverwriteSilently;
                    file.Extract(outputPath);
                }
            } 
        }
        private static bool IsInsideFolder(string basePath, string entryName)
        {
            // The root gets a trailing separator so a sibling such as C:\out2 cannot pass the
            // prefix test for C:\out; GetFullPath resolves ".." segments in the entry name before
            // comparing.
            string root = Path.GetFullPath(basePath);
            if (!root.EndsWith(Path.DirectorySeparatorChar.ToString()))
                root += Path.DirectorySeparatorChar;

            string target = Path.GetFullPath(Path.Combine(root, entryName));
            return target.StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }
        #endregion
    }
}
