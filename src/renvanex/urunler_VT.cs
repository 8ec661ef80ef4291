/*
 * Plain entity class for one product row, read and written through the urunlerEntities context's
 * urunler_VT set.
 */
using System.Data.Entity;

namespace renvanex
{
    public class urunler_VT
    {
        public int id { get; set; }
        public int UrunKodu { get; set; }
        public string UrunAdi { get; set; }
        public int StokMiktari { get; set; }
        public int BirimFiyat { get; set; }
        public string UrunAciklama { get; set; }
    }
}
