/*
 * Round-trips a small folder tree through Archiver and through Compresor and Decompresor. Each
 * test builds a fresh temporary tree and deletes it once its assertions pass. Folder puts files at
 * three depths, so each test can tell how many subfolder levels the packing keeps.
 */
using System.IO;
using System.IO.Compression;
using GameFramework.IO;
using Xunit;

namespace GameFramework.Tests
{
    public class IoTests
    {
        /// <summary>A fresh folder holding source/a.txt, source/sub/b.txt and source/sub/deeper/c.txt.</summary>
        static string Folder()
        {
            // A random name under the temp folder keeps runs apart, and one CreateDirectory call
            // makes source, sub and deeper together.
            string root = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(Path.Combine(root, "source", "sub", "deeper"));
            File.WriteAllText(Path.Combine(root, "source", "a.txt"), "alpha");
            File.WriteAllText(Path.Combine(root, "source", "sub", "b.txt"), "beta");
            File.WriteAllText(Path.Combine(root, "source", "sub", "deeper", "c.txt"), "gamma");
            return root;
        }

        [Fact]
        public void ArchiverZipsTopFilesAndSubfoldersAndUnzipsSkippingEntriesThatLeaveTheFolder()
        {
            string root = Folder();
            Archiver.Archive(Path.Combine(root, "all.zip"), new DirectoryInfo(Path.Combine(root, "source")), ".zip");
            Archiver.UnArchive(Path.Combine(root, "all.zip"), Path.Combine(root, "out"));
            Assert.Equal("alpha", File.ReadAllText(Path.Combine(root, "out", "a.txt")));
            Assert.Equal("beta", File.ReadAllText(Path.Combine(root, "out", "sub", "b.txt")));
            // The top file and the first subfolder come back but deeper does not, so only one
            // level of subfolders is packed.
            Assert.False(Directory.Exists(Path.Combine(root, "out", "sub", "deeper")));

            using (ZipArchive zip = ZipFile.Open(Path.Combine(root, "evil.zip"), ZipArchiveMode.Create))
            {
                // Relative to the inner folder, this entry would land in root itself, which the
                // recursive search below covers.
                zip.CreateEntry("../evil.txt");
                zip.CreateEntry("ok.txt");
            }
            Archiver.UnArchive(Path.Combine(root, "evil.zip"), Path.Combine(root, "inner"));
            Assert.True(File.Exists(Path.Combine(root, "inner", "ok.txt")));
            Assert.Empty(Directory.GetFiles(root, "evil.txt", SearchOption.AllDirectories));
            // Cleanup runs only when every assertion before it passed; a failure leaves the
            // temporary tree behind.
            Directory.Delete(root, true);
        }

        [Fact]
        public void CompresorAndDecompresorRestoreAFolderAndItsSubfolders()
        {
            string root = Folder();
            Compresor.CompressData(Path.Combine(root, "packed"), new DirectoryInfo(Path.Combine(root, "source")), ".bin");
            // The .bin extension replaces .txt, and the sub folder is mirrored under packed.
            Assert.True(File.Exists(Path.Combine(root, "packed", "sub", "b.bin")));
            // Decompression reads the .bin files from packed and writes them back under .txt
            // names.
            Decompresor.DecompressData(Path.Combine(root, "restored"), ".bin", new DirectoryInfo(Path.Combine(root, "packed")), ".txt");
            Assert.Equal("alpha", File.ReadAllText(Path.Combine(root, "restored", "a.txt")));
            Assert.Equal("beta", File.ReadAllText(Path.Combine(root, "restored", "sub", "b.txt")));
            Directory.Delete(root, true);
        }
    }
}
