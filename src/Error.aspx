<%@ Page Title="Lỗi" Language="C#" MasterPageFile="~/Main.Master" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<h2>Không tìm thấy trang</h2>
<p>Trang bạn yêu cầu không tồn tại. <a href="Default.aspx">Về trang chủ</a></p>
</asp:Content>
