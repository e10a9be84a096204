/*
 * Keeps two grids in step with text files in the program folder and with a network controller.
 * Group settings in dataGridView8 are loaded from gruplar.txt at startup. After every cell edit
 * and every right click, the whole file is rewritten from that grid as fixed-width fields
 * separated by ';'. The card list in dataGridView3 gets its row count from ayarlar.txt, and
 * scrolling restarts timer11, whose single tick reads the visible rows from controller 1 through
 * satirsor. Commands go out as the shared 9-byte frame ethtx9 through no, which leaves the answer
 * in the shared buffer bytes for the caller to inspect.
 */
using System;
using System.Windows.Forms;
using System.Collections;                 // for ArrayList
using System.IO;                          // for FIle,StreamWriter StreamReader
using System.Net.Sockets;                 // for TcpClient
using System.Text;                        // for Encoding



namespace EVVOLIN
{
    public partial class Form1 : Form
    {
        string directorym = AppDomain.CurrentDomain.BaseDirectory;   // the program's folder, ending in the separator
        /// <summary>
        /// First displayed row of the card list that was last read. It starts at -1 so the first
        /// tick always reads, since the computed row is never below 0.
        /// </summary>
        int eskisatir = -1;
        /// <summary>
        /// Set to 1 while the reset button's handler runs and back to 0 at its end; a click that
        /// finds it at 1 sends nothing.
        /// </summary>
        int tusaktif;
        /// <summary>
        /// Outgoing frame shared by the button handler and satirsor; no sends whatever array this
        /// holds at call time. Layout as built here: command in byte 0, arguments in bytes 1-6, the
        /// sum of bytes 0-6 mod 256 in byte 7, and 9 in byte 8.
        /// </summary>
        byte[] ethtx9 = new byte[9];
        /// <summary>
        /// Answer buffer filled by no, which replaces it with a zeroed array on every call.
        /// </summary>
        byte[] bytes = new byte[1024];
        /// <summary>
        /// Tick counter for timer1, reset to 0 whenever a status text is shown, so the text stays
        /// for three ticks.
        /// </summary>
        int tools;

        public Form1()
        {
            InitializeComponent();

            // The group settings are filled from gruplar.txt, since every save rebuilds the file
            // from the grid.
            if (File.Exists(directorym + "gruplar.txt"))
            {
                foreach (string satir in File.ReadAllLines(directorym + "gruplar.txt"))
                {
                    string[] alan = satir.Split(';');
                    // Trimming strips the padding spaces written by the save, so cells hold bare
                    // values again.
                    for (int i = 0; i < alan.Length; i++) alan[i] = alan[i].Trim();
                    dataGridView8.Rows.Add(alan);
                }
            }

            // The card list gets a row for each record of the controller; the count is the KAYIT
            // line of ayarlar.txt.
            foreach (string satir in File.ReadAllLines(directorym + "ayarlar.txt"))
            {
                // ayarlar.txt must exist here, since File.ReadAllLines throws when it doesn't, and
                // a KAYIT line needs a second field.
                string[] alan = satir.Split(';');
                // Rows.Add(int) adds that many empty rows, e.g. the line KAYIT;500 gives 500 rows.
                if (alan[0].Trim() == "KAYIT") dataGridView3.Rows.Add(Convert.ToInt32(alan[1].Trim()));
            }

            // The first screen of the card list is read on the first tick.
            timer11.Enabled = true;
        }

        /////////////////////////////////////////////////////////////////////           GRUP AYARLARI FONKSİYONLARI


