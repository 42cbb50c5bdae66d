// Stand-in for the AjaxControlToolkit calendar, which no registry here serves: a click on the popup
// button opens the browser's own date input and writes the picked date into the target box in Format.
using System.Web.UI;

namespace AjaxControlToolkit
{
    public class CalendarExtender : Control
    {
        public string TargetControlID { get; set; }
        public string PopupButtonID { get; set; }
        public string Format { get; set; }

        protected override void Render(HtmlTextWriter writer)
        {
            writer.Write("<script>(function(){var t=document.getElementById('" + NamingContainer.FindControl(TargetControlID).ClientID
                + "'),b=document.getElementById('" + NamingContainer.FindControl(PopupButtonID).ClientID
                + "'),d=document.createElement('input');d.type='date';d.style.display='none';b.parentNode.insertBefore(d,b.nextSibling);"
                + "d.onchange=function(){var p=d.value.split('-');t.value='" + Format
                + "'.replace('yyyy',p[0]).replace('MM',p[1]).replace('dd',p[2]);d.style.display='none';};"
                + "b.onclick=function(){d.style.display='';if(d.showPicker)d.showPicker();return false;};})();</script>");
        }
    }
}
