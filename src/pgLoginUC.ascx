<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="pgLoginUC.ascx.cs" Inherits="PGLoginUC" %>
<%@ Register TagPrefix="ft" Namespace="FTWebControl" Assembly="Program" %>
<h2><%= appmodeCaption %></h2>
<div id="divJSDisabled" runat="server">Please turn on JavaScript to sign in.</div>
<div id="divJSEnabled" runat="server" style="display:none">
<p<%= bXPlazaEnabled ? "" : " style=\"display:none\"" %>>Group ID <input type="text" id="txtGroupID" runat="server" />
<ft:FTWebRequiredFieldValidator ID="rfvGroupId" runat="server" ControlToValidate="txtGroupID" ErrorMessage="Enter your group ID" Display="Dynamic" />
<ft:FTWebRegularExpressionValidator ID="revGroupId" runat="server" ControlToValidate="txtGroupID" ValidationExpression=" *[A-Za-z0-9]+ *" ErrorMessage="Group ID takes letters and digits only" Display="Dynamic" /></p>
<p><span id="clientid" runat="server" /> <input type="text" id="txtClientID" runat="server" />
<ft:FTWebRequiredFieldValidator ID="rfvClientId" runat="server" ControlToValidate="txtClientID" ErrorMessage="Enter your client ID" Display="Dynamic" />
<ft:FTWebRegularExpressionValidator ID="revClientId" runat="server" ControlToValidate="txtClientID" ValidationExpression=" *[A-Za-z0-9]+ *" ErrorMessage="Client ID takes letters and digits only" Display="Dynamic" /></p>
<p><span id="password" runat="server" /> <input type="password" id="txtPassword" runat="server" />
<ft:FTWebRequiredFieldValidator ID="rfvPassword" runat="server" ControlToValidate="txtPassword" ErrorMessage="Enter your password" Display="Dynamic" />
<ft:FTWebRegularExpressionValidator ID="revPassword" runat="server" ControlToValidate="txtPassword" ValidationExpression=" *[^ ]+ *" ErrorMessage="Password takes no spaces" Display="Dynamic" /></p>
<% if (bVirtualKB && !bMobileDevice) { %>
<p><label><input type="checkbox" id="chkUseVK" runat="server" /> <%= useVKCaption %></label></p>
<% } %>
<p><label><input type="checkbox" id="chkRememberMyId" runat="server" /> <%= rememberidCaption %></label></p>
</div>
