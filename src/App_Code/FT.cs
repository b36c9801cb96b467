/*
 * Reads the signed-in User from the current request's session.
 */
using System.Web;

using FT.TradingBL;

namespace FT
{
    public class BasePage : System.Web.UI.Page
    {
    }

    public static class SessionManager
    {
        public static User GetLoggedinUser
        {
            // The as cast gives null if the entry is missing or holds another type.
            get { return HttpContext.Current.Session["LoggedinUser"] as User; }
        }
    }
}
