<%@ Control CodeBehind="ViewSwitcher.ascx.cs" Inherits="renvanex.ViewSwitcher" %>
<%: CurrentView %> view | <a href="<%: SwitchUrl %>">Switch to <%: AlternateView %></a>