        private void dataGridView8_CellEndEdit(object sender, DataGridViewCellEventArgs e) /// GRUP AYARLARI İÇİN CALISAN FONKSİYON
        {



            // The file is deleted and then reopened with AppendText, which creates it anew, so it
            // ends up holding only the rows written below.
            string path = directorym + "gruplar.txt";
            if (File.Exists(path))
            {




                File.Delete(path);





            }

            string grup_index;
            string grup_tarih_baslama;
            string grup_tarih_bitis;
            string grup_tanim_2;
            string grup_adres;
            string grup_kont;
            string grup_kontrol_index;
            string grup_prim;
            string grup_saat_ek;
            string grup_kilitli_flag;
            string grup_antipas;

            int t;

            StreamWriter sw = File.AppendText(path);




            // RowCount - 1 leaves out the grid's last row, the empty new-row line.
            for (t = 0; t < dataGridView8.RowCount - 1; t++)
            {



                // Column 0 is renumbered before the start column is checked, so a skipped row
                // still takes a number and the file's indexes can jump, e.g. 1 then 3.
                dataGridView8[0, t].Value = t + 1;
                grup_index = Convert.ToString(dataGridView8[0, t].Value);
                // Pads with trailing spaces to 6 characters, e.g. 3 becomes "3" and five spaces;
                // longer values are written in full, not cut. The fields alternate between widths
                // 6 and 12.
                int i = grup_index.Length; while (i < 6) { grup_index = grup_index + " "; i++; }




                // Convert.ToString of a null cell value gives an empty string, so an untouched
                // start cell counts as empty.
                grup_tarih_baslama = Convert.ToString(dataGridView8[1, t].Value);
                // A row with an empty start column is not written; the rows after it still are.
                if (grup_tarih_baslama == "") continue;
                i = grup_tarih_baslama.Length; while (i < 12) { grup_tarih_baslama = grup_tarih_baslama + " "; i++; }

                grup_tarih_bitis = Convert.ToString(dataGridView8[2, t].Value);
                i = grup_tarih_bitis.Length; while (i < 6) { grup_tarih_bitis = grup_tarih_bitis + " "; i++; }

                grup_tanim_2 = Convert.ToString(dataGridView8[3, t].Value);
                i = grup_tanim_2.Length; while (i < 12) { grup_tanim_2 = grup_tanim_2 + " "; i++; }

                grup_adres = Convert.ToString(dataGridView8[4, t].Value);
                i = grup_adres.Length; while (i < 6) { grup_adres = grup_adres + " "; i++; }

                grup_kont = Convert.ToString(dataGridView8[5, t].Value);
                i = grup_kont.Length; while (i < 12) { grup_kont = grup_kont + " "; i++; }

                grup_kontrol_index = Convert.ToString(dataGridView8[6, t].Value);
                i = grup_kontrol_index.Length; while (i < 6) { grup_kontrol_index = grup_kontrol_index + " "; i++; }

                grup_prim = Convert.ToString(dataGridView8[7, t].Value);
                i = grup_prim.Length; while (i < 12) { grup_prim = grup_prim + " "; i++; }

                grup_saat_ek = Convert.ToString(dataGridView8[8, t].Value);
                i = grup_saat_ek.Length; while (i < 6) { grup_saat_ek = grup_saat_ek + " "; i++; }

                grup_kilitli_flag = Convert.ToString(dataGridView8[9, t].Value);
                i = grup_kilitli_flag.Length; while (i < 12) { grup_kilitli_flag = grup_kilitli_flag + " "; i++; }

                grup_antipas = Convert.ToString(dataGridView8[10, t].Value);
                i = grup_antipas.Length; while (i < 6) { grup_antipas = grup_antipas + " "; i++; }



                // Fields are joined in column order 0-10, the same order the constructor splits
                // them back into the grid.
                sw.WriteLine(grup_index + ";" + grup_tarih_baslama + ";" + grup_tarih_bitis + ";" + grup_tanim_2 + ";" + grup_adres + ";" + grup_kont + ";" + grup_kontrol_index + ";" + grup_prim + ";" + grup_saat_ek + ";" + grup_kilitli_flag + ";" + grup_antipas);





            }

            // Close flushes the writer; before this the file's contents may be incomplete.
            sw.Close();

        }

