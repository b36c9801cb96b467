<%@ Page Language="C#" AutoEventWireup="true" CodeFile="TopGainersLosers.aspx.cs" Inherits="TopGainersLosers" %>
<%@ Register TagPrefix="uc" TagName="FTReportGridUC" Src="~/FTReportGridUC.ascx" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>Top Gainers/Losers</title>
    <script type="text/javascript" src="Common.js"></script>
</head>
<body>
    <form id="form1" runat="server">
        Exchange <asp:DropDownList ID="cmbExchange" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cmbExchange_SelectedIndexChanged" />
        Instrument <asp:DropDownList ID="cmbInstrument" runat="server" />
        Group <asp:TextBox ID="txtGroup" runat="server" />
        LTP from <asp:TextBox ID="txtStartLTP" runat="server" />
        to <asp:TextBox ID="txtEndLTP" runat="server" />
        <input type="button" value="Show" onclick="ShowRows()" />
        <uc:FTReportGridUC ID="FTReportGridUC1" runat="server" />
    </form>
    <script type="text/javascript">
        var strExAllowed = '<%= strExAllowed %>';
        function ShowRows() {
            var objExchange = document.getElementById('cmbExchange'), objInstrument = document.getElementById('cmbInstrument');
            var strGroup = document.getElementById('txtGroup').value, strStart = document.getElementById('txtStartLTP').value, strEnd = document.getElementById('txtEndLTP').value;
            var objRows = document.querySelectorAll('#FTReportGridUC1_gvReport tr');
            for (var i = 1; i < objRows.length; i++) {
                var c = objRows[i].cells, decLTP = parseFloat(c[5].textContent);
                objRows[i].style.display = c[0].textContent == objExchange.options[objExchange.selectedIndex].text
                    && (objInstrument.disabled || c[1].textContent == objInstrument.value)
                    && (',' + strExAllowed + ',').indexOf(',' + c[1].textContent + ',') >= 0
                    && (strGroup == '' || c[3].textContent == strGroup)
                    && (strStart == '' || decLTP >= parseFloat(strStart))
                    && (strEnd == '' || decLTP <= parseFloat(strEnd)) ? '' : 'none';
            }
        }
        ShowRows();
    </script>
</body>
</html>
