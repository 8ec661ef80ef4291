/*
 * Product maintenance page that adds, lists, deletes and updates urunler_VT rows through a single
 * Entity Framework context created with the page. Add, delete and update read the text boxes and
 * report their outcome in lblSonuc. Listing binds every row to GridView1. Delete and update look
 * the row up by UrunKodu and act only when exactly one row matches.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.Entity;

namespace renvanex
{
    public partial class Default : System.Web.UI.Page
    {
        /// <summary>
        /// A new context comes with each page instance, so every postback starts fresh and reads
        /// rows again from the database.
        /// </summary>
        urunlerEntities baglanti = new urunlerEntities();

        protected void Page_Load(object sender, EventArgs e)
        {

        }

        protected void btnEkle_Click(object sender, EventArgs e)
        {
            try
            {
                // If the code, price or stock is not numeric, int.Parse throws, and a failed save
                // throws too; the catch turns either into the error message.
                urunler_VT urn = new urunler_VT();
                urn.UrunKodu = int.Parse(tbxUrunKodu.Text);
                urn.UrunAdi = tbxUrunAdi.Text;
                urn.BirimFiyat = int.Parse(tbxBirimFiyat.Text);
                urn.StokMiktari = int.Parse(tbxStokMiktari.Text);
                urn.UrunAciklama = tbxUrunAciklamasi.Text;
                baglanti.urunler_VT.Add(urn);
                baglanti.SaveChanges();
                lblSonuc.Text = "Kayıt Başarıyla Eklendi ";
            }
            catch (Exception)
            {
                lblSonuc.Text = "Kayıt Eklenemedi Hata Çıktı ";
            }

        }

        protected void btnListele_Click(object sender, EventArgs e)
        {
            // Load pulls all rows into the context, and Local exposes those tracked entities as a
            // collection the grid can bind to.
            baglanti.urunler_VT.Load();
            GridView1.DataSource = baglanti.urunler_VT.Local;
            GridView1.DataBind();
        }
        protected void btnSil_Click(object sender, EventArgs e)
        {
            bool gecerli = int.TryParse(tbxUrunKodu.Text, out int urunKodu);
            // The query runs even when parsing fails; for "abc", urunKodu is 0 and gecerli alone
            // rejects it.
            var silinecek = baglanti.urunler_VT.Where(kayit => kayit.UrunKodu == urunKodu).ToList();
            // Because exactly one match is required, both no match and duplicate codes end in the
            // not-found message.
            if (gecerli && silinecek.Count == 1)
            {
                baglanti.urunler_VT.Remove(silinecek[0]);
                baglanti.SaveChanges();
                lblSonuc.Text = "Kayıt Başarıyla Silindi";
            }
            else
            {
                lblSonuc.Text = "Kayıt Bulunamadı veya Silerken Hata Çıktı";
            }
        }

        protected void btnGuncelle_Click(object sender, EventArgs e)
        {
            bool gecerli = int.TryParse(tbxUrunKodu.Text, out int urunKodu);
            var guncellenecek = baglanti.urunler_VT.Where(kayit => kayit.UrunKodu == urunKodu).ToList();
            // Thanks to short-circuiting, price and stock are parsed only after a single match is
            // found; a bad number leaves the row unchanged.
            if (gecerli && guncellenecek.Count == 1
                && int.TryParse(tbxBirimFiyat.Text, out int birimFiyat) && int.TryParse(tbxStokMiktari.Text, out int stokMiktari))
            {
                guncellenecek[0].UrunAdi = tbxUrunAdi.Text;
                guncellenecek[0].BirimFiyat = birimFiyat;
                guncellenecek[0].StokMiktari = stokMiktari;
                guncellenecek[0].UrunAciklama = tbxUrunAciklamasi.Text;
                // The row is tracked by the context, so SaveChanges writes the changed fields
                // back.
                baglanti.SaveChanges();
                lblSonuc.Text = "Kayıt Başarıyla Güncellendi";
            }
            else
            {
                lblSonuc.Text = "Kayıt Bulunamadı veya Güncellemede Hata Çıktı";
            }
        }
    }
}
