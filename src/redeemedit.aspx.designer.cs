public partial class RedeemEdit {
    protected System.Web.UI.WebControls.Label Label1;
    
    protected System.Web.UI.WebControls.TextBox txtName;
    
    protected System.Web.UI.WebControls.TextBox txtPoint;
    
    protected System.Web.UI.WebControls.TextBox TxtStartDate;
    
    protected System.Web.UI.WebControls.ImageButton ImgBtnStart;
    
    protected AjaxControlToolkit.CalendarExtender CalendarStart;
    
    protected System.Web.UI.WebControls.TextBox txtEndDate;
    
    protected System.Web.UI.WebControls.ImageButton ImgBtnEnd;
    
    protected AjaxControlToolkit.CalendarExtender CalendarEnd;
    
    protected System.Web.UI.WebControls.DropDownList DdlRedeem;
    
    protected System.Web.UI.WebControls.TextBox txtNote;
    
    protected System.Web.UI.WebControls.Button bntSubmit;
    
    protected new System.Web.Profile.DefaultProfile Profile {
        get {
            return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
        }
    }
    
    protected global::ASP.GlobalParam ApplicationInstance {
        get {
            return ((global::ASP.GlobalParam)(this.Context.ApplicationInstance));
        }
    }
}
