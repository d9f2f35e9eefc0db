/*
 * Defines an application exception that carries an integer error code and, when built with one,
 * the exception that caused it.
 */
using System.Runtime.Serialization;

namespace com.solletra.project.module.utility
{
    public class ProjectException : System.Exception
    {

        private int m_ErrorCode;

        private System.Exception m_Ex;
        /// <summary>
        /// 将错误代码省略设为未捕获的错误
        /// </summary>

        public int ErrorCode
        {
            get
            {
                return m_ErrorCode;
            }
        }


        public ProjectException() : base()
        {
            // 999999 marks an error raised with no code given; the message-only and serialization
            // constructors do not set the code, so ErrorCode reads 0 after them.
            m_ErrorCode = 999999; 
        }

        public ProjectException(string message, int errorCode) : base(message)
        {
            m_ErrorCode = errorCode;
        }

        public ProjectException(int errorCode)
        {
            m_ErrorCode = errorCode;
        }

        public ProjectException(string message) : base(message) 
        {
            
        }
        public ProjectException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
        public ProjectException(string message, int errorCode, System.Exception innerException) : base(message, innerException) 
        {
            m_ErrorCode = errorCode;
            m_Ex = innerException;
        }

        public System.Exception getRootCause() 
        {
            // Set only by the constructor that takes an inner exception, so it is null after every
            // other constructor.
            return m_Ex;
        }
    }

}
