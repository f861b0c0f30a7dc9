/*
 * Login control that sets caption labels, fills the ID boxes from cookies and checks the posted
 * credentials. The host sets the switch properties first. XplazaSwitch decides whether the group
 * ID is read, focused and validated, and VirtualKeyboard and IsMobileDevice only set flags.
 * AuthenticateUser reads the form only when all six validators pass. It builds a User from the
 * form, keeps it in session on success and, if the remember box is checked, writes the ID cookies
 * that GetClientCookie reads back.
 */
using FTWebControl;
using FT;
using FT.TradingBL;
using FT.GenericBL;
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web;
using System.Web.SessionState;

public partial class PGLoginUC : BaseUC
{
    private string _useVKCaption = string.Empty;
    private string _rememberidCaption = string.Empty;
    private string _appmode = string.Empty;

    protected void Page_Load(Object sender, EventArgs e)
	{
	}

	public string ClientIdCaption
	{
		set
		{
			clientid.InnerText = value;
		}

	}

	public string passwordCaption
	{
		set
		{
			password.InnerText = value;
		}

	}

	public string useVKCaption
	{
		get
		{
			return _useVKCaption;
		}
		set
		{
			_useVKCaption = value;
		}

	}

	public string rememberidCaption
	{
		get
		{
			return _rememberidCaption;
		}
		set
		{
			_rememberidCaption = value;
		}

	}

    public string appmodeCaption
    {
        get
        {
            return _appmode;
        }
        set
        {
            _appmode = value;
        }

    }

    public void GetClientCookie()
    {
        // These cookie names must match the ones AuthenticateUser writes, or remembered IDs will
        // not come back.
        HttpCookie clientIDCookie = HttpRequestManager.getCookie("NetNetClientID");
        HttpCookie groupIdCookie = HttpRequestManager.getCookie("NetNetGroupIdCookie");
        if (clientIDCookie != null)
        {
            this.txtClientID.Value = clientIDCookie.Value;
        }
        if (groupIdCookie != null)
        {
            this.txtGroupID.Value = groupIdCookie.Value;
        }
    }

    public bool IsMobileDevice
    {
        set
        {
            this.bMobileDevice = value;
        }
    }

    public string VirtualKeyboard
    {
        set
        {
            // Only the exact string "Y" turns the keyboard flag on, so "y" or null turns it off.
            if (value == "Y")
            {
                this.bVirtualKB = true;
            }
            else
            {
                this.bVirtualKB = false;
            }
        }
    }

    public string XplazaSwitch
    {
        set
        {
            // Only the exact string "ON" enables group ID mode. In the other branch bXPlazaEnabled
            // is not assigned, so it keeps its earlier value, but the two group ID validators are
            // disabled so an empty group box cannot block login.
            if (value == "ON")
            {
                this.bXPlazaEnabled = true;
                txtGroupID.Focus();
            }
            else
            {
                txtClientID.Focus();
                this.rfvGroupId.Enabled = false;
                this.revGroupId.Enabled = false;
            }
        }
    }

    public void EnblDeblJSDiv()
    {
        this.divJSEnabled.Style.Add("display", "block");
        this.divJSDisabled.Style.Add("display", "none");
    }

    public bool AuthenticateUser(ref string logonCode, ref string logonMsg, ref string strUserId, ref string strGroupId)
    {
        User netnetUser = null;
        bool bSuccess = false;
        string strClientId = "", strGroupIdForXPlaza = "", strPassword = "", strClientIPAdd = "";
        bool bcheckFaildLogin = false;
        // If any validator fails, the ref arguments are left unchanged and false is returned.
        if (rfvClientId.IsValid && rfvPassword.IsValid && revClientId.IsValid && revPassword.IsValid && rfvGroupId.IsValid && revGroupId.IsValid)
        {
            strClientId = txtClientID.Value.ToUpper().Trim();
            if (this.bXPlazaEnabled)
            {
                // The group ID is upper-cased but not trimmed, unlike the client ID, so " ab1 " is
                // sent as " AB1 ".
                strGroupIdForXPlaza = txtGroupID.Value.ToUpper();
            }
            strPassword = txtPassword.Value.Trim();
            strClientIPAdd = CommonMethods.GetClientIpAddress(this.Page);
            int sessResetAttempt = 0;
            // Calling trading Business Layer class User for validation.

            if (ConfigManager.TERMS_AND_CONDITION_CHECK.ToString() == "ON")
            {
                bcheckFaildLogin = true;
            }
            else if (ConfigManager.TERMS_AND_CONDITION_CHECK.ToString() == "OFF")
            {
                bcheckFaildLogin = false;
            }
            netnetUser = new User(strClientId, strPassword, "", strGroupIdForXPlaza, strClientIPAdd, sessResetAttempt, Session.SessionID, bcheckFaildLogin, false, false,"",false,"",false);

            // The code and message are copied whether or not logon succeeded, so the caller also
            // gets them on failure.
            logonCode = netnetUser.AuthCode;
            logonMsg = netnetUser.AuthMsg;
            strUserId = strClientId;
            strGroupId = strGroupIdForXPlaza;
            bSuccess = netnetUser.IsLogonSuccess;
            if (bSuccess)
            {
                SessionManager.AddSession("NetNetUser", netnetUser);
                if (chkRememberMyId.Checked)
                {
                    HttpRequestManager.setCookie("NetNetClientID", strClientId, 15);
                    if (this.bXPlazaEnabled)
                    {
                        // The group cookie is written only in group ID mode, so an existing group
                        // cookie stays as it was otherwise.
                        HttpRequestManager.setCookie("NetNetGroupIdCookie", strGroupIdForXPlaza, 15);
                    }
                }
            }
        }
        return bSuccess;
    }
}
