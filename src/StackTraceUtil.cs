/*
 * Returns an exception's full ToString text, which includes its type, message, inner exceptions
 * and stack trace.
 */
using System;

namespace com.solletra.project.module.utility
{
    public class StackTraceUtil
    {
        public StackTraceUtil() { }
        
        public static string getStackTrace(Exception e)
        {
            return e.ToString();
        }
    }
}
