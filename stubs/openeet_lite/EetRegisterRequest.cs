// Stand-in for the openeet_lite EET client library (the client of the Czech EET registration
// service), which no package registry serves. It holds only the members the program calls and
// does their real work: build() signs the PKP (RSA-SHA256 over the EET plaintext
// dic_popl|id_provoz|id_pokl|porad_cis|dat_trzby|celk_trzba) with the private key of the
// PKCS#12 and computes the BKP (SHA-1 of the PKP); generateSoapRequest() writes the SOAP
// message of the sale; sendRequest() POSTs it, to the URL in the environment variable EET_URL
// when that is set (the service stand-in in stubs/eet-service), else to the given URL.
// No WS-Security signature of the SOAP message is made.
using System;
using System.Globalization;
using System.IO;
using System.Net;
using System.Security;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;

namespace openeet_lite
{
    /// <summary>Režim tržby; jména, jimiž ho program volá, jsou aliasy téže hodnoty.</summary>
    public enum Rezim
    {
        standardni = 0,
        Normal = 0,
        zjednoduseny = 1,
        Zjednoduseny = 1,
        zjednodusenyRezim = 1
    }

    /// <summary>Běžné odeslání nebo ověřovací mód.</summary>
    public enum Overeni
    {
        bezny = 0,
        bezOvereni = 0,
        Ne = 0,
        overovaci = 1
    }

    public class EetRegisterRequest
    {
        static readonly CultureInfo inv = CultureInfo.InvariantCulture;

        readonly EetRegisterRequestBuilder d;

        public byte[] pkp { get; private set; }
        public byte[] bkp { get; private set; }

        public static EetRegisterRequestBuilder builder()
        {
            return new EetRegisterRequestBuilder();
        }

        internal EetRegisterRequest(EetRegisterRequestBuilder b)
        {
            d = b;

            // Chybné heslo nebo soubor vyhodí CryptographicException (neexistující soubor FileNotFoundException).
            byte[] p12 = b.pkcs12Data ?? File.ReadAllBytes(b.pkcs12Soubor);
            X509Certificate2 cert = new X509Certificate2(p12, b.heslo, X509KeyStorageFlags.Exportable);
            RSA klic = cert.GetRSAPrivateKey();
            if (klic == null) throw new CryptographicException("Certifikát neobsahuje soukromý klíč RSA.");
            pkp = klic.SignData(Encoding.UTF8.GetBytes(plaintext()), HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
            using (SHA1 sha1 = SHA1.Create())
                bkp = sha1.ComputeHash(pkp);
        }

        /// <summary>Podepisovaný text PKP.</summary>
        string plaintext()
        {
            return d.dic_popl_ + "|" + d.id_provoz_ + "|" + d.id_pokl_ + "|" + d.porad_cis_ + "|" + datum(d.dat_trzby_) + "|" + castka(d.celk_trzba_);
        }

        static string datum(DateTime t)
        {
            return t.ToString("yyyy-MM-dd'T'HH':'mm':'sszzz", inv);
        }

        static string castka(double c)
        {
            return c.ToString("0.00", inv);
        }

        public static string formatPkp(byte[] pkp)
        {
            return Convert.ToBase64String(pkp);
        }

        public static string formatBkp(byte[] bkp)
        {
            string hex = BitConverter.ToString(bkp).Replace("-", "");
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < hex.Length; i += 8)
            {
                if (i > 0) sb.Append('-');
                sb.Append(hex, i, 8);
            }
            return sb.ToString();
        }

        public string generateSoapRequest()
        {
            StringBuilder data = new StringBuilder();
            atribut(data, "dic_popl", d.dic_popl_);
            if (d.dic_poverujiciho_ != null) atribut(data, "dic_poverujiciho", d.dic_poverujiciho_);
            atribut(data, "id_provoz", d.id_provoz_);
            atribut(data, "id_pokl", d.id_pokl_);
            atribut(data, "porad_cis", d.porad_cis_);
            atribut(data, "dat_trzby", datum(d.dat_trzby_));
            atribut(data, "celk_trzba", castka(d.celk_trzba_));
            atribut(data, "zakl_nepodl_dph", castka(d.zakl_nepodl_dph_));
            atribut(data, "zakl_dan1", castka(d.zakl_dan1_));
            atribut(data, "dan1", castka(d.dan1_));
            atribut(data, "zakl_dan2", castka(d.zakl_dan2_));
            atribut(data, "dan2", castka(d.dan2_));
            atribut(data, "zakl_dan3", castka(d.zakl_dan3_));
            atribut(data, "dan3", castka(d.dan3_));
            atribut(data, "pouzit_zboz1", castka(d.pouzit_zboz1_));
            atribut(data, "pouzit_zboz2", castka(d.pouzit_zboz2_));
            atribut(data, "pouzit_zboz3", castka(d.pouzit_zboz3_));
            atribut(data, "rezim", d.rezim_ == Rezim.standardni ? "0" : "1");

            return "<?xml version=\"1.0\" encoding=\"UTF-8\"?>\n"
                + "<soapenv:Envelope xmlns:soapenv=\"http://schemas.xmlsoap.org/soap/envelope/\">\n"
                + "<soapenv:Body>\n"
                + "<Trzba xmlns=\"http://fs.mfcr.cz/eet/schema/v3\">\n"
                + "<Hlavicka uuid_zpravy=\"" + Guid.NewGuid().ToString() + "\" dat_odesl=\"" + datum(DateTime.Now)
                + "\" prvni_zaslani=\"true\" overeni=\"" + (d.overeni_ == Overeni.overovaci ? "true" : "false") + "\"/>\n"
                + "<Data" + data + "/>\n"
                + "<KontrolniKody>\n"
                + "<pkp digest=\"SHA256\" cipher=\"RSA2048\" encoding=\"base64\">" + formatPkp(pkp) + "</pkp>\n"
                + "<bkp digest=\"SHA1\" encoding=\"base16\">" + formatBkp(bkp) + "</bkp>\n"
                + "</KontrolniKody>\n"
                + "</Trzba>\n"
                + "</soapenv:Body>\n"
                + "</soapenv:Envelope>\n";
        }

