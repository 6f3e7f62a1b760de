/*
 * Shows the firm register from MySQL in grid1. Lets the user filter it locally or search the
 * server, view and edit one record, toggle its archive flag, add keys, and check NIP and
 * bank-account data through cv_proc helpers. The constructor loads tab_ktr with cv_proc.fill_ktr
 * and binds it through ref_ktrs; entering a grid row sets akt_row, and pok_one_rek then fills the
 * detail fields and replaces ret_ktr using cv_proc.get_ktr_info. Editing takes two steps:
 * bt_kor_Click snapshots the NIP and account into akt_nip and akt_knb and unlocks the fields, then
 * the second press of bt_new saves with an UPDATE, comparing against those snapshots. Double-click
 * or Enter hands ret_ktr back through Tag, while Esc and the close button hand back a fresh
 * CV_ktr.
 */
using System;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using System.Web;
using System.Text.RegularExpressions;
using Microsoft.Win32;
using System.Threading.Tasks;
using System.Net.Http;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Linq;
using System.Drawing;
using System.Threading;
using System.Data;

namespace CV_REJESTR {
	public partial class form_firmy : Form {

		/// <summary>
		/// Needs rek_par1 to carry the columns temp_pth and fullrow, since they are read without a
		/// guard; red, green and blue are optional. The culture is set first because every later
		/// DateTime.ToString() and ToShortDateString() in this form takes its date part from the
		/// yyyy-MM-dd short pattern set here. That includes the times spliced into UPDATE text and
		/// the date in the MF query URL; the time part still follows the cloned culture.
		/// </summary>
		public form_firmy(dane_bazy db1, dane_bazy db2, DataRow rkp, CV_user aku) {
			// CurrentCulture can be read-only, so it is cloned to get a writable copy before the
			// patterns change.
			System.Globalization.CultureInfo ci = (System.Globalization.CultureInfo)System.Globalization.CultureInfo.CurrentCulture.Clone();
			ci.DateTimeFormat.ShortDatePattern = "yyyy-MM-dd";
			ci.DateTimeFormat.LongDatePattern = "yyyy-MM-dd HH:mm:ss";
			System.Threading.Thread.CurrentThread.CurrentCulture = ci;
			cs = db1.GetConnectionString();
			cs_dod = db2.GetConnectionString();
			sc = new MySqlConnection(cs);
			// This connection stays in the field sc for the form's lifetime: pok_one_rek passes it
			// to get_ktr_info, the archive toggle and add_key open and close it, and
			// form_ktr_FormClosing closes it.
			isOpen = cv_proc.SafeOpen(sc);

			rek_par1 = rkp;
			akt_user = aku;
			temp_pth = rek_par1["temp_pth"].ToString();

			InitializeComponent();

			// The payer code field and its label are hidden in the designer and shown here, as are
			// the two VIP checkboxes below.
			l_plt.Visible = true;
			p_plt.Visible = true;
			// Tag holds the CV_ktr object ret_ktr points to now; pok_one_rek later assigns a new
			// object to ret_ktr without touching Tag, which is why the double-click and Enter
			// handlers set Tag again before closing.
			this.Tag = ret_ktr;
			this.Text = "Kartoteka jednostek organizacyjnych";
			lb_bnk.Text = "Konto bankowe ";
			ch_vip.Visible = true;
			ch_monk.Visible = true;
			spc_ktk.Panel2Collapsed = true;
			// Each colour channel defaults to 245 and is parsed on its own, so one bad value only
			// resets that channel. Color.FromArgb throws for a channel outside 0–255, and alter
			// then stays WhiteSmoke; for example red 300 fails even when green and blue are valid.
			// alter becomes the alternating-row background of both grids.
			int red = 245, green = 245, blue = 245;
			try { red = Convert.ToInt32(rek_par1["red"]); } catch { };
			try { green = Convert.ToInt32(rek_par1["green"]); } catch { };
			try { blue = Convert.ToInt32(rek_par1["blue"]); } catch { };
			alter = Color.WhiteSmoke;
			try { alter = Color.FromArgb(red, green, blue); } catch { };

			// Contact categories: rodzaj is the stored letter, opis the shown text. SelectedIndex
			// 4 picks the fifth row, "I", the same default that bt_knew_Click and fill_ktk use.
			DataTable tb_z = new DataTable();
			tb_z.Columns.Add("rodzaj", typeof(string));
			tb_z.Columns.Add("opis", typeof(string));
			tb_z.Rows.Add(new object[] { "W", "właściciel/prezes" });
			tb_z.Rows.Add(new object[] { "D", "dyrektor" });
			tb_z.Rows.Add(new object[] { "F", "dyrektor floty" });
			tb_z.Rows.Add(new object[] { "K", "kierowca" });
			tb_z.Rows.Add(new object[] { "I", "inny" });
			cb_rodzaj.DataSource = tb_z;
			cb_rodzaj.DisplayMember = "opis";
			cb_rodzaj.ValueMember = "rodzaj";
			cb_rodzaj.SelectedIndex = 4;

			DataRow rtm;
			DataTable tb_brz = new DataTable();
			tb_brz.Columns.Add("kod", typeof(string));
			tb_brz.Columns.Add("grupa", typeof(string));
			tb_brz.Columns.Add("branza", typeof(string));
			tb_brz.Columns.Add("opis_guzika", typeof(string));
			// The computed column builds the dropdown text from the three parts. A group row "H
			// 000#Branża handel#" splits into kod "H 000", grupa "Branża handel" and an empty
			// branza, showing "H 000 - Branża handel  "; a detail row "H 001##Sprzedaż
			// samochodów#" has an empty grupa and shows "H 001 -   Sprzedaż samochodów".
			tb_brz.Columns["opis_guzika"].Expression = "kod+' - '+grupa+'  '+branza";
			// Each entry is kod#grupa#branza with a trailing separator; the first entry has an
			// empty kod, the value bt_new_Click selects when it clears the industry for a new
			// record.
			string[] stmp = { "##brak danych#",
				"H 000#Branża handel#",
				"H 001##Sprzedaż samochodów#",
				"H 002##Złom i odpady#",
				"H 003##Apteki#",
				"H 004##Kwiaciarnie#",
				"H 006##Artykuły fotograficzne#",
				"H 007##Odzież#",
				"H 008##Materiały budowlane#",
				"H 009##Części i akcesoria samochodowe#",
				"H 010##Artykuły spożywcze#",
				"H 011##Artykuły przemysłowe#",
				"H 012##Meble i wyposażenie wnętrz#",
				"H 005##Inne#",
				"U 000#Branża usługi#",
				"U 001##Gabinety lekarskie#",
				"U 002##Gastronomia#",
				"U 003##Hotele- pensjonaty#",
				"U 004##Fryzjerstwo i zabiegi kosmetyczne#",
				"U 005##Usługi budowlane#",
				"U 006##Firmy ochroniarskie#",
				"U 007##Usługi prawno-podatkowe#",
				"U 008##Transport#",
				"U 009##Finanse#",
				"U 010##Nieruchomości#",
				"U 011##Biura podróży#",
				"U 012##Usługi pogrzebowe#",
				"U 013##Organizacja imprez i public relations#",
				"U 014##Firmy szkoleniowe#",
				"U 015##IT#",
				"U 016##Inne#",
				"HP000#Handel i produkcja#",
				"HP001##Obuwie i odzież#",
				"HP002##Napoje#",
				"HP003##Meble#",
				"HP004##Art.przemysłowe#",
				"HP005##Materiały budowlane#",
				"HP006##Art.rolno-spożywcze#",
				"HP007##Paliwa#",
				"HP008##AGD-RTV#",
				"HP009##Komputery i oprogramowanie#",
				"HP010##Chemia gosp. I kosmetyki#",
				"HP011##Części i akcesoria samochodowe#",
				"HP012##Ogrodnictwo#",
				"HP013##Zabawki#",
				"HP014##Art. Biurowe#",
				"HP015##Inne#",
				"P 000#Branża produkcja#",
				"P 001##Piekarnie i cukiernie#",
				"P 002##Przetwórstwo mięsa#",
				"P 003##Inne#",
				"RO000#Branża rolnictwo#",
				"LE000#Branża leśnictwo#",
				"RB000#Branża rybołóstwo#",
				"GR000#Branża górnictwo#",
				"UP000#Branża użyteczność publiczna#",
				"AP000#Branża administracja publiczna#",
				"SP000#Straż pożarna#",
				"WS000#Wojsko#"};
			// StringSplitOptions.None keeps empty parts, so a double separator leaves grupa empty
			// instead of shifting branza into it; each entry must yield at least three parts or
			// lst[2] throws.
			for (int i = 0; i < stmp.Length; i++) {
				string[] lst = stmp[i].Split(new string[] { "#" }, StringSplitOptions.None);
				rtm = tb_brz.NewRow();
				rtm["kod"] = lst[0];
				rtm["grupa"] = lst[1];
				rtm["branza"] = lst[2];
				tb_brz.Rows.Add(rtm);
			}
			cb_branza.DataSource = tb_brz;
			cb_branza.ValueMember = "kod";
			cb_branza.DisplayMember = "opis_guzika";
			cb_branza.SelectedItem = 0;

			// These links and status labels start hidden in the designer; p_nip_TextChanged later
			// hides or shows lab_test_nip and lab_stv again depending on the NIP.
			lab_test_knt.Visible = true;
			lab_stk.Visible = true;
			lab_test_nip.Visible = true;
			lab_stv.Visible = true;


			// tab_ktr stays the master list; ref_ktrs binds it here and again when Esc clears a
			// search.
			tab_ktr = cv_proc.fill_ktr(cs);
			ref_ktrs(tab_ktr);
		}

