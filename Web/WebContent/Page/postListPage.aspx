<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/MasterPG.master" Inherits="FinalProject.Page.postListPage" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2><asp:Label ID="communityName" runat="server" /></h2>
    <asp:Table ID="communityPostList" runat="server">
        <asp:TableHeaderRow>
            <asp:TableHeaderCell>번호</asp:TableHeaderCell>
            <asp:TableHeaderCell>제목</asp:TableHeaderCell>
            <asp:TableHeaderCell>작성자</asp:TableHeaderCell>
            <asp:TableHeaderCell>작성일</asp:TableHeaderCell>
            <asp:TableHeaderCell>조회</asp:TableHeaderCell>
            <asp:TableHeaderCell>추천</asp:TableHeaderCell>
        </asp:TableHeaderRow>
    </asp:Table>
    <asp:Button ID="Button2" runat="server" Text="홈" PostBackUrl="~/WebContent/Page/indexPage.aspx" />
    <asp:Button ID="Button3" runat="server" Text="글쓰기" OnClick="Button3_Click" />
</asp:Content>
