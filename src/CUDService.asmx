<%@ WebService Language="C#" Class="VALRELIO.Org.CommonlyUsedDept.CUDService" %>
