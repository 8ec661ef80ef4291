<%@ Page MasterPageFile="~/Site.Master" CodeBehind="Contact.aspx.cs" Inherits="renvanex.Contact" %>

<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Contact</h2>
    <p>Write to the renvanex team.</p>
</asp:Content>
