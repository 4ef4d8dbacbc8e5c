<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/MasterPG.master" Inherits="FinalProject.Authentication.Register" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <div>
        <asp:Label ID="Label1" runat="server" Text="아이디" AssociatedControlID="userID" />
        <asp:TextBox ID="userID" runat="server" />
        <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="userID" ErrorMessage="아이디를 입력하세요." />
        <asp:RegularExpressionValidator ID="RegularExpressionValidator1" runat="server" ControlToValidate="userID" ValidationExpression="[A-Za-z0-9]{4,20}" ErrorMessage="아이디는 영문, 숫자 4~20자입니다." />
    </div>
    <div>
        <asp:Label ID="Label2" runat="server" Text="비밀번호" AssociatedControlID="userPW" />
        <asp:TextBox ID="userPW" runat="server" TextMode="Password" />
        <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="userPW" ErrorMessage="비밀번호를 입력하세요." />
        <asp:RegularExpressionValidator ID="RegularExpressionValidator2" runat="server" ControlToValidate="userPW" ValidationExpression="\S{4,20}" ErrorMessage="비밀번호는 4~20자입니다." />
    </div>
    <div>
        <asp:Label ID="Label3" runat="server" Text="이름" AssociatedControlID="userName" />
        <asp:TextBox ID="userName" runat="server" />
        <asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="userName" ErrorMessage="이름을 입력하세요." />
    </div>
    <div>
        <asp:Label ID="Label4" runat="server" Text="성별" AssociatedControlID="userGender" />
        <asp:DropDownList ID="userGender" runat="server">
            <asp:ListItem Value="-1" Text="선택" />
            <asp:ListItem Value="M" Text="남" />
            <asp:ListItem Value="F" Text="여" />
        </asp:DropDownList>
        <asp:RequiredFieldValidator ID="RequiredFieldValidator4" runat="server" ControlToValidate="userGender" InitialValue="-1" ErrorMessage="성별을 선택하세요." />
    </div>
    <div>
        <asp:Label ID="Label5" runat="server" Text="이메일" AssociatedControlID="userEmail" />
        <asp:TextBox ID="userEmail" runat="server" />
        <asp:Button ID="userEmailVerificationBtn" runat="server" Text="인증 메일 보내기" CausesValidation="false" OnClick="userEmailVerificationBtn_Click" />
        <asp:RequiredFieldValidator ID="RequiredFieldValidator5" runat="server" ControlToValidate="userEmail" ErrorMessage="이메일을 입력하세요." />
        <asp:RegularExpressionValidator ID="RegularExpressionValidator3" runat="server" ControlToValidate="userEmail" ValidationExpression="[^@\s]+@[^@\s]+\.[^@\s]+" ErrorMessage="이메일 형식이 아닙니다." />
    </div>
    <div>
        <asp:Label ID="Label6" runat="server" Text="인증 코드" AssociatedControlID="userEmailVerification" />
        <asp:TextBox ID="userEmailVerification" runat="server" />
    </div>
    <asp:Button ID="Button1" runat="server" Text="회원가입" OnClick="Button1_Click" />
</asp:Content>
