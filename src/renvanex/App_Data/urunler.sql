CREATE TABLE urunler_VT (
  id INTEGER PRIMARY KEY AUTOINCREMENT,
  UrunKodu int NOT NULL UNIQUE,
  UrunAdi nvarchar,
  StokMiktari int NOT NULL,
  BirimFiyat int NOT NULL,
  UrunAciklama nvarchar
);
