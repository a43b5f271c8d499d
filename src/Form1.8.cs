/*
 * Context-menu handlers for the product and open-account buttons, plus a licence check and form
 * disposal. The product handlers and the account handlers each read the clicked control's Tag,
 * split it on '|', and use the second part as a key into a binding source. That key is a sortiment
 * ID for products and a file name under "ucty" for accounts. Each handler moves the binding source
 * to the matching row before editing it, and changes are saved through ulozSortiment or by
 * rewriting OtevreneUcty.xml. The licence check downloads an expiry date, stores it in settings
 * and records it with zapisOtiskLicence.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Timers;
using System.IO;
using System.IO.Ports;
using System.Data;
using System.Data.SqlTypes;
using System.Net;
using System.Reflection;
using System.Security.Cryptography;
using System.Net.Mail;

namespace PokladnaVzhled
{
    public partial class Form1 : Form
    {
        private void presunDoMenuItem_Click(object sender, EventArgs e)
        {
            Control quellenControl = contextMenuStrip1.SourceControl;
            if (quellenControl != null)
            {
                vstupTextBox.Text = "";
                // The Tag is expected to be in the form "something|ID". The part after the first
                // '|' must be an integer, or Convert.ToInt32 throws.
                string[] girls = quellenControl.Tag.ToString().Split('|');
                int sifru = Convert.ToInt32(girls[1]);

                // Find returns -1 when no row has this ID, and the handler then does nothing.
                int rowIndex = sortimentBindingSource.Find("ID", sifru);
                if (rowIndex > -1)
                {
                    // Setting Position makes this row Current, so the cast on the next line gets
                    // the clicked product.
                    sortimentBindingSource.Position = rowIndex;
                    DataRow prow = ((DataRowView)sortimentBindingSource.Current).Row;

                    FormPresunDoSlozky presun = new FormPresunDoSlozky();
                    presun.formHlavni = this;
                    presun.tlacitkoHlavni = this.buttonVratka;
                    presun.dtSortiment = dataSet1.Sortiment;
                    // Klic works in both directions: it goes in as the product's ID, and on OK it
                    // is read back as the chosen parent folder's ID.
                    presun.Klic = sifru;
                    presun.ShowDialog(this);
                    if (presun.DialogResult == DialogResult.OK)
                    {
                        prow["IDParent"] = presun.Klic;
                        ulozSortiment();
                        prekresli();
                    }
                    // A form shown with ShowDialog is not disposed when it closes, so it is
                    // disposed here.
                    presun.Dispose();
                }
            }
        }
        
        private void contextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The financial-items menu entry appears only for VAT payers, and its check mark
            // mirrors the FinancniTlacitka setting.
            if (PokladnaVzhled.Properties.Settings.Default.PlatceDPH)
            {
                financniPolozkyMenuItem.Visible = true;
                if (PokladnaVzhled.Properties.Settings.Default.FinancniTlacitka) financniPolozkyMenuItem.Checked = true;
                else financniPolozkyMenuItem.Checked = false;
            }
            else financniPolozkyMenuItem.Visible = false;
        }
        
        private void financniPolozkyMenuItem_Click(object sender, EventArgs e)
        {
            // Flips the setting in memory and redraws so that the buttons reflect the new state.
            PokladnaVzhled.Properties.Settings.Default.FinancniTlacitka = !PokladnaVzhled.Properties.Settings.Default.FinancniTlacitka;
            prekresli();
        }

        private void smazatUcetMenuItem_Click(object sender, EventArgs e)
        {
            Control quellenControl = contextMenuStrip2.SourceControl;
            if (quellenControl != null)
            {
                string[] tags = quellenControl.Tag.ToString().Split('|');

                string souborUctu = tags[1];
                // An account is handled only while its file still exists in the "ucty" folder. Its
                // row is then matched by the Soubor column.
                if (File.Exists("ucty\\" + souborUctu))
                {
                    int rowIndex = otevreneUctyBindingSource.Find("Soubor", souborUctu);
                    if (rowIndex > -1)
                    {
                        otevreneUctyBindingSource.Position = rowIndex;
                        DataRow radek = ((DataRowView)otevreneUctyBindingSource.Current).Row;
                        // The confirmation shows the account's time, name and price. The "n"
                        // format adds group separators and two decimals.
                        if (MessageBox.Show("Smazat účet " + Convert.ToDateTime(radek["Datum"]).ToShortTimeString()
                            + "\r\n" + radek["Jmeno"].ToString() + "\r\n" + String.Format("{0:n}", Convert.ToDecimal(radek["Cena"])) + " Kč", "Dotaz", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            // Delete marks the row as deleted, so the table's WriteXml no longer
                            // writes it.
                            radek.Delete();
                            otevreneUctyBindingSource.EndEdit();
                            dataSet1.OtevreneUcty.WriteXml("OtevreneUcty.xml");

                            // The account file is removed only after the XML list has been saved.
                            File.Delete("ucty\\" + souborUctu);
                            klavesnice();
                            UkazOtevreneUcty();
                        }
                    }
                }
            }
        }

        private void prejmenovatUcetMenuItem_Click(object sender, EventArgs e)
        {
            Control quellenControl = contextMenuStrip2.SourceControl;
            if (quellenControl != null)
            {
                string[] tags = quellenControl.Tag.ToString().Split('|');
                string souborUctu = tags[1];
                if (File.Exists("ucty\\" + souborUctu))
                {
                    int rowIndex = otevreneUctyBindingSource.Find("Soubor", souborUctu);
                    if (rowIndex > -1)
                    {
                        // Positioning here leaves the row Current, which is the row prejmenujUcet
                        // later edits.
                        otevreneUctyBindingSource.Position = rowIndex;
                        DataRow radek = ((DataRowView)otevreneUctyBindingSource.Current).Row;
                        klavesniceJmenoUctu(radek["Jmeno"].ToString());
                    }
                }
            }
        }

        private void prejmenujUcet(string novy)
        {
            // Edits whichever open-account row is Current, so the binding source must already
            // point at the right account.
            DataRow radek = ((DataRowView)otevreneUctyBindingSource.Current).Row;
            radek["Jmeno"] = novy;
            otevreneUctyBindingSource.EndEdit();
            dataSet1.OtevreneUcty.WriteXml("OtevreneUcty.xml");
        }

        private void pirati()
        {
            bool jeZpravaStazena = false;
            string povolovatKompletZprava = "";
            string datumInstalace = "";
            string cestaAplikace = Application.StartupPath.ToString();
            DirectoryInfo cestaAplikaceInfo = new DirectoryInfo(cestaAplikace);
            if (cestaAplikaceInfo.Exists) datumInstalace = cestaAplikaceInfo.CreationTime.Ticks.ToString();
            WebClient wcDecision = new WebClient();
            // Builds a query value from the user name, machine name, application ID, OS, program
            // version, and the ICO and Firma settings.
            string nastaveni = "uzivatel=" + System.Environment.UserName + " PC=" + Environment.MachineName + "/"+tridy.Retezec.VratIDAplikace()
                + "  OS=" + System.Environment.OSVersion + " verprg=" + Assembly.GetExecutingAssembly().GetName().Version.ToString()
                + " ic=" + Properties.Settings.Default.ICO + " fir=" + Properties.Settings.Default.Firma;

            string adresaDecision = "http://licence.example/shop/lc/nas-lc-ppeet.php?pod=" + tridy.Retezec.VratIDAplikace() + "&fir="+nastaveni;
            int def = 0;
            int abc = 0;
            int cde = 0;
            Cursor = Cursors.WaitCursor;
            try
            {
                Version jPoverovanaVersion = new Version(Application.ProductVersion.ToString());

                byte[] prichoziData = wcDecision.DownloadData(adresaDecision);
                povolovatKompletZprava = Encoding.ASCII.GetString(prichoziData);
                // The trimmed ASCII reply must split on '.' into exactly three parts, read as
                // day.month.year. Any other shape leaves the licence setting untouched.
                string[] rozdelenaOdpoved = povolovatKompletZprava.TrimStart().TrimEnd().Split('.');
                if (rozdelenaOdpoved.Length == 3)
                {
                    jeZpravaStazena = true;
                    // Parts are mapped in reverse order: index 2 is the year, index 1 is the month
                    // and index 0 is the day.
                    def = Convert.ToInt16(rozdelenaOdpoved[2]);
                    abc = Convert.ToInt16(rozdelenaOdpoved[1]);
                    cde = Convert.ToInt16(rozdelenaOdpoved[0]);

                }
            }
            catch (WebException)
            {

            }

            Cursor = Cursors.Default;

            if (jeZpravaStazena)
            {
                // The DateTime constructor takes year, month and day in that order. Values outside
                // a valid date make it throw.
                DateTime nz = new DateTime(def, abc, cde);
                Properties.Settings.Default.licDo = nz;
                // The new expiry is stored in settings first, and zapisOtiskLicence is called
                // after that.
                zapisOtiskLicence();
                
            }

            Cursor = Cursors.Default;

        }

        
        private void splitContainer3_Panel1_Paint(object sender, PaintEventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            // Releases the designer's component container only on explicit disposal, then lets the
            // base Form release its own resources.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
