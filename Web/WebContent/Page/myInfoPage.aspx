<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/MasterPG.master" Inherits="FinalProject.WebContent.Page.myInfoPage" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2><asp:Label ID="ph" runat="server" Text="내 정보" /></h2>
    <div>
        이름 <asp:Label ID="userName" runat="server" />
        아이디 <asp:Label ID="userID" runat="server" />
        <asp:Button ID="Button1" runat="server" Text="회원탈퇴" OnClick="Button1_Click" />
    </div>
    <h3 id="recentPost" runat="server">내가 쓴 글</h3>
    <asp:GridView ID="recentPostGV" runat="server" DataSourceID="SqlDataSource1" AutoGenerateColumns="false">
        <Columns>
            <asp:TemplateField HeaderText="제목">
                <ItemTemplate>
                    <asp:HyperLink runat="server" Text='<%# Server.HtmlEncode(Eval("communityPostName").ToString()) %>'
                        NavigateUrl='<%# "postReadPage.aspx?Page=" + Server.UrlEncode(getPostCommunityName(Convert.ToInt32(Eval("communityPostCode")))) + "&PostCode=" + Eval("communityPostCode") %>' />
                </ItemTemplate>
            </asp:TemplateField>
            <asp:BoundField DataField="communityPostTime" HeaderText="작성일" />
        </Columns>
    </asp:GridView>
    <asp:SqlDataSource ID="SqlDataSource1" runat="server" ConnectionString="<%$ ConnectionStrings:connectionString %>" ProviderName="<%$ ConnectionStrings:connectionString.ProviderName %>" EnableViewState="false" />
    <h3 id="recentComment" runat="server">내가 쓴 댓글</h3>
    <asp:GridView ID="GridView1" runat="server" DataSourceID="SqlDataSource2" AutoGenerateColumns="false">
        <Columns>
            <asp:TemplateField HeaderText="댓글">
                <ItemTemplate>
                    <asp:HyperLink runat="server" Text='<%# Server.HtmlEncode(Eval("comment").ToString()) %>'
                        NavigateUrl='<%# "postReadPage.aspx?Page=" + Server.UrlEncode(getCommentCommunityName(Convert.ToInt32(Eval("commentCode")))) + "&PostCode=" + getCommentPostCode(Convert.ToInt32(Eval("commentCode"))) %>' />
                </ItemTemplate>
            </asp:TemplateField>
        </Columns>
    </asp:GridView>
    <asp:SqlDataSource ID="SqlDataSource2" runat="server" ConnectionString="<%$ ConnectionStrings:connectionString %>" ProviderName="<%$ ConnectionStrings:connectionString.ProviderName %>" EnableViewState="false" />
</asp:Content>
