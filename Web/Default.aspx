<%@ Page Language="C#" AutoEventWireup="true" Inherits="_Default" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <title>活動報名</title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:Label ID="Label1" runat="server" />
        <asp:Panel ID="Panel1" runat="server">
            帳號 <asp:TextBox ID="aaa" runat="server" />
            密碼 <asp:TextBox ID="bbb" runat="server" TextMode="Password" />
            <asp:Button ID="Button1" runat="server" Text="登入" OnClick="Button1_Click" />
        </asp:Panel>
        <asp:Panel ID="Panel2" runat="server">
            <asp:Label ID="Label2" runat="server" Text="角色" />
            <asp:DropDownList ID="DropDownList1" runat="server" />
            <asp:Button ID="Button2" runat="server" Text="參加活動" OnClick="Button2_Click" />
        </asp:Panel>
    </form>
</body>
</html>
