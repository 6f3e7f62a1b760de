namespace CV_REJESTR {
	partial class form_firmy {
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			this.gb1 = new System.Windows.Forms.GroupBox();
			this.spc1 = new System.Windows.Forms.SplitContainer();
			this.gb_lista = new System.Windows.Forms.GroupBox();
			this.grid1 = new System.Windows.Forms.DataGridView();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.p_adr_dod = new System.Windows.Forms.TextBox();
			this.label12 = new System.Windows.Forms.Label();
			this.lab_test_knt = new System.Windows.Forms.LinkLabel();
			this.lab_test_nip = new System.Windows.Forms.LinkLabel();
			this.lab_stk = new System.Windows.Forms.Label();
			this.lab_stv = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.rb_OLD = new System.Windows.Forms.RadioButton();
			this.rb_AKT = new System.Windows.Forms.RadioButton();
			this.p_n1 = new System.Windows.Forms.TextBox();
			this.p_nip = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.p_bnk = new System.Windows.Forms.TextBox();
			this.p_n2 = new System.Windows.Forms.TextBox();
			this.lb_bnk = new System.Windows.Forms.Label();
			this.p_kdp = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.p_adr = new System.Windows.Forms.TextBox();
			this.p_kod = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.p_plt = new System.Windows.Forms.TextBox();
			this.p_msi = new System.Windows.Forms.TextBox();
			this.l_plt = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.cb_branza = new System.Windows.Forms.ComboBox();
			this.label49 = new System.Windows.Forms.Label();
			this.ch_monk = new System.Windows.Forms.CheckBox();
			this.ch_vip = new System.Windows.Forms.CheckBox();
			this.tb_t_upd = new System.Windows.Forms.TextBox();
			this.label21 = new System.Windows.Forms.Label();
			this.tb_p_upd = new System.Windows.Forms.TextBox();
			this.tb_t_rej = new System.Windows.Forms.TextBox();
			this.label22 = new System.Windows.Forms.Label();
			this.tb_p_rej = new System.Windows.Forms.TextBox();
			this.bt_del = new System.Windows.Forms.Button();
			this.p_naz = new System.Windows.Forms.TextBox();
			this.bt_kor = new System.Windows.Forms.Button();
			this.bt_new = new System.Windows.Forms.Button();
			this.label2 = new System.Windows.Forms.Label();
			this.spc_ktk = new System.Windows.Forms.SplitContainer();
			this.gb_osoby = new System.Windows.Forms.GroupBox();
			this.grid2 = new System.Windows.Forms.DataGridView();
			this.tabKTK = new System.Windows.Forms.TabControl();
			this.tabBase = new System.Windows.Forms.TabPage();
			this.k_ur = new System.Windows.Forms.TextBox();
			this.label43 = new System.Windows.Forms.Label();
			this.k_im = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.ch_W = new System.Windows.Forms.CheckBox();
			this.lb_CRM = new System.Windows.Forms.LinkLabel();
			this.ch_F = new System.Windows.Forms.CheckBox();
			this.lb_sms = new System.Windows.Forms.LinkLabel();
			this.k_naz = new System.Windows.Forms.TextBox();
			this.lb_em = new System.Windows.Forms.LinkLabel();
			this.label28 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.cb_rodzaj = new System.Windows.Forms.ComboBox();
			this.label20 = new System.Windows.Forms.Label();
			this.k_kom = new System.Windows.Forms.TextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.k_em = new System.Windows.Forms.TextBox();
			this.label8 = new System.Windows.Forms.Label();
			this.tabRODO = new System.Windows.Forms.TabPage();
			this.label32 = new System.Windows.Forms.Label();
			this.label33 = new System.Windows.Forms.Label();
			this.tb_rp_rej = new System.Windows.Forms.TextBox();
			this.tb_rp_drk = new System.Windows.Forms.TextBox();
			this.tb_r_rej = new System.Windows.Forms.TextBox();
			this.tb_r_drk = new System.Windows.Forms.TextBox();
			this.ch_P = new System.Windows.Forms.CheckBox();
			this.ch_E = new System.Windows.Forms.CheckBox();
			this.ch_S = new System.Windows.Forms.CheckBox();
			this.lb_RODO = new System.Windows.Forms.LinkLabel();
			this.label30 = new System.Windows.Forms.Label();
			this.ch_C = new System.Windows.Forms.CheckBox();
			this.ch_B = new System.Windows.Forms.CheckBox();
			this.ch_A = new System.Windows.Forms.CheckBox();
			this.label15 = new System.Windows.Forms.Label();
			this.ch_T = new System.Windows.Forms.CheckBox();
			this.bt_knew = new System.Windows.Forms.Button();
			this.bt_kkor = new System.Windows.Forms.Button();
			this.bt_keys = new System.Windows.Forms.Button();
			this.bt_crm = new System.Windows.Forms.Button();
			this.bt_doks = new System.Windows.Forms.Button();
			this.bt_end = new System.Windows.Forms.Button();
			this.lab_seek = new System.Windows.Forms.LinkLabel();
			this.label14 = new System.Windows.Forms.Label();
			this.pole_seek = new System.Windows.Forms.TextBox();
			this.tb_klucz = new System.Windows.Forms.TextBox();
			this.lb_dod = new System.Windows.Forms.LinkLabel();
			this.tb_kdb = new System.Windows.Forms.TextBox();
			this.label13 = new System.Windows.Forms.Label();
			this.gb1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.spc1)).BeginInit();
			this.spc1.Panel1.SuspendLayout();
			this.spc1.Panel2.SuspendLayout();
			this.spc1.SuspendLayout();
			this.gb_lista.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grid1)).BeginInit();
			this.tabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.panel1.SuspendLayout();
			this.tabPage2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.spc_ktk)).BeginInit();
			this.spc_ktk.Panel1.SuspendLayout();
			this.spc_ktk.SuspendLayout();
			this.gb_osoby.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grid2)).BeginInit();
			this.tabKTK.SuspendLayout();
			this.tabBase.SuspendLayout();
			this.tabRODO.SuspendLayout();
			this.SuspendLayout();
			// 
			// gb1
			// 
			this.gb1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.gb1.Controls.Add(this.spc1);
			this.gb1.Location = new System.Drawing.Point(6, 39);
			this.gb1.Name = "gb1";
			this.gb1.Size = new System.Drawing.Size(869, 508);
			this.gb1.TabIndex = 90;
			this.gb1.TabStop = false;
			this.gb1.Text = "Kartoteka klientów";
			// 
			// spc1
			// 
			this.spc1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.spc1.Location = new System.Drawing.Point(3, 16);
			this.spc1.Name = "spc1";
			this.spc1.Panel1.Controls.Add(this.gb_lista);
			this.spc1.Panel1.Controls.Add(this.tabControl1);
			this.spc1.Panel1.Controls.Add(this.bt_del);
			this.spc1.Panel1.Controls.Add(this.p_naz);
			this.spc1.Panel1.Controls.Add(this.bt_kor);
			this.spc1.Panel1.Controls.Add(this.bt_new);
			this.spc1.Panel1.Controls.Add(this.label2);
			this.spc1.Panel2.Controls.Add(this.spc_ktk);
			this.spc1.Size = new System.Drawing.Size(863, 489);
			this.spc1.SplitterDistance = 581;
			this.spc1.TabIndex = 1;
			// 
			// gb_lista
			// 
			this.gb_lista.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.gb_lista.Controls.Add(this.grid1);
			this.gb_lista.Location = new System.Drawing.Point(-2, 4);
			this.gb_lista.Name = "gb_lista";
			this.gb_lista.Size = new System.Drawing.Size(575, 269);
			this.gb_lista.TabIndex = 204;
			this.gb_lista.TabStop = false;
			// 
			// grid1
			// 
			this.grid1.BackgroundColor = System.Drawing.SystemColors.ControlLight;
			this.grid1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.grid1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grid1.Location = new System.Drawing.Point(3, 16);
			this.grid1.Name = "grid1";
			this.grid1.Size = new System.Drawing.Size(569, 250);
			this.grid1.TabIndex = 0;
			this.grid1.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.grid1_CellFormatting);
			this.grid1.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.grid1_RowEnter);
			this.grid1.DoubleClick += new System.EventHandler(this.grid1_DoubleClick);
			this.grid1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grid1_KeyDown);
			// 
			// tabControl1
			// 
			this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Controls.Add(this.tabPage2);
			this.tabControl1.Location = new System.Drawing.Point(-2, 269);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(577, 186);
			this.tabControl1.TabIndex = 202;
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.p_adr_dod);
			this.tabPage1.Controls.Add(this.label12);
			this.tabPage1.Controls.Add(this.lab_test_knt);
			this.tabPage1.Controls.Add(this.lab_test_nip);
			this.tabPage1.Controls.Add(this.lab_stk);
			this.tabPage1.Controls.Add(this.lab_stv);
			this.tabPage1.Controls.Add(this.panel1);
			this.tabPage1.Controls.Add(this.p_n1);
			this.tabPage1.Controls.Add(this.p_nip);
			this.tabPage1.Controls.Add(this.label3);
			this.tabPage1.Controls.Add(this.p_bnk);
			this.tabPage1.Controls.Add(this.p_n2);
			this.tabPage1.Controls.Add(this.lb_bnk);
			this.tabPage1.Controls.Add(this.p_kdp);
			this.tabPage1.Controls.Add(this.label1);
			this.tabPage1.Controls.Add(this.p_adr);
			this.tabPage1.Controls.Add(this.p_kod);
			this.tabPage1.Controls.Add(this.label4);
			this.tabPage1.Controls.Add(this.p_plt);
			this.tabPage1.Controls.Add(this.p_msi);
			this.tabPage1.Controls.Add(this.l_plt);
			this.tabPage1.Controls.Add(this.label9);
			this.tabPage1.Controls.Add(this.label10);
			this.tabPage1.Controls.Add(this.label11);
			this.tabPage1.Location = new System.Drawing.Point(4, 22);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage1.Size = new System.Drawing.Size(569, 160);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "Dane adresowe";
			this.tabPage1.UseVisualStyleBackColor = true;
			// 
			// p_adr_dod
			// 
			this.p_adr_dod.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.p_adr_dod.Location = new System.Drawing.Point(289, 97);
			this.p_adr_dod.MaxLength = 100;
			this.p_adr_dod.Name = "p_adr_dod";
			this.p_adr_dod.Size = new System.Drawing.Size(274, 20);
			this.p_adr_dod.TabIndex = 230;
			// 
			// label12
			// 
			this.label12.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(205, 100);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(79, 13);
			this.label12.TabIndex = 231;
			this.label12.Text = "Adres uzupełn.";
			// 
			// lab_test_knt
			// 
			this.lab_test_knt.AutoSize = true;
			this.lab_test_knt.Location = new System.Drawing.Point(234, 140);
			this.lab_test_knt.Name = "lab_test_knt";
			this.lab_test_knt.Size = new System.Drawing.Size(24, 13);
			this.lab_test_knt.TabIndex = 229;
			this.lab_test_knt.TabStop = true;
			this.lab_test_knt.Text = "test";
			this.lab_test_knt.Visible = false;
			this.lab_test_knt.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lab_test_knt_LinkClicked);
			// 
			// lab_test_nip
			// 
			this.lab_test_nip.AutoSize = true;
			this.lab_test_nip.Location = new System.Drawing.Point(333, 121);
			this.lab_test_nip.Name = "lab_test_nip";
			this.lab_test_nip.Size = new System.Drawing.Size(24, 13);
			this.lab_test_nip.TabIndex = 228;
			this.lab_test_nip.TabStop = true;
			this.lab_test_nip.Text = "test";
			this.lab_test_nip.Visible = false;
			this.lab_test_nip.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lab_test_nip_MouseDown);
			// 
			// lab_stk
			// 
			this.lab_stk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lab_stk.AutoSize = true;
			this.lab_stk.Location = new System.Drawing.Point(260, 140);
			this.lab_stk.Name = "lab_stk";
			this.lab_stk.Size = new System.Drawing.Size(185, 13);
			this.lab_stk.TabIndex = 227;
			this.lab_stk.Text = "Weryf.konta: xxxxx (xxxx.xx.xx - xxxxx)";
			this.lab_stk.Visible = false;
			// 
			// lab_stv
			// 
			this.lab_stv.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lab_stv.AutoSize = true;
			this.lab_stv.Location = new System.Drawing.Point(363, 121);
			this.lab_stv.Name = "lab_stv";
			this.lab_stv.Size = new System.Drawing.Size(170, 13);
			this.lab_stv.TabIndex = 226;
			this.lab_stv.Text = "Stat.VAT: xxxxx (xxxx.xx.xx - xxxxx)";
			this.lab_stv.Visible = false;
			// 
			// panel1
			// 
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel1.Controls.Add(this.rb_OLD);
			this.panel1.Controls.Add(this.rb_AKT);
			this.panel1.Location = new System.Drawing.Point(7, 64);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(122, 42);
			this.panel1.TabIndex = 223;
			// 
			// rb_OLD
			// 
			this.rb_OLD.AutoSize = true;
			this.rb_OLD.Location = new System.Drawing.Point(5, 20);
			this.rb_OLD.Name = "rb_OLD";
			this.rb_OLD.Size = new System.Drawing.Size(97, 17);
			this.rb_OLD.TabIndex = 1;
			this.rb_OLD.TabStop = true;
			this.rb_OLD.Text = "ARCHIWALNY";
			this.rb_OLD.UseVisualStyleBackColor = true;
			this.rb_OLD.CheckedChanged += new System.EventHandler(this.rb_OLD_CheckedChanged);
			// 
			// rb_AKT
			// 
			this.rb_AKT.AutoSize = true;
			this.rb_AKT.Location = new System.Drawing.Point(5, 3);
			this.rb_AKT.Name = "rb_AKT";
			this.rb_AKT.Size = new System.Drawing.Size(79, 17);
			this.rb_AKT.TabIndex = 0;
			this.rb_AKT.TabStop = true;
			this.rb_AKT.Text = "AKTYWNY";
			this.rb_AKT.UseVisualStyleBackColor = true;
			// 
			// p_n1
			// 
			this.p_n1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.p_n1.Location = new System.Drawing.Point(237, 3);
			this.p_n1.MaxLength = 60;
			this.p_n1.Name = "p_n1";
			this.p_n1.Size = new System.Drawing.Size(326, 20);
			this.p_n1.TabIndex = 0;
			// 
			// p_nip
			// 
			this.p_nip.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.p_nip.Location = new System.Drawing.Point(237, 117);
			this.p_nip.MaxLength = 14;
			this.p_nip.Name = "p_nip";
			this.p_nip.Size = new System.Drawing.Size(93, 20);
			this.p_nip.TabIndex = 5;
			this.p_nip.TextChanged += new System.EventHandler(this.p_nip_TextChanged);
			this.p_nip.ReadOnlyChanged += new System.EventHandler(this.p_nip_ReadOnlyChanged);
			// 
			// label3
			// 
			this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(206, 120);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(25, 13);
			this.label3.TabIndex = 27;
			this.label3.Text = "NIP";
			// 
			// p_bnk
			// 
			this.p_bnk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.p_bnk.Location = new System.Drawing.Point(7, 136);
			this.p_bnk.MaxLength = 50;
			this.p_bnk.Name = "p_bnk";
			this.p_bnk.Size = new System.Drawing.Size(225, 20);
			this.p_bnk.TabIndex = 8;
			this.p_bnk.TextChanged += new System.EventHandler(this.p_bnk_TextChanged);
			this.p_bnk.ReadOnlyChanged += new System.EventHandler(this.p_bnk_ReadOnlyChanged);
			// 
			// p_n2
			// 
			this.p_n2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.p_n2.Location = new System.Drawing.Point(237, 26);
			this.p_n2.MaxLength = 60;
			this.p_n2.Name = "p_n2";
			this.p_n2.Size = new System.Drawing.Size(326, 20);
			this.p_n2.TabIndex = 1;
			// 
			// lb_bnk
			// 
			this.lb_bnk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lb_bnk.AutoSize = true;
			this.lb_bnk.Location = new System.Drawing.Point(4, 122);
			this.lb_bnk.Name = "lb_bnk";
			this.lb_bnk.Size = new System.Drawing.Size(82, 13);
			this.lb_bnk.TabIndex = 198;
			this.lb_bnk.Text = "Konto bankowe";
			// 
			// p_kdp
			// 
			this.p_kdp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.p_kdp.Location = new System.Drawing.Point(237, 49);
			this.p_kdp.MaxLength = 6;
			this.p_kdp.Name = "p_kdp";
			this.p_kdp.Size = new System.Drawing.Size(48, 20);
			this.p_kdp.TabIndex = 2;
			// 
			// label1
			// 
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(4, 6);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(60, 13);
			this.label1.TabIndex = 19;
			this.label1.Text = "Kod klienta";
			// 
			// p_adr
			// 
			this.p_adr.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.p_adr.Location = new System.Drawing.Point(291, 72);
			this.p_adr.MaxLength = 60;
			this.p_adr.Name = "p_adr";
			this.p_adr.Size = new System.Drawing.Size(272, 20);
			this.p_adr.TabIndex = 4;
			// 
			// p_kod
			// 
			this.p_kod.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.p_kod.Location = new System.Drawing.Point(70, 3);
			this.p_kod.MaxLength = 6;
			this.p_kod.Name = "p_kod";
			this.p_kod.ReadOnly = true;
			this.p_kod.Size = new System.Drawing.Size(59, 20);
			this.p_kod.TabIndex = 22;
			this.p_kod.TabStop = false;
			this.p_kod.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label4
			// 
			this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(135, 6);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(97, 13);
			this.label4.TabIndex = 31;
			this.label4.Text = "Nazwa / Nazwisko";
			// 
			// p_plt
			// 
			this.p_plt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.p_plt.Location = new System.Drawing.Point(70, 26);
			this.p_plt.MaxLength = 6;
			this.p_plt.Name = "p_plt";
			this.p_plt.Size = new System.Drawing.Size(59, 20);
			this.p_plt.TabIndex = 7;
			this.p_plt.TabStop = false;
			this.p_plt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.p_plt.Visible = false;
			// 
			// p_msi
			// 
			this.p_msi.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.p_msi.Location = new System.Drawing.Point(291, 49);
			this.p_msi.MaxLength = 53;
			this.p_msi.Name = "p_msi";
			this.p_msi.Size = new System.Drawing.Size(272, 20);
			this.p_msi.TabIndex = 3;
			// 
			// l_plt
			// 
			this.l_plt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.l_plt.AutoSize = true;
			this.l_plt.Location = new System.Drawing.Point(4, 29);
			this.l_plt.Name = "l_plt";
			this.l_plt.Size = new System.Drawing.Size(68, 13);
			this.l_plt.TabIndex = 42;
			this.l_plt.Text = "Kod płatnika";
			this.l_plt.Visible = false;
			// 
			// label9
			// 
			this.label9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(138, 52);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(94, 13);
			this.label9.TabIndex = 34;
			this.label9.Text = "Kod pocz./ Miasto";
			// 
			// label10
			// 
			this.label10.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(251, 75);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(34, 13);
			this.label10.TabIndex = 35;
			this.label10.Text = "Adres";
			// 
			// label11
			// 
			this.label11.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(205, 29);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(26, 13);
			this.label11.TabIndex = 36;
			this.label11.Text = "Imię";
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.Add(this.tb_kdb);
			this.tabPage2.Controls.Add(this.label13);
			this.tabPage2.Controls.Add(this.cb_branza);
			this.tabPage2.Controls.Add(this.label49);
			this.tabPage2.Controls.Add(this.ch_monk);
			this.tabPage2.Controls.Add(this.ch_vip);
			this.tabPage2.Controls.Add(this.tb_t_upd);
			this.tabPage2.Controls.Add(this.label21);
			this.tabPage2.Controls.Add(this.tb_p_upd);
			this.tabPage2.Controls.Add(this.tb_t_rej);
			this.tabPage2.Controls.Add(this.label22);
			this.tabPage2.Controls.Add(this.tb_p_rej);
			this.tabPage2.Location = new System.Drawing.Point(4, 22);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Size = new System.Drawing.Size(569, 160);
			this.tabPage2.TabIndex = 4;
			this.tabPage2.Text = "Informacje dodatkowe";
			this.tabPage2.UseVisualStyleBackColor = true;
			// 
			// cb_branza
			// 
			this.cb_branza.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cb_branza.DropDownWidth = 200;
			this.cb_branza.Enabled = false;
			this.cb_branza.FormattingEnabled = true;
			this.cb_branza.Location = new System.Drawing.Point(119, 107);
			this.cb_branza.Name = "cb_branza";
			this.cb_branza.Size = new System.Drawing.Size(440, 21);
			this.cb_branza.TabIndex = 242;
			// 
			// label49
			// 
			this.label49.AutoSize = true;
			this.label49.Location = new System.Drawing.Point(9, 110);
			this.label49.Name = "label49";
			this.label49.Size = new System.Drawing.Size(85, 13);
			this.label49.TabIndex = 243;
			this.label49.Text = "Branża jednostki";
			// 
			// ch_monk
			// 
			this.ch_monk.AutoSize = true;
			this.ch_monk.Enabled = false;
			this.ch_monk.Location = new System.Drawing.Point(522, 137);
			this.ch_monk.Name = "ch_monk";
			this.ch_monk.Size = new System.Drawing.Size(37, 17);
			this.ch_monk.TabIndex = 241;
			this.ch_monk.Text = "@";
			this.ch_monk.UseVisualStyleBackColor = true;
			this.ch_monk.CheckedChanged += new System.EventHandler(this.ch_monk_CheckedChanged);
			// 
			// ch_vip
			// 
			this.ch_vip.AutoSize = true;
			this.ch_vip.Enabled = false;
			this.ch_vip.Location = new System.Drawing.Point(479, 137);
			this.ch_vip.Name = "ch_vip";
			this.ch_vip.Size = new System.Drawing.Size(43, 17);
			this.ch_vip.TabIndex = 240;
			this.ch_vip.Text = "VIP";
			this.ch_vip.UseVisualStyleBackColor = true;
			this.ch_vip.CheckedChanged += new System.EventHandler(this.ch_vip_CheckedChanged);
			// 
			// tb_t_upd
			// 
			this.tb_t_upd.Location = new System.Drawing.Point(119, 29);
			this.tb_t_upd.MaxLength = 60;
			this.tb_t_upd.Name = "tb_t_upd";
			this.tb_t_upd.ReadOnly = true;
			this.tb_t_upd.Size = new System.Drawing.Size(106, 20);
			this.tb_t_upd.TabIndex = 76;
			// 
			// label21
			// 
			this.label21.AutoSize = true;
			this.label21.Location = new System.Drawing.Point(9, 32);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(109, 13);
			this.label21.TabIndex = 75;
			this.label21.Text = "Ostatnio modyfikował";
			// 
			// tb_p_upd
			// 
			this.tb_p_upd.Location = new System.Drawing.Point(231, 29);
			this.tb_p_upd.MaxLength = 60;
			this.tb_p_upd.Name = "tb_p_upd";
			this.tb_p_upd.ReadOnly = true;
			this.tb_p_upd.Size = new System.Drawing.Size(328, 20);
			this.tb_p_upd.TabIndex = 74;
			// 
			// tb_t_rej
			// 
			this.tb_t_rej.Location = new System.Drawing.Point(119, 6);
			this.tb_t_rej.MaxLength = 60;
			this.tb_t_rej.Name = "tb_t_rej";
			this.tb_t_rej.ReadOnly = true;
			this.tb_t_rej.Size = new System.Drawing.Size(106, 20);
			this.tb_t_rej.TabIndex = 73;
			// 
			// label22
			// 
			this.label22.AutoSize = true;
			this.label22.Location = new System.Drawing.Point(9, 9);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(91, 13);
			this.label22.TabIndex = 72;
			this.label22.Text = "Kartotekę założył";
			// 
			// tb_p_rej
			// 
			this.tb_p_rej.Location = new System.Drawing.Point(231, 6);
			this.tb_p_rej.MaxLength = 60;
			this.tb_p_rej.Name = "tb_p_rej";
			this.tb_p_rej.ReadOnly = true;
			this.tb_p_rej.Size = new System.Drawing.Size(328, 20);
			this.tb_p_rej.TabIndex = 71;
			// 
			// bt_del
			// 
			this.bt_del.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.bt_del.BackColor = System.Drawing.Color.White;
			this.bt_del.Enabled = false;
			this.bt_del.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
			this.bt_del.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Silver;
			this.bt_del.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.bt_del.Location = new System.Drawing.Point(297, 460);
			this.bt_del.Name = "bt_del";
			this.bt_del.Size = new System.Drawing.Size(98, 23);
			this.bt_del.TabIndex = 203;
			this.bt_del.TabStop = false;
			this.bt_del.Text = "Usuń konto";
			this.bt_del.UseVisualStyleBackColor = false;
			this.bt_del.Click += new System.EventHandler(this.bt_del_Click);
			// 
			// p_naz
			// 
			this.p_naz.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.p_naz.Location = new System.Drawing.Point(96, 462);
			this.p_naz.MaxLength = 60;
			this.p_naz.Name = "p_naz";
			this.p_naz.ReadOnly = true;
			this.p_naz.Size = new System.Drawing.Size(195, 20);
			this.p_naz.TabIndex = 0;
			// 
			// bt_kor
			// 
			this.bt_kor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.bt_kor.BackColor = System.Drawing.Color.White;
			this.bt_kor.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
			this.bt_kor.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Silver;
			this.bt_kor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.bt_kor.Location = new System.Drawing.Point(401, 460);
			this.bt_kor.Name = "bt_kor";
			this.bt_kor.Size = new System.Drawing.Size(82, 23);
			this.bt_kor.TabIndex = 32;
			this.bt_kor.Text = "Popraw dane";
			this.bt_kor.UseVisualStyleBackColor = false;
			this.bt_kor.Click += new System.EventHandler(this.bt_kor_Click);
			// 
			// bt_new
			// 
			this.bt_new.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.bt_new.BackColor = System.Drawing.Color.White;
			this.bt_new.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
			this.bt_new.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Silver;
			this.bt_new.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.bt_new.Location = new System.Drawing.Point(489, 460);
			this.bt_new.Name = "bt_new";
			this.bt_new.Size = new System.Drawing.Size(82, 23);
			this.bt_new.TabIndex = 9;
			this.bt_new.Text = "Nowy";
			this.bt_new.UseVisualStyleBackColor = false;
			this.bt_new.Click += new System.EventHandler(this.bt_new_Click);
			// 
			// label2
			// 
			this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label2.AutoSize = true;
			this.label2.BackColor = System.Drawing.Color.Transparent;
			this.label2.Location = new System.Drawing.Point(6, 465);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(87, 13);
			this.label2.TabIndex = 25;
			this.label2.Text = "Nazwa skrócona";
			// 
			// spc_ktk
			// 
			this.spc_ktk.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.spc_ktk.Location = new System.Drawing.Point(-2, -2);
			this.spc_ktk.Name = "spc_ktk";
			this.spc_ktk.Orientation = System.Windows.Forms.Orientation.Horizontal;
			this.spc_ktk.Panel1.Controls.Add(this.gb_osoby);
			this.spc_ktk.Panel1.Controls.Add(this.tabKTK);
			this.spc_ktk.Panel1.Controls.Add(this.bt_knew);
			this.spc_ktk.Panel1.Controls.Add(this.bt_kkor);
			this.spc_ktk.Panel2Collapsed = true;
			this.spc_ktk.Size = new System.Drawing.Size(272, 483);
			this.spc_ktk.SplitterDistance = 385;
			this.spc_ktk.TabIndex = 202;
			// 
			// gb_osoby
			// 
			this.gb_osoby.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.gb_osoby.Controls.Add(this.grid2);
			this.gb_osoby.Location = new System.Drawing.Point(3, 6);
			this.gb_osoby.Name = "gb_osoby";
			this.gb_osoby.Size = new System.Drawing.Size(261, 201);
			this.gb_osoby.TabIndex = 203;
			this.gb_osoby.TabStop = false;
			this.gb_osoby.Text = "Osoby kontaktowe";
			// 
			// grid2
			// 
			this.grid2.BackgroundColor = System.Drawing.SystemColors.ControlLight;
			this.grid2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.grid2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grid2.Location = new System.Drawing.Point(3, 16);
			this.grid2.Name = "grid2";
			this.grid2.Size = new System.Drawing.Size(255, 182);
			this.grid2.TabIndex = 41;
			// 
			// tabKTK
			// 
			this.tabKTK.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.tabKTK.Controls.Add(this.tabBase);
			this.tabKTK.Controls.Add(this.tabRODO);
			this.tabKTK.Location = new System.Drawing.Point(-5, 210);
			this.tabKTK.Name = "tabKTK";
			this.tabKTK.SelectedIndex = 0;
			this.tabKTK.Size = new System.Drawing.Size(274, 243);
			this.tabKTK.TabIndex = 202;
			// 
			// tabBase
			// 
			this.tabBase.Controls.Add(this.k_ur);
			this.tabBase.Controls.Add(this.label43);
			this.tabBase.Controls.Add(this.k_im);
			this.tabBase.Controls.Add(this.label5);
			this.tabBase.Controls.Add(this.ch_W);
			this.tabBase.Controls.Add(this.lb_CRM);
			this.tabBase.Controls.Add(this.ch_F);
			this.tabBase.Controls.Add(this.lb_sms);
			this.tabBase.Controls.Add(this.k_naz);
			this.tabBase.Controls.Add(this.lb_em);
			this.tabBase.Controls.Add(this.label28);
			this.tabBase.Controls.Add(this.label6);
			this.tabBase.Controls.Add(this.cb_rodzaj);
			this.tabBase.Controls.Add(this.label20);
			this.tabBase.Controls.Add(this.k_kom);
			this.tabBase.Controls.Add(this.label7);
			this.tabBase.Controls.Add(this.k_em);
			this.tabBase.Controls.Add(this.label8);
			this.tabBase.Location = new System.Drawing.Point(4, 22);
			this.tabBase.Name = "tabBase";
			this.tabBase.Padding = new System.Windows.Forms.Padding(3);
			this.tabBase.Size = new System.Drawing.Size(266, 217);
			this.tabBase.TabIndex = 0;
			this.tabBase.Text = "Dane podstawowe";
			this.tabBase.UseVisualStyleBackColor = true;
			// 
			// k_ur
			// 
			this.k_ur.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.k_ur.Location = new System.Drawing.Point(62, 97);
			this.k_ur.MaxLength = 64;
			this.k_ur.Name = "k_ur";
			this.k_ur.Size = new System.Drawing.Size(104, 20);
			this.k_ur.TabIndex = 226;
			this.k_ur.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label43
			// 
			this.label43.AutoSize = true;
			this.label43.Location = new System.Drawing.Point(3, 100);
			this.label43.Name = "label43";
			this.label43.Size = new System.Drawing.Size(62, 13);
			this.label43.TabIndex = 227;
			this.label43.Text = "Data urodz.";
			// 
			// k_im
			// 
			this.k_im.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.k_im.Location = new System.Drawing.Point(62, 28);
			this.k_im.MaxLength = 60;
			this.k_im.Name = "k_im";
			this.k_im.Size = new System.Drawing.Size(198, 20);
			this.k_im.TabIndex = 1;
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(3, 31);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(26, 13);
			this.label5.TabIndex = 32;
			this.label5.Text = "Imię";
			// 
			// ch_W
			// 
			this.ch_W.AutoSize = true;
			this.ch_W.Enabled = false;
			this.ch_W.Location = new System.Drawing.Point(115, 145);
			this.ch_W.Name = "ch_W";
			this.ch_W.Size = new System.Drawing.Size(35, 17);
			this.ch_W.TabIndex = 218;
			this.ch_W.Text = "...";
			this.ch_W.UseVisualStyleBackColor = true;
			// 
			// lb_CRM
			// 
			this.lb_CRM.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lb_CRM.AutoSize = true;
			this.lb_CRM.Enabled = false;
			this.lb_CRM.Location = new System.Drawing.Point(126, 199);
			this.lb_CRM.Name = "lb_CRM";
			this.lb_CRM.Size = new System.Drawing.Size(71, 13);
			this.lb_CRM.TabIndex = 44;
			this.lb_CRM.TabStop = true;
			this.lb_CRM.Text = "zadanie CRM";
			// 
			// ch_F
			// 
			this.ch_F.AutoSize = true;
			this.ch_F.Enabled = false;
			this.ch_F.Location = new System.Drawing.Point(8, 145);
			this.ch_F.Name = "ch_F";
			this.ch_F.Size = new System.Drawing.Size(88, 17);
			this.ch_F.TabIndex = 217;
			this.ch_F.Text = "wysyłania ....";
			this.ch_F.UseVisualStyleBackColor = true;
			// 
			// lb_sms
			// 
			this.lb_sms.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lb_sms.AutoSize = true;
			this.lb_sms.Enabled = false;
			this.lb_sms.Location = new System.Drawing.Point(69, 199);
			this.lb_sms.Name = "lb_sms";
			this.lb_sms.Size = new System.Drawing.Size(57, 13);
			this.lb_sms.TabIndex = 43;
			this.lb_sms.TabStop = true;
			this.lb_sms.Text = "wyślij SMS";
			// 
			// k_naz
			// 
			this.k_naz.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.k_naz.Location = new System.Drawing.Point(62, 5);
			this.k_naz.MaxLength = 60;
			this.k_naz.Name = "k_naz";
			this.k_naz.Size = new System.Drawing.Size(198, 20);
			this.k_naz.TabIndex = 0;
			// 
			// lb_em
			// 
			this.lb_em.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lb_em.AutoSize = true;
			this.lb_em.Enabled = false;
			this.lb_em.Location = new System.Drawing.Point(5, 199);
			this.lb_em.Name = "lb_em";
			this.lb_em.Size = new System.Drawing.Size(64, 13);
			this.lb_em.TabIndex = 42;
			this.lb_em.TabStop = true;
			this.lb_em.Text = "napisz email";
			// 
			// label28
			// 
			this.label28.AutoSize = true;
			this.label28.Location = new System.Drawing.Point(3, 129);
			this.label28.Name = "label28";
			this.label28.Size = new System.Drawing.Size(109, 13);
			this.label28.TabIndex = 216;
			this.label28.Text = "Kontakt właściwy do:";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(3, 8);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(53, 13);
			this.label6.TabIndex = 34;
			this.label6.Text = "Nazwisko";
			// 
			// cb_rodzaj
			// 
			this.cb_rodzaj.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.cb_rodzaj.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cb_rodzaj.DropDownWidth = 150;
			this.cb_rodzaj.FormattingEnabled = true;
			this.cb_rodzaj.Location = new System.Drawing.Point(129, 166);
			this.cb_rodzaj.Name = "cb_rodzaj";
			this.cb_rodzaj.Size = new System.Drawing.Size(131, 21);
			this.cb_rodzaj.TabIndex = 209;
			// 
			// label20
			// 
			this.label20.AutoSize = true;
			this.label20.Location = new System.Drawing.Point(4, 170);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(125, 13);
			this.label20.TabIndex = 210;
			this.label20.Text = "Kategoria osoby kontakt.";
			// 
			// k_kom
			// 
			this.k_kom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.k_kom.Location = new System.Drawing.Point(62, 51);
			this.k_kom.MaxLength = 30;
			this.k_kom.Name = "k_kom";
			this.k_kom.Size = new System.Drawing.Size(104, 20);
			this.k_kom.TabIndex = 2;
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(3, 54);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(63, 13);
			this.label7.TabIndex = 36;
			this.label7.Text = "Tel.komórk.";
			// 
			// k_em
			// 
			this.k_em.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.k_em.Location = new System.Drawing.Point(62, 74);
			this.k_em.MaxLength = 64;
			this.k_em.Name = "k_em";
			this.k_em.Size = new System.Drawing.Size(104, 20);
			this.k_em.TabIndex = 3;
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(3, 77);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(61, 13);
			this.label8.TabIndex = 38;
			this.label8.Text = "Adres email";
			// 
			// tabRODO
			// 
			this.tabRODO.Controls.Add(this.label32);
			this.tabRODO.Controls.Add(this.label33);
			this.tabRODO.Controls.Add(this.tb_rp_rej);
			this.tabRODO.Controls.Add(this.tb_rp_drk);
			this.tabRODO.Controls.Add(this.tb_r_rej);
			this.tabRODO.Controls.Add(this.tb_r_drk);
			this.tabRODO.Controls.Add(this.ch_P);
			this.tabRODO.Controls.Add(this.ch_E);
			this.tabRODO.Controls.Add(this.ch_S);
			this.tabRODO.Controls.Add(this.lb_RODO);
			this.tabRODO.Controls.Add(this.label30);
			this.tabRODO.Controls.Add(this.ch_C);
			this.tabRODO.Controls.Add(this.ch_B);
			this.tabRODO.Controls.Add(this.ch_A);
			this.tabRODO.Controls.Add(this.label15);
			this.tabRODO.Controls.Add(this.ch_T);
			this.tabRODO.Location = new System.Drawing.Point(4, 22);
			this.tabRODO.Name = "tabRODO";
			this.tabRODO.Padding = new System.Windows.Forms.Padding(3);
			this.tabRODO.Size = new System.Drawing.Size(266, 217);
			this.tabRODO.TabIndex = 1;
			this.tabRODO.Text = "RODO";
			this.tabRODO.UseVisualStyleBackColor = true;
			// 
			// label32
			// 
			this.label32.AutoSize = true;
			this.label32.Location = new System.Drawing.Point(6, 9);
			this.label32.Name = "label32";
			this.label32.Size = new System.Drawing.Size(41, 13);
			this.label32.TabIndex = 239;
			this.label32.Text = "Dat.rej.";
			// 
			// label33
			// 
			this.label33.AutoSize = true;
			this.label33.Location = new System.Drawing.Point(6, 32);
			this.label33.Name = "label33";
			this.label33.Size = new System.Drawing.Size(45, 13);
			this.label33.TabIndex = 238;
			this.label33.Text = "Dat.drk.";
			// 
			// tb_rp_rej
			// 
			this.tb_rp_rej.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.tb_rp_rej.Location = new System.Drawing.Point(200, 6);
			this.tb_rp_rej.MaxLength = 20;
			this.tb_rp_rej.Name = "tb_rp_rej";
			this.tb_rp_rej.ReadOnly = true;
			this.tb_rp_rej.Size = new System.Drawing.Size(60, 20);
			this.tb_rp_rej.TabIndex = 236;
			this.tb_rp_rej.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// tb_rp_drk
			// 
			this.tb_rp_drk.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.tb_rp_drk.Location = new System.Drawing.Point(200, 29);
			this.tb_rp_drk.MaxLength = 10;
			this.tb_rp_drk.Name = "tb_rp_drk";
			this.tb_rp_drk.ReadOnly = true;
			this.tb_rp_drk.Size = new System.Drawing.Size(60, 20);
			this.tb_rp_drk.TabIndex = 237;
			this.tb_rp_drk.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// tb_r_rej
			// 
			this.tb_r_rej.Location = new System.Drawing.Point(59, 6);
			this.tb_r_rej.MaxLength = 20;
			this.tb_r_rej.Name = "tb_r_rej";
			this.tb_r_rej.ReadOnly = true;
			this.tb_r_rej.Size = new System.Drawing.Size(135, 20);
			this.tb_r_rej.TabIndex = 234;
			// 
			// tb_r_drk
			// 
			this.tb_r_drk.Location = new System.Drawing.Point(59, 29);
			this.tb_r_drk.MaxLength = 10;
			this.tb_r_drk.Name = "tb_r_drk";
			this.tb_r_drk.ReadOnly = true;
			this.tb_r_drk.Size = new System.Drawing.Size(135, 20);
			this.tb_r_drk.TabIndex = 235;
			// 
			// ch_P
			// 
			this.ch_P.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.ch_P.AutoSize = true;
			this.ch_P.Enabled = false;
			this.ch_P.Location = new System.Drawing.Point(209, 195);
			this.ch_P.Name = "ch_P";
			this.ch_P.Size = new System.Drawing.Size(59, 17);
			this.ch_P.TabIndex = 230;
			this.ch_P.Text = "Poczta";
			this.ch_P.UseVisualStyleBackColor = true;
			// 
			// ch_E
			// 
			this.ch_E.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.ch_E.AutoSize = true;
			this.ch_E.Enabled = false;
			this.ch_E.Location = new System.Drawing.Point(162, 195);
			this.ch_E.Name = "ch_E";
			this.ch_E.Size = new System.Drawing.Size(51, 17);
			this.ch_E.TabIndex = 211;
			this.ch_E.Text = "Email";
			this.ch_E.UseVisualStyleBackColor = true;
			// 
			// ch_S
			// 
			this.ch_S.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.ch_S.AutoSize = true;
			this.ch_S.Enabled = false;
			this.ch_S.Location = new System.Drawing.Point(116, 195);
			this.ch_S.Name = "ch_S";
			this.ch_S.Size = new System.Drawing.Size(49, 17);
			this.ch_S.TabIndex = 210;
			this.ch_S.Text = "SMS";
			this.ch_S.UseVisualStyleBackColor = true;
			// 
			// lb_RODO
			// 
			this.lb_RODO.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.lb_RODO.AutoSize = true;
			this.lb_RODO.Location = new System.Drawing.Point(184, 179);
			this.lb_RODO.Name = "lb_RODO";
			this.lb_RODO.Size = new System.Drawing.Size(79, 13);
			this.lb_RODO.TabIndex = 229;
			this.lb_RODO.TabStop = true;
			this.lb_RODO.Text = "Wydruk RODO";
			// 
			// label30
			// 
			this.label30.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label30.AutoSize = true;
			this.label30.Location = new System.Drawing.Point(3, 129);
			this.label30.Name = "label30";
			this.label30.Size = new System.Drawing.Size(53, 13);
			this.label30.TabIndex = 228;
			this.label30.Text = "Zgoda na";
			// 
			// ch_C
			// 
			this.ch_C.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.ch_C.AutoSize = true;
			this.ch_C.Enabled = false;
			this.ch_C.Location = new System.Drawing.Point(59, 160);
			this.ch_C.Name = "ch_C";
			this.ch_C.Size = new System.Drawing.Size(144, 17);
			this.ch_C.TabIndex = 227;
			this.ch_C.Text = "C - marketing zewnętrzny";
			this.ch_C.UseVisualStyleBackColor = true;
			// 
			// ch_B
			// 
			this.ch_B.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.ch_B.AutoSize = true;
			this.ch_B.Enabled = false;
			this.ch_B.Location = new System.Drawing.Point(59, 144);
			this.ch_B.Name = "ch_B";
			this.ch_B.Size = new System.Drawing.Size(147, 17);
			this.ch_B.TabIndex = 226;
			this.ch_B.Text = "B - marketing wewnętrzny";
			this.ch_B.UseVisualStyleBackColor = true;
			// 
			// ch_A
			// 
			this.ch_A.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.ch_A.AutoSize = true;
			this.ch_A.Enabled = false;
			this.ch_A.Location = new System.Drawing.Point(59, 128);
			this.ch_A.Name = "ch_A";
			this.ch_A.Size = new System.Drawing.Size(107, 17);
			this.ch_A.TabIndex = 225;
			this.ch_A.Text = "A - przetwarzanie";
			this.ch_A.UseVisualStyleBackColor = true;
			// 
			// label15
			// 
			this.label15.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label15.AutoSize = true;
			this.label15.Location = new System.Drawing.Point(3, 179);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(158, 13);
			this.label15.TabIndex = 212;
			this.label15.Text = "Zaakceptowane formy kontaktu";
			// 
			// ch_T
			// 
			this.ch_T.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.ch_T.AutoSize = true;
			this.ch_T.Enabled = false;
			this.ch_T.Location = new System.Drawing.Point(59, 195);
			this.ch_T.Name = "ch_T";
			this.ch_T.Size = new System.Drawing.Size(62, 17);
			this.ch_T.TabIndex = 209;
			this.ch_T.Text = "Telefon";
			this.ch_T.UseVisualStyleBackColor = true;
			// 
			// bt_knew
			// 
			this.bt_knew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.bt_knew.BackColor = System.Drawing.Color.White;
			this.bt_knew.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
			this.bt_knew.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Silver;
			this.bt_knew.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.bt_knew.Location = new System.Drawing.Point(182, 453);
			this.bt_knew.Name = "bt_knew";
			this.bt_knew.Size = new System.Drawing.Size(85, 23);
			this.bt_knew.TabIndex = 40;
			this.bt_knew.Text = "Nowy kontakt";
			this.bt_knew.UseVisualStyleBackColor = false;
			// 
			// bt_kkor
			// 
			this.bt_kkor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.bt_kkor.BackColor = System.Drawing.Color.White;
			this.bt_kkor.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
			this.bt_kkor.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Silver;
			this.bt_kkor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.bt_kkor.Location = new System.Drawing.Point(96, 453);
			this.bt_kkor.Name = "bt_kkor";
			this.bt_kkor.Size = new System.Drawing.Size(80, 23);
			this.bt_kkor.TabIndex = 39;
			this.bt_kkor.Text = "Popraw dane";
			this.bt_kkor.UseVisualStyleBackColor = false;
			// 
			// bt_keys
			// 
			this.bt_keys.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.bt_keys.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.bt_keys.FlatAppearance.BorderSize = 0;
			this.bt_keys.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
			this.bt_keys.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Silver;
			this.bt_keys.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.bt_keys.Location = new System.Drawing.Point(879, 60);
			this.bt_keys.Name = "bt_keys";
			this.bt_keys.Size = new System.Drawing.Size(106, 23);
			this.bt_keys.TabIndex = 117;
			this.bt_keys.Text = "Klucze";
			this.bt_keys.UseVisualStyleBackColor = false;
			this.bt_keys.Click += new System.EventHandler(this.bt_keys_Click);
			// 
			// bt_crm
			// 
			this.bt_crm.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.bt_crm.BackColor = System.Drawing.Color.White;
			this.bt_crm.FlatAppearance.BorderSize = 0;
			this.bt_crm.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
			this.bt_crm.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Silver;
			this.bt_crm.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.bt_crm.Location = new System.Drawing.Point(879, 118);
			this.bt_crm.Name = "bt_crm";
			this.bt_crm.Size = new System.Drawing.Size(106, 23);
			this.bt_crm.TabIndex = 116;
			this.bt_crm.Text = "CRM";
			this.bt_crm.UseVisualStyleBackColor = false;
			this.bt_crm.Click += new System.EventHandler(this.bt_crm_Click);
			// 
			// bt_doks
			// 
			this.bt_doks.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.bt_doks.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.bt_doks.FlatAppearance.BorderSize = 0;
			this.bt_doks.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
			this.bt_doks.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Silver;
			this.bt_doks.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.bt_doks.Location = new System.Drawing.Point(879, 89);
			this.bt_doks.Name = "bt_doks";
			this.bt_doks.Size = new System.Drawing.Size(106, 23);
			this.bt_doks.TabIndex = 115;
			this.bt_doks.Text = "Dokumenty";
			this.bt_doks.UseVisualStyleBackColor = false;
			this.bt_doks.Click += new System.EventHandler(this.bt_doks_Click);
			// 
			// bt_end
			// 
			this.bt_end.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.bt_end.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.bt_end.FlatAppearance.BorderSize = 0;
			this.bt_end.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
			this.bt_end.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Silver;
			this.bt_end.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.bt_end.Location = new System.Drawing.Point(879, 5);
			this.bt_end.Name = "bt_end";
			this.bt_end.Size = new System.Drawing.Size(106, 23);
			this.bt_end.TabIndex = 114;
			this.bt_end.Text = "Zamknij";
			this.bt_end.UseVisualStyleBackColor = false;
			this.bt_end.Click += new System.EventHandler(this.bt_end_Click);
			// 
			// lab_seek
			// 
			this.lab_seek.AutoSize = true;
			this.lab_seek.BackColor = System.Drawing.Color.Transparent;
			this.lab_seek.Location = new System.Drawing.Point(216, 13);
			this.lab_seek.Name = "lab_seek";
			this.lab_seek.Size = new System.Drawing.Size(37, 13);
			this.lab_seek.TabIndex = 120;
			this.lab_seek.TabStop = true;
			this.lab_seek.Text = "szukaj";
			this.lab_seek.Visible = false;
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.BackColor = System.Drawing.Color.Transparent;
			this.label14.Location = new System.Drawing.Point(9, 13);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(53, 13);
			this.label14.TabIndex = 119;
			this.label14.Text = "Wyszukaj";
			// 
			// pole_seek
			// 
			this.pole_seek.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.pole_seek.Location = new System.Drawing.Point(64, 5);
			this.pole_seek.Name = "pole_seek";
			this.pole_seek.Size = new System.Drawing.Size(146, 26);
			this.pole_seek.TabIndex = 118;
			this.pole_seek.Leave += new System.EventHandler(this.pole_seek_Leave);
			this.pole_seek.KeyDown += new System.Windows.Forms.KeyEventHandler(this.pole_seek_KeyDown);
			// 
			// tb_klucz
			// 
			this.tb_klucz.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.tb_klucz.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.tb_klucz.Location = new System.Drawing.Point(598, 10);
			this.tb_klucz.MaxLength = 200;
			this.tb_klucz.Name = "tb_klucz";
			this.tb_klucz.Size = new System.Drawing.Size(277, 20);
			this.tb_klucz.TabIndex = 121;
			// 
			// lb_dod
			// 
			this.lb_dod.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lb_dod.AutoSize = true;
			this.lb_dod.BackColor = System.Drawing.Color.Transparent;
			this.lb_dod.Location = new System.Drawing.Point(534, 13);
			this.lb_dod.Name = "lb_dod";
			this.lb_dod.Size = new System.Drawing.Size(61, 13);
			this.lb_dod.TabIndex = 122;
			this.lb_dod.TabStop = true;
			this.lb_dod.Text = "dodaj klucz";
			// 
			// tb_kdb
			// 
			this.tb_kdb.Location = new System.Drawing.Point(119, 134);
			this.tb_kdb.MaxLength = 60;
			this.tb_kdb.Name = "tb_kdb";
			this.tb_kdb.ReadOnly = true;
			this.tb_kdb.Size = new System.Drawing.Size(106, 20);
			this.tb_kdb.TabIndex = 245;
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(9, 137);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(81, 13);
			this.label13.TabIndex = 244;
			this.label13.Text = "Kod dodatkowy";
			// 
			// form_firmy
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(992, 553);
			this.Controls.Add(this.tb_klucz);
			this.Controls.Add(this.lb_dod);
			this.Controls.Add(this.lab_seek);
			this.Controls.Add(this.label14);
			this.Controls.Add(this.pole_seek);
			this.Controls.Add(this.bt_keys);
			this.Controls.Add(this.bt_crm);
			this.Controls.Add(this.bt_doks);
			this.Controls.Add(this.bt_end);
			this.Controls.Add(this.gb1);
			this.KeyPreview = true;
			this.Name = "form_firmy";
			this.Text = "form_firmy";
			this.Activated += new System.EventHandler(this.form_ktr_Activated);
			this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.form_ktr_KeyPress);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.form_ktr_FormClosing);
			this.gb1.ResumeLayout(false);
			this.spc1.Panel1.ResumeLayout(false);
			this.spc1.Panel1.PerformLayout();
			this.spc1.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.spc1)).EndInit();
			this.spc1.ResumeLayout(false);
			this.gb_lista.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.grid1)).EndInit();
			this.tabControl1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tabPage1.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.tabPage2.ResumeLayout(false);
			this.tabPage2.PerformLayout();
			this.spc_ktk.Panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.spc_ktk)).EndInit();
			this.spc_ktk.ResumeLayout(false);
			this.gb_osoby.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.grid2)).EndInit();
			this.tabKTK.ResumeLayout(false);
			this.tabBase.ResumeLayout(false);
			this.tabBase.PerformLayout();
			this.tabRODO.ResumeLayout(false);
			this.tabRODO.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.GroupBox gb1;
		private System.Windows.Forms.SplitContainer spc1;
		private System.Windows.Forms.GroupBox gb_lista;
		private System.Windows.Forms.DataGridView grid1;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.LinkLabel lab_test_knt;
		private System.Windows.Forms.LinkLabel lab_test_nip;
		private System.Windows.Forms.Label lab_stk;
		private System.Windows.Forms.Label lab_stv;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.RadioButton rb_OLD;
		private System.Windows.Forms.RadioButton rb_AKT;
		private System.Windows.Forms.TextBox p_n1;
		private System.Windows.Forms.TextBox p_nip;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox p_bnk;
		private System.Windows.Forms.TextBox p_n2;
		private System.Windows.Forms.Label lb_bnk;
		private System.Windows.Forms.TextBox p_kdp;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox p_adr;
		private System.Windows.Forms.TextBox p_kod;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox p_plt;
		private System.Windows.Forms.TextBox p_msi;
		private System.Windows.Forms.Label l_plt;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.TextBox p_adr_dod;
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.TextBox tb_t_upd;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.TextBox tb_p_upd;
		private System.Windows.Forms.TextBox tb_t_rej;
		private System.Windows.Forms.Label label22;
		private System.Windows.Forms.TextBox tb_p_rej;
		private System.Windows.Forms.Button bt_del;
		private System.Windows.Forms.TextBox p_naz;
		private System.Windows.Forms.Button bt_kor;
		private System.Windows.Forms.Button bt_new;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.SplitContainer spc_ktk;
		private System.Windows.Forms.GroupBox gb_osoby;
		private System.Windows.Forms.DataGridView grid2;
		private System.Windows.Forms.TabControl tabKTK;
		private System.Windows.Forms.TabPage tabBase;
		private System.Windows.Forms.TextBox k_ur;
		private System.Windows.Forms.Label label43;
		private System.Windows.Forms.TextBox k_im;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.CheckBox ch_W;
		private System.Windows.Forms.LinkLabel lb_CRM;
		private System.Windows.Forms.CheckBox ch_F;
		private System.Windows.Forms.LinkLabel lb_sms;
		private System.Windows.Forms.TextBox k_naz;
		private System.Windows.Forms.LinkLabel lb_em;
		private System.Windows.Forms.Label label28;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.ComboBox cb_rodzaj;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.TextBox k_kom;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.TextBox k_em;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.TabPage tabRODO;
		private System.Windows.Forms.Label label32;
		private System.Windows.Forms.Label label33;
		private System.Windows.Forms.TextBox tb_rp_rej;
		private System.Windows.Forms.TextBox tb_rp_drk;
		private System.Windows.Forms.TextBox tb_r_rej;
		private System.Windows.Forms.TextBox tb_r_drk;
		private System.Windows.Forms.CheckBox ch_P;
		private System.Windows.Forms.CheckBox ch_E;
		private System.Windows.Forms.CheckBox ch_S;
		private System.Windows.Forms.LinkLabel lb_RODO;
		private System.Windows.Forms.Label label30;
		private System.Windows.Forms.CheckBox ch_C;
		private System.Windows.Forms.CheckBox ch_B;
		private System.Windows.Forms.CheckBox ch_A;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.CheckBox ch_T;
		private System.Windows.Forms.Button bt_knew;
		private System.Windows.Forms.Button bt_kkor;
		private System.Windows.Forms.CheckBox ch_monk;
		private System.Windows.Forms.CheckBox ch_vip;
		private System.Windows.Forms.Button bt_keys;
		private System.Windows.Forms.Button bt_crm;
		private System.Windows.Forms.Button bt_doks;
		private System.Windows.Forms.Button bt_end;
		private System.Windows.Forms.LinkLabel lab_seek;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.TextBox pole_seek;
		private System.Windows.Forms.TextBox tb_klucz;
		private System.Windows.Forms.LinkLabel lb_dod;
		private System.Windows.Forms.ComboBox cb_branza;
		private System.Windows.Forms.Label label49;
		private System.Windows.Forms.TextBox tb_kdb;
		private System.Windows.Forms.Label label13;
	}
}
