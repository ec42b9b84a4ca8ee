<%@ Page Language="C#" Inherits="VALRELIO.Org.CommonlyUsedDept.WebForm1" %>
<form id="form1" runat="server">
</form>