        private void seçiliSatırlarınGRUPKolonunuToolStripMenuItem_Click(object sender, EventArgs e)
        {

            // Progress spans two passes of up to RowCount - 1 rows each, which stays below the
            // Maximum of RowCount * 2, e.g. 11 rows give at most 20 steps against 22.
            toolStripProgressBar1.Value = 0;

            int u = 0; string deger = null; bool bulundu = false;


            // First pass: the topmost selected cell of column 3 supplies the value.
            for (; u < dataGridView3.RowCount - 1; u++)
            {
                toolStripProgressBar1.Maximum = dataGridView3.RowCount * 2;
                toolStripProgressBar1.Value = toolStripProgressBar1.Value + 1;
                if (dataGridView3[3, u].Selected == true)
                {
                    deger = Convert.ToString(dataGridView3[3, u].Value);
                    bulundu = true;
                    break;
                }
            }
            // Also reached when the grid holds only its new-row line, because the loop then never
            // runs.
            if (!bulundu)
            {
                MessageBox.Show("SEÇİLİ SATIR BULUNAMADI", "HATA", MessageBoxButtons.OK);
                return;
            }
            u = 0;
            // Second pass writes that value into every selected cell of column 3, the source cell
            // included.
            for (; u < dataGridView3.RowCount - 1; u++)
            {
                toolStripProgressBar1.Value = toolStripProgressBar1.Value + 1;
                if (dataGridView3[3, u].Selected == true)
                {
                    dataGridView3[3, u].Value = deger;
                }
            }
        }

        /// <summary>
        /// Same two passes as the column 3 handler above, applied to column 4.
        /// </summary>
        private void seçiliSatırlarınTARİHKolonunuİlkSeçileneEşitleToolStripMenuItem_Click(object sender, EventArgs e)
        {

            toolStripProgressBar1.Value = 0;

            int u = 0; string deger = null; bool bulundu = false;


            for (; u < dataGridView3.RowCount - 1; u++)
            {
                toolStripProgressBar1.Maximum = dataGridView3.RowCount * 2;
                toolStripProgressBar1.Value = toolStripProgressBar1.Value + 1;
                if (dataGridView3[4, u].Selected == true)
                {
                    deger = Convert.ToString(dataGridView3[4, u].Value);
                    bulundu = true;
                    break;
                }
            }
            if (!bulundu)
            {
                MessageBox.Show("SEÇİLİ SATIR BULUNAMADI", "HATA", MessageBoxButtons.OK);
                return;
            }
            u = 0;
            for (; u < dataGridView3.RowCount - 1; u++)
            {
                toolStripProgressBar1.Value = toolStripProgressBar1.Value + 1;
                if (dataGridView3[4, u].Selected == true)
                {
                    dataGridView3[4, u].Value = deger;
                }
            }
        }

        /// <summary>
        /// Same two passes as the column 3 handler, applied to column 5.
        /// </summary>
        private void seçiliSatırlarınKONTURKolonunuİlkSeçileneEşitleToolStripMenuItem_Click(object sender, EventArgs e)
        {

            toolStripProgressBar1.Value = 0;

            int u = 0; string deger = null; bool bulundu = false;


            for (; u < dataGridView3.RowCount - 1; u++)
            {
                toolStripProgressBar1.Maximum = dataGridView3.RowCount * 2;
                toolStripProgressBar1.Value = toolStripProgressBar1.Value + 1;
                if (dataGridView3[5, u].Selected == true)
                {
                    deger = Convert.ToString(dataGridView3[5, u].Value);
                    bulundu = true;
                    break;
                }
            }
            if (!bulundu)
            {
                MessageBox.Show("SEÇİLİ SATIR BULUNAMADI", "HATA", MessageBoxButtons.OK);
                return;
            }
            u = 0;
            for (; u < dataGridView3.RowCount - 1; u++)
            {
                toolStripProgressBar1.Value = toolStripProgressBar1.Value + 1;
                if (dataGridView3[5, u].Selected == true)
                {
                    dataGridView3[5, u].Value = deger;
                }
            }
        }
       

