/*
 * Checks file listing, folder emptying and path lookup on real files: one test works in a fresh
 * temporary folder, the other writes under webroot in the working directory.
 */
using System.Collections.Generic;
using System.IO;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace com.solletra.project.module.utility
{
    [TestClass]
    public class FileOperatorTests
    {
        [TestMethod]
        public void FilesOfAFolderAreListedAndDeleted()
        {
            // A GUID-named folder keeps separate runs from sharing files.
            string dir = Path.Combine(Path.GetTempPath(), UpLoadHandler.GetGUIDString());
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "a.txt"), "abc");
            File.WriteAllText(Path.Combine(dir, "b.jpg"), "");
            Assert.IsTrue(FileOperator.FileExists(Path.Combine(dir, "a.txt")));

            List<FileEntity> files = FileOperator.GetCurrFileList(dir, "*.txt");
            Assert.AreEqual(1, files.Count);
            Assert.AreEqual("a.txt", files[0].FileName);
            // Length is the file size in bytes, 3 for "abc", and the *.txt pattern leaves b.jpg
            // out.
            Assert.AreEqual(3, files[0].Length);

            FileOperator.deleteFilesFull(dir);
            // deleteFilesFull removes the files but keeps the folder, hence the Directory.Delete
            // below.
            Assert.AreEqual(0, Directory.GetFiles(dir).Length);
            Directory.Delete(dir);
            // A folder that no longer exists gives an empty list instead of an exception.
            Assert.AreEqual(0, FileOperator.GetCurrFileList(dir, "*.txt").Count);
        }

        [TestMethod]
        public void RelativePathsTakeWebRootFirstThenAppRoot()
        {
            string dir = FileOperator.GetFileRelativeDirectory("data");
            Assert.AreEqual("webroot/data", dir);
            Assert.IsTrue(Directory.Exists(dir));
            // This write works only because GetFileRelativeDirectory above created webroot.
            File.WriteAllText("webroot/items.xml", "<items><item/><item/></items>");
            Assert.AreEqual("webroot/items.xml", FileOperator.GetFileRelativePath("items.xml"));
            Assert.AreEqual(2, FileOperator.GetXMLNodeListByTagName("items.xml", "item").Count);

            // A file missing from webroot falls back to AppRoot joined with a backslash.
            Assert.AreEqual(ApplicationConfiguration.AppRoot + "\\ErrorCodes.config", FileOperator.GetFileRelativePath("ErrorCodes.config"));
            Assert.AreEqual(4, FileOperator.GetXMLNodeListByTagName("ErrorCodes.config", "Code").Count);
        }

        [TestMethod]
        public void UnreadableFolderRaises150005()
        {
            ProjectException e = Assert.ThrowsException<ProjectException>(() => FileOperator.GetCurrFileList(Path.GetTempPath(), null));
            Assert.AreEqual(150005, e.ErrorCode);
        }
    }
}
