/*
 * Gives the application's base directory with trailing slashes and backslashes trimmed, so callers
 * add their own separator.
 */
using System;

namespace com.solletra.project.module.utility
{
    /// <summary>
    /// 应用程序配置
    /// </summary>
    public class ApplicationConfiguration
    {
        /// <summary>
        /// 应用程序根目录，末尾不带分隔符
        /// </summary>
        public static string AppRoot
        {
            get { return AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\', '/'); }
        }
    }
}
