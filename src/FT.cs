/*
 * Works through the current HTTP context to store session values and to read request cookies or
 * send response cookies, so it needs a live request.
 */
using System;
using System.Web;
using System.Web.UI;

namespace FT
{
    public class BaseUC : UserControl
    {
    }

    public static class SessionManager
    {
        public static void AddSession(string key, object value)
        {
            HttpContext.Current.Session[key] = value;
        }
    }

    public static class HttpRequestManager
    {
        public static HttpCookie getCookie(string name)
        {
            return HttpContext.Current.Request.Cookies[name];
        }

        public static void setCookie(string name, string value, int days)
        {
            HttpCookie cookie = new HttpCookie(name, value);
            // Expiry counts days from server local time; zero or negative days send an already
            // expired cookie.
            cookie.Expires = DateTime.Now.AddDays(days);
            HttpContext.Current.Response.Cookies.Add(cookie);
        }
    }
}
