/*
 * Static data-access helpers over one OLE DB database whose connection string comes from the
 * application settings, covering receipts in Doklad, the cash row with id 0 in Pokladna, deposits
 * and withdrawals in VkladVyber, the Sortiment tree and key/value pairs in AppInfo. Nearly every
 * method opens its own OleDbConnection, runs one command through ExecuteScalar and closes the
 * connection in finally, so calls share no state and may nest. Errors are either shown in a
 * MessageBox or ignored, in which case the method returns its starting value such as -1, 0, an
 * empty string or its input. OLE DB binds parameters by position, so each method adds them in the
 * order the placeholders appear in the SQL.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;

namespace PokladnaVzhled.tridy
{
    class SQLDotazy
    {
        /// <summary>
        /// Adds the columns Terminal1, Terminal2, Terminal3 and Umisteni to Doklad. Once they
        /// exist, a repeated ALTER fails in the database and the error is ignored, so calling it
        /// again leaves the table as it is; the returned text is empty whenever the command raises
        /// an error.
        /// </summary>
        public static string upg1()
        {
            string vysledek = "";
            string odpoved = "";

            OleDbConnection connection = new OleDbConnection(PokladnaVzhled.Properties.Settings.Default.ppeetConnectionString);
            OleDbCommand command = connection.CreateCommand();
            try
            {
                command.CommandText = "ALTER TABLE Doklad ADD COLUMN Terminal1 VarChar(254),Terminal2 VarChar(254),Terminal3 VarChar(100),Umisteni VarChar(10)";
                connection.Open();
                odpoved = command.ExecuteScalar().ToString();
                vysledek = odpoved;
            }
            catch (Exception)
            {
            }
            finally
            {
                //Ensure the connection is returned to the pool once finished with.
                connection.Close();
            }
            return vysledek;
        }

        /// <summary>
        /// Sets the balance in the Pokladna row with id 0 to zero; a missing row is not created, so
        /// nothing changes in that case.
        /// </summary>
        public static void vynulujPokladnu()
        {
            OleDbConnection connection = new OleDbConnection(PokladnaVzhled.Properties.Settings.Default.ppeetConnectionString);
            OleDbCommand command = connection.CreateCommand();
            try
            {

                command.CommandText = "UPDATE Pokladna SET Zustatek = 0 WHERE id=0";
                connection.Open();
                command.ExecuteScalar();
              
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                //Ensure the connection is returned to the pool once finished with.
                connection.Close();
            }

        }

        /// <summary>
        /// Deletes every row of the named table; the name is concatenated into the SQL text because
        /// a table name cannot be passed as a command parameter.
        /// </summary>
        public static void smazCelouTabulku(string tabulka)
        {
            OleDbConnection connection = new OleDbConnection(PokladnaVzhled.Properties.Settings.Default.ppeetConnectionString);
            OleDbCommand command = connection.CreateCommand();
            try
            {

                command.CommandText = "DELETE FROM "+tabulka;
                connection.Open();
                command.ExecuteScalar();

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                //Ensure the connection is returned to the pool once finished with.
                connection.Close();
            }

        }


        /// <summary>
        /// Returns the latest Datum of a withdrawal (operace '-') in VkladVyber as text in the
        /// current culture's date format.
        /// </summary>
        public static string vratDatumPoslednihoVyberuZPokladny()
        {
            string vysledek = "";
            string odpoved = "";

            OleDbConnection connection = new OleDbConnection(PokladnaVzhled.Properties.Settings.Default.ppeetConnectionString);
            OleDbCommand command = connection.CreateCommand();
            try
            {

                command.CommandText = "SELECT top 1 datum 	FROM VkladVyber where operace='-' Order by datum desc";
                connection.Open();
                odpoved = command.ExecuteScalar().ToString();
                vysledek = odpoved;
            }
            catch (Exception)
            {
            }
            finally
            {
                //Ensure the connection is returned to the pool once finished with.
                connection.Close();
            }
            // No withdrawal row, or any failure in the query, leaves the text empty, and the
            // current date and time is returned instead, so callers get a date string in both
            // cases.
            if (vysledek =="")
                vysledek=DateTime.Now.ToString(); // dnes

            return vysledek;
        }

        /// <summary>
        /// Reads the vaalue column of the AppInfo row whose Property equals klic; a null key is
        /// sent as an empty string, and a missing row or an error gives an empty result.
        /// </summary>
        public static string vratAppInfo(string klic)
        {
            string vysledek = "";
            string odpoved = "";

            OleDbConnection connection = new OleDbConnection(PokladnaVzhled.Properties.Settings.Default.ppeetConnectionString);
            OleDbCommand command = connection.CreateCommand();
            try
            {

                command.CommandText = "SELECT   vaalue FROM AppInfo WHERE  (Property=@klic)";
                command.Parameters.AddWithValue("@klic", klic ?? "");
                connection.Open();
                odpoved = command.ExecuteScalar().ToString();
                vysledek = odpoved;
            }
            catch (Exception)
            {
            }
            finally
            {
                //Ensure the connection is returned to the pool once finished with.
                connection.Close();
            }
            return vysledek;
        }

        /// <summary>
        /// Writes hodnota into the AppInfo row for klic. An UPDATE creates no row, so a key absent
        /// from AppInfo stays absent and the call changes nothing.
        /// </summary>
        public static string nastavAppInfo(string klic,string hodnota)
        {
            string vysledek = "";
            
            OleDbConnection connection = new OleDbConnection(PokladnaVzhled.Properties.Settings.Default.ppeetConnectionString);
            OleDbCommand command = connection.CreateCommand();
            try
            {

                command.CommandText = "UPDATE AppInfo   SET   Vaalue = @hodnota  WHERE  (Property=@klic)";
                // @hodnota is added before @klic because it comes first in the SQL; OLE DB ignores
                // the names, and swapping the two lines would bind the values to the wrong
                // placeholders.
                command.Parameters.AddWithValue("@hodnota", hodnota ?? "");
                command.Parameters.AddWithValue("@klic", klic ?? "");
                connection.Open();
                vysledek = command.ExecuteScalar().ToString();
            }
            catch (Exception)
            {
            }
            finally
            {
                //Ensure the connection is returned to the pool once finished with.
                connection.Close();
            }
            return vysledek;
        }

        /// <summary>
        /// Sums castka over VkladVyber rows of one operation type between two days. The result is
        /// negated for "-", so withdrawals of 200 and 300 return -500. With no matching rows SUM
        /// yields NULL, whose text is empty, so Convert.ToDecimal fails and 0 is returned; any
        /// other failure also gives 0.
        /// </summary>
        public static decimal vratVkladyVyberyDoPokladny(DateTime datumOD,DateTime datumDO,string operace)
        {
            decimal vysledek = 0;
            string odpoved = "";

            OleDbConnection connection = new OleDbConnection(PokladnaVzhled.Properties.Settings.Default.ppeetConnectionString);
            OleDbCommand command = connection.CreateCommand();
            IDataParameterCollection parameters = command.Parameters;

            IDbDataParameter parameter = command.CreateParameter();
            parameter.ParameterName = "@OD";
            parameter.Value = datumOD;
            // A start at midnight is sent as a plain date. Any other start is sent with its time
            // plus one second, so 14:30:00 becomes 14:30:01 and a row stamped exactly 14:30:00
            // falls outside the range. The check compares the culture's short-time text with
            // "0:00", so a culture that prints midnight differently also takes the second branch.
            if (datumOD.ToShortTimeString() == "0:00")
                parameter.DbType = System.Data.DbType.Date;
            else 
            {
                parameter.DbType = System.Data.DbType.DateTime;
                parameter.Value = datumOD.AddSeconds(1);  // tohle te uplne bohuzel nezbavi nepresnosti ale alespon trochu
            }
            parameters.Add(parameter);

            IDbDataParameter parameter1 = command.CreateParameter();
            parameter1.ParameterName = "@DO";
            // The end bound is the day after datumDO, compared with Datum < @DO, so for a datumDO
            // at midnight on day E every row up to the end of day E is included.
            parameter1.Value = datumDO.AddDays(1);  // ale datum berem odhora dolu, tak pricitame j1
            parameter1.DbType = System.Data.DbType.Date;
            parameters.Add(parameter1);

            IDbDataParameter parameter2 = command.CreateParameter();
            parameter2.ParameterName = "@OP";
            parameter2.Value = operace ?? "";
            parameters.Add(parameter2);
            try
            {

                command.CommandText = "SELECT sum(castka)  " + 
                                        "FROM  vkladvyber WHERE(Datum >= @OD) AND(Datum < @DO)"+
                                        "and (operace=@OP)";
                connection.Open();
                odpoved = command.ExecuteScalar().ToString();
                vysledek = Convert.ToDecimal(odpoved);
                if (operace=="-")
                    vysledek = -1 * vysledek;
            }
            catch (Exception)
            {
            }
            finally
            {
                //Ensure the connection is returned to the pool once finished with.
                connection.Close();
            }
            return vysledek;
        }

        /// <summary>
        /// Sums Celkem over Doklad receipts whose FIK is '-', the value vyloucetZEET writes. The
        /// start and end bounds follow the same rules as vratVkladyVyberyDoPokladny, and an empty
        /// range or any failure gives 0.
        /// </summary>
        public static decimal vratProdejBezEET(DateTime datumOD, DateTime datumDO)
        {
            decimal vysledek = 0;
            string odpoved = "";

            OleDbConnection connection = new OleDbConnection(PokladnaVzhled.Properties.Settings.Default.ppeetConnectionString);
            OleDbCommand command = connection.CreateCommand();
            IDataParameterCollection parameters = command.Parameters;

            IDbDataParameter parameter = command.CreateParameter();
            parameter.ParameterName = "@OD";
            parameter.Value = datumOD;
            if (datumOD.ToShortTimeString() == "0:00")
                parameter.DbType = System.Data.DbType.Date;
            else
            {
                parameter.DbType = System.Data.DbType.DateTime;
                parameter.Value = datumOD.AddSeconds(1);  // tohle te uplne bohuzel nezbavi nepresnosti ale alespon trochu
            }
            parameters.Add(parameter);

            IDbDataParameter parameter1 = command.CreateParameter();
            parameter1.ParameterName = "@DO";
            parameter1.Value = datumDO.AddDays(1);  // ale datum berem odhora dolu, tak pricitame j1
            parameter1.DbType = System.Data.DbType.Date;
            parameters.Add(parameter1);
            try
            {

                command.CommandText = "select SUM(Celkem) AS celkem "+
                                        "FROM Doklad "+
                                        "WHERE(Datum >= @OD) AND(Datum < @DO) and (FIK='-')";
                connection.Open();
                odpoved = command.ExecuteScalar().ToString();
                vysledek = Convert.ToDecimal(odpoved);
            }
            catch (Exception)
            {
            }
            finally
            {
                //Ensure the connection is returned to the pool once finished with.
                connection.Close();
            }
            return vysledek;
        }

        /// <summary>
        /// Najde poradí knižní podle ID
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static int vratPoradiSortimentu(string id)
        {
            // Returns poradi of the Sortiment row with this id, or -1 when no row matches or the
            // query fails.
            int vysledek = -1;
            string odpoved = "";

            OleDbConnection connection = new OleDbConnection(PokladnaVzhled.Properties.Settings.Default.ppeetConnectionString);
            OleDbCommand command = connection.CreateCommand();

            try
            {

                command.CommandText = "SELECT poradi  FROM  sortiment where (id=@id)";
                // int.Parse runs inside the try, so a non-numeric id ends in the catch and leaves
                // -1.
                command.Parameters.AddWithValue("@id", int.Parse(id));
                connection.Open();
                odpoved = command.ExecuteScalar().ToString();
                vysledek = Convert.ToInt32(odpoved);
            }
            catch (Exception)
            {
            }
            finally
            {
                //Ensure the connection is returned to the pool once finished with.
                connection.Close();
            }
            return vysledek;

        }

        #region ### pohyb sortimentem

        /// <summary>
        /// Returns the largest poradi in Sortiment, or -1 for an empty table or a failed query; a
        /// caller adding one gets a value above all existing ones.
        /// </summary>
        public static int vratNejvyssiPoradiSortimentu()
        {
            int vysledek = -1;
            string odpoved = "";

            OleDbConnection connection = new OleDbConnection(PokladnaVzhled.Properties.Settings.Default.ppeetConnectionString);
            OleDbCommand command = connection.CreateCommand();
            try
            {

                command.CommandText = "SELECT TOP 1 poradi  FROM  sortiment  ORDER BY poradi DESC";
                connection.Open();
                odpoved = command.ExecuteScalar().ToString();
                vysledek = Convert.ToInt32(odpoved);
            }
            catch (Exception)
            {
            }
            finally
            {
                //Ensure the connection is returned to the pool once finished with.
                connection.Close();
            }
            return vysledek;

        }
        /// <summary>
        /// Finds the sibling under the same idParent that comes directly before mojePoradi, i.e.
        /// the largest poradi still below it. With siblings at poradi 10 (ID 4), 20 (ID 7) and 30
        /// (ID 9), mojePoradi "20" returns 4, and "10" returns -1 because no smaller poradi exists.
        /// Both arguments are parsed as integers, so non-numeric text also yields -1.
        /// </summary>
        public static int vratPredchoziIDSortimentu(string nadrizena,string mojePoradi)
        {
            int vysledek = -1;
            string odpoved = "";

            OleDbConnection connection = new OleDbConnection(PokladnaVzhled.Properties.Settings.Default.ppeetConnectionString);
            OleDbCommand command = connection.CreateCommand();

            try
            {

                command.CommandText = "SELECT TOP 1 ID  FROM  sortiment where (idParent=@nadrizena)and (poradi <@poradi)  ORDER BY poradi DESC";
                command.Parameters.AddWithValue("@nadrizena", int.Parse(nadrizena));
                command.Parameters.AddWithValue("@poradi", int.Parse(mojePoradi));
                connection.Open();
                odpoved = command.ExecuteScalar().ToString();
                vysledek = Convert.ToInt32(odpoved);
            }
            catch (Exception)
            {
            }
            finally
            {
                //Ensure the connection is returned to the pool once finished with.
                connection.Close();
            }
            return vysledek;
        }

        /// <summary>
        /// Mirror of vratPredchoziIDSortimentu: it takes the smallest poradi above mojePoradi under
        /// the same parent, so in the same example "20" returns 9 and "30" returns -1.
        /// </summary>
        public static int vratNasledujiciIDSortimentu(string nadrizena, string mojePoradi)
        {
            int vysledek = -1;
            string odpoved = "";

            OleDbConnection connection = new OleDbConnection(PokladnaVzhled.Properties.Settings.Default.ppeetConnectionString);
            OleDbCommand command = connection.CreateCommand();
            try
            {

                command.CommandText = "SELECT TOP 1 ID  FROM  sortiment where (idParent=@nadrizena)and (poradi >@poradi)  ORDER BY poradi";
                command.Parameters.AddWithValue("@nadrizena", int.Parse(nadrizena));
                command.Parameters.AddWithValue("@poradi", int.Parse(mojePoradi));
                connection.Open();
                odpoved = command.ExecuteScalar().ToString();
                vysledek = Convert.ToInt32(odpoved);
            }
            catch (Exception)
            {
            }
            finally
            {
                //Ensure the connection is returned to the pool once finished with.
                connection.Close();
            }
            return vysledek;
        }

        #endregion

        /// <summary>
        /// Returns the highest ID in Sortiment, or 0 when the table is empty or the query fails.
        /// </summary>
        public static int vratPosledniIDSortimentu()
        {
            int vysledek = 0;
            string odpoved = "";

            OleDbConnection connection = new OleDbConnection(PokladnaVzhled.Properties.Settings.Default.ppeetConnectionString);
            OleDbCommand command = connection.CreateCommand();

            try
            {

                command.CommandText = "SELECT TOP 1 ID  FROM  sortiment  ORDER BY ID DESC";
                connection.Open();
                odpoved = command.ExecuteScalar().ToString();
                vysledek = Convert.ToInt32(odpoved);
            }
            catch (Exception)
            {
            }
            finally
            {
                //Ensure the connection is returned to the pool once finished with.
                connection.Close();
            }
            return vysledek;

        }

        /// <summary>
        /// Returns the highest IDDoklad, or 0 when there is no receipt, the query fails or the
        /// value does not fit in an int.
        /// </summary>
        public static int vratPosledniCisloDokladu()
        {
            int vysledek = 0;
            string odpoved = "";

            OleDbConnection connection = new OleDbConnection(PokladnaVzhled.Properties.Settings.Default.ppeetConnectionString);
            OleDbCommand command = connection.CreateCommand();

            try
            {

                command.CommandText = "SELECT TOP 1 IDDoklad  FROM  Doklad  ORDER BY IDDOklad DESC";
                connection.Open();
                odpoved = command.ExecuteScalar().ToString();
                vysledek = Convert.ToInt32(odpoved);
            }
            catch (Exception)
            {
            }
            finally
            {
                //Ensure the connection is returned to the pool once finished with.
                connection.Close();
            }
            return vysledek;
        }

        /// <summary>
        /// Counts all rows of Doklad; a failed query also returns 0.
        /// </summary>
        public static int vratPocetDokladu()
        {
            int vysledek = 0;
            string odpoved = "";

            OleDbConnection connection = new OleDbConnection(PokladnaVzhled.Properties.Settings.Default.ppeetConnectionString);
            OleDbCommand command = connection.CreateCommand();

            try
            {

                command.CommandText = "SELECT count(*)  FROM  Doklad";
                connection.Open();
                odpoved = command.ExecuteScalar().ToString();
                vysledek = Convert.ToInt32(odpoved);
            }
            catch (Exception)
            {
            }
            finally
            {
                //Ensure the connection is returned to the pool once finished with.
                connection.Close();
            }
            return vysledek;
        }

        /// <summary>
        /// Vrací popis kniiky podle kodu , tedy kontrola jeslti ply kod nedal dvakrat
        /// </summary>
        /// <param name="kod"></param>
        /// <returns></returns>
        public static string existujeKodSortiment(string kod)
        {
            // Returns popis of a Sortiment item with the given kod, or an empty string when no
            // item has it, so a non-empty result means the code is already taken. With several
            // matches, ExecuteScalar takes the first row.
            string vysledek = "";
            string odpoved = "";

            OleDbConnection connection = new OleDbConnection(PokladnaVzhled.Properties.Settings.Default.ppeetConnectionString);
            OleDbCommand command = connection.CreateCommand();
            try
            {

                command.CommandText = "SELECT popis FROM  sortiment where (kod=@kod)";
                command.Parameters.AddWithValue("@kod", kod ?? "");
                connection.Open();
                odpoved = command.ExecuteScalar().ToString();
                vysledek= odpoved;
            }
            catch (Exception)
            {
            }
            finally
            {
                //Ensure the connection is returned to the pool once finished with.
                connection.Close();
            }
            return vysledek;
        }

        /// <summary>
        /// Checks a proposed receipt number against Doklad. If cd is already used, the next number
        /// after the current highest is returned, e.g. cd 57 with highest 60 gives 61. If cd is
        /// unused, the query finds nothing, the conversion fails and the catch keeps the starting
        /// value, so cd 62 returns 62.
        /// </summary>
        public static int KontrolaCislaDokladu(int cd)
        {
            int vysledek = cd;
            string odpoved = "";

            OleDbConnection connection = new OleDbConnection(PokladnaVzhled.Properties.Settings.Default.ppeetConnectionString);
            OleDbCommand command = connection.CreateCommand();
            try
            {

                command.CommandText = "SELECT IDDoklad  FROM  Doklad  where IDDOklad=" + cd.ToString();
                connection.Open();
                odpoved = command.ExecuteScalar().ToString();
                vysledek = Convert.ToInt32(odpoved);
                // A row found here has IDDoklad equal to cd, which leads to the else branch; its
                // call opens a second connection while this one is still open.
                if (vysledek != cd)
                    // tady se ma spravene cislo kdyz nasel
                    vysledek = cd;
                else
                    vysledek = vratPosledniCisloDokladu() + 1;

            }
            catch (Exception)
            {
            }
            finally
            {
                //Ensure the connection is returned to the pool once finished with.
                connection.Close();
            }

            return vysledek;
            
        }

        /// <summary>
        /// Counts receipts with EET set to True and an empty FIK, the same rows vyloucetZEET
        /// rewrites; a failed query also returns 0.
        /// </summary>
        public static int pocetNeodeslanychDokladu()
        {
            int pocet = 0;
            string odpoved = "";

            OleDbConnection connection = new OleDbConnection(PokladnaVzhled.Properties.Settings.Default.ppeetConnectionString);
            OleDbCommand command = connection.CreateCommand();

            try
            {


                command.CommandText = "SELECT  count(1) FROM	Doklad    " +
                                        "WHERE(EET = True) AND(FIK = '')";
                connection.Open();
                odpoved = command.ExecuteScalar().ToString();
                pocet = Convert.ToInt32(odpoved);

            }
            catch (Exception)
            {
            }
            finally
            {
                //Ensure the connection is returned to the pool once finished with.
                connection.Close();
            }
            return pocet;

        }

        /// <summary>
        /// Same check as KontrolaCislaDokladu for long numbers: a used cd gives the highest number
        /// plus one, and an unused one comes back unchanged. The next number still comes from
        /// vratPosledniCisloDokladu, which reads the highest IDDoklad as an int.
        /// </summary>
        public static long KontrolaCislaDokladuVelke(long cd)
        {
            long vysledek = cd;
            string odpoved = "";

            OleDbConnection connection = new OleDbConnection(PokladnaVzhled.Properties.Settings.Default.ppeetConnectionString);
            OleDbCommand command = connection.CreateCommand();
            try
            {

                command.CommandText = "SELECT IDDoklad  FROM  Doklad  where IDDOklad=" + cd.ToString();
                connection.Open();
                odpoved = command.ExecuteScalar().ToString();
                vysledek = Convert.ToInt64(odpoved);
                if (vysledek != cd)
                    // tady se ma spravene cislo kdyz nasel
                    vysledek = cd;
                else
                    vysledek = vratPosledniCisloDokladu() + 1;

            }
            catch (Exception)
            {
            }
            finally
            {
                //Ensure the connection is returned to the pool once finished with.
                connection.Close();
            }

            return vysledek;

        }


        /// <summary>
        /// Adds kc to Zustatek of the Pokladna row with id 0; a zero amount skips the database
        /// entirely.
        /// </summary>
        public static void vlozDoPokladny(decimal kc)
        {
            if (kc !=0)
            {

                OleDbConnection connection = new OleDbConnection(PokladnaVzhled.Properties.Settings.Default.ppeetConnectionString);
                OleDbCommand command = connection.CreateCommand();
                try
                {

                    // InvariantCulture writes a decimal point regardless of the system culture,
                    // and the parentheses keep a negative amount valid, e.g. -120.50 gives
                    // "zustatek + (-120.50)".
                    command.CommandText = "UPDATE Pokladna SET Zustatek = zustatek + (" + kc.ToString(System.Globalization.CultureInfo.InvariantCulture) + ") WHERE id=0";
                    connection.Open();
                    command.ExecuteScalar();

                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
                finally
                {
                    //Ensure the connection is returned to the pool once finished with.
                    connection.Close();
                }
            }
        }

        /// <summary>
        /// Marks every receipt still waiting for EET (EET True, FIK empty) as excluded by setting
        /// EET to 0, FIK to '-' and BKP to empty. Afterwards pocetNeodeslanychDokladu no longer
        /// counts these receipts, and vratProdejBezEET includes them in its sum.
        /// </summary>
        public static void vyloucetZEET()
        {
            OleDbConnection connection = new OleDbConnection(PokladnaVzhled.Properties.Settings.Default.ppeetConnectionString);
            OleDbCommand command = connection.CreateCommand();
            try
            {

                command.CommandText = "UPDATE Doklad   SET EET = 0, FIK='-',BKP=''  " +
                                        "WHERE (EET = True) AND (FIK = '')";
                connection.Open();
                command.ExecuteScalar();

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                //Ensure the connection is returned to the pool once finished with.
                connection.Close();
            }

        }

        /// <summary>
        /// Sets DPH to 12 on every Sortiment item whose DPH is 10 or 15; items already at 12 are
        /// not matched, so a repeated call changes nothing further.
        /// </summary>
        public static void DPHRok2024()
        {
            OleDbConnection connection = new OleDbConnection(PokladnaVzhled.Properties.Settings.Default.ppeetConnectionString);
            OleDbCommand command = connection.CreateCommand();
            try
            {

                command.CommandText = "UPDATE Sortiment   SET DPH = 12  " +
                                        "WHERE (DPH = 10) OR (DPH = 15)";
                connection.Open();
                command.ExecuteScalar();

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                //Ensure the connection is returned to the pool once finished with.
                connection.Close();
            }
        }

        /// <summary>
        /// Returns Zustatek of row id 0 as text in the current culture's number format. When the
        /// query fails, or the row is missing and ExecuteScalar gives null, the error is shown and
        /// "-" is returned.
        /// </summary>
        public static string vratStavPokladny()
        {
            string vysledek = "-";

            OleDbConnection connection = new OleDbConnection(PokladnaVzhled.Properties.Settings.Default.ppeetConnectionString);
            OleDbCommand command = connection.CreateCommand();
            try
            {

                command.CommandText = "SELECT Zustatek	FROM Pokladna where id=0";
                connection.Open();
                vysledek = command.ExecuteScalar().ToString();

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                //Ensure the connection is returned to the pool once finished with.
                connection.Close();
            }
            return vysledek;
        }

        /// <summary>
        /// Returns cd when a Pokladna row with that ID exists, otherwise -1; a missing row makes
        /// the conversion fail, which also ends at -1.
        /// </summary>
        public static int existujePokladna(int cd)
        {
            int vysledek = -1;
            string odpoved = "";

            OleDbConnection connection = new OleDbConnection(PokladnaVzhled.Properties.Settings.Default.ppeetConnectionString);
            OleDbCommand command = connection.CreateCommand();
            try
            {

                command.CommandText = "SELECT ID  FROM  pokladna  where ID=" + cd.ToString();
                connection.Open();
                odpoved = command.ExecuteScalar().ToString();
                vysledek = Convert.ToInt32(odpoved);
                if (vysledek == cd)
                    // tady se ma spravene cislo kdyz nasel
                    vysledek = cd;
                else
                    vysledek = -1;
                    
            }
            catch (Exception)
            {
            }
            finally
            {
                //Ensure the connection is returned to the pool once finished with.
                connection.Close();
            }

            return vysledek;

        }
        /// <summary>
        /// Inserts the Pokladna row with ID 0 and zero Zustatek and Stravenky, the row the balance
        /// methods read and update. Any error is ignored, and an empty string is returned in that
        /// case.
        /// </summary>
        public static string initPokladna0()
        {
            string odpoved = "";

            OleDbConnection connection = new OleDbConnection(PokladnaVzhled.Properties.Settings.Default.ppeetConnectionString);
            OleDbCommand command = connection.CreateCommand();
            try
            {

                command.CommandText = "INSERT INTO Pokladna (ID,Zustatek,Stravenky) "+
                                        "VALUES (0,0,0)";
                connection.Open();
                odpoved = command.ExecuteScalar().ToString();

            }
            catch (Exception)
            {
            }
            finally
            {
                //Ensure the connection is returned to the pool once finished with.
                connection.Close();
            }

            return odpoved;

        }


        #region ### nacteni datatable ###
        /// <summary>
        /// Naplní příslušnou datatable. Naplní jí tak, že před samotným naplněním je dotčená datatable vyčitěna pomocí dt.clear();. Do databáze se popisuje bez nutnosti zavření.
        /// </summary>
        /// <param name="prikaz">parametr příkazu v podobě stringu</param>
        /// <param name="dt">při zavolání mčuže být datatable dále upravována nebo dlouze existovat</param>
        public static void naplnDataTable(string prikaz, DataTable dt)
        {
            // Clearing first leaves the table holding only the rows of this query, while its
            // columns stay. There is no try block, so a bad query or a connection error reaches
            // the caller, unlike in most other methods here.
            dt.Clear();

            
            OleDbConnection conn = new OleDbConnection();
            
            conn.ConnectionString = PokladnaVzhled.Properties.Settings.Default.ppeetConnectionString;
                
            conn.Open();
            OleDbCommand command = conn.CreateCommand();
            command.CommandText = prikaz;
            // CommandBehavior.CloseConnection ties the connection to the reader, so closing the
            // reader also closes the connection opened just above.
            OleDbDataReader myreader = command.ExecuteReader(CommandBehavior.CloseConnection);
            dt.Load(myreader);
        }
        #endregion
    }
}
