<%@ Page CodeBehind="Default.aspx.cs" Inherits="renvanex.Default" %>
<form id="form1" runat="server">
    <asp:Label ID="Label1" runat="server" Text="Ürün Kodu" />
    <asp:TextBox ID="tbxUrunKodu" runat="server" /><br />
    <asp:Label ID="Label2" runat="server" Text="Ürün Adı" />
    <asp:TextBox ID="tbxUrunAdi" runat="server" /><br />
    <asp:Label ID="Label3" runat="server" Text="Stok Miktarı" />
    <asp:TextBox ID="tbxStokMiktari" runat="server" /><br />
    <asp:Label ID="Label4" runat="server" Text="Birim Fiyat" />
    <asp:TextBox ID="tbxBirimFiyat" runat="server" /><br />
    <asp:Label ID="Label5" runat="server" Text="Ürün Açıklaması" />
    <asp:TextBox ID="tbxUrunAciklamasi" runat="server" /><br />
    <asp:Label ID="Label6" runat="server" Text="Sonuç:" />
    <asp:Label ID="lblSonuc" runat="server" /><br />
    <asp:Button ID="btnEkle" runat="server" Text="Ekle" OnClick="btnEkle_Click" />
    <asp:Button ID="btnSil" runat="server" Text="Sil" OnClick="btnSil_Click" />
    <asp:Button ID="btnGuncelle" runat="server" Text="Güncelle" OnClick="btnGuncelle_Click" />
    <asp:Button ID="btnListele" runat="server" Text="Listele" OnClick="btnListele_Click" />
    <asp:GridView ID="GridView1" runat="server" />
</form>
