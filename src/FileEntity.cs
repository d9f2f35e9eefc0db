/*
 * Holds a file's name without its directory, its creation time and its size in bytes, as filled
 * from FileInfo by FileOperator.GetCurrFileList.
 */
using System;

namespace com.solletra.project.module.utility
{
    public class FileEntity
    {
        private string m_FileName;
        private DateTime m_CreateTime;
        private long m_Length;

        public string FileName
        {
            get { return m_FileName; }
            set { m_FileName = value; }
        }
        public DateTime CreateTime
        {
            get { return m_CreateTime; }
            set { m_CreateTime = value; }
        }
        public long Length
        {
            get { return m_Length; }
            set { m_Length = value; }
        }
    }
}
