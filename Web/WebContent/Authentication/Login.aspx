<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/MasterPG.master" Inherits="FinalProject.Authentication.Login" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <asp:Label ID="Label1" runat="server" Text="아이디" AssociatedControlID="userID" />
    <asp:TextBox ID="userID" runat="server" />
    <asp:Label ID="Label2" runat="server" Text="비밀번호" AssociatedControlID="userPW" />
    <asp:TextBox ID="userPW" runat="server" TextMode="Password" />
    <asp:Button ID="Button1" runat="server" Text="로그인" OnClick="Button1_Click" />
    <asp:Button ID="Button2" runat="server" Text="회원가입" PostBackUrl="~/WebContent/Authentication/Register.aspx" />
</asp:Content>
