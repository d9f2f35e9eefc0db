/*
 * File-system helpers for a web application. They resolve configured paths under the WebRoot app
 * setting, list a folder's files as FileEntity records, pick an unused random file name in a
 * mapped folder, and delete a folder's files. Listing and path-resolution failures are rethrown as
 * ProjectException with numeric codes. ExceptionManager calls GetFileRelativePath to find its
 * error-code file.
 */
using System;
using System.Xml;
using System.IO;
using System.Configuration;
using System.Collections.Generic;
using System.Web.UI.HtmlControls;
using System.Web.UI;


/// <summary>
/// 工具类，后期需要分别打包的都会使用这些类
/// </summary>
namespace com.solletra.project.module.utility
{
    /// <summary>
    /// 文件读取操作
    /// </summary>
    public class FileOperator
    {
        public FileOperator() { }

        /// <summary>
        /// 根据XML名和标签名返回对应的节点列表
        /// </summary>
        /// <param name="xmlFileName">XML文件名称</param>
        /// <param name="tagName">标签的名称</param>
        /// <returns></returns>
        public static XmlNodeList GetXMLNodeListByTagName(string xmlFileName, string tagName)
        {
            // Load throws if the resolved file is missing or is not well-formed XML, and nothing
            // here catches it.
            XmlDocument doc = new XmlDocument();
            doc.Load(FileOperator.GetFileRelativePath(xmlFileName));
            return doc.GetElementsByTagName(tagName);
        }

        /// <summary>
        /// 获取一个可用的文件名
        /// </summary>
        /// <param name="page"></param>
        /// <param name="directory"></param>
        /// <param name="existChoose">指定存在的可用项</param>
        /// <returns></returns>
        public String GetUsableFileName(System.Web.UI.Page page, string directory, string existChoose)
        {
            // Each try is a random non-negative int plus ".jpg", so every name gets that
            // extension. The loop stops at the first name with no existing file and returns null
            // only after maxcount misses.
            int maxcount = 2097153;
            Random rd = new Random();
            // The mapped root is joined to the name with no separator, so the mapped path must end
            // in a separator for the existence check to test the intended file.
            string strRootPath = page.Server.MapPath(directory);
            for (int i = 0; i < maxcount; i++)
            {
                // Random.Next gives 0 to int.MaxValue - 1, so a name looks like "123456789.jpg".
                string strFileName = rd.Next().ToString() + ".jpg";

                //忽略指定的可用项
                if (existChoose == directory + strFileName)
                    continue;

                // A candidate equal to existChoose has already been skipped, so the caller's
                // current choice is never returned even when its file is absent.
                string strNewPath = strRootPath + strFileName;
                if (!File.Exists(strNewPath))
                {
                    // Returns the virtual path, directory plus name, and not the physical path
                    // checked above.
                    return directory + strFileName;
                }
            }
            return null;
        }

        /// <summary>
        /// 获取一个可用的文件名
        /// </summary>
        /// <param name="page"></param>
        /// <param name="directory"></param>
        /// <returns></returns>
        public String GetUsableFileName(System.Web.UI.Page page, string directory)
        {
            // Runs the same search as the three-argument overload without excluding any name.
            int maxcount = 2097153;
            Random rd = new Random();
            string strRootPath = page.Server.MapPath(directory);
            for (int i = 0; i < maxcount; i++)
            {
                string strFileName = rd.Next().ToString() + ".jpg";
                string strNewPath = strRootPath + strFileName;
                if (!File.Exists(strNewPath))
                {
                    return directory + strFileName;
                }
            }
            return null;
        }

        /// <summary>
        /// 判断文件路径是否存在
        /// </summary>
        /// <param name="filename">文件路径离应用程序的相对路径</param>
        public static bool FileExists(String filename)
        {
            // A relative path is resolved against the process's current directory, and File.Exists
            // returns false instead of throwing for null or invalid paths.
            return File.Exists(filename);
        }

        /// <summary>
        /// 获取相应目录中的文件名
        /// </summary>
        /// <param name="directory">文件夹</param>
        /// <param name="fileType">文件类型 .jpg</param>
        /// <returns></returns>
        public static List<FileEntity> GetCurrFileList(string directory, string fileType)
        {
            List<FileEntity> list = new List<FileEntity>();
            try
            {
                // A missing directory yields an empty list instead of an error.
                if (Directory.Exists(directory))
                {
                    DirectoryInfo direc = new DirectoryInfo(directory);
                    // fileType is used as a search pattern, so "*.jpg" matches every file ending
                    // in .jpg, and only files directly in the folder are listed.
                    FileInfo[] files = direc.GetFiles(fileType);
                    if (files.Length > 0)
                    {
                        FileEntity file = null;
                        foreach (FileInfo fi in files)
                        {
                            file = new FileEntity();
                            file.FileName = fi.Name;
                            file.CreateTime = fi.CreationTime;
                            file.Length = fi.Length;
                            list.Add(file);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Any I/O or access error becomes ProjectException code 150005 with the cause
                // attached.
                throw new ProjectException("读取文件失败", 150005, e);
            }
            return list;
        }

        /// <summary>
        /// 获取文件夹相对路径
        /// </summary>
        /// <param name="dir"></param>
        /// <returns></returns>
        public static string GetFileRelativeDirectory(string dir)
        {
            string filePath = null;
            try
            {
                // WebRoot is prefixed by plain concatenation, so it must end with a separator. A
                // missing setting concatenates as empty and leaves dir relative to the current
                // directory.
                filePath= ConfigurationManager.AppSettings["WebRoot"] + dir ;
                if (!Directory.Exists(filePath))
                {
                    // The folder is created on demand, so a returned path always names an existing
                    // directory.
                    Directory.CreateDirectory(filePath);
                }
                return filePath;
            }
            catch (Exception e)
            {
                // A failure to create the folder is reported as code 300003.
                throw new ProjectException("找不到文件" + dir, 300003, e);
            }
        }

        /// <summary>
        /// 根据文件系统中的配置路径获取文件路径
        /// </summary>
        /// <param name="file"></param>
        /// <returns></returns>
        public static string GetFileRelativePath(string file)
        {
            string filePath = null;
            try
            {
                filePath = ConfigurationManager.AppSettings["WebRoot"] + file;
                // Only a file that exists under WebRoot is returned here. Otherwise control falls
                // through to the application-root path, which is returned without an existence
                // check.
                if (filePath != null && File.Exists(filePath))
                {
                    return filePath;
                }                
            }
            catch(Exception)
            {
                // Reached when reading the app setting throws, because File.Exists itself does not
                // throw for bad paths.
                throw new ProjectException("找不到文件" + file, 300003);
            }
            // For example, "ErrorCodes.config" becomes ApplicationConfiguration.AppRoot followed
            // by "\ErrorCodes.config".
            return ApplicationConfiguration.AppRoot + "\\" + file;
        }

        /// <summary>
        /// 删除文件夹下的所有文件
        /// </summary>
        /// <param name="strDir">文件夹路径</param>
        public static void deleteFilesFull(string strDir)
        {
            // Only files directly in strDir are deleted, and subfolders and their contents remain.
            // A missing strDir makes GetFiles throw.
            DirectoryInfo info = new DirectoryInfo(strDir);
            //清空文件夹
            foreach (FileInfo file in info.GetFiles())
            {
                // A read-only or locked file throws and ends the loop, so the files after it stay
                // in place.
                file.Delete();
            }
        }

    }
}
