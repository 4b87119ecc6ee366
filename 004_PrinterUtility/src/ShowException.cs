using System;
using System.Windows.Forms;
using Common_Method;

namespace Printer_Utility
{
    /// <summary>
    /// Reports an exception caught in a form's method.
    /// </summary>
    public static class ShowException
    {
        /// <summary>
        /// Shows a message box naming the form and method the exception came from and the
        /// exception's message.
        /// </summary>
        public static void Show(string formName, string methodName, Exception ex)
        {
            string message = string.Format(GetResourceString.GetString("MSG_EXCEPTION_FROM"), formName + "." + methodName, ex.Message);
            MessageBox.Show(message, FormMain.appTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// The exception's message in the form the progress lists show.
        /// </summary>
        public static string GetExceptionMessage(Exception ex)
        {
            return string.Format(GetResourceString.GetString("MSG_EXCEPTION_NAME"), ex.Message);
        }
    }
}
