/*
 * Drives Form1 through its private controls, reached by reflection, using ayarlar.txt and
 * gruplar.txt in the test base directory and, where a controller is needed, Kontrolcu.Dinle on a
 * loopback port served from a background thread. Each test starts clean: the constructor deletes
 * gruplar.txt and points ayarlar.txt at port 1, and Dispose closes the form and stops any
 * listener. Cevapla answers message boxes with a timer, and Bekle waits for asynchronous results
 * while pumping messages so the form's timers and events still run.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using EVVOLIN;
using Xunit;

public class Form1Testleri : IDisposable
{
    /// <summary>
    /// File names are appended to this path directly, with no separator added.
    /// </summary>
    static readonly string klasor = AppDomain.CurrentDomain.BaseDirectory;
    Form1 form;
    TcpListener dinleyici;

    public Form1Testleri()
    {
        File.Delete(klasor + "gruplar.txt");
        Ayarlar(1);   // nothing listens on port 1
    }

    public void Dispose()
    {
        if (form != null) form.Dispose();
        if (dinleyici != null) dinleyici.Stop();
    }

    static void Ayarlar(int port)
    {
        // Each call overwrites the whole file, so the last call decides which port the form finds;
        // the port is the third field of the first line.
        File.WriteAllText(klasor + "ayarlar.txt", "1;127.0.0.1;" + port + "\nKAYIT;80\n");
    }

    // Starts the controller stand-in on a free port of this machine and points ayarlar.txt at it.
    void Kontrolcu(string kayitlar)
    {
        // Port 0 makes the system pick a free port, which is read back from LocalEndpoint once
        // Start has bound it.
        dinleyici = new TcpListener(IPAddress.Loopback, 0);
        dinleyici.Start();
        // The thread is a background one so it cannot keep the test process alive; the catch
        // absorbs the exception Dinle gets when Dispose or a test stops the listener.
        new Thread(() => { try { EVVOLIN.Kontrolcu.Dinle(dinleyici, kayitlar); } catch (Exception) { } }) { IsBackground = true }.Start();
        Ayarlar(((IPEndPoint)dinleyici.LocalEndpoint).Port);
    }

    void Ac()
    {
        form = new Form1();
        form.Show();
        Application.DoEvents();
    }

    T Alan<T>(string ad)
    {
        // A misspelled field name makes GetField return null, and the test then fails with a
        // NullReferenceException.
        return (T)typeof(Form1).GetField(ad, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
    }

    static bool Bekle(Func<bool> kosul)
    {
        DateTime son = DateTime.Now.AddSeconds(15);
        // Polls every 10 ms for up to 15 seconds; the final call to kosul means a condition that
        // turns true at the deadline still passes.
        while (!kosul() && DateTime.Now < son) { Application.DoEvents(); Thread.Sleep(10); }
        return kosul();
    }

    // Under Mono a message box is a form in Application.OpenForms: a timer answers it as a user
    // would and returns its caption.
    static string Cevapla(DialogResult cevap, Action islem)
    {
        string baslik = null;
        // A Windows Forms timer only ticks while a message loop runs, here the modal loop of the
        // box that islem opens. The first open form that is not Form1 is taken as the box; it gets
        // one answer, and the timer then stops. baslik stays null if no box appeared.
        System.Windows.Forms.Timer t = new System.Windows.Forms.Timer { Interval = 100 };
        t.Tick += (s, e) =>
        {
            for (int i = 0; i < Application.OpenForms.Count; i++)
                if (!(Application.OpenForms[i] is Form1)) { baslik = Application.OpenForms[i].Text; Application.OpenForms[i].DialogResult = cevap; t.Stop(); break; }
        };
        t.Start();
        islem();
        t.Dispose();
        return baslik;
    }

    static string Satir(params string[] alan)
    {
        return string.Join(";", alan);
    }

    static object[] Hucreler(DataGridView g, int satir)
    {
        object[] d = new object[g.ColumnCount];
        for (int k = 0; k < d.Length; k++) d[k] = g[k, satir].Value;
        return d;
    }

    [Fact]
    public void Acilista_gruplar_txt_okunur()
    {
        File.WriteAllLines(klasor + "gruplar.txt", new[] {
            Satir("1     ", "01.01.26    ", "31.12 ", "A           ", "B     ", "C           ", "D     ", "E           ", "F     ", "1           ", "0     "),
            Satir("2     ", "02.02.26    ", "", "", "", "", "", "", "", "", "1     ") });
        Ac();
        DataGridView g = Alan<DataGridView>("dataGridView8");
        // Two file lines plus the grid's empty new-row line give 3. The cells come back with
        // trailing spaces trimmed.
        Assert.Equal(3, g.RowCount);
        Assert.Equal(new object[] { "1", "01.01.26", "31.12", "A", "B", "C", "D", "E", "F", "1", "0" }, Hucreler(g, 0));
        Assert.Equal(new object[] { "2", "02.02.26", "", "", "", "", "", "", "", "", "1" }, Hucreler(g, 1));
    }

    [Fact]
    public void Hucre_duzenlenince_gruplar_txt_sabit_genislikle_yazilir()
    {
        Ac();
        DataGridView g = Alan<DataGridView>("dataGridView8");
        g.Rows.Add("7", "01.01.26", "31.12", "TANIM", "AD", "K", "3", "P", "S", "1", "0");
        g.Rows.Add("9", "", "X");
        g.Rows.Add("8", "02.02.26");
        g.CurrentCell = g[2, 0];
        g.BeginEdit(true);
        g.EndEdit();
        // Fields are padded to widths 6 and 12 in turn. The row with an empty date ("9") is left
        // out. The first field is the grid row index plus one: "7" at row 0 becomes 1, and "8" at
        // row 2 becomes 3.
        Assert.Equal(new[] { "1     ;01.01.26    ;31.12 ;TANIM       ;AD    ;K           ;3     ;P           ;S     ;1           ;0     ",
            "3     ;02.02.26    ;      ;            ;      ;            ;      ;            ;      ;            ;      " },
            File.ReadAllLines(klasor + "gruplar.txt"));
    }

    [Fact]
    public void Sag_tikla_satir_sorulup_silinir()
    {
        Ac();
        DataGridView g = Alan<DataGridView>("dataGridView8");
        g.Rows.Add("1", "01.01.26");
        g.Rows.Add("2", "");
        g.Rows.Add("3", "02.02.26");
        MethodInfo fareBasildi = typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance);
        System.Drawing.Rectangle r = g.GetCellDisplayRectangle(1, 0, false);
        MouseEventArgs sag = new MouseEventArgs(MouseButtons.Right, 1, r.X + 5, r.Y + 5, 0);

        g.CurrentCell = g[1, 0];
        // OnMouseDown is protected, so the right click is sent by reflection over cell (1,0).
        // Cancel keeps all rows, yet the file is still written with the two dated rows.
        Assert.Equal("SATIR SİL", Cevapla(DialogResult.Cancel, () => fareBasildi.Invoke(g, new object[] { sag })));
        Assert.Equal(4, g.RowCount);
        Assert.Equal(2, File.ReadAllLines(klasor + "gruplar.txt").Length);

        g.CurrentCell = g[1, 0];
        // OK removes row 0. Row "3" is then at index 1, so it is written as 2.
        Assert.Equal("SATIR SİL", Cevapla(DialogResult.OK, () => fareBasildi.Invoke(g, new object[] { sag })));
        Assert.Equal(3, g.RowCount);
        Assert.Equal(new[] { "2     ;02.02.26    ;      ;            ;      ;            ;      ;            ;      ;            ;      " },
            File.ReadAllLines(klasor + "gruplar.txt"));
    }

    [Fact]
    public void Menu_ilk_secilen_degeri_secili_hucrelere_kopyalar()
    {
        Ac();
        DataGridView g = Alan<DataGridView>("dataGridView3");
        // These columns pair with menu items 0 to 3 in order. With rows 2 and 4 selected, row 2's
        // "b" is copied to row 4, and unselected row 1 keeps "a".
        int[] kolonlar = { 3, 4, 5, 19 };
        for (int m = 0; m < kolonlar.Length; m++)
        {
            int k = kolonlar[m];
            g[k, 1].Value = "a"; g[k, 2].Value = "b"; g[k, 4].Value = "c";
            g.ClearSelection();
            g[k, 2].Selected = true; g[k, 4].Selected = true;
            g.ContextMenuStrip.Items[m].PerformClick();
            Assert.Equal(new object[] { "a", "b", "b" }, new[] { g[k, 1].Value, g[k, 2].Value, g[k, 4].Value });
        }

        g.ClearSelection();
        g[0, 4].Selected = true;
        g[3, 4].Value = "c";
        // A selection in column 0 is refused with a box captioned HATA, and the column is left
        // unchanged.
        Assert.Equal("HATA", Cevapla(DialogResult.OK, () => g.ContextMenuStrip.Items[0].PerformClick()));
        Assert.Equal(new object[] { "a", "b", "c" }, new[] { g[3, 1].Value, g[3, 2].Value, g[3, 4].Value });
    }

    [Fact]
    public void Kapasite_sifirlanir_ya_da_hata_gosterilir_ve_yazi_kaybolur()
    {
        Ac();
        Button dugme = Alan<Button>("button56");
        ToolStripStatusLabel yazi = Alan<ToolStripStatusLabel>("toolStripStatusLabel1");

        Kontrolcu(null);
        dugme.PerformClick();
        Assert.Equal("Kapasite sıfırlandı ...", yazi.Text);

        // Once the listener stops, the connection fails, so the error text appears and must hide
        // itself within Bekle's 15 seconds.
        dinleyici.Stop();
        dugme.PerformClick();
        Assert.Equal("İşlem tamamlanamadı tekrar deneyiniz ...", yazi.Text);
        Assert.True(yazi.Visible);
        Assert.True(Bekle(() => !yazi.Visible));
    }

    [Fact]
    public void Kaydirilan_kart_satirlari_kontrolcuden_okunur()
    {
        string kayitlar = Path.GetTempFileName();
        string[] satirlar = new string[40];
        // The 20 fields match the grid's 20 columns, with padding spaces that the grid shows
        // trimmed: K at 0, G at 3 and 1 at 19.
        for (int n = 0; n < satirlar.Length; n++) satirlar[n] = " K" + n + " ;;;G" + n + " ;;;;;;;;;;;;;;;; 1 ";
        File.WriteAllLines(kayitlar, satirlar);
        Kontrolcu(kayitlar);
        Ac();
        Alan<TabControl>("tabControl1").SelectedIndex = 1;
        DataGridView g = Alan<DataGridView>("dataGridView3");
        Assert.True(Bekle(() => "K0".Equals(g[0, 0].Value)));

        MethodInfo tekerlek = typeof(Control).GetMethod("OnMouseWheel", BindingFlags.NonPublic | BindingFlags.Instance);
        // A wheel delta of -120 scrolls down one notch. The loop stops once row 30 is displayed or
        // after 50 notches.
        for (int i = 0; i < 50 && g.Rows.GetFirstRow(DataGridViewElementStates.Displayed) < 30; i++)
        {
            tekerlek.Invoke(g, new object[] { new MouseEventArgs(MouseButtons.None, 0, 10, 10, -120) });
            Application.DoEvents();
        }
        int ilk = g.Rows.GetFirstRow(DataGridViewElementStates.Displayed);
        Assert.True(Bekle(() => "K39".Equals(g[0, 39].Value)));
        for (int s = ilk; s < ilk + g.DisplayedRowCount(false); s++)
        {
            if (s < 40) Assert.Equal(new object[] { "K" + s, "", "", "G" + s, "1" }, new[] { g[0, s].Value, g[1, s].Value, g[2, s].Value, g[3, s].Value, g[19, s].Value });
            else Assert.Null(g[0, s].Value);
        }
        File.Delete(kayitlar);
    }

    [Fact]
    public void Cevap_vermeyen_kontrolcu_bir_kez_beklenir()
    {
        dinleyici = new TcpListener(IPAddress.Loopback, 0);
        // Connections wait in the backlog and are never accepted, so the form must give up by
        // itself: timer11 has to turn off within 1 to 8 seconds with no card row filled.
        dinleyici.Start();   // takes connections but never answers
        Ayarlar(((IPEndPoint)dinleyici.LocalEndpoint).Port);
        Ac();
        System.Diagnostics.Stopwatch sure = System.Diagnostics.Stopwatch.StartNew();
        Assert.True(Bekle(() => !Alan<System.Windows.Forms.Timer>("timer11").Enabled));
        Assert.InRange(sure.Elapsed.TotalSeconds, 1, 8);
        Assert.Null(Alan<DataGridView>("dataGridView3")[0, 0].Value);
    }
}
