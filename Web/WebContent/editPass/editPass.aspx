<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/MasterPG.master" Inherits="FinalProject.WebContent.editPass.editPass" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <asp:Label ID="Label1" runat="server" Text="비밀번호를 입력하세요" AssociatedControlID="password" />
    <asp:TextBox ID="password" runat="server" TextMode="Password" />
    <asp:Button ID="Button1" runat="server" Text="확인" OnClick="Button1_Click" />
    <asp:Button ID="Button2" runat="server" Text="돌아가기" OnClick="Button2_Click" />
</asp:Content>
