namespace renvanex
{
    public partial class Default
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.WebControls.Label Label1;

        protected global::System.Web.UI.WebControls.TextBox tbxUrunKodu;

        protected global::System.Web.UI.WebControls.Label Label2;

        protected global::System.Web.UI.WebControls.TextBox tbxUrunAdi;

        protected global::System.Web.UI.WebControls.Label Label3;

        protected global::System.Web.UI.WebControls.TextBox tbxStokMiktari;

        protected global::System.Web.UI.WebControls.Label Label4;

        protected global::System.Web.UI.WebControls.TextBox tbxBirimFiyat;

        protected global::System.Web.UI.WebControls.Label Label5;

        protected global::System.Web.UI.WebControls.TextBox tbxUrunAciklamasi;

        protected global::System.Web.UI.WebControls.Label Label6;

        protected global::System.Web.UI.WebControls.Label lblSonuc;

        protected global::System.Web.UI.WebControls.Button btnEkle;

        protected global::System.Web.UI.WebControls.Button btnSil;

        protected global::System.Web.UI.WebControls.Button btnGuncelle;

        protected global::System.Web.UI.WebControls.Button btnListele;

        protected global::System.Web.UI.WebControls.GridView GridView1;
    }
}