        private void dataGridView8_MouseDown(object sender, MouseEventArgs e)
        {

            // Any right click in the grid asks first, and the current row is removed, not the row
            // under the pointer.
            if (e.Button == MouseButtons.Right)
            {
                // The new-row line cannot be removed with RemoveAt, so it is excluded along with a
                // missing current row.
                if (MessageBox.Show("SEÇİLMİŞ SATIR SİLİNECEKTİR", "SATIR SİL", MessageBoxButtons.OKCancel) == DialogResult.OK
                    && dataGridView8.CurrentRow != null && !dataGridView8.CurrentRow.IsNewRow)
                {

                    dataGridView8.Rows.RemoveAt(dataGridView8.CurrentRow.Index);
                }



                // The file is rewritten after every right click, also when the user cancels or no
                // row was removed.
                string path = directorym + "gruplar.txt";


                if (File.Exists(path))
                {




                    File.Delete(path);





                }

                string grup_index;
                string grup_tarih_baslama;
                string grup_tarih_bitis;
                string grup_tanim_2;
                string grup_adres;
                string grup_kont;
                string grup_kontrol_index;
                string grup_prim;
                string grup_saat_ek;
                string grup_kilitli_flag;
                string grup_antipas;

                int t;

                StreamWriter sw = File.AppendText(path);




                // Same layout as the save on cell edit: fixed widths, ';' separators, rows with an
                // empty start column skipped, indexes renumbered from 1.
                for (t = 0; t < dataGridView8.RowCount - 1; t++)
                {



                    dataGridView8[0, t].Value = t + 1;
                    grup_index = Convert.ToString(dataGridView8[0, t].Value);
                    int i = grup_index.Length; while (i < 6) { grup_index = grup_index + " "; i++; }




                    grup_tarih_baslama = Convert.ToString(dataGridView8[1, t].Value);
                    if (grup_tarih_baslama == "") continue;
                    i = grup_tarih_baslama.Length; while (i < 12) { grup_tarih_baslama = grup_tarih_baslama + " "; i++; }

                    grup_tarih_bitis = Convert.ToString(dataGridView8[2, t].Value);
                    i = grup_tarih_bitis.Length; while (i < 6) { grup_tarih_bitis = grup_tarih_bitis + " "; i++; }

                    grup_tanim_2 = Convert.ToString(dataGridView8[3, t].Value);
                    i = grup_tanim_2.Length; while (i < 12) { grup_tanim_2 = grup_tanim_2 + " "; i++; }

                    grup_adres = Convert.ToString(dataGridView8[4, t].Value);
                    i = grup_adres.Length; while (i < 6) { grup_adres = grup_adres + " "; i++; }

                    grup_kont = Convert.ToString(dataGridView8[5, t].Value);
                    i = grup_kont.Length; while (i < 12) { grup_kont = grup_kont + " "; i++; }

                    grup_kontrol_index = Convert.ToString(dataGridView8[6, t].Value);
                    i = grup_kontrol_index.Length; while (i < 6) { grup_kontrol_index = grup_kontrol_index + " "; i++; }

                    grup_prim = Convert.ToString(dataGridView8[7, t].Value);
                    i = grup_prim.Length; while (i < 12) { grup_prim = grup_prim + " "; i++; }

                    grup_saat_ek = Convert.ToString(dataGridView8[8, t].Value);
                    i = grup_saat_ek.Length; while (i < 6) { grup_saat_ek = grup_saat_ek + " "; i++; }

                    grup_kilitli_flag = Convert.ToString(dataGridView8[9, t].Value);
                    i = grup_kilitli_flag.Length; while (i < 12) { grup_kilitli_flag = grup_kilitli_flag + " "; i++; }

                    grup_antipas = Convert.ToString(dataGridView8[10, t].Value);
                    i = grup_antipas.Length; while (i < 6) { grup_antipas = grup_antipas + " "; i++; }



                    sw.WriteLine(grup_index + ";" + grup_tarih_baslama + ";" + grup_tarih_bitis + ";" + grup_tanim_2 + ";" + grup_adres + ";" + grup_kont + ";" + grup_kontrol_index + ";" + grup_prim + ";" + grup_saat_ek + ";" + grup_kilitli_flag + ";" + grup_antipas);





                }

                sw.Close();

            }

        }

