// ASP.NET generates this class from Global.asax; the control's generated half names it.
namespace ASP
{
    public class global_asax : System.Web.HttpApplication
    {
    }
}
