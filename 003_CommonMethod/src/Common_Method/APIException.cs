/*
 * Wraps failures in an exception whose inner Win32Exception holds a Windows error code, given by
 * the caller or taken from the last platform-invoke error.
 */
using System;
using System.ComponentModel;

namespace Common_Method
{
    class APIException : System.Exception
    {
        public APIException(string message) : base(message) { }
        public APIException(string message, Exception innerException) : base(message, innerException) { }
        public static APIException Win32(string message)
        {
            // Read the code at once, because a later native call can overwrite it.
            return Win32(message, System.Runtime.InteropServices.Marshal.GetLastWin32Error());
        }
        public static APIException Win32(string message, int errorCode)
        {
            return new APIException(message, new Win32Exception(errorCode));
        }
    }
}
