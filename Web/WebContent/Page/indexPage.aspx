<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/MasterPG.master" Inherits="FinalProject.Page.indexPage" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <asp:Label ID="indexContent" runat="server" />
</asp:Content>
