/*
 * Collects a redeem setting from the form, validates it, and builds an INSERT statement for
 * redeempointsetting without running it on this page. On first load it fills the redeem-type
 * drop-down and default field values. On submit, checkText yields a JavaScript alert held in
 * script, or the SQL is built. The SQL, the chosen type and the next RedeemID go into Session
 * before redirecting to RedeemManagementAdd.aspx?New=1. The connection opened in Page_Load serves
 * both queries and is closed in OnUnload.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Data;
using MySql.Data.MySqlClient;
using POSMySQL.POSControl;

public partial class RedeemEdit : System.Web.UI.Page
{
    public string script = "", scriptRadio = "";
   public string keyID = "";


    private MySqlConnection Conn = new MySqlConnection();
    private CDBUtil objDB = new CDBUtil();

    protected void Page_Load(object sender, EventArgs e)
    {
        // Opened on postbacks too, because getMaxRedeemID runs during the submit click.
        Conn = objDB.EstablishConnection();
       

        // Defaults are set only on first load so a postback keeps what the user typed.
        if (!IsPostBack)
        {
            getDdlRedeemType();
            txtName.Text = "ชื่อ Redeem";
            txtPoint.Text = string.Format("{0:#,##0}",0);
            TxtStartDate.Text = System.DateTime.Now.ToString("dd/MM/yyyy", new System.Globalization.CultureInfo("en-GB"));
            
        }
    }
    private void getDdlRedeemType()
    {
        this.DdlRedeem.DataSource = objDB.List("select RedeemTypeID,Description from redeempointtype", this.Conn);
        this.DdlRedeem.DataTextField = "Description";
        this.DdlRedeem.DataValueField = "RedeemTypeID";
        this.DdlRedeem.DataBind();
        // The inserted first item carries value -1, which checkText rejects as no type chosen.
        DdlRedeem.Items.Insert(0, "-- กรุณาเลือกประเภท Redeem --");
        DdlRedeem.Items[0].Value = "-1";
    }
    #region "Get Max Redeem ID"
    private string getMaxRedeemID()
    {
        DataTable dtb;
        // The new ID is the highest ID plus one, so with IDs up to 5 the next record gets ID 6.
        dtb = objDB.List("select ifnull(max(redeemid),0)+1 id from redeempointsetting", this.Conn);
        return dtb.Rows[0]["id"].ToString();
    }

    #endregion

    protected void bntSubmit_Click(object sender, EventArgs e)
    {
       
        string checktxtinput = checkText();
        // A non-empty result is an alert script; the method stops before touching Session or
        // building SQL.
        if(checktxtinput != "")
        {
            script = checktxtinput;
            return;
        }



        Session["typeRedeem"] = DdlRedeem.SelectedItem.Value;
        // Computed at submit time and stored first, because the INSERT below embeds it.
        Session["RedeemID"] = getMaxRedeemID();

        string sql = " insert into  redeempointsetting (RedeemID,RedeemTypeID,RedeemName,RedeemFromDate,RedeemToDate,RedeemPoint \r\n";
        sql += ",CouponVoucherTypeID,Description,Activated,InputBy,UpdateBy,InsertDate,UpdateDate,Deleted ) \r\n";
        sql += "value( \r\n";
        sql += "'" + Session["RedeemID"].ToString() + "',";
        sql += "'" + MySqlHelper.EscapeString(Session["typeRedeem"].ToString()) + "',";
        sql += "'" + MySqlHelper.EscapeString(txtName.Text) + "',";
        // Start and end dates are read as dd/MM/yyyy, as the page fills them in, and reformatted to
        // yyyy-MM-dd inside ODBC date literals.
        sql += "{ d '" + Convert.ToDateTime(TxtStartDate.Text, new System.Globalization.CultureInfo("en-GB")).ToString("yyyy-MM-dd") + "'},";
        if(txtEndDate.Text != "")
            sql += "{ d '" + Convert.ToDateTime(txtEndDate.Text, new System.Globalization.CultureInfo("en-GB")).ToString("yyyy-MM-dd") + "'},";
        else
            sql += "null ,";
         // Whatever culture parsed the input, the value is written with a dot separator, so 12.5
         // becomes '12.5'.
         sql += "'" + Convert.ToDouble(txtPoint.Text).ToString(System.Globalization.CultureInfo.InvariantCulture) + "',";
         sql += "'" + 0 + "',";

         // An empty note is stored as SQL null rather than an empty string.
         if (txtNote.Text.Replace("'", "''") != "")
             sql += "'" + MySqlHelper.EscapeString(txtNote.Text) + "',";
         else
             sql += " null ,";
         // Read from the raw form post rather than a server control; only "Y" gives Activated 1,
         // anything else 0.
         if(Request.Form["ckRdoActive"].ToString() == "Y")
             sql += "'" + 1 + "',";
         else
             sql += "'" + 0 + "',";
        
        
         // The same session StaffID fills both InputBy and UpdateBy.
         sql += "'" + Session["StaffID"].ToString() + "',";
         sql += "'" + Session["StaffID"].ToString() + "',";

         sql += "now(),";
         sql += "now(),";
         sql += "0";
        sql += ");";

        // The statement is handed on through Session.
        Session["sql"] = sql;
        Response.Redirect("RedeemManagementAdd.aspx?New=1");
        
    }
    /// <summary>
    /// Checks run in order and the first failure's alert is returned; an empty string means all
    /// passed.
    /// </summary>
    private string checkText()
    {
        
        if (this.txtName.Text == "")
        {
            return "alert('กรุณากำหนด ชื่อ Redeem');";
        }
        try
        {
            // Non-numeric text throws and is caught below; zero or negative is rejected
            // separately.
            double point = Convert.ToDouble(this.txtPoint.Text);
            if (point <= 0)
            {
                return script = "alert('กรุณากำหนด คะแนนมากกว่า ศูนย์');";
            }
        }
        catch (Exception)
        {
            return script = "alert('กรุณากำหนด คะแนนให้ถูกต้อง');";
        }
        
        if(TxtStartDate.Text == "")
        {
            return "alert('กรุณากำหนด วันเริ่ม Redeem');";
        }
       
        if (this.DdlRedeem.SelectedItem.Value == "-1")
        {
            return "alert('กรุณากำหนด ประเภท Redeem');";
        }
        return "";
    }

    protected override void OnUnload(EventArgs e)
    {
        base.OnUnload(e);
        // Closed after the base unload so the page's work is done first.
        this.Conn.Close();
    }
}
