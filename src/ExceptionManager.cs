/*
 * Loads a table of integer error codes and messages from an XML config file, caches it in a static
 * field on first use, and looks up a message by code. Any read or parse failure surfaces as
 * ProjectException carrying the original exception's text.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Collections.Generic;

namespace com.solletra.project.module.utility
{
    public class ExceptionManager
    {
        public ExceptionManager() { }

        /// <summary>
        /// 返回所有异常代码列表
        /// </summary>
        /// <returns></returns>
        public static SortedList<int, string> GetErrorCodes()
        {
            // ReadXml turns the repeated row elements into Tables[0], and each row must supply
            // Code and Message columns.
            DataSet ds = new DataSet();
            SortedList<int, string> codes = new SortedList<int, string>();
            try
            {
                string filename = FileOperator.GetFileRelativePath("ErrorCodes.config");
                ds.ReadXml(filename);
                // An XML file that yields no tables returns null instead of an empty list, and
                // ErrorCodesList then returns null too.
                if (ds == null || ds.Tables.Count <= 0 || ds.Tables[0] == null)
                    return null;

                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    try
                    {
                        // A duplicate Code or a non-numeric one makes this throw. The inner
                        // ProjectException is then caught by the outer catch and wrapped a second
                        // time.
                        codes.Add(Convert.ToInt32(row["Code"]), Convert.ToString(row["Message"]));
                    }
                    catch (Exception e)
                    {
                        throw new ProjectException(e.ToString());
                    }
                }

                return codes;
            }
            catch (Exception e)
            {
                //将错误定位类型转换为项目业务异常
                throw new ProjectException(e.ToString());
            }
        }

        private static SortedList<int, string> errorCodesList = null;
        /// <summary>
        /// 所有错误代码列表
        /// </summary>
        public static SortedList<int, string> ErrorCodesList
        {
            get
            {
                if (errorCodesList == null)
                {
                    // The cache keeps only a non-null result. After a null result or an exception,
                    // the next access reads the file again.
                    errorCodesList = GetErrorCodes();
                }
                return errorCodesList;
            }
        }

        /// <summary>
        /// 获取错误信息
        /// </summary>
        /// <param name="codes"></param>
        /// <param name="code"></param>
        /// <returns></returns>
        public static string GetErrorMessage(SortedList<int, string> codes, int code)
        {
            // Returns null both for an unknown code and for a null list.
            if (codes != null && codes.ContainsKey(code))
                return codes[code];
            return null;
        }

        /// <summary>
        /// 根据代码返回错误消息
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public static string GetErrorMessage(int code)
        {
            // Loads the file on first use, so this call can throw ProjectException.
            return GetErrorMessage(ErrorCodesList, code);
        }
    }
}
