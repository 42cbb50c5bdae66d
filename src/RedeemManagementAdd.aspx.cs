using System;
using MySql.Data.MySqlClient;
using POSMySQL.POSControl;

public partial class RedeemManagementAdd : System.Web.UI.Page
{
    public string redeemID = "";

    private MySqlConnection Conn = new MySqlConnection();
    private CDBUtil objDB = new CDBUtil();

    /// <summary>
    /// Runs, once, the insert statement that RedeemEdit kept in Session["sql"], and shows the saved RedeemID.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        Conn = objDB.EstablishConnection();

        if (Request.QueryString["New"] == "1" && Session["sql"] != null)
        {
            objDB.Execute(Session["sql"].ToString(), this.Conn);
            Session["sql"] = null;
            redeemID = Session["RedeemID"].ToString();
        }
    }

    protected override void OnUnload(EventArgs e)
    {
        base.OnUnload(e);
        this.Conn.Close();
    }
}
