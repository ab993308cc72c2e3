/*
 * Reverses Compresor. DecompressData inflates raw Deflate files from the source folder and its
 * immediate subfolders into a matching folder tree under outputPath, creating each output folder
 * before anything is written into it. Each output file keeps its base name, loses its last
 * extension and gets oldExtension appended. In the top folder, input files are chosen by the
 * compressed extension. Deeper subfolders are not visited.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.IO.Compression;

namespace GameFramework.IO
{
    public class Decompresor
    {
        /// <summary>
        /// extension picks the compressed inputs. oldExtension is appended to each output name as
        /// given, so it needs its leading dot, just as the extension passed to Compresor does.
        /// </summary>
        public static void DecompressData(String outputPath, String extension, DirectoryInfo di, String oldExtension)
        {
            if (!new DirectoryInfo(outputPath).Exists) new DirectoryInfo(outputPath).Create();
            FileInfo[] files = di.GetFiles("*" + extension);
            for (int i = 0; i < files.Length; i++)
            {
                FileInfo file = files[i];
                Decompress(file, outputPath, extension, "", oldExtension);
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
                    Decompress(file, outputPath, extension, directory.Name, oldExtension);
                }
            }
        }
        private static void Decompress(FileInfo fi, String outputPath, String extension, String directory)
        {
            // Get the stream of the source file.
            using (FileStream inFile = fi.OpenRead())
            {
                // Get original file extension, for example
                // "doc" from report.doc.gz.
                String name = (outputPath + Path.DirectorySeparatorChar + directory + Path.DirectorySeparatorChar + fi.Name);
                String curFile = name.Remove(name.Length - fi.Extension.Length);

                // Create the decompressed file.
                using (FileStream outFile = File.Create(curFile))
                {
                    using (DeflateStream decompressionStream = new DeflateStream(inFile, CompressionMode.Decompress))
                    {
                        // Copy the decompression stream 
                        // into the output file.
                        decompressionStream.CopyTo(outFile);
                    }
                }
            }
        }
        /// <summary>
        /// The output path drops the input's last extension and appends extensionOld. For example,
        /// fi.Name "map.cmp" with directory "levels" and extensionOld ".xml" gives
        /// outputPath/levels/map.xml. File.Create overwrites any file already at that path.
        /// </summary>
        private static void Decompress(FileInfo fi, String outputPath, String extension, String directory, String extensionOld)
        {
            // Get the stream of the source file.
            using (FileStream inFile = fi.OpenRead())
            {
                // Get original file extension, for example
                // "doc" from report.doc.gz.
                String name = (outputPath + Path.DirectorySeparatorChar + directory + Path.DirectorySeparatorChar + fi.Name);
                String curFile = name.Remove(name.Length - fi.Extension.Length);
                curFile += extensionOld;

                // Create the decompressed file.
                using (FileStream outFile = File.Create(curFile))
                {
                    // If the input is not valid Deflate data, the copy throws and the partly
                    // written output file is left in place.
                    using (DeflateStream decompressionStream = new DeflateStream(inFile, CompressionMode.Decompress))
                    {
                        // Copy the decompression stream 
                        // into the output file.
                        decompressionStream.CopyTo(outFile);
                    }
                }
            }
        }
    }
}
