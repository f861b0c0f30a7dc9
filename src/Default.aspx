<%@ Page Language="C#" %>
<%@ Import Namespace="System.Configuration" %>
<%@ Register TagPrefix="uc" TagName="PGLogin" Src="~/pgLoginUC.ascx" %>
<script runat="server">
    protected void Page_Load(object sender, EventArgs e)
    {
        login.ClientIdCaption = "Client ID";
        login.passwordCaption = "Password";
        login.useVKCaption = "Use virtual keyboard";
        login.rememberidCaption = "Remember my ID";
        login.appmodeCaption = "Sign in to trading";
        login.VirtualKeyboard = ConfigurationManager.AppSettings["VirtualKeyboard"];
        login.XplazaSwitch = ConfigurationManager.AppSettings["XplazaSwitch"];
        login.IsMobileDevice = Request.Browser.IsMobileDevice;
        login.EnblDeblJSDiv();
        if (!IsPostBack)
        {
            login.GetClientCookie();
        }
    }

    protected void btnLogin_Click(object sender, EventArgs e)
    {
        string code = "", msg = "", userId = "", groupId = "";
        bool success = login.AuthenticateUser(ref code, ref msg, ref userId, ref groupId);
        lblResult.Text = Server.HtmlEncode(string.Format("Logon {0}: {1} {2} (client ID {3}, group ID {4})", success ? "succeeded" : "failed", code, msg, userId, groupId));
    }
</script>
<html>
<head><title>Sign in</title></head>
<body>
<form runat="server">
<uc:PGLogin ID="login" runat="server" />
<asp:Button ID="btnLogin" runat="server" Text="Log in" OnClick="btnLogin_Click" />
<p><asp:Label ID="lblResult" runat="server" /></p>
</form>
</body>
</html>
