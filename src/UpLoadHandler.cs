/*
 * Checks and stores files posted through an HtmlInputFile control on an ASP.NET page. It checks
 * extension and size, saves under a GUID-based name in a mapped folder, replaces an earlier file,
 * and deletes by folder and name. The save paths need HttpContext.Current, so they work only
 * during a request. SaveFile returns just the generated name, which is what CoverFile and
 * DeleteFile later take as the stored file name.
 */
using System;
using System.IO;
using System.Web.UI.HtmlControls;
using System.Web;

namespace com.solletra.project.module.utility
{
    /// <summary>
    /// 文件上传处理
    /// </summary>
    public class UpLoadHandler
    {
        #region 判断文件上传格式
        public static bool IsAllowedExtension(HtmlInputFile hifile, string[] arrExtension)
        {
            string strFileNameExt = "";
            string strFilePath = "";
            // An empty posted name means no file was chosen, and the method returns false.
            if (hifile.PostedFile.FileName != string.Empty)
            {
                strFilePath = hifile.PostedFile.FileName;
                // The extension keeps its dot and its case, so "photo.JPG" gives ".JPG".
                strFileNameExt = GetFileNameExtension(strFilePath);
                for (int i = 0; i < arrExtension.Length; i++)
                {
                    // The comparison is ordinal and case-sensitive, so ".JPG" fails against a list
                    // holding ".jpg", and list entries must include the dot.
                    if (strFileNameExt.Equals(arrExtension[i]))
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        #endregion 

        #region 判断文件大小
        //判断多个文件大小
        public static bool IsAllowedLengths(HtmlInputFile hifile, int maxKilobytes)
        {
            // The limit counts 1024-byte kilobytes, so with maxKilobytes 200 a file of 204800
            // bytes passes and one of 204801 bytes fails.
            if (hifile.PostedFile.ContentLength > maxKilobytes * 1024)
            {
                return false;
            }
            return true;
        }
        //判断单个文件大小
        public static bool IsAllowedLength(HtmlInputFile hifile, string extension, int maxKilobytes)
        {
            string strFileNameExt = "";
            string strFilePath = "";
            if (hifile.PostedFile.FileName != string.Empty)
            {
                strFilePath = hifile.PostedFile.FileName;
                strFileNameExt = GetFileNameExtension(strFilePath);
            }
            // With no file chosen the extension stays "", so only an empty extension argument
            // reaches the size check. A file whose extension differs from the argument returns
            // true without a size check.
            if (strFileNameExt == extension)
            {
                if (hifile.PostedFile.ContentLength > maxKilobytes * 1024)
                {
                    return false;
                }
            }
            return true;
        }
        #endregion

        #region 上传文件,并生成唯一的文件名
        /// <summary>
        /// 上传文件,并生成唯一的文件名
        /// </summary>
        /// <param name="hifile">文件控件</param>
        /// <param name="strAbsolutePath">保存文件的绝对路径</param>
        public static string SaveFile(HtmlInputFile hifile, string strAbsolutePath)
        {
            string strFileNameExt = "";
            string strFilePath = "";
            string strUniqueFileName = "";
            if (hifile.PostedFile.FileName != string.Empty)
            {
                strFilePath = hifile.PostedFile.FileName;
                strFileNameExt = GetFileNameExtension(strFilePath);
                // The GUID part is 32 hex digits, so "a.png" is saved as those digits followed by
                // ".png".
                strUniqueFileName = GetGUIDString() + strFileNameExt;

                // LastIndexOf equals Length - 1 exactly when the path ends in a backslash;
                // otherwise one is inserted. An empty path gives -1 on both sides, so no separator
                // is added.
                if (strAbsolutePath.LastIndexOf("\\") == strAbsolutePath.Length - 1)
                {
                    // MapPath takes a virtual path, so strAbsolutePath is treated as one here
                    // despite its name.
                    hifile.PostedFile.SaveAs(System.Web.HttpContext.Current.Server.MapPath(strAbsolutePath + strUniqueFileName));
                }
                else
                {
                    hifile.PostedFile.SaveAs(System.Web.HttpContext.Current.Server.MapPath(strAbsolutePath + "\\" + strUniqueFileName));
                }

            }
            // Returns "" when no file was posted, and nothing is written in that case.
            return strUniqueFileName;
        }

        /// <summary>
        /// 上传文件,并生成GUID+题目ID的文件名
        /// </summary>
        /// <param name="hifile">文件控件</param>
        /// <param name="strAbsolutePath">保存文件的绝对路径</param>
        public static string SaveFile(HtmlInputFile hifile, string strAbsolutePath,string questionId)
        {
            string strFileNameExt = "";
            string strFilePath = "";
            string strUniqueFileName = "";
            if (hifile.PostedFile.FileName != string.Empty)
            {
                strFilePath = hifile.PostedFile.FileName;
                strFileNameExt = GetFileNameExtension(strFilePath);
                // With questionId "42" and ".doc" the name is the GUID followed by "-42.doc". A
                // null questionId leaves nothing after the hyphen.
                strUniqueFileName = GetGUIDString() + "-" + questionId + strFileNameExt;

                if (strAbsolutePath.LastIndexOf("\\") == strAbsolutePath.Length - 1)
                {
                    hifile.PostedFile.SaveAs(System.Web.HttpContext.Current.Server.MapPath(strAbsolutePath + strUniqueFileName));
                }
                else
                {
                    hifile.PostedFile.SaveAs(System.Web.HttpContext.Current.Server.MapPath(strAbsolutePath + "\\" + strUniqueFileName));
                }

            }
            return strUniqueFileName;
        }
        #endregion 

        #region 更新文件
        /// <summary>
        /// 更新文件
        /// </summary>
        /// <param name="ffFile">新上传的文件控件</param>
        /// <param name="strAbsolutePath">保存文件的绝对路径</param>
        /// <param name="strOldFileName">保存在页面中的文件名</param>
        public static string CoverFile(HtmlInputFile ffFile, string strAbsolutePath, string strOldFileName)
        {
            string strFileName = "";
            if (ffFile.PostedFile.FileName != string.Empty)
            {
                // The old file is deleted before the new one is saved, so if saving throws, the
                // old file is already gone. Both steps map the same strAbsolutePath, so they work
                // in one folder.
                if (strOldFileName != string.Empty)
                {
                    //删除原来的文件
                    DeleteFile(System.Web.HttpContext.Current.Server.MapPath(strAbsolutePath), strOldFileName);
                }
                //保存新文件
               strFileName = SaveFile(ffFile, strAbsolutePath);
               
            }
            // Returns "" and leaves the old file in place when no new file was posted.
            return strFileName;
        }
        #endregion 

        #region 删除文件
        /// <summary>
        /// 删除文件
        /// </summary>
        /// <param name="strAbsolutePath">要删除的文件的绝对物理路径</param>
        public static void DeleteFile(string strAbsolutePath, string strFileName)
        {
            // Uses the same trailing-backslash check as SaveFile, but here the path is already
            // physical, so there is no MapPath.
            if (strAbsolutePath.LastIndexOf("\\") == strAbsolutePath.Length - 1)
            {
                // A missing file is skipped without error.
                if (File.Exists(strAbsolutePath + strFileName))
                {
                    File.Delete(strAbsolutePath + strFileName);
                }
            }
            else
            {
                if (File.Exists(strAbsolutePath + "\\" + strFileName))
                {
                    File.Delete(strAbsolutePath + "\\" + strFileName);
                }
            }
        }
        #endregion 

        /// <summary>
        /// 文件名中最后一个"."起的扩展名，没有"."时为""
        /// </summary>
        private static string GetFileNameExtension(string strFilePath)
        {
            // Takes the text from the last dot, so "archive.tar.gz" gives ".gz".
            return strFilePath.Contains(".") ? strFilePath.Substring(strFilePath.LastIndexOf(".")) : "";
        }

        #region 返回一个唯一的数值字符串
        /// <summary>
        /// 返回一个唯一的数值字符串
        /// </summary>
        /// <returns>一个唯一的数值字符串</returns>
        public static string GetUniqueString()
        {
            // Joins the local time to the second in 12-hour form ("hh") with
            // Environment.TickCount, the milliseconds since system start, so 3 pm appears as "03".
            return DateTime.Now.ToString("yyyyMMddhhmmss") + Environment.TickCount.ToString();
        }
        /// <summary>
        /// 返回一个唯一的GUID字符串
        /// </summary>
        /// <returns>一个唯一的GUID字符串</returns>
        public static string GetGUIDString()
        {
            // Removing the hyphens leaves 32 lowercase hex digits.
            return System.Guid.NewGuid().ToString().Replace("-", "");
        }
        #endregion 
    }
}
