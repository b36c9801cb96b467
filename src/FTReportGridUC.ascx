<%@ Control Language="C#" CodeFile="FTReportGridUC.ascx.cs" Inherits="FTReportGridUC" %>
<asp:GridView ID="gvReport" runat="server" OnRowDataBound="gvReport_RowDataBound" />