		/// <summary>
		/// Hides every column, then shows and orders the wanted ones, so other columns of the bound
		/// table stay hidden but remain readable by cell name, as grid1_CellFormatting and
		/// pok_one_rek do. Each named column must exist in the bound table: the column collection's
		/// string indexer gives null for an unknown name, and the next property access throws.
		/// </summary>
		void grid1_set() {
			// "TAK" in the settings row turns on full-row selection; any other value keeps
			// single-cell selection.
			grid1.SelectionMode = (rek_par1["fullrow"].ToString() == "TAK" ? DataGridViewSelectionMode.FullRowSelect : DataGridViewSelectionMode.CellSelect);
			grid1.AlternatingRowsDefaultCellStyle.BackColor = alter;

			grid1.RowTemplate.Height = 18;
			grid1.AllowUserToAddRows = false;
			grid1.ReadOnly = true;
			grid1.RowHeadersVisible = false;
			grid1.AllowUserToResizeRows = false;

			for (int i = 0; i < grid1.ColumnCount; i++) { grid1.Columns[i].Visible = false; }
			grid1.Columns["kod"].DisplayIndex = 0;
			grid1.Columns["kod"].HeaderText = "Kod";
			grid1.Columns["kod"].Width = 45;
			grid1.Columns["kod"].Visible = true;
			grid1.Columns["kod"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

			grid1.Columns["nazwa"].DisplayIndex = 1;
			grid1.Columns["nazwa"].HeaderText = "Nazwa skrócona";
			grid1.Columns["nazwa"].Width = 150;
			grid1.Columns["nazwa"].Visible = true;

			grid1.Columns["status"].DisplayIndex = 2;
			grid1.Columns["status"].HeaderText = "St.";
			grid1.Columns["status"].Width = 20;
			grid1.Columns["status"].Visible = true;

			grid1.Columns["nip"].DisplayIndex = 4;
			grid1.Columns["nip"].HeaderText = "NIP";
			grid1.Columns["nip"].Width = 80;
			grid1.Columns["nip"].Visible = true;

			grid1.Columns["vip"].DisplayIndex = 8;
			grid1.Columns["vip"].HeaderText = "VIP";
			grid1.Columns["vip"].Width = 25;
			grid1.Columns["vip"].Visible = true;
			grid1.Columns["vip"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
			grid1.Columns["kod_bis"].DisplayIndex = 9;
			grid1.Columns["kod_bis"].HeaderText = "BIS";
			grid1.Columns["kod_bis"].Width = 25;
			grid1.Columns["kod_bis"].Visible = true;

			grid1.Columns["opis_1"].DisplayIndex = 10;
			grid1.Columns["opis_1"].HeaderText = "Nazwa";
			grid1.Columns["opis_1"].Width = 300;
			grid1.Columns["opis_1"].Visible = true;

			grid1.Columns["opis_2"].DisplayIndex = 11;
			grid1.Columns["opis_2"].HeaderText = "Adres";
			grid1.Columns["opis_2"].Width = 500;
			grid1.Columns["opis_2"].Visible = true;

			grid1.Columns["konto_ban"].DisplayIndex = 12;
			grid1.Columns["konto_ban"].HeaderText = "Konto bankowe";
			grid1.Columns["konto_ban"].Width = 500;
			grid1.Columns["konto_ban"].Visible = true;

			grid1.Columns["time_rej"].DisplayIndex = 16;
			grid1.Columns["time_rej"].HeaderText = "Time rej.";
			grid1.Columns["time_rej"].Width = 100;
			grid1.Columns["time_rej"].Visible = true;
			grid1.Columns["time_upd"].DisplayIndex = 17;
			grid1.Columns["time_upd"].HeaderText = "Time upd.";
			grid1.Columns["time_upd"].Width = 100;
			grid1.Columns["time_upd"].Visible = true;

		}

		/// <summary>
		/// Binds tbk to grid2 the way ref_ktrs binds grid1: columns are generated once and
		/// generation is then switched off, so later rebinding keeps this layout. The table must
		/// hold nazwisko, imie, prezes, komorka, email, data_ur, time_rej, prac_rej, time_upd and
		/// prac_upd; grid2_RowEnter also reads the consent and id columns by name.
		/// </summary>
		void grid2_set(DataTable tbk) {
			grid2.SelectionMode = (rek_par1["fullrow"].ToString() == "TAK" ? DataGridViewSelectionMode.FullRowSelect : DataGridViewSelectionMode.CellSelect);
			grid2.AlternatingRowsDefaultCellStyle.BackColor = alter;

			grid2.RowTemplate.Height = 18;
			grid2.AllowUserToAddRows = false;
			grid2.ReadOnly = true;
			grid2.RowHeadersVisible = false;
			grid2.AllowUserToResizeRows = false;

			grid2.AutoGenerateColumns = true;
			grid2.DataSource = tbk;
			grid2.AutoGenerateColumns = false;

			for (int i = 0; i < grid2.ColumnCount; i++) { grid2.Columns[i].Visible = false; }

			grid2.Columns["nazwisko"].DisplayIndex = 0;
			grid2.Columns["nazwisko"].HeaderText = "Nazwisko";
			grid2.Columns["nazwisko"].Width = 100;
			grid2.Columns["nazwisko"].Visible = true;

			grid2.Columns["imie"].DisplayIndex = 1;
			grid2.Columns["imie"].HeaderText = "Imię";
			grid2.Columns["imie"].Width = 70;
			grid2.Columns["imie"].Visible = true;

			grid2.Columns["prezes"].DisplayIndex = 3;
			grid2.Columns["prezes"].HeaderText = "?";
			grid2.Columns["prezes"].Width = 30;
			grid2.Columns["prezes"].Visible = true;

			grid2.Columns["komorka"].DisplayIndex = 6;
			grid2.Columns["komorka"].HeaderText = "Tel.komórkowy";
			grid2.Columns["komorka"].Width = 120;
			grid2.Columns["komorka"].Visible = true;

			grid2.Columns["email"].DisplayIndex = 7;
			grid2.Columns["email"].HeaderText = "Adres email";
			grid2.Columns["email"].Width = 150;
			grid2.Columns["email"].Visible = true;

			grid2.Columns["data_ur"].DisplayIndex = 13;
			grid2.Columns["data_ur"].HeaderText = "Data ur.";
			grid2.Columns["data_ur"].Width = 70;
			grid2.Columns["data_ur"].Visible = true;
			grid2.Columns["data_ur"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

			grid2.Columns["time_rej"].DisplayIndex = 14;
			grid2.Columns["time_rej"].HeaderText = "Time rej.";
			grid2.Columns["time_rej"].Width = 100;
			grid2.Columns["time_rej"].Visible = true;
			grid2.Columns["prac_rej"].DisplayIndex = 15;
			grid2.Columns["prac_rej"].HeaderText = "Prc.rej.";
			grid2.Columns["prac_rej"].Width = 45;
			grid2.Columns["prac_rej"].Visible = true;
			grid2.Columns["prac_rej"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

			grid2.Columns["time_upd"].DisplayIndex = 16;
			grid2.Columns["time_upd"].HeaderText = "Time upd.";
			grid2.Columns["time_upd"].Width = 100;
			grid2.Columns["time_upd"].Visible = true;
			grid2.Columns["prac_upd"].DisplayIndex = 17;
			grid2.Columns["prac_upd"].HeaderText = "Prc.upd.";
			grid2.Columns["prac_upd"].Width = 45;
			grid2.Columns["prac_upd"].Visible = true;
			grid2.Columns["prac_upd"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

		}


		/// <summary>
		/// Binds a table to grid1, resets the edit state and updates the heading. It is called with
		/// the master tab_ktr and with the table built by lab_seek_LinkClicked, so the grid may
		/// show either. Both field groups are relocked, so rebinding ends any edit in progress.
		/// </summary>
		void ref_ktrs(DataTable tb_tmp) {
			// Same pattern as grid2_set: generate from tb_tmp, then freeze the layout. Mono drops
			// the generated columns when the handle is made after the binding.
			IntPtr hnd = grid1.Handle;
			// pole_seek_Leave filters this same DefaultView; clearing it here means that after Esc
			// empties the search box the full list comes back.
			tb_tmp.DefaultView.RowFilter = "";
			grid1.AutoGenerateColumns = true;
			grid1.DataSource = tb_tmp;
			grid1.AutoGenerateColumns = false;
			grid1_set();

			pola_ro(true);
			pola_kro(true);

			// Rows.Count counts the table's rows, not the view's; with the filter just cleared
			// both agree. pole_seek_Leave writes a different heading with the filtered count.
			gb1.Text = "Kartoteka firm (rekordów: " + tb_tmp.Rows.Count.ToString() + ")";
		}

		/// <summary>
		/// A fresh CV_ktr in Tag tells the caller nothing was chosen, unlike double-click and
		/// Enter, which return ret_ktr.
		/// </summary>
		private void bt_end_Click(object sender, EventArgs e) {
			this.Tag = new CV_ktr();
			Close();
		}

		/// <summary>
		/// KeyPreview is on, so the form sees Esc (27) before the focused control. Esc with text in
		/// the search box clears it and rebinds the full list; Esc with an empty box closes the
		/// form and returns an empty CV_ktr.
		/// </summary>
		private void form_ktr_KeyPress(object sender, KeyPressEventArgs e) {
			if (e.KeyChar == 27) {
				if (pole_seek.Text.Trim().Length > 0) {
					pole_seek.Text = "";
					ref_ktrs(tab_ktr);
				} else {
					this.Tag = new CV_ktr();
					Close();
				}
			}
		}
		/// <summary>
		/// Switches the firm fields between view (true) and edit (false). akt_ro is set before the
		/// ReadOnly properties change because p_nip and p_bnk recolour themselves in their
		/// ReadOnlyChanged handlers from akt_ro. In edit mode bt_new becomes the save button and
		/// bt_kor is hidden, so the next press of bt_new is the save.
		/// </summary>
		private void pola_ro(bool ro) {
			akt_ro = ro;
			p_naz.ReadOnly = ro;
			p_nip.ReadOnly = ro;
			p_plt.ReadOnly = ro;
			p_n1.ReadOnly = ro;
			p_n2.ReadOnly = ro;
			p_kdp.ReadOnly = ro;
			p_msi.ReadOnly = ro;
			p_adr.ReadOnly = ro;
			p_adr_dod.ReadOnly = ro;
			p_bnk.ReadOnly = ro;
			cb_branza.Enabled = !ro;
			ch_vip.Enabled = !ro;
			ch_monk.Enabled = !ro;
			// With akt_typ other than "O" the caption uses the "dostawca" word; while unlocked it
			// reads "Zapisz" and bt_new_Click takes its save branch.
			bt_new.Text = ro ? "Nowy " + (akt_typ == "O" ? "odbiorca" : "dostawca") : "Zapisz";
			bt_kor.Text = "Popraw dane";
			bt_kor.Visible = ro ? true : false;
			// The NIP and account test links work only in view mode, so a check runs on the values
			// loaded for the record.
			lab_test_nip.Enabled = ro;
			lab_test_knt.Enabled = ro;
		}
		/// <summary>
		/// The same switch for the contact fields and consent checkboxes; bt_knew becomes the save
		/// button while unlocked and bt_kkor is hidden.
		/// </summary>
		private void pola_kro(bool ro) {
			k_im.ReadOnly = ro;
			k_naz.ReadOnly = ro;
			k_kom.ReadOnly = ro;
			k_em.ReadOnly = ro;
			k_ur.ReadOnly = ro;
			ch_T.Enabled = !ro;
			ch_S.Enabled = !ro;
			ch_E.Enabled = !ro;
			ch_P.Enabled = !ro;
			ch_A.Enabled = !ro;
			ch_B.Enabled = !ro;
			ch_C.Enabled = !ro;
			ch_F.Enabled = !ro;
			ch_W.Enabled = !ro;
			cb_rodzaj.Enabled = !ro;
			bt_knew.Text = ro ? "Nowy kontakt" : "Zapisz";
			bt_kkor.Text = "Popraw dane";
			bt_kkor.Visible = ro ? true : false;
		}
		/// <summary>
		/// Does two jobs depending on p_naz.ReadOnly. In view mode it clears the fields and opens
		/// form_new_ktr to create a firm; in edit mode it validates the fields, writes them to
		/// CV_FIRMY for akt_ktr, then reloads the row.
		/// </summary>
		private void bt_new_Click(object sender, EventArgs e) {
			DateTime dt = DateTime.Now;
			if (p_naz.ReadOnly) {
				// 999999 is a placeholder code while the new-firm dialog is open, shown in p_kod
				// too.
				akt_ktr = 999999;
				p_kod.Text = "999999";
				p_plt.Text = "0";
				p_naz.Text = "";
				p_nip.Text = "";
				p_n1.Text = "";
				p_n2.Text = "";
				p_kdp.Text = "";
				p_msi.Text = "";
				p_adr.Text = "";
				ch_A.Checked = true;
				ch_B.Checked = false;
				ch_C.Checked = false;
				cb_branza.SelectedValue = "";

				CV_ktr tmp_ktr = new CV_ktr();
				// The search text goes through cv_proc.is_nip_ok, and whatever that returns
				// becomes the starting NIP given to the dialog.
				tmp_ktr.nip = cv_proc.is_nip_ok(pole_seek.Text);
				form_new_ktr akf = new form_new_ktr(cs, tab_ktr, tmp_ktr, akt_user, rek_par1); akf.ShowDialog();
				// The dialog's Tag is cast back to CV_ktr; only a kod above 0 leads to the search
				// below.
				tmp_ktr = (CV_ktr)akf.Tag;
				akf.Dispose();
				if (tmp_ktr.kod > 0) {
					// The new firm's NIP, or its code when it has no NIP, goes into the search
					// box; the TAB sent next moves focus out of it so pole_seek_Leave filters the
					// grid to that firm.
					pole_seek.Text = (tmp_ktr.nip.Length > 0 ? tmp_ktr.nip : tmp_ktr.kod.ToString());
					pole_seek.Select();
					SendKeys.Send("{TAB}");
				}
			} else {
				// Save branch: each text is trimmed, apostrophes become backticks and backslashes
				// slashes; the short name and the account are also upper-cased.
				string s_naz = p_naz.Text.Trim().ToUpper().Replace("'", "`").Replace("\\", "/");
				string s_nip = p_nip.Text.Trim().Replace("'", "`").Replace("\\", "/");
				string s_n1 = p_n1.Text.Trim().Replace("'", "`").Replace("\\", "/");
				string s_n2 = p_n2.Text.Trim().Replace("'", "`").Replace("\\", "/");
				// Postal code and city share one column: the code padded to 6 characters, a space,
				// then the city. "12-345" and "Kraków" give "12-345 Kraków", which pok_one_rek
				// splits back at characters 0–5 and 7 onwards.
				string s_nm = (p_kdp.Text.PadRight(6) + " " + p_msi.Text).Trim().Replace("'", "`").Replace("\\", "/");
				string s_adr = p_adr.Text.Trim().Replace("'", "`").Replace("\\", "/");
				string s_addr = p_adr_dod.Text.Trim().Replace("'", "`").Replace("\\", "/");
				string s_kb = p_bnk.Text.Trim().ToUpper().Replace("'", "`").Replace("\\", "/");
				// vip is 1 for the VIP box, -1 for the "@" box and 0 for neither; the VIP box wins
				// if both were checked.
				int s_vip = 0;
				if (ch_vip.Checked) s_vip = 1;
				else if (ch_monk.Checked) s_vip = -1;

				// A 26-character account, after removing spaces, is regrouped 2 + 6×4.
				// "12345678901234567890123456" becomes "12 3456 7890 1234 5678 9012 3456". If
				// those 26 characters are not all digits the regex does not match, and s_kb keeps
				// the space-free text.
				string tmp = s_kb.Replace(" ", "");
				if (tmp.Length == 26) {
					Regex pattern1 = new Regex(@"^(\d{2})(\d{4})(\d{4})(\d{4})(\d{4})(\d{4})(\d{4})$");
					s_kb = pattern1.Replace(tmp, "$1 $2 $3 $4 $5 $6 $7");
				}
				int s_plt = 0;
				// A non-numeric payer code saves as 0.
				try { s_plt = Convert.ToInt32(p_plt.Text); } catch { }
				string s_inf = "";
				string s_cor = "0123456789";
				string s_nr0 = "";
				// Keeps only the digits of the NIP for nip_0; "123-456-78-90" gives "1234567890".
				for (int i = 0; i < s_nip.Length; i++) { string sc = s_nip.Substring(i, 1); if (s_cor.Contains(sc)) s_nr0 += sc; }
				string s_sstat_P = "";
				string s_sstat_S = "";
				string s_sstat_U = "";
				if (ch_A.Checked) { s_sstat_P = "TAK"; } else { s_sstat_P = "NIE"; }
				if (ch_B.Checked) { s_sstat_S = "TAK"; } else { s_sstat_S = "NIE"; }
				if (ch_C.Checked) { s_sstat_U = "TAK"; } else { s_sstat_U = "NIE"; }
				string s_branza = "";
				try { s_branza = cb_branza.SelectedValue.ToString(); } catch { }
				// The length counts the trimmed text including dashes or spaces. An empty NIP is
				// allowed; 1 to 7 characters, such as "123-45", stops the save.
				if (s_nip.Length < 8 && s_nip.Length != 0) {
					MessageBox.Show("Nie możesz wprowadzić nowego klienta bez poprawnego NIP-u.", "NIP musi mieć min.8 cyfr (lub zero)");
					p_nip.Select();
					return;
				}
				if (s_naz.Length == 0) {
					MessageBox.Show("Musisz zdefiniować nazwę skróconą klienta...");
					p_naz.Select();
					return;
				}
				if (s_n1.Length == 0) {
					MessageBox.Show("Przynajmniej pierwsza linia nazwy klienta musi być wypełniona.");
					p_n1.Select();
					return;
				}
				// Only a notice: a missing city line or address does not stop the save.
				if (s_nm.Length == 0 || s_adr.Length == 0) {
					MessageBox.Show("Kontrahent powinien mieć jakiś adres ale jeśli nie chcesz...");
				}
				// An empty result from cv_proc.is_nip_ok for a non-empty NIP asks for
				// confirmation; the dialog defaults to No, and anything but Yes abandons the save
				// with the fields still unlocked.
				if (cv_proc.is_nip_ok(s_nip).Length == 0 && s_nip.Length > 0) {
					if (MessageBox.Show("Podany NIP wygląda na błędny (niewłaściwa cyfra kontrolna)\nCzy rzeczywiście chcesz go zapisać?", "Dobrze się zastanów... ", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) != DialogResult.Yes) return;
				}

				// The save opens its own connection from cs instead of using sc.
				MySqlConnection cnr = new MySqlConnection(cs);
				isOpen = cv_proc.SafeOpen(cnr);
				if (!isOpen) {
					// When the connection fails the code still falls through to closing it,
					// relocking the fields and reloading the row, so unsaved edits on screen are
					// replaced by the record's values.
					MessageBox.Show("Zapis na serwer się nie doszedł do skutku...", "Sprawdź połączenie z serwerem...");
				} else {
					string query = "";
					bool zanotowano = true;
					query = "UPDATE CV_FIRMY SET ";
					query += "nazwa=@nazwa, ";
					query += "nip=@nip, ";
					query += "nip_0='" + s_nr0 + "', ";
					// When s_nr0 differs from cv_proc.cnv_nip of the NIP snapshotted by
					// bt_kor_Click, the stored VAT status, its date and its ID are reset; the date
					// becomes DateTime.MinValue formatted by the current culture.
					if (s_nr0 != cv_proc.cnv_nip(akt_nip)) {
						query += "status_VAT='', ";
						query += "ask_date='" + DateTime.MinValue.ToString() + "', ";
						query += "ask_ID='', ";
					}

					query += "nazwa_1=@nazwa_1, ";
					query += "nazwa_2=@nazwa_2, ";
					query += "nazwa_3=@nazwa_3, ";
					query += "nazwa_4=@nazwa_4, ";
					query += "adres_dod=@adres_dod, ";
					query += "konto_ban=@konto_ban, ";
					// The same for the bank-account check; spaces are removed on both sides first,
					// so "12 3456 …" and "123456…" count as the same account and keep their check.
					if (akt_knb.Replace(" ", "") != s_kb.Replace(" ", "")) {
						query += "konto_ok='', ";
						query += "konto_date='" + DateTime.MinValue.ToString() + "', ";
						query += "konto_ID='', ";
					}

					query += "vip=" + s_vip.ToString() + ", ";
					query += "branza=@branza, ";
					query += "info='" + s_inf + "', ";
					query += "time_upd='" + dt.ToString() + "', ";
					query += "prac_upd=" + akt_user.kod.ToString() + ", ";
					query += "platnik=" + s_plt.ToString() + " ";
					// akt_ktr comes from pok_one_rek for the current grid row.
					query += "WHERE kod=" + akt_ktr.ToString();
					MySqlCommand msc = new MySqlCommand(query, cnr);
					msc.Parameters.AddWithValue("@nazwa", s_naz);
					msc.Parameters.AddWithValue("@nip", s_nip);
					msc.Parameters.AddWithValue("@nazwa_1", s_n1);
					msc.Parameters.AddWithValue("@nazwa_2", s_n2);
					msc.Parameters.AddWithValue("@nazwa_3", s_nm);
					msc.Parameters.AddWithValue("@nazwa_4", s_adr);
					msc.Parameters.AddWithValue("@adres_dod", s_addr);
					msc.Parameters.AddWithValue("@konto_ban", s_kb);
					msc.Parameters.AddWithValue("@branza", s_branza);
					// A failed write shows a message and leaves tab_ktr unchanged.
					try {
						msc.ExecuteNonQuery();
					} catch {
						MessageBox.Show("Zapis na serwer się nie powiódł...", "Sprawdź połączenie z internetem...");
						zanotowano = false;
					}
					if (zanotowano) {
						// After a successful write the matching row of tab_ktr is updated in
						// place, so the grid shows the new values without reloading from the
						// server.
						DataRow[] row = tab_ktr.Select("kod=" + akt_ktr.ToString());
						if (row.Length > 0) {
							DataRow rt = row[0];
							rt["nazwa"] = s_naz;
							rt["nip"] = s_nip;
							rt["nip_0"] = s_nr0;
							rt["nazwa_1"] = s_n1;
							rt["nazwa_2"] = s_n2;
							rt["nazwa_3"] = s_nm;
							rt["nazwa_4"] = s_adr;
							rt["vip"] = 0;
							rt["platnik"] = s_plt;
							rt["time_upd"] = dt;
							rt["info"] = s_inf;
							rt["branza"] = s_branza;
							rt["konto_ban"] = s_kb;
							rt["vip"] = s_vip;
						}
					}
				}
				cnr.Close();
				cnr.Dispose();
				// Relocks the fields, reloads the detail panel from akt_row and the server, and
				// reselects the first cell of that row; the selection is wrapped in a try so a
				// missing or stale akt_row does not stop the handler.
				pola_ro(true);
				pok_one_rek();
				try {
					grid1.Rows[akt_row.Index].Cells[0].Selected = true;
				} catch { }
				pole_seek.Select();
			}
		}
		/// <summary>
		/// Snapshots the NIP and account before unlocking; bt_new_Click compares the saved values
		/// with these to decide whether the stored VAT and account checks are reset, so this must
		/// run before any edit.
		/// </summary>
		private void bt_kor_Click(object sender, EventArgs e) {
			akt_knb = p_bnk.Text;
			akt_nip = p_nip.Text;
			pola_ro(false);
			p_naz.Select();
		}
		/// <summary>
		/// Fires whenever a row becomes current, including when the grid is first bound, and
		/// refreshes the detail panel from it.
		/// </summary>
		private void grid1_RowEnter(object sender, DataGridViewCellEventArgs e) {
			int nr = e.RowIndex;
			akt_row = grid1.Rows[nr];
			pok_one_rek();
		}
		/// <summary>
		/// Runs for every painted cell and recolours cells across the row, reading blokada, archiw,
		/// vip, data_opr and time_rej by name, so the bound table must carry them even though most
		/// are hidden. Styles set on cells persist, which is why the last branch copies the plain
		/// time_rej colour back: it clears an earlier highlight once a flag is removed, as after
		/// restoring an archived firm.
		/// </summary>
		private void grid1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e) {
			Color bc = grid1.Rows[e.RowIndex].Cells["time_rej"].Style.BackColor;
			string s_blok = grid1.Rows[e.RowIndex].Cells["blokada"].Value.ToString();
			string s_arch = grid1.Rows[e.RowIndex].Cells["archiw"].Value.ToString();
			// vip 1 paints the VIP cell light green and -1 red; 0 leaves its style as it was.
			decimal vip = Convert.ToInt32(grid1.Rows[e.RowIndex].Cells["vip"].Value);
			if (vip == 1) grid1.Rows[e.RowIndex].Cells["vip"].Style.BackColor = Color.LightGreen;
			else if (vip == -1) grid1.Rows[e.RowIndex].Cells["vip"].Style.BackColor = Color.Red;

			// Archive wins over blocking: archiw "T" paints gray whatever blokada holds; otherwise
			// blokada "1" gives yellow and "2" red.
			if (s_arch == "T") {
				grid1.Rows[e.RowIndex].Cells["kod"].Style.BackColor = Color.Gray;
				grid1.Rows[e.RowIndex].Cells["nazwa"].Style.BackColor = Color.Gray;
			} else if (s_blok == "1") {
				grid1.Rows[e.RowIndex].Cells["kod"].Style.BackColor = Color.Yellow;
				grid1.Rows[e.RowIndex].Cells["nazwa"].Style.BackColor = Color.Yellow;
			} else if (s_blok == "2") {
				grid1.Rows[e.RowIndex].Cells["kod"].Style.BackColor = Color.Red;
				grid1.Rows[e.RowIndex].Cells["nazwa"].Style.BackColor = Color.Red;
			} else {
				grid1.Rows[e.RowIndex].Cells["kod"].Style.BackColor = bc;
				grid1.Rows[e.RowIndex].Cells["nazwa"].Style.BackColor = bc;
			}


			grid1.Rows[e.RowIndex].Cells["opis_1"].Style.BackColor = bc;
			// dt1 starts before dt0, so an empty or unparsable data_opr counts as missing: the
			// date is drawn light gray and the NIP cell gray. Otherwise the NIP colour follows the
			// days since data_opr: 30 days gives Lime, 200 LimeGreen, 400 WhiteSmoke, 1200
			// LightGray, 2000 Gray; a future date gives negative days and also Lime.
			DateTime dt0 = new DateTime(1900, 1, 1);
			DateTime dt1 = new DateTime(1899, 12, 31);
			DateTime dt2 = DateTime.Now.Date;
			string dts = grid1.Rows[e.RowIndex].Cells["data_opr"].Value.ToString();

			if (dts.Length > 0) {
				try {
					dt1 = Convert.ToDateTime(dts);
				} catch {
				}
			}
			if (dt1 < dt0) {
				grid1.Rows[e.RowIndex].Cells["data_opr"].Style.ForeColor = Color.FromKnownColor(KnownColor.LightGray);
				grid1.Rows[e.RowIndex].Cells["nip"].Style.BackColor = Color.Gray;
			} else if ((dt2 - dt1).Days > 1825) {
				grid1.Rows[e.RowIndex].Cells["nip"].Style.BackColor = Color.Gray;
			} else if ((dt2 - dt1).Days > 1095) {
				grid1.Rows[e.RowIndex].Cells["nip"].Style.BackColor = Color.FromKnownColor(KnownColor.LightGray);
			} else if ((dt2 - dt1).Days > 365) {
				grid1.Rows[e.RowIndex].Cells["nip"].Style.BackColor = Color.FromKnownColor(KnownColor.WhiteSmoke);
			} else if ((dt2 - dt1).Days > 180) {
				grid1.Rows[e.RowIndex].Cells["nip"].Style.BackColor = Color.FromKnownColor(KnownColor.LimeGreen);
			} else {
				grid1.Rows[e.RowIndex].Cells["nip"].Style.BackColor = Color.FromKnownColor(KnownColor.Lime);
			}
		}

		/// <summary>
		/// Fills the firm panel from akt_row and from cv_proc.get_ktr_info, and rebuilds ret_ktr,
		/// the record handed back on close. Failed conversions leave akt_ktr, akt_ktr_id and
		/// akt_plt at 0. Grid values for the account, kod_bis, branza, blokada and archiw overwrite
		/// the fetched ones, and the short name and NIP boxes come from the grid row, so the panel
		/// matches what the grid shows.
		/// </summary>
		private void pok_one_rek() {
			DataGridViewRow ar = akt_row;
			k_im.Text = "";
			k_naz.Text = "";
			k_kom.Text = "";
			k_em.Text = "";

			akt_ktr = 0;
			try { akt_ktr = Convert.ToInt32(ar.Cells["kod"].Value); } catch { };
			akt_ktr_id = 0;
			try { akt_ktr_id = Convert.ToInt32(ar.Cells["cv_ktr_id"].Value); } catch { };
			akt_plt = 0;
			try { akt_plt = Convert.ToInt32(ar.Cells["platnik"].Value); } catch { };
			// Joins the four name and address lines with line breaks; if any cell is missing the
			// whole assignment is skipped and the previous text stays.
			try { akt_ktr_opis = ar.Cells["nazwa_1"].Value.ToString().Trim() + Environment.NewLine + ar.Cells["nazwa_2"].Value.ToString().Trim() + Environment.NewLine + ar.Cells["nazwa_3"].Value.ToString().Trim() + Environment.NewLine + ar.Cells["nazwa_4"].Value.ToString().Trim(); } catch { };

			// Uses the shared connection sc.
			ret_ktr = cv_proc.get_ktr_info(sc, akt_ktr, "F");
			// Padding to 50 keeps both Substring calls below in range, even for a short or empty
			// city line. "12-345 Kraków" gives p_kdp "12-345" and p_msi "Kraków" plus trailing
			// spaces; character 6, the separating space, is skipped.
			string stmp = ret_ktr.nazwa_3.Trim().PadRight(50, ' ');

			string ca = "0123456789";
			string snip = "";
			// nip_0 is rebuilt from the fetched NIP, keeping digits only.
			for (int i = 0; i < ret_ktr.nip.Length; i++) {
				string al = ret_ktr.nip.Substring(i, 1);
				if (ca.Contains(al)) snip += al;
			};

			ret_ktr.nip_0 = snip;
			ret_ktr.blokada = ar.Cells["blokada"].Value.ToString().Trim();
			ret_ktr.archiw = ar.Cells["archiw"].Value.ToString().Trim();


			p_kod.Text = akt_ktr.ToString();
			p_plt.Text = akt_plt.ToString();
			p_naz.Text = ar.Cells["nazwa"].Value.ToString();
			p_nip.Text = ar.Cells["nip"].Value.ToString().Trim();
			p_n1.Text = ret_ktr.nazwa_1;
			p_n2.Text = ret_ktr.nazwa_2;
			p_kdp.Text = stmp.Substring(0, 6);
			p_msi.Text = stmp.Substring(7, 43);
			p_adr.Text = ret_ktr.nazwa_4;
			p_adr_dod.Text = ret_ktr.adres_dod;
			ret_ktr.konto_ban = ar.Cells["konto_ban"].Value.ToString();
			p_bnk.Text = ret_ktr.konto_ban;

			int vip = 0;
			try { vip = Convert.ToInt32(ar.Cells["vip"].Value); } catch { }
			// The two boxes are exclusive; their CheckedChanged handlers uncheck each other.
			ch_vip.Checked = vip == 1;
			ch_monk.Checked = vip == -1;

			string skb = ar.Cells["kod_bis"].Value.ToString();
			tb_kdb.Text = skb;
			ret_ktr.kod_bis = skb; 

			string sbrz = ar.Cells["branza"].Value.ToString();
			ret_ktr.branza = sbrz; 
			// The combo is selected by kod; the try keeps a failure here from stopping the rest of
			// the refresh.
			try { cb_branza.SelectedValue = sbrz; } catch { }

			// Setting these radio buttons fires rb_OLD_CheckedChanged; its guard finds the value
			// equal to archiw and writes nothing during a load.
			if (ar.Cells["archiw"].Value.ToString() == "T") rb_OLD.Checked = true; else rb_AKT.Checked = true;

			// Relocks both panels, so moving to another row drops any unsaved edit.
			pola_ro(true);
			pola_kro(true);
			// Contact data in ret_ktr is reset until a contact row is selected; zgoda_A defaults
			// to "T", the other consents to empty.
			ret_ktr.ktk_id = 0;
			ret_ktr.ktk_imie = "";
			ret_ktr.ktk_nazwisko = "";
			ret_ktr.ktk_komorka = "";
			ret_ktr.ktk_email = "";
			ret_ktr.zgoda_A = "T";
			ret_ktr.zgoda_B = "";
			ret_ktr.zgoda_C = "";
			ret_ktr.ktk_zgoda_T = "";
			ret_ktr.ktk_zgoda_S = "";
			ret_ktr.ktk_zgoda_E = "";
			ret_ktr.ktk_zgoda_P = "";

			lab_stv.Text = "";
			// The status lines appear only when a check ID is stored. The account result shows
			// POPRAWNE for "TAK", BŁĘDNE for "NIE", and "brak" for anything else.
			if (ret_ktr.ask_v_ID.Length > 0) {
				lab_stv.Text = "Status VAT: " + ret_ktr.status_VAT + " (" + ret_ktr.ask_v_data + " - " + ret_ktr.ask_v_ID + ")";
			}
			lab_stk.Text = "";
			if (ret_ktr.ask_k_ID.Length > 0) {
				string sx = "brak";
				if (ret_ktr.konto_ok == "TAK") sx = "POPRAWNE";
				else if (ret_ktr.konto_ok == "NIE") sx = "BŁĘDNE";
				lab_stk.Text = "Weryfikacja konta: " + sx + " (" + ret_ktr.ask_k_data + " - " + ret_ktr.ask_k_ID + ")";
			}


			// The contact grid is unbound on every row change.
			grid2.DataSource = null;
			bt_del.Text = ret_ktr.archiw == "T" ? "Przywróć konto" : "Usuń konto";
			fill_keys(akt_ktr);
		}

		/// <summary>
		/// Fills the extra-info tab for firm ktr. It resets the contact fields to defaults, then
		/// reads one row from CV_ODB or CV_DST, chosen by whether akt_typ is "O", joining the
		/// registering and updating employees' names from CV_PRA. The account, VIP boxes and
		/// register/update lines are written whenever the connection opened, even with no matching
		/// row, and then show the defaults, e.g. "[0] " for the employee.
		/// </summary>
		private void fill_ktk(int ktr) {
			DateTime dt_r = DateTime.MinValue;
			DateTime dt_u = DateTime.MinValue;
			DateTime dt_m = DateTime.MinValue;
			string s_bnk = "";
			int prac_rej = 0;
			string s_rejo = "";
			int prac_upd = 0;
			string s_updo = "";
			int i_prac = 0;
			string s_nfo = "";
			string s_kin = "";
			string s_kra = "";
			string s_dok = "";
			string s_nrzi = "";
			decimal n_nrzp = 0;
			int akt_vip = 0;

			k_im.Text = "";
			k_naz.Text = "";
			k_kom.Text = "";
			k_em.Text = "";
			k_ur.Text = "1899-12-31";
			ret_ktr.ktk_id = 0;
			ret_ktr.ktk_imie = "";
			ret_ktr.ktk_nazwisko = "";
			ret_ktr.ktk_komorka = "";
			ret_ktr.ktk_email = "";
			ret_ktr.ktk_dw_num = "";
			ret_ktr.ktk_dw_dat = DateTime.MinValue;
			// ret_ktr's birth date gets the same default that k_ur shows, so an untouched contact
			// stays consistent.
			ret_ktr.ktk_data_ur = new DateTime(1899, 12, 31);

			string sw = "I";
			cb_rodzaj.SelectedValue = sw;
			ch_A.Checked = true;
			ch_B.Checked = false;
			ch_C.Checked = false;
			ch_T.Checked = false;
			ch_S.Checked = false;
			ch_E.Checked = false;
			ch_P.Checked = false;
			ch_F.Checked = false;
			ch_W.Checked = false;

			MySqlConnection cnr = new MySqlConnection(cs);
			try { cnr.Open(); } catch { }
			if (cnr.State == ConnectionState.Open) {
				string query = "SELECT tk.*, ";
				query += "CONCAT(tp.imie,' ',tp.nazwisko) AS prac_rejo, CONCAT(tp2.imie,' ',tp2.nazwisko) AS prac_updo ";
				query += "FROM CV_" + (akt_typ == "O" ? "ODB" : "DST") + " tk ";
				query += "LEFT JOIN CV_PRA tp ON tp.kod=tk.prac_rej ";
				query += "LEFT JOIN CV_PRA tp2 ON tp2.kod=tk.prac_upd ";
				query += "WHERE tk.kod=" + ktr.ToString();

				try { cnr.Open(); } catch { }
				if (cnr.State == ConnectionState.Open) {
					MySqlCommand cmd = new MySqlCommand(query, cnr);
					MySqlDataReader dra = cmd.ExecuteReader();
					if (dra.Read()) {
						// Only the date reads are guarded; a date that cannot be converted stays
						// at DateTime.MinValue and is shown formatted by the current culture.
						try { dt_r = Convert.ToDateTime(dra["time_rej"]); } catch { };
						prac_rej = Convert.ToInt32(dra["prac_rej"]);
						s_rejo = dra["prac_rejo"].ToString();
						try { dt_u = Convert.ToDateTime(dra["time_upd"]); } catch { };
						prac_upd = Convert.ToInt32(dra["prac_upd"]);
						s_updo = dra["prac_updo"].ToString();
						i_prac = Convert.ToInt32(dra["pracownik"]);
						s_nfo = dra["info"].ToString();
						s_bnk = dra["konto_ban"].ToString();
						s_kra = dra["kraj"].ToString();
						s_dok = dra["dokument"].ToString();
						s_nrzi = dra["nrz_use"].ToString();
						n_nrzp = Convert.ToDecimal(dra["nrz_prc"]);
						akt_vip = Convert.ToInt32(dra["vip"]);
						ret_ktr.vip = akt_vip;
						try { dt_m = Convert.ToDateTime(dra["data_ur"]); } catch { };
						ret_ktr.ktk_data_ur = dt_m;
					}
					dra.Close();
					dra.Dispose();
				}
				p_bnk.Text = s_bnk;
				ch_vip.Checked = akt_vip == 1;
				ch_monk.Checked = akt_vip == -1;
				tb_t_rej.Text = dt_r.ToString();
				tb_p_rej.Text = "[" + prac_rej.ToString() + "] " + s_rejo;
				tb_t_upd.Text = dt_u.ToString();
				tb_p_upd.Text = "[" + prac_upd.ToString() + "] " + s_updo;
			}
			cnr.Close();
		}

		private void fill_keys(int ktr) {
		}
		/// <summary>
		/// Does two jobs depending on k_im.ReadOnly. In view mode it clears the contact fields,
		/// sets k_id to 0 and the default consent type and text, and unlocks them. In edit mode it
		/// validates the input and builds the values to store.
		/// </summary>
		private void bt_knew_Click(object sender, EventArgs e) {
			DateTime dt = DateTime.Now;
			if (k_im.ReadOnly) {
				k_id = 0;
				k_im.Text = "";
				k_naz.Text = "";
				k_kom.Text = "";
				k_em.Text = "";
				k_ur.Text = "1899-12-31";
				k_typ_zgody = "S";
				k_tresc_zgody = "<ZGODY></ZGODY>";
				ch_A.Checked = true;
				ch_B.Checked = false;
				ch_C.Checked = false;
				ch_T.Checked = false;
				ch_S.Checked = false;
				ch_E.Checked = false;
				ch_P.Checked = false;
				cb_rodzaj.SelectedIndex = 4;
				pola_kro(false);
				k_naz.Select();
			} else {
				// Only checks that the firm code parses as an integer; an empty or non-numeric
				// p_kod stops here.
				try { Convert.ToInt32(p_kod.Text); } catch { MessageBox.Show("Najpierw musisz wskazać klienta...", "Klient musi mieć kod różny od zera..."); return; }
				string sk_naz = k_naz.Text.Trim().Replace("'", " ");
				string sk_im = k_im.Text.Trim().Replace("'", " ");
				string sk_kom = cv_proc.to_tel(k_kom.Text.Trim().Replace("'", " "), false);
				string sk_em = k_em.Text.Trim().Replace("'", " ");
				string sk_dw_num = "";
				DateTime dw_dw = DateTime.MinValue;
				DateTime sk_ur = DateTime.MinValue;
				try { sk_ur = Convert.ToDateTime(k_ur.Text); } catch { }
				string sk_rodz = "I";
				try { sk_rodz = cb_rodzaj.SelectedValue.ToString(); } catch { };
				// Each consent box maps to 0 unchecked, 1 checked, 2 indeterminate; Checked is
				// true for an indeterminate box, so ch_T in the indeterminate state gives 2.
				int sk_zgo_T = ch_T.Checked ? (ch_T.CheckState == CheckState.Indeterminate ? 2 : 1) : 0;
				int sk_zgo_S = ch_S.Checked ? (ch_S.CheckState == CheckState.Indeterminate ? 2 : 1) : 0;
				int sk_zgo_E = ch_E.Checked ? (ch_E.CheckState == CheckState.Indeterminate ? 2 : 1) : 0;
				int sk_zgo_P = ch_P.Checked ? (ch_P.CheckState == CheckState.Indeterminate ? 2 : 1) : 0;
				int sk_zgo_A = ch_A.Checked ? (ch_A.CheckState == CheckState.Indeterminate ? 2 : 1) : 0;
				int sk_zgo_B = ch_B.Checked ? (ch_B.CheckState == CheckState.Indeterminate ? 2 : 1) : 0;
				int sk_zgo_C = ch_C.Checked ? (ch_C.CheckState == CheckState.Indeterminate ? 2 : 1) : 0;
				int sk_zgo_F = ch_F.Checked ? (ch_F.CheckState == CheckState.Indeterminate ? 2 : 1) : 0;
				int sk_zgo_W = ch_W.Checked ? (ch_W.CheckState == CheckState.Indeterminate ? 2 : 1) : 0;
				// Rejects the contact when both surname and first name have at most two
				// characters, unless the category is "A"; "Li" with an empty first name is
				// rejected.
				if ((sk_naz.Length <= 2) && (sk_im.Length <= 2) && sk_rodz != "A") {
					MessageBox.Show("Nie możesz wprowadzić nowego klienta bez przynajmniej nazwiska...", "Nazwisko lub imię musi mieć więcej niż dwa znaki...");
					k_naz.Select();
					return;
				}
				// Opens its own connection from cs; a failed Open shows a message and returns with
				// the fields still unlocked.
				MySqlConnection cnr = new MySqlConnection(cs);
				try { cnr.Open(); } catch {
					MessageBox.Show("Brak dostępu do bazy danych...", "Sprawdź połączenie z internetem...");
					return;
				}

				if (cnr.State != ConnectionState.Open) {
					MessageBox.Show("Zapis na serwer się nie powiódł...", "Sprawdź połączenie z internetem...");
				}
				cnr.Close();
				cnr.Dispose();
			}
		}
		/// <summary>
		/// 999999 marks a contact whose id could not be read in grid2_RowEnter; editing it is
		/// refused until the list is reloaded.
		/// </summary>
		private void bt_kkor_Click(object sender, EventArgs e) {
			if (k_id == 999999) {
				MessageBox.Show("Musisz odświeżyć listę klientów...", "Niestety...");
				return;
			}
			pola_kro(false);
			k_naz.Select();
		}
		/// <summary>
		/// Copies the selected contact into the fields and into ret_ktr's ktk_ members. Consent
		/// letters map to the three checkbox states: "T" checked, "N" unchecked, anything else, an
		/// empty cell too, indeterminate; send_fak and send_wez check only on "T".
		/// </summary>
		private void grid2_RowEnter(object sender, DataGridViewCellEventArgs e) {
			int nr = e.RowIndex;
			DataGridViewRow ar = grid2.Rows[nr];
			k_id = 999999;
			try { k_id = Convert.ToInt32(ar.Cells["cv_ktk_id"].Value); } catch { k_id = 999999; };
			k_naz.Text = ar.Cells["nazwisko"].Value.ToString();
			k_im.Text = ar.Cells["imie"].Value.ToString();
			k_kom.Text = ar.Cells["komorka"].Value.ToString();
			k_em.Text = ar.Cells["email"].Value.ToString();
			// Shown with ToShortDateString, so in yyyy-MM-dd form from the constructor's culture;
			// an unreadable value shows the default date.
			DateTime dt = new DateTime(1899, 12, 31); try { dt = Convert.ToDateTime(ar.Cells["data_ur"].Value); } catch { };
			k_ur.Text = dt.ToShortDateString();

			ret_ktr.ktk_id = k_id;
			ret_ktr.ktk_imie = ar.Cells["imie"].Value.ToString();
			ret_ktr.ktk_nazwisko = ar.Cells["nazwisko"].Value.ToString();
			ret_ktr.ktk_komorka = ar.Cells["komorka"].Value.ToString();
			ret_ktr.ktk_email = ar.Cells["email"].Value.ToString();
			ret_ktr.ktk_data_ur = dt;

			string sr = "I";
			string srt = ar.Cells["prezes"].Value.ToString();
			// Category mapping: "T" becomes "W" and "N" becomes "I". Letters from "AWDFKI" are
			// kept, and anything else, an empty cell too, becomes "I".
			if (srt == "T") sr = "W"; else if (srt == "N") sr = "I"; else if (srt.Length == 0 || !("AWDFKI".Contains(srt))) sr = "I"; else sr = srt;
			cb_rodzaj.SelectedValue = sr;

			string z1 = ar.Cells["zgoda_T"].Value.ToString();
			ret_ktr.ktk_zgoda_T = z1;
			ch_T.CheckState = z1 == "T" ? CheckState.Checked : z1 == "N" ? CheckState.Unchecked : CheckState.Indeterminate;
			string z2 = ar.Cells["zgoda_S"].Value.ToString();
			ret_ktr.ktk_zgoda_S = z2;
			ch_S.CheckState = z2 == "T" ? CheckState.Checked : z2 == "N" ? CheckState.Unchecked : CheckState.Indeterminate;
			string z3 = ar.Cells["zgoda_E"].Value.ToString();
			ret_ktr.ktk_zgoda_E = z3;
			ch_E.CheckState = z3 == "T" ? CheckState.Checked : z3 == "N" ? CheckState.Unchecked : CheckState.Indeterminate;
			string z4 = ar.Cells["zgoda_P"].Value.ToString();
			ret_ktr.ktk_zgoda_P = z4;
			ch_P.CheckState = z4 == "T" ? CheckState.Checked : z4 == "N" ? CheckState.Unchecked : CheckState.Indeterminate;
			string z5 = ar.Cells["zgoda_A"].Value.ToString();
			ch_A.CheckState = z5 == "T" ? CheckState.Checked : z5 == "N" ? CheckState.Unchecked : CheckState.Indeterminate;
			string z6 = ar.Cells["zgoda_B"].Value.ToString();
			ch_B.CheckState = z6 == "T" ? CheckState.Checked : z6 == "N" ? CheckState.Unchecked : CheckState.Indeterminate;
			string z7 = ar.Cells["zgoda_C"].Value.ToString();
			ch_C.CheckState = z7 == "T" ? CheckState.Checked : z7 == "N" ? CheckState.Unchecked : CheckState.Indeterminate;
			string z8 = ar.Cells["send_fak"].Value.ToString();
			ret_ktr.ktk_fak = z8;
			ch_F.Checked = z8 == "T";
			string z9 = ar.Cells["send_wez"].Value.ToString();
			ret_ktr.ktk_wez = z9;
			ch_W.Checked = z9 == "T";
			// An empty consent type falls back to "S", the type bt_knew_Click gives a new contact.
			k_typ_zgody = ar.Cells["typ_zgody"].Value.ToString().Trim(); if (k_typ_zgody.Length == 0) k_typ_zgody = "S";
			ret_ktr.ktk_typ_zgody = k_typ_zgody;
			k_tresc_zgody = ar.Cells["tresc_zgody"].Value.ToString();
			ret_ktr.ktk_tresc_zgody = k_tresc_zgody;
			ret_ktr.ktk_sys_zgody = ar.Cells["sys_zgody"].Value.ToString();

			// A value that cannot be converted leaves ret_ktr.ktk_zgoda_rej as it was; the same
			// holds for the print time below.
			try { ret_ktr.ktk_zgoda_rej = Convert.ToDateTime(ar.Cells["time_rod"].Value); } catch { }
			tb_r_rej.Text = ret_ktr.ktk_zgoda_rej.ToString();
			int a1p = 0;
			try { a1p = Convert.ToInt32(ar.Cells["prac_rod"].Value); } catch { }
			tb_rp_rej.Text = a1p.ToString();
			try { ret_ktr.ktk_zgoda_drk = Convert.ToDateTime(ar.Cells["time_rdr"].Value); } catch { }
			tb_r_drk.Text = ret_ktr.ktk_zgoda_drk.ToString();
			int a2p = 0;
			try { a2p = Convert.ToInt32(ar.Cells["prac_rdr"].Value); } catch { }
			tb_rp_drk.Text = a2p.ToString();

			// Both panels are relocked after each contact selection.
			pola_ro(true);
			pola_kro(true);
		}
		private void bt_doks_Click(object sender, EventArgs e) { }
		/// <summary>
		/// Returns the current firm: Tag gets ret_ktr as last refreshed by pok_one_rek, and the
		/// form closes.
		/// </summary>
		private void grid1_DoubleClick(object sender, EventArgs e) {
			this.Tag = ret_ktr;
			Close();
		}
		/// <summary>
		/// Enter does the same as a double-click, with the key marked handled.
		/// </summary>
		private void grid1_KeyDown(object sender, KeyEventArgs e) {
			if (e.KeyCode == Keys.Return) {
				e.Handled = true;
				this.Tag = ret_ktr;
				Close();
			}
		}

		private void lb_CRM_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
		}

		private void bt_crm_Click(object sender, EventArgs e) {
		}

		/// <summary>
		/// Searches the server rather than the loaded list. A numeric text also matches the code
		/// exactly: "125" finds kod 125 or any name, address or NIP containing "125"; a non-numeric
		/// text gives jn 0, and that clause cannot match because of kod&gt;0. The declared columns
		/// fix types and the two expression columns, and Fill adds the other selected columns, such
		/// as blokada, archiw and data_opr, which grid1_CellFormatting needs. tab_ktr is left
		/// untouched, so Esc with search text brings the full list back.
		/// </summary>
		private void lab_seek_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
			DataTable dt = new DataTable();
			DataColumn dc;
			string selt = pole_seek.Text.Trim();
			int jn = 0; try { jn = Convert.ToInt32(selt); } catch { }

			dt.Columns.Add("cv_ktr_id", typeof(int));
			dt.Columns.Add("kod", typeof(int));
			dt.Columns.Add("nazwa", typeof(string));
			dt.Columns.Add("nazwa_1", typeof(string));
			dt.Columns.Add("nazwa_2", typeof(string));
			dt.Columns.Add("nazwa_3", typeof(string));
			dt.Columns.Add("nazwa_4", typeof(string));
			dt.Columns.Add("nip", typeof(string));
			dt.Columns.Add("nip_0", typeof(string));
			dc = new DataColumn("opis_1", typeof(string)); dc.Expression = "nazwa_1+' '+nazwa_2"; dt.Columns.Add(dc);
			dc = new DataColumn("opis_2", typeof(string)); dc.Expression = "nazwa_3+' '+nazwa_4"; dt.Columns.Add(dc);
			dt.Columns.Add("vip", typeof(int));
			dt.Columns.Add("status", typeof(string)); 
			dt.Columns.Add("time_rej", typeof(DateTime));
			dt.Columns.Add("time_upd", typeof(DateTime));
			dt.Columns.Add("strefa", typeof(int));
			dt.Columns.Add("przydzial", typeof(int));
			dt.Columns.Add("pracownik", typeof(int));
			dt.Columns.Add("fakt_send", typeof(string));
			dt.Columns.Add("kod_bis", typeof(string));

			MySqlConnection cnr = new MySqlConnection(cs);
			try { cnr.Open(); } catch { }
			if (cnr.State == ConnectionState.Open) {
				string query = "SELECT tk.cv_ktr_id, tk.kod, tk.nazwa, tk.nazwa_1, tk.nazwa_2, tk.nazwa_3, tk.nazwa_4, tk.adres_dod, tk.nip, tk.nip_0, tk.kod_bis, tk.vip, tk.time_rej, tk.time_upd, tk.blok_flup, ";
				query += "tk.status, tk.strefa, tk.przydzial, tk.platnik, tk.rabat_t, tk.kod_cen_t, tk.rabat_u, tk.kod_cen_u, tk.rozliczaj, tk.zgoda_A, tk.zgoda_B, tk.zgoda_C, tk.forma, tk.termin, tk.blokada, tk.archiw, tk.pesel, tk.podm_spec, ";
				query += "tk.gwarant, tk.status_np, tk.konto_ban, tk.split_p, tk.data_opr, tk.system_opr ";
				query += "FROM CV_FIRMY tk ";
				query += "WHERE tk.kod>0 AND (tk.kod=" + jn.ToString() + " OR tk.nazwa LIKE @seek ";
				query += "OR tk.nazwa_1 LIKE @seek ";
				query += "OR tk.nazwa_2 LIKE @seek ";
				query += "OR tk.nazwa_3 LIKE @seek ";
				query += "OR tk.nazwa_4 LIKE @seek ";
				query += "OR tk.nip_0 LIKE @seek ";
				query += "OR tk.nip LIKE @seek) ";
				// Grouping by kod keeps one row per firm code; results come newest first by
				// registration time.
				query += "GROUP BY tk.kod ";
				query += "ORDER BY tk.time_rej DESC ";

				MySqlCommand cmd = new MySqlCommand(query, cnr);
				// The search text goes in as a parameter wrapped in % on both sides.
				cmd.Parameters.AddWithValue("@seek", "%" + selt + "%");
				MySqlDataAdapter mda_ktr = new MySqlDataAdapter(cmd);
				mda_ktr.Fill(dt);
				mda_ktr.Dispose();
				ref_ktrs(dt);
			}
			cnr.Close();
			cnr.Dispose();
		}

		/// <summary>
		/// Brings the form to the front each time it is activated.
		/// </summary>
		private void form_ktr_Activated(object sender, EventArgs e) {
			this.BringToFront();
		}

		private void bt_del_Click(object sender, EventArgs e) {
		}

		/// <summary>
		/// Colours panel1 gray for an archived firm. The write is keyed by akt_ktr_id (cv_ktr_id),
		/// not by kod like the other updates, and uses the shared connection sc. For a firm with
		/// empty archiw, checking rb_OLD passes the guard and writes "T"; loading a firm whose
		/// archiw is "T" sets rb_OLD and writes nothing.
		/// </summary>
		private void rb_OLD_CheckedChanged(object sender, EventArgs e) {
			if (rb_OLD.Checked) {
				panel1.BackColor = Color.Gray;
			} else {
				panel1.BackColor = Color.FromKnownColor(KnownColor.Control);
			}
			// CheckedChanged fires on both check and uncheck, including when pok_one_rek sets the
			// buttons for the loaded record. Only a change from the record's archiw is written,
			// as "T" or empty with the current time and user for akt_ktr_id.
			if ((akt_row.Cells["archiw"].Value.ToString() == "T") == rb_OLD.Checked) return;
			string query = "UPDATE " + "CV_FIRMY ";
			query += "SET archiw='" + (rb_OLD.Checked ? "T" : "") + "', time_upd='" + DateTime.Now.ToString() + "', prac_upd=" + akt_user.kod.ToString() + " ";
			query += "WHERE cv_ktr_id=" + akt_ktr_id.ToString();
			try { sc.Open(); } catch { }
			if (sc.State == ConnectionState.Open) {
				MySqlCommand msc = new MySqlCommand(query, sc);
				try
				{ msc.ExecuteNonQuery(); }
				catch { }
			}
			sc.Close();
			// The grid cell is updated even if the write failed, so the row's gray marking and,
			// after the next pok_one_rek, the delete button label follow the radio buttons.
			akt_row.Cells["archiw"].Value = rb_OLD.Checked ? "T" : "";
		}
		private void lb_del_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) { }

		/// <summary>
		/// Closes the shared connection opened in the constructor.
		/// </summary>
		private void form_ktr_FormClosing(object sender, FormClosingEventArgs e) {
			sc.Close();
		}

		/// <summary>
		/// The link and Enter in the key box both call add_key.
		/// </summary>
		private void lb_dod_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
			add_key();
		}
		private void tb_klucz_KeyPress(object sender, KeyPressEventArgs e) {
			if (e.KeyChar == 13) add_key();
		}
		/// <summary>
		/// Stores search keys for the current firm in CV_KLUCZE. The text is split on commas, each
		/// piece trimmed and cut to 15 characters, and inserted only when a COUNT for the same
		/// type, code and key returns 0. tb_klucz upper-cases input, so "ABC, DEF, ABC" inserts ABC
		/// and DEF once each, as the second ABC already counts 1. A failed count leaves iu at -1
		/// and skips the insert.
		/// </summary>
		private void add_key() {
			// Apostrophes become backticks and backslashes slashes before splitting.
			string kk = tb_klucz.Text.Trim().Replace("'", "`").Replace("\\", "/");
			if (kk.Length > 0) {
				string[] tcl = kk.Split(new char[] { ',' });
				try { sc.Open(); } catch { }
				if (sc.State == ConnectionState.Open) {
					for (int i = 0; i < tcl.Length; i++) {
						kk = tcl[i].Trim();
						if (kk.Length > 15)
							kk = kk.Substring(0, 15);
						MySqlCommand msc = new MySqlCommand("SELECT COUNT(*) FROM CV_KLUCZE WHERE typ_ktr='" + akt_typ + "' AND kod=" + akt_ktr.ToString() + " AND klucz=@klucz", sc);
						msc.Parameters.AddWithValue("@klucz", kk);
							int iu = -1;
							try { iu = Convert.ToInt32(msc.ExecuteScalar()); } catch { };
							if (iu == 0) {
								msc = new MySqlCommand("INSERT INTO CV_KLUCZE (kod, typ_ktr, klucz) VALUES (" + akt_ktr.ToString() + ", '" + akt_typ + "', @klucz)", sc);
								msc.Parameters.AddWithValue("@klucz", kk);
								msc.ExecuteNonQuery();
							}
						}
				}
				sc.Close();
			}
			// The box is cleared and refocused even when nothing was typed or the connection
			// failed.
			tb_klucz.Text = "";
			tb_klucz.Select();
			fill_keys(akt_ktr);
		}
		private void bt_keys_Click(object sender, EventArgs e) {
		}
		/// <summary>
		/// Shows a question when the contact has no email consent.
		/// </summary>
		private void lb_em_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
			if (!ch_E.Checked) MessageBox.Show("Brak zgody na kontakt mailowy, na pewno?", "Zakładam, że wiesz co robisz?", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
		}

