using System;

namespace org.apache.commons.lang
{
    /// <summary>
    /// A <code>RuntimeException</code> representing a checked exception that should not
    /// have been thrown.
    /// </summary>
    public class UnhandledException : org.apache.commons.lang.exception.NestableRuntimeException
    {
        /**
         * Constructs a new <code>UnhandledException</code> and records the 
         * message and cause. 
         * @param message  the message
         * @param cause  the detected runtime exception
         */
        public UnhandledException(string message, Exception cause) : base(message, cause)
        {
        }

        /**
         * Constructs a new <code>UnhandledException</code> and records the 
         * cause. 
         * @param cause  the detected runtime exception
         */
        public UnhandledException(Exception cause) : base(cause)
        {
        }
    }
}
