<%@ Page Language="C#" Inherits="base" %>
<script runat="server">
    // Example page on the portal's base page: signs a user in, then shows the user's and client's names.
    void Page_Load(object sender, EventArgs e)
    {
        if (Request.HttpMethod != "POST")
            return;
        Data.UserLogin_Data login = new Data.UserLogin_Data();
        login.UserName = Request.Form["username"];
        login.Password = new Business.Encryption().EncryptString(Request.Form["password"] ?? "");
        if (new Business.UserLogin_Business().UserLogin(login))
        {
            USERNAME = login.UserName;
            BindUserDetails();
            BindClientDetails();
            Result.Text = Server.HtmlEncode("Welcome, " + UserDetails.Name + " of " + ClientDetails.ClientName + ".");
        }
        else
            Result.Text = "Sign-in failed.";
    }
</script>
<!DOCTYPE html>
<html>
<head><title>Sign in</title></head>
<body>
    <form method="post" action="Default.aspx">
        <input name="username" placeholder="User name" />
        <input name="password" type="password" placeholder="Password" />
        <input type="submit" value="Sign in" />
    </form>
    <p id="result"><asp:Literal ID="Result" runat="server" /></p>
</body>
</html>
