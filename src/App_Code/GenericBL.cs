/*
 * Shared helpers: a flag read once from app settings, a logger that appends one line per exception
 * to App_Data/ErrorLog.txt, and a caption lookup in the Captions global resources that falls back
 * to the key itself.
 */
using System;
using System.IO;
using System.Web;
using System.Web.Configuration;

namespace FT.GenericBL
{
    public static class GenericConfigManager
    {
        /// <summary>
        /// Convert.ToBoolean turns a missing setting into false; a value that is not a boolean
        /// throws when the class is first used.
        /// </summary>
        public static readonly bool EXCEPTION_STACKTRACE_STATUS = Convert.ToBoolean(WebConfigurationManager.AppSettings["EXCEPTION_STACKTRACE_STATUS"]);
    }

    public static class ErrorLog
    {
        public static void WriteLog(string strPage, string strMethod, bool blnStackTrace, Exception ex)
        {
            // The stack trace is added only when blnStackTrace is true.
            string strLine = DateTime.Now + " " + strPage + " " + strMethod + " " + ex.Message + (blnStackTrace ? " " + ex.StackTrace : "");
            File.AppendAllText(HttpContext.Current.Server.MapPath("~/App_Data/ErrorLog.txt"), strLine + Environment.NewLine);
        }
    }

    public static class ResourceManager
    {
        public static string GetCultureSpecificNames(string strName)
        {
            // A missing resource or a non-string value returns strName unchanged.
            return HttpContext.GetGlobalResourceObject("Captions", strName) as string ?? strName;
        }
    }
}