        private void dataGridView3_Scroll(object sender, ScrollEventArgs e)
        {

            // Turning the timer off and on restarts its interval, so the read happens one interval
            // after the last scroll event rather than once per event.
            timer11.Enabled = false;
            timer11.Enabled = true;

        }

        private void timer11_Tick(object sender, EventArgs e)
        {


            // The first row on screen, read from the rows' state: Mono never updates
            // FirstDisplayedScrollingRowIndex on scrolling. Before the list is first shown no row
            // is displayed, which counts as row 0.
            int ilksatir = Math.Max(0, this.dataGridView3.Rows.GetFirstRow(DataGridViewElementStates.Displayed));



            // Reads only when the first visible row has changed since the last read; a scroll that
            // ends where it started sends nothing.
            if (ilksatir != eskisatir)
            {

                eskisatir = ilksatir;
                // satirsor talks to the controller synchronously on this thread, so the form waits
                // until every visible row is answered or the pass stops.
                satirsor(ilksatir);



            }

            // One read per start: the timer stops here, and only a scroll starts it again.
            timer11.Enabled = false;



        }

        private void seçiliSatırlarınANTİPASKolonunuİlkSeçileneEşitleToolStripMenuItem_Click(object sender, EventArgs e)
        {

            toolStripProgressBar1.Value = 0;

            int u = 0; string deger = null; bool bulundu = false;


            for (; u < dataGridView3.RowCount - 1; u++)
            {
                toolStripProgressBar1.Maximum = dataGridView3.RowCount * 2;
                toolStripProgressBar1.Value = toolStripProgressBar1.Value + 1;
                if (dataGridView3[19, u].Selected == true)
                {
                    deger = Convert.ToString(dataGridView3[19, u].Value);
                    bulundu = true;
                    break;
                }
            }
            if (!bulundu)
            {
                MessageBox.Show("SEÇİLİ SATIR BULUNAMADI", "HATA", MessageBoxButtons.OK);
                return;
            }
            u = 0;
            for (; u < dataGridView3.RowCount - 1; u++)
            {
                toolStripProgressBar1.Value = toolStripProgressBar1.Value + 1;
                if (dataGridView3[19, u].Selected == true)
                {
                    dataGridView3[19, u].Value = deger;
                }
            }
        }

        private void button56_Click_1(object sender, EventArgs e)
        {

            if (tusaktif != 1)
            {
                tusaktif = 1;


                // Command 6 with no arguments; the checksum in byte 7 works out to 6.
                ethtx9[0] = 6;
                ethtx9[1] = 00;
                ethtx9[2] = 00;
                ethtx9[3] = 00;

                ethtx9[4] = 00;
                ethtx9[5] = 00;
                ethtx9[6] = 00;
                ethtx9[7] = Convert.ToByte((ethtx9[0] + ethtx9[1] + ethtx9[2] + ethtx9[3] + ethtx9[4] + ethtx9[5] + ethtx9[6]) % 256);
                ethtx9[8] = 9;


                no(1);

                // A first answer byte of 49 counts as success. Anything else, including the 0 left
                // when there is no answer, shows the failure text.
                if (bytes[0] == 49)
                {
                    toolStripStatusLabel1.Text = "Kapasite sıfırlandı ...";
                    // Setting tools to 0 restarts the three-tick count after which timer1 hides
                    // the text.
                    timer1.Enabled = true; toolStripStatusLabel1.Visible = true;
                    tools = 0;




                }
                else
                {
                    toolStripStatusLabel1.Text = "İşlem tamamlanamadı tekrar deneyiniz ...";
                    timer1.Enabled = true; toolStripStatusLabel1.Visible = true;
                    tools = 0;
                }
            }
            // Cleared on both paths, so the next click sends again.
            tusaktif = 0;
        }

