using System.Windows.Forms;

namespace EVVOLIN
{
    partial class Form1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabControl1 = new TabControl();
            this.tabPage1 = new TabPage();
            this.tabPage2 = new TabPage();
            this.dataGridView8 = new DataGridView();
            this.dataGridView3 = new DataGridView();
            this.contextMenuStrip1 = new ContextMenuStrip(this.components);
            this.seçiliSatırlarınGRUPKolonunuToolStripMenuItem = new ToolStripMenuItem();
            this.seçiliSatırlarınTARİHKolonunuİlkSeçileneEşitleToolStripMenuItem = new ToolStripMenuItem();
            this.seçiliSatırlarınKONTURKolonunuİlkSeçileneEşitleToolStripMenuItem = new ToolStripMenuItem();
            this.seçiliSatırlarınANTİPASKolonunuİlkSeçileneEşitleToolStripMenuItem = new ToolStripMenuItem();
            this.button56 = new Button();
            this.statusStrip1 = new StatusStrip();
            this.toolStripProgressBar1 = new ToolStripProgressBar();
            this.toolStripStatusLabel1 = new ToolStripStatusLabel();
            this.timer11 = new Timer(this.components);
            this.timer1 = new Timer(this.components);
            this.Column1 = new DataGridViewTextBoxColumn();
            this.Column2 = new DataGridViewTextBoxColumn();
            this.Column3 = new DataGridViewTextBoxColumn();
            this.Column4 = new DataGridViewTextBoxColumn();
            this.Column5 = new DataGridViewTextBoxColumn();
            this.Column6 = new DataGridViewTextBoxColumn();
            this.Column7 = new DataGridViewTextBoxColumn();
            this.Column8 = new DataGridViewTextBoxColumn();
            this.Column9 = new DataGridViewTextBoxColumn();
            this.Column10 = new DataGridViewTextBoxColumn();
            this.Column11 = new DataGridViewTextBoxColumn();
            this.Column12 = new DataGridViewTextBoxColumn();
            this.Column13 = new DataGridViewTextBoxColumn();
            this.Column14 = new DataGridViewTextBoxColumn();
            this.Column15 = new DataGridViewTextBoxColumn();
            this.Column16 = new DataGridViewTextBoxColumn();
            this.Column17 = new DataGridViewTextBoxColumn();
            this.Column18 = new DataGridViewTextBoxColumn();
            this.Column19 = new DataGridViewTextBoxColumn();
            this.Column20 = new DataGridViewTextBoxColumn();
            this.Column21 = new DataGridViewTextBoxColumn();
            this.Column22 = new DataGridViewTextBoxColumn();
            this.Column23 = new DataGridViewTextBoxColumn();
            this.Column24 = new DataGridViewTextBoxColumn();
            this.Column25 = new DataGridViewTextBoxColumn();
            this.Column26 = new DataGridViewTextBoxColumn();
            this.Column27 = new DataGridViewTextBoxColumn();
            this.Column28 = new DataGridViewTextBoxColumn();
            this.Column29 = new DataGridViewTextBoxColumn();
            this.Column30 = new DataGridViewTextBoxColumn();
            this.Column31 = new DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView3)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Dock = DockStyle.Fill;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.dataGridView8);
            this.tabPage1.Text = "GRUP AYARLARI";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.dataGridView3);
            this.tabPage2.Text = "KARTLAR";
            // 
            // dataGridView8
            // 
            this.dataGridView8.Columns.AddRange(new DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4,
            this.Column5,
            this.Column6,
            this.Column7,
            this.Column8,
            this.Column9,
            this.Column10,
            this.Column11});
            this.dataGridView8.Dock = DockStyle.Fill;
            this.dataGridView8.CellEndEdit += new DataGridViewCellEventHandler(this.dataGridView8_CellEndEdit);
            this.dataGridView8.MouseDown += new MouseEventHandler(this.dataGridView8_MouseDown);
            this.Column1.HeaderText = "İNDEX";
            this.Column2.HeaderText = "TARİH BAŞLAMA";
            this.Column3.HeaderText = "TARİH BİTİŞ";
            this.Column4.HeaderText = "TANIM 2";
            this.Column5.HeaderText = "ADRES";
            this.Column6.HeaderText = "KONT";
            this.Column7.HeaderText = "KONTROL İNDEX";
            this.Column8.HeaderText = "PRİM";
            this.Column9.HeaderText = "SAAT EK";
            this.Column10.HeaderText = "KİLİTLİ";
            this.Column11.HeaderText = "ANTİPAS";
            // 
            // dataGridView3
            // 
            this.dataGridView3.Columns.AddRange(new DataGridViewColumn[] {
            this.Column12,
            this.Column13,
            this.Column14,
            this.Column15,
            this.Column16,
            this.Column17,
            this.Column18,
            this.Column19,
            this.Column20,
            this.Column21,
            this.Column22,
            this.Column23,
            this.Column24,
            this.Column25,
            this.Column26,
            this.Column27,
            this.Column28,
            this.Column29,
            this.Column30,
            this.Column31});
            this.dataGridView3.Dock = DockStyle.Fill;
            this.dataGridView3.ContextMenuStrip = this.contextMenuStrip1;
            this.dataGridView3.Scroll += new ScrollEventHandler(this.dataGridView3_Scroll);
            this.Column12.HeaderText = "0";
            this.Column13.HeaderText = "1";
            this.Column14.HeaderText = "2";
            this.Column15.HeaderText = "GRUP";
            this.Column16.HeaderText = "TARİH";
            this.Column17.HeaderText = "KONTUR";
            this.Column18.HeaderText = "6";
            this.Column19.HeaderText = "7";
            this.Column20.HeaderText = "8";
            this.Column21.HeaderText = "9";
            this.Column22.HeaderText = "10";
            this.Column23.HeaderText = "11";
            this.Column24.HeaderText = "12";
            this.Column25.HeaderText = "13";
            this.Column26.HeaderText = "14";
            this.Column27.HeaderText = "15";
            this.Column28.HeaderText = "16";
            this.Column29.HeaderText = "17";
            this.Column30.HeaderText = "18";
            this.Column31.HeaderText = "ANTİPAS";
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new ToolStripItem[] {
            this.seçiliSatırlarınGRUPKolonunuToolStripMenuItem,
            this.seçiliSatırlarınTARİHKolonunuİlkSeçileneEşitleToolStripMenuItem,
            this.seçiliSatırlarınKONTURKolonunuİlkSeçileneEşitleToolStripMenuItem,
            this.seçiliSatırlarınANTİPASKolonunuİlkSeçileneEşitleToolStripMenuItem});
            // 
            // seçiliSatırlarınGRUPKolonunuToolStripMenuItem
            // 
            this.seçiliSatırlarınGRUPKolonunuToolStripMenuItem.Text = "Seçili satırların GRUP kolonunu ilk seçilene eşitle";
            this.seçiliSatırlarınGRUPKolonunuToolStripMenuItem.Click += new System.EventHandler(this.seçiliSatırlarınGRUPKolonunuToolStripMenuItem_Click);
            // 
            // seçiliSatırlarınTARİHKolonunuİlkSeçileneEşitleToolStripMenuItem
            // 
            this.seçiliSatırlarınTARİHKolonunuİlkSeçileneEşitleToolStripMenuItem.Text = "Seçili satırların TARİH kolonunu ilk seçilene eşitle";
            this.seçiliSatırlarınTARİHKolonunuİlkSeçileneEşitleToolStripMenuItem.Click += new System.EventHandler(this.seçiliSatırlarınTARİHKolonunuİlkSeçileneEşitleToolStripMenuItem_Click);
            // 
            // seçiliSatırlarınKONTURKolonunuİlkSeçileneEşitleToolStripMenuItem
            // 
            this.seçiliSatırlarınKONTURKolonunuİlkSeçileneEşitleToolStripMenuItem.Text = "Seçili satırların KONTUR kolonunu ilk seçilene eşitle";
            this.seçiliSatırlarınKONTURKolonunuİlkSeçileneEşitleToolStripMenuItem.Click += new System.EventHandler(this.seçiliSatırlarınKONTURKolonunuİlkSeçileneEşitleToolStripMenuItem_Click);
            // 
            // seçiliSatırlarınANTİPASKolonunuİlkSeçileneEşitleToolStripMenuItem
            // 
            this.seçiliSatırlarınANTİPASKolonunuİlkSeçileneEşitleToolStripMenuItem.Text = "Seçili satırların ANTİPAS kolonunu ilk seçilene eşitle";
            this.seçiliSatırlarınANTİPASKolonunuİlkSeçileneEşitleToolStripMenuItem.Click += new System.EventHandler(this.seçiliSatırlarınANTİPASKolonunuİlkSeçileneEşitleToolStripMenuItem_Click);
            // 
            // button56
            // 
            this.button56.Dock = DockStyle.Top;
            this.button56.Text = "KAPASİTE SIFIRLA";
            this.button56.Click += new System.EventHandler(this.button56_Click_1);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new ToolStripItem[] {
            this.toolStripProgressBar1,
            this.toolStripStatusLabel1});
            // 
            // timer11
            // 
            this.timer11.Interval = 300;
            this.timer11.Tick += new System.EventHandler(this.timer11_Tick);
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // Form1
            // 
            this.ClientSize = new System.Drawing.Size(900, 600);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.button56);
            this.Controls.Add(this.statusStrip1);
            this.Text = "EVVOLIN";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView3)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private DataGridView dataGridView8;
        private DataGridView dataGridView3;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem seçiliSatırlarınGRUPKolonunuToolStripMenuItem;
        private ToolStripMenuItem seçiliSatırlarınTARİHKolonunuİlkSeçileneEşitleToolStripMenuItem;
        private ToolStripMenuItem seçiliSatırlarınKONTURKolonunuİlkSeçileneEşitleToolStripMenuItem;
        private ToolStripMenuItem seçiliSatırlarınANTİPASKolonunuİlkSeçileneEşitleToolStripMenuItem;
        private Button button56;
        private StatusStrip statusStrip1;
        private ToolStripProgressBar toolStripProgressBar1;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private Timer timer11;
        private Timer timer1;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column3;
        private DataGridViewTextBoxColumn Column4;
        private DataGridViewTextBoxColumn Column5;
        private DataGridViewTextBoxColumn Column6;
        private DataGridViewTextBoxColumn Column7;
        private DataGridViewTextBoxColumn Column8;
        private DataGridViewTextBoxColumn Column9;
        private DataGridViewTextBoxColumn Column10;
        private DataGridViewTextBoxColumn Column11;
        private DataGridViewTextBoxColumn Column12;
        private DataGridViewTextBoxColumn Column13;
        private DataGridViewTextBoxColumn Column14;
        private DataGridViewTextBoxColumn Column15;
        private DataGridViewTextBoxColumn Column16;
        private DataGridViewTextBoxColumn Column17;
        private DataGridViewTextBoxColumn Column18;
        private DataGridViewTextBoxColumn Column19;
        private DataGridViewTextBoxColumn Column20;
        private DataGridViewTextBoxColumn Column21;
        private DataGridViewTextBoxColumn Column22;
        private DataGridViewTextBoxColumn Column23;
        private DataGridViewTextBoxColumn Column24;
        private DataGridViewTextBoxColumn Column25;
        private DataGridViewTextBoxColumn Column26;
        private DataGridViewTextBoxColumn Column27;
        private DataGridViewTextBoxColumn Column28;
        private DataGridViewTextBoxColumn Column29;
        private DataGridViewTextBoxColumn Column30;
        private DataGridViewTextBoxColumn Column31;
    }
}
