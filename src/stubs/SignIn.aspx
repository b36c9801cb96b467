<%-- Stand-in for the trading server's sign-in, which is not rebuilt: SignIn.aspx?exchanges=1,2,3,5 signs in a user with those ExchangesAllowed. --%>
<%@ Page Language="C#" %>
<script runat="server">
    protected void Page_Load(object sender, EventArgs e)
    {
        Session["LoggedinUser"] = new FT.TradingBL.User { ExchangesAllowed = Request.QueryString["exchanges"] };
        Response.Redirect("~/TopGainersLosers.aspx");
    }
</script>
