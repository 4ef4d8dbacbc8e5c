<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/MasterPG.master" Inherits="FinalProject.WebContent.Page.postEditPage" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2><asp:Label ID="communityName" runat="server" /></h2>
    <asp:Image ID="Image1" runat="server" AlternateText="글쓰기" />
    <asp:Table ID="Table1" runat="server">
        <asp:TableRow>
            <asp:TableCell>작성자</asp:TableCell>
            <asp:TableCell><asp:TextBox ID="user" runat="server" /></asp:TableCell>
            <asp:TableCell>비밀번호</asp:TableCell>
            <asp:TableCell><asp:TextBox ID="password" runat="server" TextMode="Password" /></asp:TableCell>
        </asp:TableRow>
        <asp:TableRow>
            <asp:TableCell>제목</asp:TableCell>
            <asp:TableCell ColumnSpan="3"><asp:TextBox ID="titleTB" runat="server" /></asp:TableCell>
        </asp:TableRow>
        <asp:TableRow>
            <asp:TableCell>내용</asp:TableCell>
            <asp:TableCell ColumnSpan="3"><asp:TextBox ID="contentTB" runat="server" TextMode="MultiLine" Rows="10" /></asp:TableCell>
        </asp:TableRow>
    </asp:Table>
    <asp:Button ID="saveBtn" runat="server" Text="임시저장" OnClick="saveBtn_Click" />
    <asp:Button ID="loadBtn" runat="server" Text="불러오기" OnClick="loadBtn_Click" />
    <asp:Button ID="cancelBtn" runat="server" Text="취소" OnClick="cancelBtn_Click" />
    <asp:Button ID="writeBtn" runat="server" Text="글쓰기" OnClick="writeBtn_Click" />
</asp:Content>
