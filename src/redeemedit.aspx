<%@ Page Language="C#" Inherits="RedeemEdit" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="cc1" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>ตั้งค่า Redeem</title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:Label ID="Label1" runat="server" Text="ตั้งค่า Redeem" /><br />
        ชื่อ <asp:TextBox ID="txtName" runat="server" /><br />
        คะแนน <asp:TextBox ID="txtPoint" runat="server" /><br />
        วันเริ่ม <asp:TextBox ID="TxtStartDate" runat="server" />
        <asp:ImageButton ID="ImgBtnStart" runat="server" AlternateText="ปฏิทิน" />
        <cc1:CalendarExtender ID="CalendarStart" runat="server" TargetControlID="TxtStartDate" PopupButtonID="ImgBtnStart" Format="dd/MM/yyyy" /><br />
        วันสิ้นสุด <asp:TextBox ID="txtEndDate" runat="server" />
        <asp:ImageButton ID="ImgBtnEnd" runat="server" AlternateText="ปฏิทิน" />
        <cc1:CalendarExtender ID="CalendarEnd" runat="server" TargetControlID="txtEndDate" PopupButtonID="ImgBtnEnd" Format="dd/MM/yyyy" /><br />
        ประเภท <asp:DropDownList ID="DdlRedeem" runat="server" /><br />
        หมายเหตุ <asp:TextBox ID="txtNote" runat="server" /><br />
        <input type="radio" name="ckRdoActive" value="Y" checked="checked" />ใช้งาน
        <input type="radio" name="ckRdoActive" value="N" />ไม่ใช้งาน<br />
        <asp:Button ID="bntSubmit" runat="server" Text="บันทึก" OnClick="bntSubmit_Click" />
    </form>
    <script type="text/javascript"><%= script %></script>
</body>
</html>
