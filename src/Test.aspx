<%@ Page Language="C#" AutoEventWireup="true" Inherits="DraleLio.Test" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>Test</title></head>
<body>
    <form id="form1" runat="server">
        <asp:LinkButton ID="LinkButton1" runat="server" OnClick="LinkButton1_Click">Test</asp:LinkButton>
    </form>
</body>
</html>
