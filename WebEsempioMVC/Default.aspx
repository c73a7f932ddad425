<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="WebEsempioMVC._Default" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="ajax" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>Clienti</title>
</head>
<body>
    <form id="FormEsempio" runat="server">
        <asp:ScriptManager ID="ScriptManager1" runat="server" />
        <asp:GridView ID="grvCustomer" runat="server" DataSourceID="objData" AutoGenerateColumns="false" OnRowCommand="grvCustomer_RowCommand">
            <Columns>
                <asp:BoundField DataField="Cognome" HeaderText="Cognome" />
                <asp:BoundField DataField="Nome" HeaderText="Nome" />
                <asp:ButtonField CommandName="DETAIL" Text="Dettaglio" />
            </Columns>
        </asp:GridView>
        <asp:Button ID="btnHiddenUpdate" runat="server" Style="display: none" />
        <ajax:ModalPopupExtender ID="mpeUpdate" runat="server" TargetControlID="btnHiddenUpdate" PopupControlID="pnlUpdate" CancelControlID="btnCancelUpdate" />
        <asp:Panel ID="pnlUpdate" runat="server">
            <asp:DetailsView ID="ClientDetail" runat="server" DataSourceID="objData" />
            <asp:ImageButton ID="btnCancelUpdate" runat="server" AlternateText="Chiudi" />
        </asp:Panel>
        <asp:ObjectDataSource ID="objData" runat="server" TypeName="LibEntity.AdapterEF" SelectMethod="GetFullData" />
    </form>
</body>
</html>
