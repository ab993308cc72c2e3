/*
 * Compresses files with raw Deflate into a mirror folder. CompressData hands the given folder's
 * own files, then the files of each immediate subfolder, to Compress, creating the matching output
 * folder first. Compress writes each file under the same base name with the new extension. Deeper
 * subfolders are not visited. The output holds raw Deflate data with no gzip header, which is the
 * form Decompresor reads back.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;

namespace GameFramework.IO
{
    public class Compresor
    {
        public static void CompressData(String outputPath, DirectoryInfo di, String extension)
        {
            if (!new DirectoryInfo(outputPath).Exists) new DirectoryInfo(outputPath).Create();
            FileInfo[] files = di.GetFiles();
            for (int i = 0; i < files.Length; i++)
            {
                FileInfo file = files[i];
                Compress(file, extension, outputPath, "");
            }

            DirectoryInfo[] directories = di.GetDirectories();
            for (int i = 0; i < directories.Length; i++)
            {
                DirectoryInfo directory = directories[i];
                if (!new DirectoryInfo(outputPath + Path.DirectorySeparatorChar + directory.Name).Exists) new DirectoryInfo(outputPath + Path.DirectorySeparatorChar + directory.Name).Create();
                files = directory.GetFiles();
                for (int j = 0; j < files.Length; j++)
                {
                    FileInfo file = files[j];
                    Compress(file, extension, outputPath, directory.Name);
                }
            }
        }

        /// <summary>
        /// Hidden files are skipped, and so are files whose extension already equals the target
        /// extension; that match is exact and case-sensitive. The source file is opened before
        /// either check. For example, sprite.png with extension ".cmp" and directoryName "ui" is
        /// written to outputPath/ui/sprite.cmp.
        /// </summary>
        private static void Compress(FileInfo fi, String extension, String outputPath, String directoryName)
        {
            // Get the stream of the source file.
            using (FileStream inFile = fi.OpenRead())
            {
                if ((File.GetAttributes(fi.FullName) & FileAttributes.Hidden) != FileAttributes.Hidden & fi.Extension != extension)
                {
                    String name = "";
                    if (fi.Name.Length - fi.Extension.Length > 0) 
                        name = fi.Name.Remove(fi.Name.Length - fi.Extension.Length);
                    else name = fi.Name.Remove(fi.Extension.Length - fi.Name.Length);
  
                    // Create the compressed file.
                    using (FileStream outFile = File.Create(outputPath + Path.DirectorySeparatorChar + directoryName + Path.DirectorySeparatorChar + name + extension))
                    {
                        // Disposing the Deflate stream before the file stream flushes the last
                        // compressed block into outFile.
                        using (DeflateStream compressionStream = new DeflateStream(outFile, CompressionMode.Compress))
                        {
                            // Copy the source file into the compression stream.
                            inFile.CopyTo(compressionStream);
                        }
                    }
                }
            }
        }
    }
}