		private void lb_sms_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
		}
		/// <summary>
		/// The email link is enabled only while an address is entered.
		/// </summary>
		private void k_em_TextChanged(object sender, EventArgs e) {
			lb_em.Enabled = k_em.Text.Length > 0;
		}

		private void bt_em_Click(object sender, EventArgs e) {
			string ps = k_em.Text.Replace("'", "`");
		}

		private void lb_pr_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
			CV_ktr rp = new CV_ktr();
			int ai = rp.kod;
		}

		/// <summary>
		/// Marks the box red when cv_proc.ok_nip rejects the text; otherwise it gets the control
		/// colour in view mode and white in edit mode, following akt_ro. The VAT test link and
		/// status line show only for an accepted NIP whose cv_proc.cnv_nip form has 10 characters.
		/// </summary>
		private void p_nip_TextChanged(object sender, EventArgs e) {
			Color bcc = akt_ro ? Color.FromKnownColor(KnownColor.Control) : Color.White;
			bool ok = cv_proc.ok_nip(p_nip.Text);
			p_nip.BackColor = ok ? bcc : Color.Red;
			lab_test_nip.Visible = ok & cv_proc.cnv_nip(p_nip.Text).Length == 10;
			lab_stv.Visible = ok & cv_proc.cnv_nip(p_nip.Text).Length == 10;
		}

		/// <summary>
		/// pola_ro sets akt_ro before toggling ReadOnly, so this recolour uses the new mode.
		/// </summary>
		private void p_nip_ReadOnlyChanged(object sender, EventArgs e) {
			Color bcc = akt_ro ? Color.FromKnownColor(KnownColor.Control) : Color.White;
			bool ok = cv_proc.ok_nip(p_nip.Text);
			p_nip.BackColor = ok ? bcc : Color.Red;
		}

		/// <summary>
		/// Filters the loaded list locally through tab_ktr.DefaultView. "#123" filters to kod 123
		/// only. Other text matches the code when it is a whole number, any name or address line
		/// containing it, and NIPs starting with it; "123-456" also tries "123456" against nip_0.
		/// Apostrophes become backticks because the filter puts the text inside single-quoted
		/// literals.
		/// </summary>
		private void pole_seek_Leave(object sender, EventArgs e) {
			string s_seek = pole_seek.Text.Trim().Replace("'", "`").Replace("\\", "/");
			string s_seek1 = s_seek.Replace("-", "").Replace(" ", "");
			// The server search link is offered only when akt_typ is "O" and the box is not empty.
			lab_seek.Visible = akt_typ == "O" & s_seek.Length > 0;
			int ix = 0; try { ix = Convert.ToInt32(s_seek); } catch { ix = 0; }
			int ik = 0;
			// PadRight(1) keeps Substring(0, 1) in range for an empty box; "#abc" or "#0" give ik
			// 0 and fall through to the general filter.
			if (s_seek.PadRight(1).Substring(0, 1) == "#" & s_seek.Length > 1) {
				try { ik = Convert.ToInt32(s_seek.Substring(1)); } catch { }
			}
			string s_filter = "";
			if (ik > 0) {
				s_filter = "kod=" + ik.ToString();
			} else if (s_seek.Length > 0) {
				s_filter = "kod=" + ix.ToString() + " OR nazwa LIKE '%" + s_seek + "%'";
				s_filter += " OR nazwa_1 LIKE '%" + s_seek + "%'";
				s_filter += " OR nazwa_2 LIKE '%" + s_seek + "%'";
				s_filter += " OR nazwa_3 LIKE '%" + s_seek + "%'";
				s_filter += " OR nazwa_4 LIKE '%" + s_seek + "%'";
				s_filter += " OR nip_0 LIKE '" + s_seek + "%' OR nip_0 LIKE '" + s_seek1 + "%'";
				s_filter += " OR nip LIKE '" + s_seek + "%' ";
			}

			int rc = 0;

			// A filter the DataView cannot parse is swallowed. The count then stays 0 and the grid
			// keeps its previous rows.
			try {
				// The bound table's own view is filtered, so the grid keeps its columns.
				DataView dv = tab_ktr.DefaultView;
				dv.RowFilter = s_filter;
				dv.Sort = "time_rej DESC";
				rc = dv.Count;
			} catch { }
			// The heading uses "dostawców" only when akt_typ is "D", otherwise "odbiorców".
			gb1.Text = "Kartoteka " + (akt_typ == "D" ? "dostawców" : "odbiorców") + " (rekordów: " + rc.ToString() + ")";
		}

		/// <summary>
		/// Enter in the search box becomes TAB, which moves focus away and runs pole_seek_Leave.
		/// </summary>
		private void pole_seek_KeyDown(object sender, KeyEventArgs e) {
			if (e.KeyCode == Keys.Return) SendKeys.Send("{TAB}");
		}

		/// <summary>
		/// Builds the context menu anew on every mouse press, with the VAT-status and REGON items,
		/// assigns it to the link and shows it just inside the link's corner.
		/// </summary>
		private void lab_test_nip_MouseDown(object sender, MouseEventArgs e) {
			ContextMenu cm = new ContextMenu();
			MenuItem mi = new MenuItem();
			mi.Text = "Sprawdź status VAT kontrahenta";
			mi.Click += ld_vat_Click;
			cm.MenuItems.Add(mi);
			cm.MenuItems.Add("-");
			MenuItem mi2 = new MenuItem();
			mi2.Text = "Zweryfikuj dane adresowe w bazie REGON";
			mi2.Click += ld_reg_Click;
			cm.MenuItems.Add(mi2);

			lab_test_nip.ContextMenu = cm;
			cm.Show(lab_test_nip, new System.Drawing.Point(5, 5));
		}
		/// <summary>
		/// Asks the MF service for the VAT status of the current NIP and stores the answer on the
		/// firm. The NIP must have 10 characters after cv_proc.cnv_nip and the firm code must be
		/// above 0. The placeholder is painted with Refresh because the UI thread then blocks in
		/// task.Wait() until cv_proc.GetHttpAnswer ends. Results are read from the ask object
		/// passed to the call, not from the task's return value.
		/// </summary>
		private void ld_vat_Click(object sender, EventArgs e) {
			string nip = cv_proc.cnv_nip(p_nip.Text);
			if (nip.Length != 10) {
				MessageBox.Show("NIP powinien mieć 10 cyfr by można było go sprawdzić...", "Nic z tego...");
				return;
			}
			p_nip.Text = "s p r a w d z a m...";
			p_nip.Refresh();
			int i_kod = 0;
			try { i_kod = Convert.ToInt32(p_kod.Text); } catch { }
			if (i_kod > 0 && cv_proc.ok_nip(nip)) {
				search_firma ask = new search_firma();
				ask.nip = nip;
				// ToShortDateString gives yyyy-MM-dd here because of the constructor's culture.
				ask.askDate = DateTime.Now.ToShortDateString();
				// The time is taken before the request, so ask_date records when the check
				// started.
				string nnnn = DateTime.Now.ToString();
				string gFile = "/api/search/nip/" + ask.nip + "?date=" + ask.askDate;
				Task<search_firma> task = Task.Run(() => cv_proc.GetHttpAnswer(gFile, "SEARCH", ask));
				try {
					task.Wait();
				} catch {
					MessageBox.Show("Problem z połączeniem z bazą MF...");
				}
				string ai = ask.search_ID;
				string as1 = ask.statusVat;
				// Only an answer with a search ID is stored; otherwise nothing is written.
				if (ai.Length > 0) {
					string query = "UPDATE CV_FIRMY SET ";
					query += "status_VAT=@status_vat, ";
					query += "ask_date='" + nnnn + "', ";
					query += "ask_ID=@ask_id, ";
					query += "ask_user=" + akt_user.kod.ToString() + " ";
					query += "WHERE kod=" + i_kod.ToString();
					MySqlConnection cnr = new MySqlConnection(cs);
					try { cnr.Open(); } catch { }
					if (cnr.State == ConnectionState.Open) {
						MySqlCommand msc = new MySqlCommand(query, cnr);
						msc.Parameters.AddWithValue("@status_vat", as1);
						msc.Parameters.AddWithValue("@ask_id", ai);
						try { msc.ExecuteNonQuery(); } catch { MessageBox.Show("Zapis na serwer się nie powiódł...", "Sprawdź połączenie z internetem..."); }
					}
					cnr.Close();
				}
				// The NIP text is restored and pok_one_rek reloads the record, rebuilding lab_stv
				// from it.
				p_nip.Text = nip;
				pok_one_rek();
			} else {
				p_nip.Text = nip;
				p_nip.Refresh();
				lab_stv.Text = "błędny NIP";
				lab_stv.Refresh();
			}
		}
		/// <summary>
		/// Compares the address lines with the REGON data returned by cv_proc.get_z_regon for the
		/// NIP. If the call throws, reg_ktr stays a new CV_ktr; only a non-empty NIP in the result
		/// counts as an answer. The city line is split at the same positions as in pok_one_rek,
		/// padded to 100 so Substring(7) stays in range.
		/// </summary>
		private void ld_reg_Click(object sender, EventArgs e) {
			string nip = cv_proc.cnv_nip(p_nip.Text);
			CV_ktr reg_ktr = new CV_ktr();
			try {
				reg_ktr = cv_proc.get_z_regon(nip);
			} catch { }
			if (reg_ktr.nip.Length > 0) {
				string g1 = reg_ktr.nazwa_1.Trim();
				string g2 = reg_ktr.nazwa_2.Trim();
				string g3a = reg_ktr.nazwa_3.PadRight(6).Substring(0, 6).Trim();
				string g3b = reg_ktr.nazwa_3.PadRight(100).Substring(7).Trim();
				string g4 = reg_ktr.nazwa_4.Trim();
				// ok becomes true when any of the five parts differs, and only then is the update
				// offered.
				bool ok = false;
				string mess = "Dane kontrahenta zgodne z zapisami bazy REGON";
				if (g1 != p_n1.Text.Trim() || g2 != p_n2.Text.Trim() || g3a != p_kdp.Text.Trim() || g3b != p_msi.Text.Trim() || g4 != p_adr.Text.Trim()) {
					ok = true;
					mess = reg_ktr.nazwa_1 + Environment.NewLine + reg_ktr.nazwa_2 + Environment.NewLine + reg_ktr.nazwa_3 + Environment.NewLine + reg_ktr.nazwa_4 + Environment.NewLine + Environment.NewLine;
					mess += "Czy chcesz zaktualizować kartotekę zapisując te dane?";
				}
				if (ok) {
					// On Yes the four columns are written for akt_ktr and the boxes take the REGON
					// values; a failed write is ignored and the boxes are still updated.
					if ((MessageBox.Show(mess, "Dane z bazy REGON", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)) {
						MySqlConnection cnr = new MySqlConnection(cs);
						try { cnr.Open(); } catch { }
						if (cnr.State == ConnectionState.Open) {
							MySqlCommand cmd = new MySqlCommand("UPDATE CV_FIRMY SET " +
								"nazwa_1=@nazwa_1, " +
								"nazwa_2=@nazwa_2, " +
								"nazwa_3=@nazwa_3, " +
								"nazwa_4=@nazwa_4 " +
								"WHERE kod=" + akt_ktr.ToString(), cnr);
							cmd.Parameters.AddWithValue("@nazwa_1", reg_ktr.nazwa_1);
							cmd.Parameters.AddWithValue("@nazwa_2", reg_ktr.nazwa_2);
							cmd.Parameters.AddWithValue("@nazwa_3", reg_ktr.nazwa_3);
							cmd.Parameters.AddWithValue("@nazwa_4", reg_ktr.nazwa_4);
							try {
								cmd.ExecuteNonQuery(); } catch { }
						}
						cnr.Close();
						p_n1.Text = reg_ktr.nazwa_1;
						p_n2.Text = reg_ktr.nazwa_2;
						p_kdp.Text = reg_ktr.nazwa_3.PadRight(6).Substring(0, 6);
						p_msi.Text = reg_ktr.nazwa_3.PadRight(100).Substring(7);
						p_adr.Text = reg_ktr.nazwa_4;
					}
				} else {
					MessageBox.Show(mess, "Sprawdzono", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
			} else {
				MessageBox.Show("Nie udało się połączenie z bazą REGON", "Nic z tego...");
			}
		}

		/// <summary>
		/// Checks with the MF service whether the bank account is assigned to the NIP. The NIP must
		/// have 10 characters after removing dashes and spaces and the account 26 after removing
		/// spaces, so "12 3456 7890 1234 5678 9012 3456" counts as 26. The flow matches
		/// ld_vat_Click: placeholder text, a blocking wait, results read from ask, and an update of
		/// konto_ok, konto_date and konto_ID only when a check ID came back.
		/// </summary>
		private void lab_test_knt_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
			string konto = p_bnk.Text.Replace(" ", "");
			string nip = p_nip.Text.Replace("-", "").Replace(" ", "");
			if (nip.Length != 10 || konto.Length != 26) {
				MessageBox.Show("NIP powinien mieć 10 a konto 26 cyfr by można było je sprawdzić...", "Nic z tego...");
				return;
			}
			p_bnk.Text = "s p r a w d z a m...";
			p_bnk.Refresh();
			int i_kod = 0;
			try { i_kod = Convert.ToInt32(p_kod.Text); } catch { }
			if (i_kod > 0 && cv_proc.ok_nip(nip) && konto.Length == 26) {
				search_firma ask = new search_firma();
				ask.nip = nip;
				ask.konto = konto;
				ask.askDate = DateTime.Now.ToShortDateString();
				string nnnn = DateTime.Now.ToString();
				string gFile = "/api/check/nip/" + ask.nip + "/bank-account/" + ask.konto + "?date=" + ask.askDate;
				Task<search_firma> task = Task.Run(() => cv_proc.GetHttpAnswer(gFile, "CHECK", ask));
				try {
					task.Wait();
				} catch {
					MessageBox.Show("Problem z połączeniem z bazą MF...");
				}
				string ai = ask.check_ID;
				string aw = ask.accountAssigned;
				if (ai.Length > 0) {
					string query = "UPDATE CV_FIRMY SET ";
					query += "konto_ok=@konto_ok, ";
					query += "konto_date='" + nnnn + "', ";
					query += "konto_ID=@konto_id ";
					query += "WHERE kod=" + i_kod.ToString();
					MySqlConnection cnr = new MySqlConnection(cs);
					try { cnr.Open(); } catch { }
					if (cnr.State == ConnectionState.Open) {
						MySqlCommand msc = new MySqlCommand(query, cnr);
						msc.Parameters.AddWithValue("@konto_ok", aw);
						msc.Parameters.AddWithValue("@konto_id", ai);
						try { msc.ExecuteNonQuery(); } catch { MessageBox.Show("Zapis na serwer się nie powiódł...", "Sprawdź połączenie z internetem..."); }
					}
					cnr.Close();
				}
				// pok_one_rek reloads the record and rebuilds lab_stk.
				p_bnk.Text = konto;
				pok_one_rek();
			} else {
				p_bnk.Text = konto;
				p_bnk.Refresh();
				lab_stk.Text = "błędne konto bankowe";
				lab_stk.Refresh();
			}
		}

		/// <summary>
		/// The same colouring as the NIP box, driven by cv_proc.ok_bnk.
		/// </summary>
		private void p_bnk_TextChanged(object sender, EventArgs e) {
			Color bcc = akt_ro ? Color.FromKnownColor(KnownColor.Control) : Color.White;
			bool ok = cv_proc.ok_bnk(p_bnk.Text);
			p_bnk.BackColor = ok ? bcc : Color.Red;
		}

		/// <summary>
		/// Recolours when pola_ro changes the mode.
		/// </summary>
		private void p_bnk_ReadOnlyChanged(object sender, EventArgs e) {
			Color bcc = akt_ro ? Color.FromKnownColor(KnownColor.Control) : Color.White;
			bool ok = cv_proc.ok_bnk(p_bnk.Text);
			p_bnk.BackColor = ok ? bcc : Color.Red;
		}

		/// <summary>
		/// For category "A" during contact editing, the firm's first two name lines are copied into
		/// surname and first name.
		/// </summary>
		private void cb_rodzaj_SelectedIndexChanged(object sender, EventArgs e) {
			string s = "I";
			try {
				s = cb_rodzaj.SelectedValue.ToString();
			} catch { }
			if (!k_im.ReadOnly && s == "A") {
				k_naz.Text = ret_ktr.nazwa_1;
				k_im.Text = ret_ktr.nazwa_2;
			}
		}

		private void bt_akc_Click(object sender, EventArgs e) {
		}

		/// <summary>
		/// Unchecking does not cascade: when ch_vip clears ch_monk, ch_monk's handler runs with
		/// Checked false and changes nothing.
		/// </summary>
		private void ch_vip_CheckedChanged(object sender, EventArgs e) {
			if (ch_vip.Checked) ch_monk.Checked = false;
		}

		private void ch_monk_CheckedChanged(object sender, EventArgs e) {
			if (ch_monk.Checked) ch_vip.Checked = false;
		}




		/// <summary>
		/// Result of the last cv_proc.SafeOpen call, first for sc and later for a save connection.
		/// </summary>
		bool isOpen;
		/// <summary>
		/// Master list from cv_proc.fill_ktr; pole_seek_Leave filters its DefaultView, ref_ktrs
		/// clears that filter, and saves update its rows in place.
		/// </summary>
		DataTable tab_ktr = new DataTable();
		/// <summary>
		/// Long-lived connection passed to cv_proc.get_ktr_info by pok_one_rek and opened and
		/// closed by the archive toggle and add_key; other handlers build their own from cs.
		/// </summary>
		MySqlConnection sc;
		/// <summary>
		/// Connection string of the first dane_bazy; the list load and each short-lived connection
		/// use it.
		/// </summary>
		string cs = "";
		string cs_dod = "";
		/// <summary>
		/// Party type: "O" and "D" switch captions, the table read by fill_ktk, the typ_ktr written
		/// to CV_KLUCZE and the server search link; it starts empty.
		/// </summary>
		string akt_typ = "";
		string temp_pth = "";
		/// <summary>
		/// Settings row from the caller: temp_pth and fullrow, plus the optional red, green and
		/// blue.
		/// </summary>
		System.Data.DataRow rek_par1;
		CV_user akt_user;
		string akt_ktr_opis = "";
		/// <summary>
		/// Code of the current firm, filled by pok_one_rek and used in WHERE kod= of the updates;
		/// 999999 while a new firm is being created.
		/// </summary>
		int akt_ktr = 0;
		/// <summary>
		/// Row id (cv_ktr_id) of the current firm; only the archive update is keyed by it.
		/// </summary>
		int akt_ktr_id = 0;
		int akt_plt = 0;
		Color alter = Color.WhiteSmoke;
		/// <summary>
		/// Current grid1 row, set by grid1_RowEnter and read by pok_one_rek and the archive
		/// handler.
		/// </summary>
		System.Windows.Forms.DataGridViewRow akt_row;
		int[] nums = new int[6];
		/// <summary>
		/// Current contact id: 0 for a new contact, 999999 when the id cell could not be read.
		/// </summary>
		int k_id = 0;
		string k_typ_zgody = "";
		string k_tresc_zgody = "";
		/// <summary>
		/// Mirrors the last pola_ro argument, so the NIP and account boxes know which background to
		/// use.
		/// </summary>
		bool akt_ro = true;
		/// <summary>
		/// Account and NIP as they were when editing started; compared with the new values at save
		/// time.
		/// </summary>
		string akt_knb = "";
		string akt_nip = "";
		/// <summary>
		/// Record returned through Tag on selection; pok_one_rek replaces it with a new object for
		/// each row, and grid2_RowEnter fills its contact members.
		/// </summary>
		CV_ktr ret_ktr = new CV_ktr();
	}
}
