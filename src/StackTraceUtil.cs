using System;
using System.IO;

namespace com.solletra.project.module.utility
{
    public class StackTraceUtil
    {
        public StackTraceUtil() { }
        
        public static string getStackTrace(Exception e)
        {
            StringWriter strWriter = new StringWriter();
            return e.ToString();
        }
    }
}
