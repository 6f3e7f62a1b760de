namespace CV_REJESTR
{
    partial class Form_REJESTR
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lab_lic = new System.Windows.Forms.Label();
            this.lab_user = new System.Windows.Forms.Label();
            this.pn_login = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.tb_pass = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tb_login = new System.Windows.Forms.TextBox();
            this.bt_log = new System.Windows.Forms.Button();
            this.pcb_logo = new System.Windows.Forms.PictureBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lb_clear = new System.Windows.Forms.LinkLabel();
            this.lb_do = new System.Windows.Forms.LinkLabel();
            this.dtp_do = new System.Windows.Forms.DateTimePicker();
            this.lb_stat = new System.Windows.Forms.Label();
            this.lab_ver = new System.Windows.Forms.LinkLabel();
            this.lab_firma = new System.Windows.Forms.Label();
            this.dtp_od = new System.Windows.Forms.DateTimePicker();
            this.lb_ref = new System.Windows.Forms.LinkLabel();
            this.tb_seek = new System.Windows.Forms.TextBox();
            this.tbc_main = new System.Windows.Forms.TabControl();
            this.tab_NEW = new System.Windows.Forms.TabPage();
            this.spc_main = new System.Windows.Forms.SplitContainer();
            this.grid_rec = new System.Windows.Forms.DataGridView();
            this.spc_info = new System.Windows.Forms.SplitContainer();
            this.rt_rec = new System.Windows.Forms.RichTextBox();
            this.rt_info = new System.Windows.Forms.RichTextBox();
            this.tab_ALL = new System.Windows.Forms.TabPage();
            this.grid_main = new System.Windows.Forms.DataGridView();
            this.bt_ktr = new System.Windows.Forms.Button();
            this.bt_prac = new System.Windows.Forms.Button();
            this.bt_new = new System.Windows.Forms.Button();
            this.pn_login.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcb_logo)).BeginInit();
            this.panel1.SuspendLayout();
            this.tbc_main.SuspendLayout();
            this.tab_NEW.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spc_main)).BeginInit();
            this.spc_main.Panel1.SuspendLayout();
            this.spc_main.Panel2.SuspendLayout();
            this.spc_main.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid_rec)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spc_info)).BeginInit();
            this.spc_info.Panel1.SuspendLayout();
            this.spc_info.Panel2.SuspendLayout();
            this.spc_info.SuspendLayout();
            this.tab_ALL.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid_main)).BeginInit();
            this.SuspendLayout();
            // 
            // lab_lic
            // 
            this.lab_lic.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lab_lic.BackColor = System.Drawing.Color.Transparent;
            this.lab_lic.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.lab_lic.Location = new System.Drawing.Point(966, 5);
            this.lab_lic.Name = "lab_lic";
            this.lab_lic.Size = new System.Drawing.Size(212, 14);
            this.lab_lic.TabIndex = 78;
            this.lab_lic.Text = "Licencja";
            this.lab_lic.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lab_lic.Visible = false;
            this.lab_lic.DoubleClick += new System.EventHandler(this.lab_lic_DoubleClick);
            // 
            // lab_user
            // 
            this.lab_user.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lab_user.BackColor = System.Drawing.Color.Transparent;
            this.lab_user.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lab_user.Location = new System.Drawing.Point(90, 5);
            this.lab_user.Name = "lab_user";
            this.lab_user.Size = new System.Drawing.Size(563, 23);
            this.lab_user.TabIndex = 80;
            this.lab_user.Text = "Czerwony Kapturek";
            this.lab_user.Visible = false;
            // 
            // pn_login
            // 
            this.pn_login.BackColor = System.Drawing.Color.Yellow;
            this.pn_login.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pn_login.Controls.Add(this.label2);
            this.pn_login.Controls.Add(this.tb_pass);
            this.pn_login.Controls.Add(this.label1);
            this.pn_login.Controls.Add(this.tb_login);
            this.pn_login.Location = new System.Drawing.Point(4, 4);
            this.pn_login.Name = "pn_login";
            this.pn_login.Size = new System.Drawing.Size(337, 29);
            this.pn_login.TabIndex = 81;
            this.pn_login.Visible = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(169, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(44, 13);
            this.label2.TabIndex = 10;
            this.label2.Text = "HASŁO";
            // 
            // tb_pass
            // 
            this.tb_pass.Location = new System.Drawing.Point(215, 4);
            this.tb_pass.MaxLength = 20;
            this.tb_pass.Name = "tb_pass";
            this.tb_pass.PasswordChar = '*';
            this.tb_pass.Size = new System.Drawing.Size(111, 20);
            this.tb_pass.TabIndex = 9;
            this.tb_pass.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_pass_KeyPress);
            this.tb_pass.Leave += new System.EventHandler(this.tb_pass_Leave);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(40, 13);
            this.label1.TabIndex = 8;
            this.label1.Text = "LOGIN";
            // 
            // tb_login
            // 
            this.tb_login.Location = new System.Drawing.Point(52, 4);
            this.tb_login.Name = "tb_login";
            this.tb_login.Size = new System.Drawing.Size(111, 20);
            this.tb_login.TabIndex = 6;
            this.tb_login.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_login_KeyPress);
            // 
            // bt_log
            // 
            this.bt_log.Location = new System.Drawing.Point(6, 3);
            this.bt_log.Name = "bt_log";
            this.bt_log.Size = new System.Drawing.Size(78, 25);
            this.bt_log.TabIndex = 82;
            this.bt_log.TabStop = false;
            this.bt_log.Text = "WYLOGUJ";
            this.bt_log.UseVisualStyleBackColor = true;
            this.bt_log.Visible = false;
            this.bt_log.Click += new System.EventHandler(this.bt_log_Click);
            // 
            // pcb_logo
            // 
            this.pcb_logo.Location = new System.Drawing.Point(745, 22);
            this.pcb_logo.Name = "pcb_logo";
            this.pcb_logo.Size = new System.Drawing.Size(275, 87);
            this.pcb_logo.TabIndex = 83;
            this.pcb_logo.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.lb_clear);
            this.panel1.Controls.Add(this.lb_do);
            this.panel1.Controls.Add(this.dtp_do);
            this.panel1.Controls.Add(this.lb_stat);
            this.panel1.Controls.Add(this.lab_ver);
            this.panel1.Controls.Add(this.lab_firma);
            this.panel1.Controls.Add(this.dtp_od);
            this.panel1.Controls.Add(this.lb_ref);
            this.panel1.Controls.Add(this.tb_seek);
            this.panel1.Location = new System.Drawing.Point(3, 515);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1177, 41);
            this.panel1.TabIndex = 84;
            // 
            // lb_clear
            // 
            this.lb_clear.AutoSize = true;
            this.lb_clear.Enabled = false;
            this.lb_clear.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lb_clear.Location = new System.Drawing.Point(448, 2);
            this.lb_clear.Name = "lb_clear";
            this.lb_clear.Size = new System.Drawing.Size(23, 24);
            this.lb_clear.TabIndex = 79;
            this.lb_clear.TabStop = true;
            this.lb_clear.Text = "C";
            this.lb_clear.Visible = false;
            this.lb_clear.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lb_clear_LinkClicked);
            // 
            // lb_do
            // 
            this.lb_do.AutoSize = true;
            this.lb_do.Enabled = false;
            this.lb_do.Location = new System.Drawing.Point(328, 9);
            this.lb_do.Name = "lb_do";
            this.lb_do.Size = new System.Drawing.Size(19, 13);
            this.lb_do.TabIndex = 78;
            this.lb_do.TabStop = true;
            this.lb_do.Text = "do";
            this.lb_do.Visible = false;
            // 
            // dtp_do
            // 
            this.dtp_do.CustomFormat = "yyyy-MM-dd";
            this.dtp_do.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp_do.Location = new System.Drawing.Point(349, 5);
            this.dtp_do.Name = "dtp_do";
            this.dtp_do.Size = new System.Drawing.Size(93, 20);
            this.dtp_do.TabIndex = 67;
            this.dtp_do.TabStop = false;
            this.dtp_do.Visible = false;
            // 
            // lb_stat
            // 
            this.lb_stat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lb_stat.Location = new System.Drawing.Point(1101, 2);
            this.lb_stat.Name = "lb_stat";
            this.lb_stat.Size = new System.Drawing.Size(73, 14);
            this.lb_stat.TabIndex = 77;
            this.lb_stat.Text = "...";
            this.lb_stat.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lab_ver
            // 
            this.lab_ver.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lab_ver.BackColor = System.Drawing.Color.Transparent;
            this.lab_ver.Location = new System.Drawing.Point(1104, 24);
            this.lab_ver.Name = "lab_ver";
            this.lab_ver.Size = new System.Drawing.Size(69, 14);
            this.lab_ver.TabIndex = 76;
            this.lab_ver.TabStop = true;
            this.lab_ver.Text = "v.1.00a";
            this.lab_ver.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lab_firma
            // 
            this.lab_firma.ForeColor = System.Drawing.Color.Green;
            this.lab_firma.Location = new System.Drawing.Point(3, 28);
            this.lab_firma.Name = "lab_firma";
            this.lab_firma.Size = new System.Drawing.Size(439, 13);
            this.lab_firma.TabIndex = 75;
            this.lab_firma.Text = "Firma";
            // 
            // dtp_od
            // 
            this.dtp_od.CustomFormat = "yyyy-MM-dd";
            this.dtp_od.Location = new System.Drawing.Point(113, 5);
            this.dtp_od.Name = "dtp_od";
            this.dtp_od.Size = new System.Drawing.Size(212, 20);
            this.dtp_od.TabIndex = 66;
            this.dtp_od.TabStop = false;
            this.dtp_od.Visible = false;
            // 
            // lb_ref
            // 
            this.lb_ref.AutoSize = true;
            this.lb_ref.Enabled = false;
            this.lb_ref.Location = new System.Drawing.Point(448, 24);
            this.lb_ref.Name = "lb_ref";
            this.lb_ref.Size = new System.Drawing.Size(45, 13);
            this.lb_ref.TabIndex = 74;
            this.lb_ref.TabStop = true;
            this.lb_ref.Text = "odśwież";
            this.lb_ref.Visible = false;
            // 
            // tb_seek
            // 
            this.tb_seek.Location = new System.Drawing.Point(6, 5);
            this.tb_seek.Name = "tb_seek";
            this.tb_seek.Size = new System.Drawing.Size(101, 20);
            this.tb_seek.TabIndex = 68;
            this.tb_seek.TextChanged += new System.EventHandler(this.tb_seek_TextChanged);
            // 
            // tbc_main
            // 
            this.tbc_main.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbc_main.Controls.Add(this.tab_NEW);
            this.tbc_main.Controls.Add(this.tab_ALL);
            this.tbc_main.Location = new System.Drawing.Point(4, 115);
            this.tbc_main.Name = "tbc_main";
            this.tbc_main.SelectedIndex = 0;
            this.tbc_main.Size = new System.Drawing.Size(1174, 396);
            this.tbc_main.TabIndex = 85;
            this.tbc_main.Visible = false;
            // 
            // tab_NEW
            // 
            this.tab_NEW.Controls.Add(this.spc_main);
            this.tab_NEW.Location = new System.Drawing.Point(4, 22);
            this.tab_NEW.Name = "tab_NEW";
            this.tab_NEW.Padding = new System.Windows.Forms.Padding(3);
            this.tab_NEW.Size = new System.Drawing.Size(1166, 370);
            this.tab_NEW.TabIndex = 0;
            this.tab_NEW.Text = "Nowe wpisy oczekujące na rejestrację";
            this.tab_NEW.UseVisualStyleBackColor = true;
            // 
            // spc_main
            // 
            this.spc_main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spc_main.Location = new System.Drawing.Point(3, 3);
            this.spc_main.Name = "spc_main";
            // 
            // spc_main.Panel1
            // 
            this.spc_main.Panel1.Controls.Add(this.grid_rec);
            // 
            // spc_main.Panel2
            // 
            this.spc_main.Panel2.Controls.Add(this.spc_info);
            this.spc_main.Size = new System.Drawing.Size(1160, 364);
            this.spc_main.SplitterDistance = 739;
            this.spc_main.TabIndex = 0;
            // 
            // grid_rec
            // 
            this.grid_rec.BackgroundColor = System.Drawing.SystemColors.ControlLight;
            this.grid_rec.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grid_rec.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid_rec.Location = new System.Drawing.Point(0, 0);
            this.grid_rec.Name = "grid_rec";
            this.grid_rec.Size = new System.Drawing.Size(739, 364);
            this.grid_rec.TabIndex = 1;
            // 
            // spc_info
            // 
            this.spc_info.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spc_info.Location = new System.Drawing.Point(0, 0);
            this.spc_info.Name = "spc_info";
            this.spc_info.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // spc_info.Panel1
            // 
            this.spc_info.Panel1.Controls.Add(this.rt_rec);
            // 
            // spc_info.Panel2
            // 
            this.spc_info.Panel2.Controls.Add(this.rt_info);
            this.spc_info.Size = new System.Drawing.Size(417, 364);
            this.spc_info.SplitterDistance = 261;
            this.spc_info.TabIndex = 0;
            // 
            // rt_rec
            // 
            this.rt_rec.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.rt_rec.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rt_rec.Location = new System.Drawing.Point(0, 0);
            this.rt_rec.Name = "rt_rec";
            this.rt_rec.Size = new System.Drawing.Size(417, 261);
            this.rt_rec.TabIndex = 10;
            this.rt_rec.Text = "";
            // 
            // rt_info
            // 
            this.rt_info.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.rt_info.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rt_info.Location = new System.Drawing.Point(0, 0);
            this.rt_info.Name = "rt_info";
            this.rt_info.Size = new System.Drawing.Size(417, 99);
            this.rt_info.TabIndex = 11;
            this.rt_info.Text = "";
            // 
            // tab_ALL
            // 
            this.tab_ALL.Controls.Add(this.grid_main);
            this.tab_ALL.Location = new System.Drawing.Point(4, 22);
            this.tab_ALL.Name = "tab_ALL";
            this.tab_ALL.Padding = new System.Windows.Forms.Padding(3);
            this.tab_ALL.Size = new System.Drawing.Size(1166, 370);
            this.tab_ALL.TabIndex = 1;
            this.tab_ALL.Text = "Archiwum zapisów";
            this.tab_ALL.UseVisualStyleBackColor = true;
            // 
            // grid_main
            // 
            this.grid_main.BackgroundColor = System.Drawing.SystemColors.ControlLight;
            this.grid_main.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grid_main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid_main.Location = new System.Drawing.Point(3, 3);
            this.grid_main.Name = "grid_main";
            this.grid_main.Size = new System.Drawing.Size(1160, 364);
            this.grid_main.TabIndex = 0;
            // 
            // bt_ktr
            // 
            this.bt_ktr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_ktr.Enabled = false;
            this.bt_ktr.Location = new System.Drawing.Point(1026, 84);
            this.bt_ktr.Name = "bt_ktr";
            this.bt_ktr.Size = new System.Drawing.Size(150, 25);
            this.bt_ktr.TabIndex = 87;
            this.bt_ktr.TabStop = false;
            this.bt_ktr.Text = "JEDNOSTKI ORGANIZAC.";
            this.bt_ktr.UseVisualStyleBackColor = true;
            this.bt_ktr.Click += new System.EventHandler(this.bt_ktr_Click);
            // 
            // bt_prac
            // 
            this.bt_prac.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_prac.Location = new System.Drawing.Point(1026, 22);
            this.bt_prac.Name = "bt_prac";
            this.bt_prac.Size = new System.Drawing.Size(150, 56);
            this.bt_prac.TabIndex = 86;
            this.bt_prac.TabStop = false;
            this.bt_prac.Text = "PRACOWNICY\r\n";
            this.bt_prac.UseVisualStyleBackColor = true;
            this.bt_prac.Click += new System.EventHandler(this.bt_prac_Click);
            // 
            // bt_new
            // 
            this.bt_new.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.bt_new.Location = new System.Drawing.Point(4, 38);
            this.bt_new.Name = "bt_new";
            this.bt_new.Size = new System.Drawing.Size(164, 71);
            this.bt_new.TabIndex = 88;
            this.bt_new.TabStop = false;
            this.bt_new.Text = "NOWY WPIS";
            this.bt_new.UseVisualStyleBackColor = true;
            this.bt_new.Click += new System.EventHandler(this.bt_new_Click);
            // 
            // Form_REJESTR
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1184, 561);
            this.Controls.Add(this.bt_new);
            this.Controls.Add(this.bt_ktr);
            this.Controls.Add(this.bt_prac);
            this.Controls.Add(this.pn_login);
            this.Controls.Add(this.tbc_main);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pcb_logo);
            this.Controls.Add(this.bt_log);
            this.Controls.Add(this.lab_user);
            this.Controls.Add(this.lab_lic);
            this.KeyPreview = true;
            this.Name = "Form_REJESTR";
            this.Text = "Form1";
            this.Activated += new System.EventHandler(this.Form_REJESTR_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_REJESTR_FormClosing);
            this.Load += new System.EventHandler(this.Form_REJESTR_Load);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Form_REJESTR_KeyPress);
            this.pn_login.ResumeLayout(false);
            this.pn_login.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcb_logo)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tbc_main.ResumeLayout(false);
            this.tab_NEW.ResumeLayout(false);
            this.spc_main.Panel1.ResumeLayout(false);
            this.spc_main.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spc_main)).EndInit();
            this.spc_main.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid_rec)).EndInit();
            this.spc_info.Panel1.ResumeLayout(false);
            this.spc_info.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spc_info)).EndInit();
            this.spc_info.ResumeLayout(false);
            this.tab_ALL.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid_main)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lab_lic;
        private System.Windows.Forms.Label lab_user;
        private System.Windows.Forms.Panel pn_login;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tb_pass;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tb_login;
        private System.Windows.Forms.Button bt_log;
        private System.Windows.Forms.PictureBox pcb_logo;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.LinkLabel lb_clear;
        private System.Windows.Forms.LinkLabel lb_do;
        private System.Windows.Forms.DateTimePicker dtp_do;
        private System.Windows.Forms.Label lb_stat;
        private System.Windows.Forms.LinkLabel lab_ver;
        private System.Windows.Forms.Label lab_firma;
        private System.Windows.Forms.DateTimePicker dtp_od;
        private System.Windows.Forms.LinkLabel lb_ref;
        private System.Windows.Forms.TextBox tb_seek;
        private System.Windows.Forms.TabControl tbc_main;
        private System.Windows.Forms.TabPage tab_NEW;
        private System.Windows.Forms.SplitContainer spc_main;
        private System.Windows.Forms.DataGridView grid_rec;
        private System.Windows.Forms.SplitContainer spc_info;
        private System.Windows.Forms.RichTextBox rt_rec;
        private System.Windows.Forms.RichTextBox rt_info;
        private System.Windows.Forms.TabPage tab_ALL;
        private System.Windows.Forms.DataGridView grid_main;
        private System.Windows.Forms.Button bt_ktr;
        private System.Windows.Forms.Button bt_prac;
        private System.Windows.Forms.Button bt_new;
    }
}
