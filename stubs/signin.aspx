<%-- Stand-in for the staff sign-in, which lives outside this code: signin.aspx?StaffID=7 signs in staff 7. --%>
<%@ Page Language="C#" %>
<script runat="server">
    protected void Page_Load(object sender, EventArgs e)
    {
        Session["StaffID"] = Request.QueryString["StaffID"];
        Response.Redirect("~/src/redeemedit.aspx");
    }
</script>