        /// <summary>
        /// Sends ethtx9 to the controller with this number, whose address and port are its line in
        /// ayarlar.txt, and reads the answer into bytes until the controller closes the connection.
        /// bytes starts empty on every call, so without an answer bytes[0] is 0.
        /// </summary>
        private void no(int kontrolcu)
        {
            // A fresh buffer keeps an earlier answer from being read as this one.
            bytes = new byte[1024];
            try
            {
                // The file is read on every call, so edits to it take effect on the next command.
                foreach (string satir in File.ReadAllLines(directorym + "ayarlar.txt"))
                {
                    string[] alan = satir.Split(';');
                    // Only lines whose first field equals the controller number are used; for 1, a
                    // line beginning "1;" matches and the KAYIT line does not.
                    if (alan[0].Trim() != Convert.ToString(kontrolcu)) continue;
                    using (TcpClient tcp = new TcpClient())
                    {
                        // Waits up to 2000 ms for the connection and returns with bytes still all
                        // zero on timeout; a failed connection throws from Wait and lands in the
                        // catch.
                        if (!tcp.ConnectAsync(alan[1].Trim(), Convert.ToInt32(alan[2].Trim())).Wait(2000)) return;
                        NetworkStream ns = tcp.GetStream();
                        // A read that gets nothing for 2000 ms throws IOException into the catch,
                        // leaving whatever already arrived in bytes.
                        ns.ReadTimeout = 2000;
                        ns.Write(ethtx9, 0, 9);
                        // Reads until the controller closes the connection and Read returns 0.
                        // Once 1024 bytes are in, the requested count is 0, Read returns 0, and
                        // the rest is not read.
                        int n = 0, k;
                        while ((k = ns.Read(bytes, n, bytes.Length - n)) > 0) n += k;
                    }
                    // Only the first matching line is tried, whether or not anything came back.
                    return;
                }
            }
            catch (Exception)
            {
                // Not reached or no answer in time: the caller sees that bytes[0] is not 49.
            }
        }

        /// <summary>
        /// Reads the card records on screen, from row ilk on, from controller 1 (command 7, the
        /// row number in bytes 1-2) and writes their fields into the rows. "0" means the
        /// controller holds no such record; no answer at all ends the pass.
        /// </summary>
        private void satirsor(int ilk)
        {
            // DisplayedRowCount(true) also counts partly shown rows, and RowCount - 1 leaves out
            // the new-row line.
            for (int s = ilk; s < ilk + dataGridView3.DisplayedRowCount(true) && s < dataGridView3.RowCount - 1; s++)
            {
                // The row number is split high byte first into bytes 1-2, e.g. row 300 gives 1 and
                // 44, and the checksum 7+1+44 = 52. s must stay below 65536, since Convert.ToByte
                // throws when s / 256 exceeds 255.
                ethtx9 = new byte[] { 7, Convert.ToByte(s / 256), Convert.ToByte(s % 256), 0, 0, 0, 0, 0, 9 };
                ethtx9[7] = Convert.ToByte((ethtx9[0] + ethtx9[1] + ethtx9[2] + ethtx9[3] + ethtx9[4] + ethtx9[5] + ethtx9[6]) % 256);

                no(1);

                // A zero first byte means no answer, so the pass stops instead of waiting again
                // for each remaining row.
                if (bytes[0] == 0) break;
                // The answer is followed by zero padding up to 1024 bytes, which TrimEnd('\0')
                // removes before the text is parsed.
                string kayit = Encoding.UTF8.GetString(bytes).TrimEnd('\0').Trim();
                if (kayit == "0") continue;
                string[] alan = kayit.Split(';');
                // Fields fill columns from 0. Fields beyond the column count are dropped, and
                // columns beyond the field count keep their old values.
                for (int k = 0; k < alan.Length && k < dataGridView3.ColumnCount; k++) dataGridView3[k, s].Value = alan[k].Trim();
            }
        }

        /// <summary>
        /// Hides the status text again on the third tick of timer1 and stops the timer.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            tools++;
            if (tools >= 3)
            {
                toolStripStatusLabel1.Visible = false;
                timer1.Enabled = false;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
