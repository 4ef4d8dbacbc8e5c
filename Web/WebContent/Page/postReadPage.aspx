<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/MasterPG.master" Inherits="FinalProject.Page.postReadPage" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2><asp:Label ID="communityName" runat="server" /></h2>
    <h3><asp:Label ID="title" runat="server" /></h3>
    <div>
        작성자 <asp:Label ID="userID" runat="server" />
        조회 <asp:Label ID="viewCount" runat="server" />
        추천 <asp:Label ID="recommandCount" runat="server" />
        <asp:Label ID="postTime" runat="server" />
    </div>
    <p><asp:Label ID="content" runat="server" /></p>
    <asp:Button ID="recommand" runat="server" Text="추천" OnClick="recommand_Click" />
    <asp:Button ID="Button1" runat="server" Text="목록" OnClick="Button1_Click" />
    <asp:Button ID="Button2" runat="server" Text="수정" CommandName="erPass" CommandArgument="edit" OnCommand="erPass" />
    <asp:Button ID="Button3" runat="server" Text="삭제" CommandName="erPass" CommandArgument="remove" OnCommand="erPass" />
    <div>
        <asp:TextBox ID="commentUser" runat="server" />
        <asp:TextBox ID="commentPassword" runat="server" TextMode="Password" />
        <asp:TextBox ID="commentTB" runat="server" />
        <asp:Button ID="commentSubmit" runat="server" Text="댓글 등록" OnClick="commentSubmit_Click" />
    </div>
    <div id="DIVPlaceHolder" runat="server"></div>
</asp:Content>
