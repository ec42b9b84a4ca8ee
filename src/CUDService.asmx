<%@ WebService Language="C#" CodeBehind="CUDService.asmx.cs" Class="VALRELIO.Org.CommonlyUsedDept.CUDService" %>
