<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="WebForm1.aspx.cs" Inherits="VALRELIO.Org.CommonlyUsedDept.WebForm1" %>
<!DOCTYPE html>
<html>
<body>
    <form id="form1" runat="server">
    </form>
</body>
</html>
