<%@ Page Language="C#" Inherits="RedeemManagementAdd" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>ตั้งค่า Redeem</title>
</head>
<body>
    บันทึก Redeem รหัส <span id="RedeemID"><%= redeemID %></span> แล้ว
</body>
</html>
