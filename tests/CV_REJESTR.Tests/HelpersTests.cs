/*
 * Checks helper routines one at a time: NIP and bank-account check digits, the two encryption
 * routines, the bordered panel's drawing, and lookups in the company register service and the
 * companies table. The register tests call cv_proc.GetHttpAnswer and get_z_regon and compare their
 * answers with fixed test data. The table tests read the test database through env.Cs.
 */
using System;
using System.Drawing;
using System.Linq;
using CV_REJESTR;
using MySql.Data.MySqlClient;
using Xunit;

namespace CV_REJESTR.Tests
{
    [Collection("app")]
    public class HelpersTests
    {
        readonly TestEnv env;
        public HelpersTests(TestEnv env) { this.env = env; }

        [Fact]
        public void NipAndAccountCheckDigits()
        {
            // is_nip_ok drops the dashes and returns the ten digits only when the check digit
            // fits; a wrong check digit or too few digits give an empty string.
            Assert.Equal("1234563218", cv_proc.is_nip_ok("123-456-32-18"));
            Assert.Equal("", cv_proc.is_nip_ok("123-456-78-90"));
            Assert.Equal("", cv_proc.is_nip_ok("123-456-32"));
            // ok_nip accepts an empty value and rejects ten digits with a wrong check digit.
            // ok_bnk accepts a blank and rejects both a wrong last digit and a number that is too
            // short.
            Assert.True(cv_proc.ok_nip(""));
            Assert.False(cv_proc.ok_nip("1234567890"));
            Assert.True(cv_proc.ok_bnk("61 1090 1014 0000 0712 1981 2874"));
            Assert.False(cv_proc.ok_bnk("61 1090 1014 0000 0712 1981 2875"));
            Assert.False(cv_proc.ok_bnk("61 1090 1014"));
            Assert.True(cv_proc.ok_bnk(" "));
        }

        [Fact]
        public void EncryptIsStableReversibleAndDecryptEmptiesWhatIsNotItsCipherText()
        {
            // The same text and key give the same cipher text. A wrong key, or a string that is
            // not its cipher text, decrypts to an empty string.
            string c = test_bazy.Encrypt("Hasło-ŻÓŁW 2024", true, "1234");
            Assert.Equal(c, test_bazy.Encrypt("Hasło-ŻÓŁW 2024", true, "1234"));
            Assert.Equal("Hasło-ŻÓŁW 2024", test_bazy.Decrypt(c, true, "1234"));
            Assert.Equal("", test_bazy.Decrypt(c, true, "4321"));
            Assert.Equal("", test_bazy.Decrypt("nazwa_serwera", true, "1234"));
            Assert.Equal("", test_bazy.Decrypt("QUJDREVGR0g=", true, "1234"));
            // A password of 23 characters still fits CV_PRA.haslo, varchar(40).
            Assert.True(test_bazy.Encrypt(new string('x', 23), true, "1234").Length <= 40);
        }

        [Fact]
        public void EncryptionClassRoundTripWithGeneratedKey()
        {
            // The generated key and IV are strings passed unchanged to both calls; the cipher text
            // must differ from the input and decrypt back to it.
            Encryption.GenerateKeyIV(out string key, out string iv);
            string c = Encryption.Encrypt("tajny tekst", key, iv);
            Assert.NotEqual("tajny tekst", c);
            Assert.Equal("tajny tekst", Encryption.Decrypt(c, key, iv));
        }

        [Fact]
        public void MyPanelDrawsItsBorder()
        {
            // The pixel at the left edge, half way down, must be the border colour and the centre
            // pixel the background, so a border at least one pixel wide is drawn on the left.
            var p = new MyPanel { Width = 40, Height = 30, BorderColor = Color.Red, BackColor = Color.White };
            var bmp = new Bitmap(40, 30);
            p.DrawToBitmap(bmp, new Rectangle(0, 0, 40, 30));
            Assert.Equal(Color.Red.ToArgb(), bmp.GetPixel(0, 15).ToArgb());
            Assert.Equal(Color.White.ToArgb(), bmp.GetPixel(20, 15).ToArgb());
        }

