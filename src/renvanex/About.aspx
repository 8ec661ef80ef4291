<%@ Page MasterPageFile="~/Site.Master" CodeBehind="About.aspx.cs" Inherits="renvanex.About" %>

<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>About</h2>
    <p>renvanex keeps a list of products.</p>
</asp:Content>
