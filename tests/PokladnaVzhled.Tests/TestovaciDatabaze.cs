using System;
using System.IO;
using Mono.Data.Sqlite;
using Xunit;

// Testy sdílejí statická nastavení programu a adresář dat, proto neběží souběžně.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PokladnaVzhled.Tests
{
    /// <summary>
    /// Nová prázdná databáze ppeet.mdb ze schématu src/ppeet.sql v dočasné složce, na kterou ukazuje |DataDirectory|.
    /// </summary>
    public static class TestovaciDatabaze
    {
        public static string Vytvor()
        {
            string slozka = Path.Combine(Path.GetTempPath(), "pokladna-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(slozka);
            string schema = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ppeet.sql"));
            using (SqliteConnection spojeni = new SqliteConnection("Data Source=" + Path.Combine(slozka, "ppeet.mdb")))
            {
                spojeni.Open();
                using (SqliteCommand prikaz = new SqliteCommand(schema, spojeni))
                {
                    prikaz.ExecuteNonQuery();
                }
            }
            AppDomain.CurrentDomain.SetData("DataDirectory", slozka);
            return slozka;
        }
    }
}
