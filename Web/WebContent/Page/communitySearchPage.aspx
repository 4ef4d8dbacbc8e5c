<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/MasterPG.master" Inherits="FinalProject.Page.communitySearchPage" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <div id="DIVPlaceHolder" runat="server"></div>
</asp:Content>
