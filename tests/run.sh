#!/usr/bin/env bash
# Drives a copy of the site through start.sh as a browser does.
set -uo pipefail
root=$(cd "$(dirname "$0")/.." && pwd)
tmp=$(mktemp -d)
dotnet build "$root/src/renvanex/renvanex.csproj" -nologo -v q >&2 && cp -r "$root/src/renvanex" $tmp/site || exit 1
rm -f $tmp/site/App_Data/urunler.db
port=$((20000 + RANDOM % 20000))
while (: </dev/tcp/127.0.0.1/$port || : </dev/tcp/127.0.0.1/$((port + 1))) 2>/dev/null; do port=$((port + 2)); done
"$root/start.sh" $port $tmp/site > $tmp/log 2>&1 &
trap "kill $!; wait; rm -rf $tmp" EXIT
base=http://127.0.0.1:$port
for _ in $(seq 60); do curl -sfo /dev/null $base/ && break; sleep 1; done

passed=0 failed=0
# check NAME PATTERN [TEST]: the count of lines with PATTERN passes TEST
check() {
  if [ $(grep -c "$2" <<<"$page") ${3--gt 0} ]; then passed=$((passed + 1)); else failed=$((failed + 1)); echo "FAIL: $1: $2"; fi
}
get() { page=$(curl -sL -b $tmp/jar -c $tmp/jar $base$1); }
hidden() { grep -o "id=\"$1\" value=\"[^\"]*" <<<"$page" | cut -d'"' -f4; }
# press BUTTON=Text [Kodu Adı Stok Fiyat Açıklama]
press() {
  page=$(curl -s $base/Default.aspx -F __VIEWSTATE=$(hidden __VIEWSTATE) -F __EVENTVALIDATION=$(hidden __EVENTVALIDATION) -F $1 \
    -F tbxUrunKodu=${2-} -F tbxUrunAdi=${3-} -F tbxStokMiktari=${4-} -F tbxBirimFiyat=${5-} -F tbxUrunAciklamasi=${6-})
}

get /
check form 'type="text"' "= 5"
press btnEkle=Ekle 101 Kalem 5 3 Mavi
check Ekle "Başarıyla Eklendi"
press btnEkle=Ekle 102 Silgi 7 2
press btnListele=Listele
check Listele "<td>101</td><td>Kalem</td><td>5</td><td>3</td><td>Mavi</td>"
press btnEkle=Ekle 101 Defter 1 1 Tekrar
check Ekle "Eklenemedi Hata Çıktı"
press btnEkle=Ekle 103 Defter x
check Ekle Eklenemedi
press btnGuncelle=Güncelle 101 Kurşun 9 4 Kırmızı
check Güncelle "Başarıyla Güncellendi"
press btnGuncelle=Güncelle 101 Defter x
check Güncelle Güncellemede
press btnSil=Sil 102
check Sil "Başarıyla Silindi"
press btnListele=Listele
check Listele "<td>101</td><td>Kurşun</td><td>9</td><td>4</td><td>Kırmızı</td>"
check Listele "<td>102</td>" "= 0"
press btnSil=Sil 102
check Sil "Bulunamadı veya Silerken Hata"
press btnSil=Sil x
check Sil Silerken
press btnGuncelle=Güncelle 102 Yok 1 1 Yok
check Güncelle "Bulunamadı veya Güncellemede Hata"

for path in /Contact /About; do
  get $path
  check $path "<h2>${path#/}</h2>"
  check $path "Desktop view | .*Switch to Mobile"
  check $path "<form" "= 0"
done
switch() { get $(grep -o '/__FriendlyUrls_SwitchView/[^"]*' <<<"$page"); }
switch
check Mobile "<h2>About</h2>"
check Mobile "Mobile view | .*Switch to Desktop"
check Mobile "<form"
switch
check Desktop "<form" "= 0"

echo "$passed passed, $failed failed"
[ $failed = 0 ]