        static void atribut(StringBuilder sb, string jmeno, string hodnota)
        {
            sb.Append(' ').Append(jmeno).Append("=\"").Append(SecurityElement.Escape(hodnota ?? "")).Append('"');
        }

        /// <summary>Odešle zprávu a vrátí tělo odpovědi; proměnná prostředí EET_URL má přednost před url.</summary>
        public string sendRequest(string body, string url)
        {
            string eetUrl = Environment.GetEnvironmentVariable("EET_URL");
            if (!string.IsNullOrEmpty(eetUrl)) url = eetUrl;

            HttpWebRequest req = (HttpWebRequest)WebRequest.Create(url);
            req.Method = "POST";
            req.ContentType = "text/xml; charset=utf-8";
            req.Headers.Add("SOAPAction", "http://fs.mfcr.cz/eet/OdeslaniTrzby");
            byte[] obsah = Encoding.UTF8.GetBytes(body);
            req.ContentLength = obsah.Length;
            using (Stream s = req.GetRequestStream())
                s.Write(obsah, 0, obsah.Length);
            using (HttpWebResponse resp = (HttpWebResponse)req.GetResponse())
            using (StreamReader r = new StreamReader(resp.GetResponseStream(), Encoding.UTF8))
                return r.ReadToEnd();
        }
    }

    public class EetRegisterRequestBuilder
    {
        internal string dic_popl_, dic_poverujiciho_, id_provoz_, id_pokl_, porad_cis_;
        internal DateTime dat_trzby_;
        internal double celk_trzba_, zakl_nepodl_dph_, zakl_dan1_, dan1_, zakl_dan2_, dan2_, zakl_dan3_, dan3_,
            pouzit_zboz1_, pouzit_zboz2_, pouzit_zboz3_;
        internal Rezim rezim_;
        internal Overeni overeni_;
        internal byte[] pkcs12Data;
        internal string pkcs12Soubor;
        internal string heslo;

        public EetRegisterRequestBuilder dic_popl(string v) { dic_popl_ = v; return this; }
        public EetRegisterRequestBuilder dic_poverujiciho(string v) { dic_poverujiciho_ = v; return this; }
        public EetRegisterRequestBuilder id_provoz(string v) { id_provoz_ = v; return this; }
        public EetRegisterRequestBuilder id_pokl(string v) { id_pokl_ = v; return this; }
        public EetRegisterRequestBuilder porad_cis(string v) { porad_cis_ = v; return this; }
        public EetRegisterRequestBuilder dat_trzby(DateTime v) { dat_trzby_ = v; return this; }
        public EetRegisterRequestBuilder celk_trzba(double v) { celk_trzba_ = v; return this; }
        public EetRegisterRequestBuilder zakl_nepodl_dph(double v) { zakl_nepodl_dph_ = v; return this; }
        public EetRegisterRequestBuilder zakl_dan1(double v) { zakl_dan1_ = v; return this; }
        public EetRegisterRequestBuilder dan1(double v) { dan1_ = v; return this; }
        public EetRegisterRequestBuilder zakl_dan2(double v) { zakl_dan2_ = v; return this; }
        public EetRegisterRequestBuilder dan2(double v) { dan2_ = v; return this; }
        public EetRegisterRequestBuilder zakl_dan3(double v) { zakl_dan3_ = v; return this; }
        public EetRegisterRequestBuilder dan3(double v) { dan3_ = v; return this; }
        public EetRegisterRequestBuilder pouzit_zboz1(double v) { pouzit_zboz1_ = v; return this; }
        public EetRegisterRequestBuilder pouzit_zboz2(double v) { pouzit_zboz2_ = v; return this; }
        public EetRegisterRequestBuilder pouzit_zboz3(double v) { pouzit_zboz3_ = v; return this; }
        public EetRegisterRequestBuilder rezim(Rezim v) { rezim_ = v; return this; }
        public EetRegisterRequestBuilder overeni(Overeni v) { overeni_ = v; return this; }
        public EetRegisterRequestBuilder pkcs12(byte[] v) { pkcs12Data = v; pkcs12Soubor = null; return this; }
        public EetRegisterRequestBuilder pkcs12(string soubor) { pkcs12Soubor = soubor; pkcs12Data = null; return this; }
        public EetRegisterRequestBuilder pkcs12password(string v) { heslo = v; return this; }

        /// <summary>Podepíše PKP a spočte BKP.</summary>
        public EetRegisterRequest build()
        {
            return new EetRegisterRequest(this);
        }
    }
}
