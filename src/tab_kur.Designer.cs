using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace CV_REJESTR
{
    public partial class tab_kur
    {
        private IContainer components;

        private LinkLabel lb_ref;
        private Button bt_save;
        private TextBox tb_kurs;
        private Label lab_kurs;
        private Label lab_plus;

        private static String tryb = "M";
        private static int er_lp = 0;

        private Panel pn_baza;
        private Label l_krs;
        private Label l_dat;
        private Label l_tab;
        private Label l_wal;
        private LinkLabel lab_ref;
        private Label lab_wal;
        private DataGridView grid_1;
        private Button bt_end;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent(){
            this.lb_ref = new System.Windows.Forms.LinkLabel();
            this.bt_save = new System.Windows.Forms.Button();
            this.tb_kurs = new System.Windows.Forms.TextBox();
            this.lab_kurs = new System.Windows.Forms.Label();
            this.lab_plus = new System.Windows.Forms.Label();
            this.pn_baza = new System.Windows.Forms.Panel();
            this.l_krs = new System.Windows.Forms.Label();
            this.l_dat = new System.Windows.Forms.Label();
            this.l_tab = new System.Windows.Forms.Label();
            this.l_wal = new System.Windows.Forms.Label();
            this.lab_ref = new System.Windows.Forms.LinkLabel();
            this.lab_wal = new System.Windows.Forms.Label();
            this.grid_1 = new System.Windows.Forms.DataGridView();
            this.bt_end = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.grid_1)).BeginInit();
            this.SuspendLayout();
            // 
            // lb_ref
            // 
            this.lb_ref.AutoSize = true;
            this.lb_ref.Location = new System.Drawing.Point(108, 4);
            this.lb_ref.Name = "lb_ref";
            this.lb_ref.Size = new System.Drawing.Size(117, 13);
            this.lb_ref.TabIndex = 89;
            this.lb_ref.TabStop = true;
            this.lb_ref.Text = "odśwież ostatni miesiąc";
            this.lb_ref.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lb_ref_LinkClicked);
            // 
            // bt_save
            // 
            this.bt_save.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_save.BackColor = System.Drawing.Color.White;
            this.bt_save.FlatAppearance.BorderSize = 0;
            this.bt_save.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.bt_save.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Silver;
            this.bt_save.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_save.Location = new System.Drawing.Point(582, 467);
            this.bt_save.Name = "bt_save";
            this.bt_save.Size = new System.Drawing.Size(75, 23);
            this.bt_save.TabIndex = 88;
            this.bt_save.Text = "Zapisz kurs";
            this.bt_save.UseVisualStyleBackColor = false;
            this.bt_save.Visible = false;
            this.bt_save.Click += new System.EventHandler(this.bt_save_Click);
            // 
            // tb_kurs
            // 
            this.tb_kurs.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_kurs.Location = new System.Drawing.Point(517, 468);
            this.tb_kurs.Name = "tb_kurs";
            this.tb_kurs.Size = new System.Drawing.Size(59, 20);
            this.tb_kurs.TabIndex = 87;
            this.tb_kurs.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tb_kurs.Visible = false;
            // 
            // lab_kurs
            // 
            this.lab_kurs.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lab_kurs.AutoSize = true;
            this.lab_kurs.Location = new System.Drawing.Point(520, 451);
            this.lab_kurs.Name = "lab_kurs";
            this.lab_kurs.Size = new System.Drawing.Size(35, 13);
            this.lab_kurs.TabIndex = 86;
            this.lab_kurs.Text = "label1";
            this.lab_kurs.Visible = false;
            // 
            // lab_plus
            // 
            this.lab_plus.AutoSize = true;
            this.lab_plus.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lab_plus.Location = new System.Drawing.Point(232, 5);
            this.lab_plus.Name = "lab_plus";
            this.lab_plus.Size = new System.Drawing.Size(56, 12);
            this.lab_plus.TabIndex = 85;
            this.lab_plus.Text = "+ 0 miesięcy";
            this.lab_plus.Visible = false;
            this.lab_plus.Click += new System.EventHandler(this.lab_plus_Click);
            // 
            // pn_baza
            // 
            this.pn_baza.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pn_baza.Location = new System.Drawing.Point(470, 41);
            this.pn_baza.Name = "pn_baza";
            this.pn_baza.Size = new System.Drawing.Size(187, 398);
            this.pn_baza.TabIndex = 84;
            // 
            // l_krs
            // 
            this.l_krs.Location = new System.Drawing.Point(449, 22);
            this.l_krs.Name = "l_krs";
            this.l_krs.Size = new System.Drawing.Size(137, 13);
            this.l_krs.TabIndex = 83;
            this.l_krs.Text = "Kurs średni: x.xxxx zł / XXX";
            this.l_krs.Visible = false;
            // 
            // l_dat
            // 
            this.l_dat.AutoSize = true;
            this.l_dat.Location = new System.Drawing.Point(348, 22);
            this.l_dat.Name = "l_dat";
            this.l_dat.Size = new System.Drawing.Size(82, 13);
            this.l_dat.TabIndex = 82;
            this.l_dat.Text = "Data: xxxx.xx.xx";
            this.l_dat.Visible = false;
            // 
            // l_tab
            // 
            this.l_tab.AutoSize = true;
            this.l_tab.Location = new System.Drawing.Point(212, 22);
            this.l_tab.Name = "l_tab";
            this.l_tab.Size = new System.Drawing.Size(75, 13);
            this.l_tab.TabIndex = 81;
            this.l_tab.Text = "Tabela: numer";
            this.l_tab.Visible = false;
            // 
            // l_wal
            // 
            this.l_wal.Location = new System.Drawing.Point(140, 22);
            this.l_wal.Name = "l_wal";
            this.l_wal.Size = new System.Drawing.Size(68, 13);
            this.l_wal.TabIndex = 80;
            this.l_wal.Text = "Waluta: PLN";
            this.l_wal.Visible = false;
            // 
            // lab_ref
            // 
            this.lab_ref.AutoSize = true;
            this.lab_ref.Location = new System.Drawing.Point(5, 4);
            this.lab_ref.Name = "lab_ref";
            this.lab_ref.Size = new System.Drawing.Size(97, 13);
            this.lab_ref.TabIndex = 79;
            this.lab_ref.TabStop = true;
            this.lab_ref.Text = "pobierz nowe dane";
            this.lab_ref.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lab_ref_LinkClicked);
            // 
            // lab_wal
            // 
            this.lab_wal.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lab_wal.Location = new System.Drawing.Point(4, 17);
            this.lab_wal.Name = "lab_wal";
            this.lab_wal.Size = new System.Drawing.Size(99, 24);
            this.lab_wal.TabIndex = 78;
            this.lab_wal.Text = "PLN";
            // 
            // grid_1
            // 
            this.grid_1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grid_1.BackgroundColor = System.Drawing.SystemColors.ControlLight;
            this.grid_1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grid_1.Location = new System.Drawing.Point(8, 41);
            this.grid_1.Name = "grid_1";
            this.grid_1.Size = new System.Drawing.Size(456, 447);
            this.grid_1.TabIndex = 77;
            // 
            // bt_end
            // 
            this.bt_end.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_end.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.bt_end.FlatAppearance.BorderSize = 0;
            this.bt_end.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.bt_end.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Silver;
            this.bt_end.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_end.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bt_end.Location = new System.Drawing.Point(590, 5);
            this.bt_end.Name = "bt_end";
            this.bt_end.Size = new System.Drawing.Size(69, 32);
            this.bt_end.TabIndex = 76;
            this.bt_end.Text = "Zamknij";
            this.bt_end.UseVisualStyleBackColor = false;
            this.bt_end.Click += new System.EventHandler(this.bt_end_Click);
            // 
            // tab_kur
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(664, 497);
            this.Controls.Add(this.lb_ref);
            this.Controls.Add(this.bt_save);
            this.Controls.Add(this.tb_kurs);
            this.Controls.Add(this.lab_kurs);
            this.Controls.Add(this.lab_plus);
            this.Controls.Add(this.pn_baza);
            this.Controls.Add(this.l_krs);
            this.Controls.Add(this.l_dat);
            this.Controls.Add(this.l_tab);
            this.Controls.Add(this.l_wal);
            this.Controls.Add(this.lab_ref);
            this.Controls.Add(this.lab_wal);
            this.Controls.Add(this.grid_1);
            this.Controls.Add(this.bt_end);
            this.KeyPreview = true;
            this.Name = "tab_kur";
            this.Text = "tab_kur";
            this.Activated += new System.EventHandler(this.tab_kur_Activated);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tab_kur_KeyPress);
            ((System.ComponentModel.ISupportInitialize)(this.grid_1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }


    }
}
