<%@ Application CodeBehind="Global.asax.cs" Inherits="renvanex.Global" %>