        [Fact]
        public void RegisterSearchAndAccountCheck()
        {
            // For SEARCH, GetHttpAnswer fills name, statusVat and search_ID of the search_firma it
            // is given.
            var ask = new search_firma { nip = "1234563218" };
            cv_proc.GetHttpAnswer("/api/search/nip/1234563218?date=2026-01-02", "SEARCH", ask);
            Assert.Equal("Czynny", ask.statusVat);
            Assert.StartsWith("PRZYKŁADOWA FIRMA", ask.name);
            Assert.NotEqual("", ask.search_ID);

            // An unknown NIP gives an empty name but still a search_ID of its own, different from
            // the first search's.
            var nikt = new search_firma { nip = "1111111111" };
            cv_proc.GetHttpAnswer("/api/search/nip/1111111111?date=2026-01-02", "SEARCH", nikt);
            Assert.Equal("", nikt.name);
            Assert.NotEqual("", nikt.search_ID);
            Assert.NotEqual(ask.search_ID, nikt.search_ID);

            // For CHECK the returned record says TAK or NIE for whether the account belongs to the
            // NIP, plus a check_ID.
            var tak = cv_proc.GetHttpAnswer("/api/check/nip/1234563218/bank-account/61109010140000071219812874?date=2026-01-02", "CHECK", new search_firma());
            Assert.Equal("TAK", tak.accountAssigned);
            Assert.NotEqual("", tak.check_ID);
            var nie = cv_proc.GetHttpAnswer("/api/check/nip/1234563218/bank-account/88114020040000300200123456?date=2026-01-02", "CHECK", new search_firma());
            Assert.Equal("NIE", nie.accountAssigned);
        }

        [Fact]
        public void RegisterAddressInTheCardsLayout()
        {
            // get_z_regon accepts a NIP with dashes and lays the record out like a card. The name
            // is split into a 60-character nazwa_1 plus nazwa_2, postcode and town go in nazwa_3,
            // and the street in nazwa_4. An unknown NIP gives an empty nip.
            CV_ktr k = cv_proc.get_z_regon("123-456-32-18");
            Assert.Equal("1234563218", k.nip);
            Assert.Equal(60, k.nazwa_1.Length);
            Assert.Equal("PRZYKŁADOWA FIRMA HANDLOWA SPÓŁKA Z OGRANICZONĄ ODPOWIEDZIALNOŚCIĄ", k.nazwa_1 + k.nazwa_2);
            Assert.Equal("01-234 KOZIA WÓLKA", k.nazwa_3);
            Assert.Equal("UL. ŚPIĄCEJ ŻABY 12", k.nazwa_4);
            Assert.Equal("02-234 PCIM", cv_proc.get_z_regon("5250001233").nazwa_3);
            Assert.Equal("", cv_proc.get_z_regon("1111111111").nip);
        }

        [Fact]
        public void CompaniesTableFromTheProgramsStartUp()
        {
            // fill_ktr puts the name in opis_1 with a trailing space and joins postcode, town and
            // street into opis_2.
            var t = cv_proc.fill_ktr(env.Cs);
            var krzak = t.Select("kod=1")[0];
            Assert.Equal("Krzak Sp.z o.o. ", krzak["opis_1"]);
            Assert.Equal("01-234 Kozia Wólka ul.Śpiącej Żaby 12", krzak["opis_2"]);
            Assert.Equal(41, (int)t.Columns.Count - 2);

            using (var c = new MySqlConnection(env.Cs))
            {
                // get_ktr_info reads one company by code and type "F"; a code that does not exist
                // gives a record with kod 0.
                CV_ktr k = cv_proc.get_ktr_info(c, 2, "F");
                Assert.Equal("Bełkot", k.nazwa);
                Assert.Equal("120-456-78-00", k.nip);
                Assert.Equal(1, k.vip);
                Assert.Equal(0, cv_proc.get_ktr_info(c, 999999, "F").kod);
            }
        }
    }
}
