using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using System.IO;
using System.Management;
using System.Net.Mime;

using MySql.Data.MySqlClient;
using System.Drawing.Printing;
using System.Net.NetworkInformation;

namespace CV_REJESTR
{
    /// <summary>
    /// Tag carries the chosen employee back to the caller as a CV_user. pola_ro locks or unlocks
    /// the edit fields as a group, and the ReadOnly state of k_im doubles as the flag that tells
    /// bt_new and bt_kor which of their two roles to play.
    /// </summary>
    public class form_prc : Form
    {
        #region zmienne akt. dokumentu i konieczne do obsłużenia działania

        /// <summary>
        /// Display text "imie nazwisko" of the row entered in grid1; grid1_RowEnter rebuilds it and
        /// ref_his shows it in the history group title.
        /// </summary>
        private string akt_prac_op = "";

        /// <summary>
        /// Static, so every instance of the form shares one object. grid1_RowEnter writes kod, id,
        /// names, komorka and email into it, and the constructor and grid1_DoubleClick hand it out
        /// through Tag. A form opened later starts with whatever the last selection left in it.
        /// </summary>
        private static CV_user ret_user = new CV_user();
        /// <summary>
        /// Value of rkp["line_num"], or 0 when it cannot be converted. set_on_cloud uses it as the
        /// podmiot column that, together with kod and firma, picks a row in CVC_PRA.
        /// </summary>
        private int akt_podmiot = 0;
        /// <summary>
        /// kod of the selected employee. bt_new sets it to 999999 while a new record is being
        /// prepared, and the save step reads that value to choose INSERT over UPDATE.
        /// grid1_RowEnter overwrites it on every row change.
        /// </summary>
        private int akt_prac = 0;
        /// <summary>
        /// cv_pra_id of the selected employee. It is the key for UPDATE, show_pic, ref_his,
        /// archiving and new CV_PRA_DAYS rows, and after an INSERT it receives LastInsertedId.
        /// </summary>
        private int akt_prac_id = 0;
        /// <summary>
        /// Byte length of the photo file read last, written as file_size. show_pic reloads it from
        /// the database, so an unchanged photo keeps its stored size on save.
        /// </summary>
        private int akt_size = 0;
        /// <summary>
        /// cv_day_id of the history row entered or right-clicked last in grid2; dk1_Click marks
        /// that row as deleted. It stays 0 when the bound table has no cv_day_id column, as with
        /// the ADMIN login log.
        /// </summary>
        private int akt_day_id = 0;




        #endregion

        
        /// <summary>
        /// Static cache of the employee list returned by fill_prac and bound to grid1. After a
        /// successful write, bt_new adds or edits its rows instead of reloading; pole_seek filters
        /// its DefaultView, and lista_pr_dr prints it.
        /// </summary>
        private static DataTable tb_prac;

        private int[] nums = new int[6];
        /// <summary>
        /// Copied from rek_par1["wersja"] in the constructor and printed in the footer of the last
        /// page.
        /// </summary>
        static private string ver;

        /// <summary>
        /// grid1 row entered last; ch_blok_CheckedChanged writes the new archiw and smart_perm
        /// values back into its cells.
        /// </summary>
        private DataGridViewRow rw;
        /// <summary>
        /// Print state for the static page handler: tbdr is the table being printed, all_lines its
        /// row count, nr_linii the next row to draw, nr_strony the page counter and licz_porz the
        /// running ordinal. They are static because page_prac_dr is static and runs once per page,
        /// so the position has to survive between calls. lista_pr_dr resets all of them.
        /// </summary>
        static DataTable tbdr;
        static private int all_lines = 0;
        static private int nr_linii = 0;
        static private int nr_strony = 0;
        static private int licz_porz = 0;
        static private string[] miesiace = { "styczeń", "luty", "marzec", "kwiecień", "maj", "czerwiec",
               "lipiec", "sierpień", "wrzesień", "paździer.", "listopad", "grudzień"
            };
        static private int akt_mies = 0;
        static private int akt_rok = 0;

        static DataTable tb_real = new DataTable();
        static DataTable tb_koms = new DataTable();
        static DataTable tb_rtc = new DataTable();
        static DataTable tb_rtck = new DataTable();
        static DataTable tb_free = new DataTable();

        static int il_days = 0;

        /// <summary>
        /// Also read for wersja, logo and has_dl, and passed to cv_proc.draw_header for the first
        /// printed page.
        /// </summary>
        private static DataRow rek_par1; //rekord parametrów w podmiocie

        /// <summary>
        /// cs feeds the shared sc and the private connection in ch_blok_CheckedChanged. cs_dod is
        /// used only by set_on_cloud, which opens a fresh connection on every call.
        /// </summary>
        private static string cs; //connectionString
        private static string cs_dod; //connectionString do bazy dodatków

        private string system = "";
        /// <summary>
        /// Mode passed in as trb: ADMIN, USER or DICT. ref_his picks its table by it,
        /// grid2_MouseDown offers deletion only in USER, and grid2_CellFormatting greys deleted
        /// rows only in USER.
        /// </summary>
        private string tryb = "ADMIN";

        /// <summary>
        /// Single connection built from cs in the constructor and shared by the list, save,
        /// history, picture and company-name code. Those methods open it with cv_proc.SafeOpen when
        /// they need it and close it at the end, so no method may assume it is still open.
        /// </summary>
        static private MySqlConnection sc = null;

        /// <summary>
        /// Fonts and pens for the printout. f0 draws headings and the footer, f1 the two-line rows
        /// and f3b the title. pn2 draws the rule under the headings and at the end of the list, pn1
        /// the footer rule, and pn0 the hairlines between rows and columns.
        /// </summary>
        static private Font f0 = new Font("Arial", 6);
        static private Font f1 = new Font("Arial", 7);
        static private Font f1b = new Font("Arial", 7, FontStyle.Bold);
        static private Font f2 = new Font("Arial", 8);
        static private Font f2b = new Font("Arial", 8, FontStyle.Bold);
        static private Font f3 = new Font("Arial", 12);
        static private Font f3b = new Font("Arial", 12, FontStyle.Bold);
        static private Font f4 = new Font("Arial", 16);
        static private Font f7s = new Font("Arial", 77);
        static private Pen pn0 = new Pen(Brushes.Black, 0.1f);
        static private Pen pn1 = new Pen(Brushes.Black, 1f);
        static private Pen pn2 = new Pen(Brushes.Black, 1.5f);
        static private Pen pn3 = new Pen(Brushes.Black, 2f);
        /// <summary>
        /// Page geometry, recomputed at the top of every page from PageBounds. hg is the page
        /// height less 35 and places the footer; wd is the width less 50 and serves as the right
        /// edge for right-aligned text; lt and tp are the left and top edges.
        /// </summary>
        static private float hg = 0; //high
        static private float wd = 0; //wide
        static private float tp = 0; //top
        static private float bt = 0; //bottom
        static private float lt = 0; //left
        /// <summary>
        /// Line heights of f0 to f4, measured on the page's Graphics. Rows advance by multiples of
        /// lh1, and draw_stat sizes its box from it.
        /// </summary>
        static private float lh0 = 0;
        static private float lh1 = 0;
        static private float lh2 = 0;
        static private float lh3 = 0;
        static private float lh4 = 0;
        static private SolidBrush brush = new SolidBrush(Color.LightGray);
        /// <summary>
        /// The constructor sets Far alignment, so a string drawn with sf at a point ends at that x
        /// instead of starting there. The printout uses it for codes, dates, rates and the page
        /// number.
        /// </summary>
        static private StringFormat sf = new StringFormat();

        /// <summary>
        /// Logged-in user, passed in as aku. Its kod is stored as prac_rej for new CV_PRA_DAYS rows
        /// and as prac_sks for deletions, and it decides whether the row with kod 0 may be edited.
        /// </summary>
        private CV_user akt_user = new CV_user();



        /// <summary>
        /// Company logo decoded from rek_par1["logo"]; show_pic falls back to it when an employee
        /// has no usable photo.
        /// </summary>
        private byte[] akt_logo_bytes = new byte[] { 32 };

        private dane_bazy db1; //dane aktualnej bazy danych
        private dane_bazy db2; //dane do bazy dodatków

        /// <summary>
        /// Absence reasons. kod is stored in CV_PRA_DAYS.powod; opis is shown in cb_pow and in the
        /// confirmation question of bt_dop.
        /// </summary>
        private DataTable tb_nb = new DataTable();

        /// <summary>
        /// Working buffers for images. akt_bytes holds the file read last; akt_l64 and akt_l64f
        /// hold the Base64 text of the photo and signature that bt_new writes to picture and
        /// faksymile, and akt_ext holds the photo extension without its dot. show_pic refills them
        /// from the database, so saving without picking new files writes the stored images back
        /// unchanged.
        /// </summary>
        private byte[] akt_bytes = new byte[] { 32 };
        private string akt_l64 = "";
        private string akt_l64f = "";
        private string akt_ext = "";

        /// <summary>
        /// Fonts for ch_blok: blokada (same family, 14 points) while it is checked, normal
        /// otherwise. Both are set in the constructor.
        /// </summary>
        private static Font normal;
        private static Font blokada;
        /// <summary>
        /// Guard for ch_blok_CheckedChanged. grid1_RowEnter sets it to true while loading the
        /// archiw flag, so only the look of the box changes, and then back to false, so a user
        /// click writes to the database.
        /// </summary>
        private bool show_only = true;

        /// <summary>
        /// Connects the form to the two databases and the parameter row, then builds the layout for
        /// mode trb, the absence reason list, the logo preview and the employee grid.
        /// InitializeComponent has to run first because every later step touches controls it
        /// creates, and fill_prac has to run before the column setup because the columns come from
        /// the bound table.
        /// </summary>
        public form_prc(dane_bazy d1, dane_bazy d2, DataRow rkp, CV_user aku, string trb)
        {

            //Przy wywołaniu tego formularza poprzez f8() deklaruje się kolor tła,
            //karotekę i pracownika aktualnie logowanego 
            db1 = d1;
            db2 = d2;
            // Creates the controls that the rest of the constructor configures.
            InitializeComponent();
            this.KeyPreview = true;
            test_bazy.set_color("CRD", this, rkp, 3);
            // The form returns ret_user even before any row is chosen, so closing with Escape or
            // Zamknij hands back the shared object as it stands.
            Tag = ret_user;
            Text = "Pracownicy";
            try
            {
                // line_num may be missing or not numeric; the catch falls back to podmiot 0.
                akt_podmiot = Convert.ToInt32(rkp["line_num"]);
            }
            catch
            {
                akt_podmiot = 0;
            }
            normal = SystemFonts.DefaultFont;
            // The larger font marks an archived (blocked) employee in ch_blok.
            blokada = new Font(normal.Name, 14);
            gb1.Dock = DockStyle.Fill;
            gb_lista.Dock = DockStyle.Fill;
            grid1.Dock = DockStyle.Fill;
            grid2.Dock = DockStyle.Fill;
            spc_up.Dock = DockStyle.Fill;
            KeyPreview = true;

            rek_par1 = rkp;

            // Nothing is opened here; each method that needs sc opens it on demand.
            cs = cv_proc.GetConnectionString(db1);
            cs_dod = cv_proc.GetConnectionString(db2);
            sc = new MySqlConnection(cs);

            akt_user = aku;
            system = "CRD";
            this.tryb = trb;
            sf.Alignment = StringAlignment.Far;

            ver = rek_par1["wersja"].ToString();

            // Archiving is possible only in ADMIN mode, where the next block enables the box
            // again.
            ch_blok.Enabled = false;

            // ADMIN shows the detail panel below the list, keeps the right-hand history collapsed
            // until lb_ref is clicked, and hides the registration boxes. USER hides the detail
            // panel and shows the history together with absence and planned-hour registration.
            // DICT hides both side panels and the Szczegóły and Dokumenty buttons, leaving a plain
            // list. Any other trb value keeps the designer layout.
            if (trb == "ADMIN") //wywołanie z archiwum operator
            {
                spc_main.Panel2Collapsed = false;
                spc_up.Panel2Collapsed = true;
                spc_ur.Panel1Collapsed = true;
                gb_lista.Text = "Historia logowania";
                lb_ref.Visible = true;
                ch_blok.Enabled = true;
            }
            else if (trb == "USER") //wywołane z karty pracownika gdzie idą dodatkowe dane
            {
                spc_main.Panel2Collapsed = true;
                spc_up.Panel2Collapsed = false;
                spc_ur.Panel1Collapsed = false;
                gb_lista.Text = "Historia wpisów";
                lb_ref.Visible = false;
            }
            else if (trb == "DICT")
            {
                spc_main.Panel2Collapsed = true;
                spc_up.Panel2Collapsed = true;
                lb_ref.Visible = false;
                bt_det.Visible = false;

                bt_doks.Visible = false;

            }
            // The form opens in view mode; bt_new or bt_kor switch to editing through
            // pola_ro(false).
            pola_ro(true);
            // Fixed list of four reasons: UR, ZW, WS and IN.
            tb_nb.Columns.Add("kod", typeof(String));
            tb_nb.Columns.Add("opis", typeof(string));
            tb_nb.Rows.Add(new object[] { "UR", "urlop wypoczynkowy" });
            tb_nb.Rows.Add(new object[] { "ZW", "zwolnienie lekarskie" });
            tb_nb.Rows.Add(new object[] { "WS", "wyjazd służbowy" });
            tb_nb.Rows.Add(new object[] { "IN", "inne przyczyny" });

            // Because the combo box is bound by kod, bt_dop reads the code from SelectedValue and
            // the description from opis.
            cb_pow.DataSource = tb_nb;
            cb_pow.DisplayMember = "opis";
            cb_pow.ValueMember = "kod";
            cb_pow.SelectedValue = "UR";
            //rejestracja urlopu:
            tb_od.Text = DateTime.Now.ToShortDateString();
            tb_do.Text = DateTime.Now.ToShortDateString();

            tb_od2.Text = DateTime.Now.ToShortDateString(); ;
            tb_do2.Text = DateTime.Now.ToShortDateString(); ;
            tb_god.Text = "08:00";
            tb_gdo.Text = "16:00";

            //przygotowanie loga:
            string logo64 = rek_par1["logo"].ToString();
            // logobytes starts as a one-element array, so a Base64 failure in the next step still
            // leaves a non-empty buffer. An empty logo string decodes to an empty array, and the
            // image step below is skipped.
            byte[] logobytes = new byte[] { 32 };
            try
            {
                logobytes = Convert.FromBase64String(logo64);
            }
            catch
            {

            }
            akt_logo_bytes = logobytes;
            akt_bytes = logobytes;

            Image im = null;
            // Any image that cannot be decoded or scaled leaves pcb and pcf empty. The same bytes
            // become the fallback picture used by show_pic.
            if (logobytes != null && logobytes.Length != 0)
            {
                try
                {
                    im = Image.FromStream(new MemoryStream(logobytes));
                    int w = pcb.Width;
                    int h = pcb.Height;
                    pcb.Image = cv_proc.ScaleImage(im, w, h);
                    w = pcf.Width;
                    h = pcf.Height;
                    pcf.Image = cv_proc.ScaleImage(im, w, h);

                }
                catch
                {

                }
            }




            // The list must be loaded before grid1 is bound below.
            tb_prac = fill_prac();

            grid1.Dock = DockStyle.Fill;
            grid1.AlternatingRowsDefaultCellStyle.BackColor = System.Drawing.Color.WhiteSmoke;
            grid1.RowTemplate.Height = 18;
            grid1.AllowUserToAddRows = false;
            grid1.ReadOnly = true;

            grid1.RowHeadersVisible = false;
            grid1.AllowUserToResizeRows = false;
            //Mono gubi kolumny, gdy uchwyt powstaje po powiązaniu:
            IntPtr hnd = grid1.Handle;
            // AutoGenerateColumns is on only for the binding, so one column is created for each
            // tb_prac column. Every column is then hidden and only the named ones are shown; each
            // is looked up by name, so a name missing from the query result throws here.
            grid1.AutoGenerateColumns = true;
            grid1.DataSource = tb_prac;
            grid1.AutoGenerateColumns = false;

            for (int i = 0; i < grid1.ColumnCount; i++)
            {
                grid1.Columns[i].Visible = false;
            }

            // Visible columns get rising DisplayIndex values, which fix their left-to-right order;
            // the hidden columns take whatever places remain.
            grid1.Columns["kod"].DisplayIndex = 0;
            grid1.Columns["kod"].HeaderText = "Kod";
            grid1.Columns["kod"].Width = 45;
            grid1.Columns["kod"].Visible = true;
            grid1.Columns["kod"].DefaultCellStyle.Alignment =
                DataGridViewContentAlignment.MiddleRight;
            //
            grid1.Columns["imie"].DisplayIndex = 1;
            grid1.Columns["imie"].HeaderText = "Imię";
            grid1.Columns["imie"].Width = 100;
            grid1.Columns["imie"].Visible = true;
            //
            grid1.Columns["nazwisko"].DisplayIndex = 2;
            grid1.Columns["nazwisko"].HeaderText = "Nazwisko";
            grid1.Columns["nazwisko"].Width = 200;
            grid1.Columns["nazwisko"].Visible = true;
            //             
            grid1.Columns["status"].DisplayIndex = 3;
            grid1.Columns["status"].HeaderText = "St.";
            grid1.Columns["status"].Width = 30;
            grid1.Columns["status"].Visible = true;
            //             
            grid1.Columns["admin"].DisplayIndex = 4;
            grid1.Columns["admin"].HeaderText = "Admin";
            grid1.Columns["admin"].Width = 60;
            grid1.Columns["admin"].Visible = true;
            // dane_inp and dane_out hold T or N from ch_inp and ch_out; the administrator flag
            // clears both (see ch_admin_CheckedChanged).
            grid1.Columns["dane_inp"].DisplayIndex = 6;
            grid1.Columns["dane_inp"].HeaderText = "Zapis";
            grid1.Columns["dane_inp"].Width = 60;
            grid1.Columns["dane_inp"].Visible = true;
            grid1.Columns["dane_out"].DisplayIndex = 9;
            grid1.Columns["dane_out"].HeaderText = "Odczyt";
            grid1.Columns["dane_out"].Width = 60;
            grid1.Columns["dane_out"].Visible = true;

            grid1.Columns["firma"].DisplayIndex = 10;
            grid1.Columns["firma"].HeaderText = "Podmiot";
            grid1.Columns["firma"].Width = 45;
            grid1.Columns["firma"].Visible = true;
            grid1.Columns["firma"].DefaultCellStyle.Alignment =
                DataGridViewContentAlignment.MiddleRight;
            grid1.Columns["nazwa_firmy"].DisplayIndex = 11;
            grid1.Columns["nazwa_firmy"].HeaderText = "Nazwa podmiotu";
            grid1.Columns["nazwa_firmy"].Width = 150;
            grid1.Columns["nazwa_firmy"].Visible = true;


            //
            grid1.Columns["telefon"].DisplayIndex = 16;
            grid1.Columns["telefon"].HeaderText = "Telefon";
            grid1.Columns["telefon"].Width = 100;
            grid1.Columns["telefon"].Visible = true;
            //
            grid1.Columns["komorka"].DisplayIndex = 17;
            grid1.Columns["komorka"].HeaderText = "Komórka";
            grid1.Columns["komorka"].Width = 100;
            grid1.Columns["komorka"].Visible = true;
            //

            grid1.Columns["smart_perm"].DisplayIndex = 18;
            grid1.Columns["smart_perm"].HeaderText = "Zg.";
            grid1.Columns["smart_perm"].Width = 30;
            grid1.Columns["smart_perm"].Visible = true;
            //             
            grid1.Columns["email"].DisplayIndex = 19;
            grid1.Columns["email"].HeaderText = "Email";
            grid1.Columns["email"].Width = 200;
            grid1.Columns["email"].Visible = true;

            //
            grid1.Columns["stanowisko"].DisplayIndex = 21;
            grid1.Columns["stanowisko"].HeaderText = "Stanowisko";
            grid1.Columns["stanowisko"].Width = 100;
            grid1.Columns["stanowisko"].Visible = true;
            //             
            grid1.Columns["login"].DisplayIndex = 23;
            grid1.Columns["login"].HeaderText = "Login";
            grid1.Columns["login"].Width = 70;
            grid1.Columns["login"].Visible = true;
            //
            grid1.Columns["uwagi"].DisplayIndex = 24;
            grid1.Columns["uwagi"].HeaderText = "Uwagi";
            grid1.Columns["uwagi"].Width = 200;
            grid1.Columns["uwagi"].Visible = true;
            //
            //
            grid1.Columns["cv_pra_id"].DisplayIndex = 25;
            grid1.Columns["cv_pra_id"].HeaderText = "Id.";
            grid1.Columns["cv_pra_id"].Width = 45;
            grid1.Columns["cv_pra_id"].Visible = true;
            grid1.Columns["cv_pra_id"].DefaultCellStyle.Alignment =
                DataGridViewContentAlignment.MiddleRight;
            grid1.Columns["ksef_token"].DisplayIndex = 26;
            grid1.Columns["ksef_token"].HeaderText = "KSeF token";
            grid1.Columns["ksef_token"].Width = 100;
            grid1.Columns["ksef_token"].Visible = true;
            //
            //
            grid1.Columns["time_rej"].DisplayIndex = 30;
            grid1.Columns["time_rej"].HeaderText = "Time rej.";
            grid1.Columns["time_rej"].Width = 100;
            grid1.Columns["time_rej"].Visible = true;
            //
            grid1.Columns["time_upd"].DisplayIndex = 31;
            grid1.Columns["time_upd"].HeaderText = "Time upd.";
            grid1.Columns["time_upd"].Width = 100;
            grid1.Columns["time_upd"].Visible = true;

            grid1.Columns["data_ur"].DisplayIndex = 32;
            grid1.Columns["data_ur"].HeaderText = "Data ur.";
            grid1.Columns["data_ur"].Width = 70;
            grid1.Columns["data_ur"].Visible = true;
            //
            grid1.Columns["time_in"].DisplayIndex = 33;
            grid1.Columns["time_in"].HeaderText = "Ost.wejście";
            grid1.Columns["time_in"].Width = 120;
            grid1.Columns["time_in"].Visible = true;
            //
            grid1.Columns["time_out"].DisplayIndex = 34;
            grid1.Columns["time_out"].HeaderText = "Ost.wyjście";
            grid1.Columns["time_out"].Width = 120;
            grid1.Columns["time_out"].Visible = true;



        }

        /// <summary>
        /// Returns one row per employee code with all CV_PRA columns, the company name and the
        /// newest login and logout times. kod and nazwa_firmy are declared before Fill so that kod
        /// is typed as int for the grouping below; Fill adds the remaining columns from the query.
        /// When the connection cannot be opened, the result has only these two columns and no rows.
        /// </summary>
        private DataTable fill_prac()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("kod", typeof(int));
            dt.Columns.Add("nazwa_firmy", typeof(string));
            if (cv_proc.SafeOpen(sc))
            {
                // Rows with a negative kod are left out, and the list is sorted by surname. The
                // two subqueries pick the newest time_in and the newest time_out separately, so
                // the two values may come from different CV_PRA_LOG rows; IFNULL turns a missing
                // value into 1899-12-31. nazwa_1 and nazwa_2 are joined with no separator.
                string sq = "SELECT tp.*, CONCAT(tf.nazwa_1,'',tf.nazwa_2) AS nazwa_firmy, " +
                    "IFNULL((SELECT tl.time_in FROM CV_PRA_LOG tl WHERE tl.kod=tp.kod ORDER BY tl.time_in DESC LIMIT 1),'1899-12-31') AS time_in, " +
                    "IFNULL((SELECT tl.time_out FROM CV_PRA_LOG tl WHERE tl.kod=tp.kod ORDER BY tl.time_out DESC LIMIT 1),'1899-12-31') AS time_out " +
                    "FROM CV_PRA tp " +
                    "LEFT JOIN CV_FIRMY tf ON tf.kod=tp.firma " +
                    "WHERE tp.kod>=0 " +
                    "ORDER BY tp.nazwisko";
            MySqlDataAdapter da = new MySqlDataAdapter(sq, sc);
            da.Fill(dt);
            }
            sc.Close();

            // The LEFT JOIN yields one row per matching CV_FIRMY record, so a company code present
            // twice doubles the employee. Grouping by kod keeps the first row of each group, in
            // surname order; for example, two rows with kod 7 collapse to one. CopyToDataTable
            // throws on an empty sequence, so Clone supplies an empty table with the same columns
            // instead.
            var wiersze = dt.AsEnumerable()
                       .GroupBy(x => x.Field<int>("kod"))
                       .Select(x => x.First());
            var unikalne = wiersze.Any() ? wiersze.CopyToDataTable() : dt.Clone();

            return unikalne;
        }

        private void bt_end_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Char 27 is Escape. KeyPreview, set in the constructor, lets the form see it before the
        /// focused control does.
        /// </summary>
        private void form_prc_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 27)
            {
                Close();
            }
        }

        /// <summary>
        /// An administrator cannot also hold the two narrower rights. Checking the box clears
        /// ch_inp and ch_out and disables them; unchecking re-enables them without restoring
        /// earlier ticks. pola_ro sets their Enabled state on its own, so entering edit mode
        /// re-enables them even for an administrator.
        /// </summary>
        private void ch_admin_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox[] chk = { ch_inp, ch_out };
            foreach (CheckBox c in chk)
            {

                if (ch_admin.Checked)
                {
                    c.Checked = false;
                }
                c.Enabled = !ch_admin.Checked;
            }

        }

        /// <summary>
        /// Two-step button. While the fields are read-only (k_im.ReadOnly), a click proposes the
        /// next code, clears the fields and switches to edit mode. In edit mode, a click validates
        /// the input and writes it: akt_prac == 999999 means INSERT, and any other value means
        /// UPDATE of akt_prac_id. After a successful write, tb_prac is patched in place and
        /// set_on_cloud copies the row to the second database.
        /// </summary>
        private void bt_new_Click(object sender, EventArgs e)
        {
            CheckBox[] chk = { ch_inp, ch_out, ch_admin };
            DateTime tim = DateTime.Now;
            string sq = "";
            bool force = true;
            int kod = 0;
            int kod_firmy = 0;
            // The connection is opened before either step because both need it; every early exit
            // below closes it again.
            if (!cv_proc.SafeOpen(sc))
            {
                MessageBox.Show("Brak dostępu do bazy danych...", "Sprawdź połączenie z internetem...");
                sc.Close();
                return;

            }
            if (k_im.ReadOnly) //będzie teraz zapis
            {
                //trzeba wziąć max + 1
                sq = "SELECT MAX(kod) FROM CV_PRA";
                MySqlCommand cmd = new MySqlCommand(sq, sc);
                kod = -1;
                try
                {
                    kod = Convert.ToInt32(cmd.ExecuteScalar());
                }
                catch
                {

                }
                if (kod < 0)
                {
                    MessageBox.Show("Nie udało się pobrać kodu pracownika...", "Sprawdź połączenie z internetem...");
                    sc.Close();
                    return;
                }
                lab_rej.Text = "";
                lab_upd.Text = "";
                // Marker read at the save step to choose INSERT; any row change overwrites it and
                // returns the form to view mode.
                akt_prac = 999999;
                k_kod.Text = (kod + 1).ToString();
                k_firma.Text = "0";
                rt_firma.Text = "";
                k_im.Text = "";
                k_naz.Text = "";
                k_tel.Text = "";
                k_kom.Text = "";
                k_mac_imei.Text = "";
                k_em.Text = "";
                k_emp.Text = "";
                k_log.Text = "";
                k_has.Text = "";
                // The birth date field starts at DateTime.MinValue, the same value the save step
                // uses for an unreadable date.
                k_ur.Text = DateTime.MinValue.ToShortDateString();
                k_ksef.Text = "";

                tb_stan.Text = "";
                tb_pesel.Text = "";
                tb_nip.Text = "";

                ch_admin.Checked = false;
                ch_inp.Checked = false;
                ch_out.Checked = false;
                ch_cv_img.Checked = false;

                // Image buffers are reset so the new employee does not inherit the pictures of the
                // row shown before.
                akt_bytes = new byte[] { 32 };
                akt_ext = "";
                akt_size = 0;
                akt_l64 = "";
                akt_l64f = "";
                pcb.Image = null;
                pcf.Image = null;

                pola_ro(false);
                k_im.Select();
                sc.Close();
                return;
            }
            kod = 0;
            try
            {
                // A code that does not parse becomes 0. It is not rejected here, only checked
                // against the codes already in tb_prac.
                kod = Convert.ToInt32(k_kod.Text.Trim());
            }
            catch
            {

            }
            kod_firmy = 0;
            try
            {
                kod_firmy = Convert.ToInt32(k_firma.Text.Trim());
            }
            catch
            {

            }

            // Free-text fields have apostrophes swapped for backticks and backslashes for slashes,
            // and the company name is also passed through cv_proc.lewe_znaki with 100. Only the
            // cache and CVC_PRA receive nazwa_firmy; CV_PRA stores just firma.
            string nazwa_firmy = cv_proc.lewe_znaki(rt_firma.Text.Trim().Replace("'", "`").Replace(@"\", @"/"), 100);
            string imie = k_im.Text.Trim().Replace("'", "`").Replace(@"\", @"/");
            string nazwisko = k_naz.Text.Trim().Replace("'", "`").Replace(@"\", @"/");
            string telefon = k_tel.Text.Trim().Replace("'", "`").Replace(@"\", @"/");
            string komorka = k_kom.Text.Trim().Replace("'", "`").Replace(@"\", @"/");
            string mac_imei = k_mac_imei.Text.Trim().Replace("'", "`").Replace(@"\", @"/");
            string smart_perm = ch_cv_img.Checked ? "T" : "";
            string email = k_em.Text.Trim().Replace("'", "`").Replace(@"\", @"/");
            string emp = k_emp.Text.Trim().Replace("'", "`").Replace(@"\", @"/");
            // The mail password is passed through test_bazy.Encrypt; grid1_RowEnter passes it
            // through test_bazy.Decrypt with the same key argument.
            emp = test_bazy.Encrypt(emp, true, "<MAIL_PASSWORD_KEY>");
            // Logins are stored in upper case.
            string login = k_log.Text.Trim().ToUpper().Replace("'", "`").Replace(@"\", @"/");
            string haslo = k_has.Text.Trim();
            string info = rt_info.Text.Trim().Replace("'", "`").Replace(@"\", @"/");
            string stanow = tb_stan.Text.Trim().Replace("'", "`").Replace(@"\", @"/");
            string pesel = tb_pesel.Text.Trim().Replace("'", "`").Replace(@"\", @"/");
            string nip = tb_nip.Text.Trim().Replace("'", "`").Replace(@"\", @"/");
            int dlh = 0;
            try
            {
                // has_dl from the parameter row is the minimum password length, 0 when missing. An
                // empty password and the literal admin skip the check: with has_dl 8, abc12 is
                // rejected while an empty field passes.
                dlh = Convert.ToInt32(rek_par1["has_dl"]);
            }
            catch { }
            if (haslo.Length < dlh && haslo.Length > 0 && haslo != "admin")
            {
                MessageBox.Show("Hasło musi mieć co najmniej: " + dlh.ToString() + " znaków", "Zbyt krótkie hasło...");
                sc.Close();
                return;
            }
            // Password and token are stored only after test_bazy.Encrypt. The cached row gets the
            // same transformed text, so set_on_cloud copies it unchanged.
            haslo = test_bazy.Encrypt(haslo, true, "1234");
            string admin = ch_admin.Checked ? "T" : "N";
            // status is written as an empty string on every save.
            string status = "";
            string ksef_token = k_ksef.Text.Trim();
            ksef_token = test_bazy.Encrypt(ksef_token, true, "1234");
            string dane_inp = ch_inp.Checked ? "T" : "N";
            string dane_out = ch_out.Checked ? "T" : "N";

            //zapisz datę urodzenia:
            DateTime d_ur = DateTime.MinValue;
            try
            {
                d_ur = Convert.ToDateTime(k_ur.Text);
            }
            catch { }


            // rt_info feeds both uwagi and user_info, so the two columns hold the same text after
            // any save.
            string ur_info = rt_info.Text.Trim().Replace("'", "`").Replace(@"\", @"/");

            // Each failed check returns with focus on the offending field and the form still in
            // edit mode, so nothing typed is lost.
            if (imie.Length < 1)
            {
                MessageBox.Show("Nie możesz wprowadzić pracownika bez imienia.", "Nic z tego...");
                k_im.Select();
                sc.Close();
                return;
            }
            if (nazwisko.Length == 0)
            {
                MessageBox.Show("Musisz podać nazwisko pracownika...");
                k_naz.Select();
                sc.Close();
                return;
            }
            if (kod_firmy <= 0)
            {
                MessageBox.Show("Musisz wskazać jednostkę organizacyjną tego pracownika...", "Nic z tego...");
                k_firma.Select();
                sc.Close();
                return;
            }
            // Duplicate codes are looked up in the cached tb_prac, not in the database.
            if (akt_prac == 999999)
            {

                //Sprawdzić, czy nie ma w bazie szukanego kodu, jeśli jest - informacja
                //i wejście w karteoteki pod kursor
                DataRow[] tr = tb_prac.Select("kod=" + kod.ToString());
                if (tr.Length != 0)
                {
                    string s = tr[0]["nazwisko"].ToString();
                    MessageBox.Show("Podany kod ma już pracownik (" + s.Trim() + "}");
                    grid1.Select();
                    pole_seek.Select();
                    sc.Close();
                    return;
                }
                tim = DateTime.Now;

                // kod, firma and file_size are spliced in as integers; every other value goes
                // through a ?-parameter. tim.ToString() and ToShortDateString() produce text in
                // the current culture's format, and that text is what the database receives for
                // time_rej, time_upd and data_ur.
                sq = "INSERT INTO CV_PRA (kod, firma, imie, nazwisko, telefon, komorka, mac_imei, smart_perm, email, password, login, haslo, admin, status, time_rej, time_upd, ";
                sq += "uwagi, dane_inp, dane_out, ";
                sq += "data_ur, ";
                sq += "picture, file_ext, file_size, faksymile, ksef_token, user_info, stanowisko, pesel, nip)";

                sq += " VALUES (" + kod.ToString() + ", " + kod_firmy.ToString() + ", ?imie, ?nazwisko, " +
                    "?telefon, ?komorka, ?mac_imei, ?smart_perm, ?email, ?password, ?login, ?haslo, ?admin, " +
                    "?status, ?time_rej, ?time_upd, ";
                sq += "?uwagi, ?dane_inp, ?dane_out, ";
                sq += "?data_ur, ";
                sq += "?picture, ?file_ext, " + akt_size.ToString() + ", ?faksymile, ?ksef_token, ?user_info, ";
                sq += "?stanowisko, ?pesel, ?nip)";

                akt_prac_id = 0;
                MySqlCommand cmd = new MySqlCommand(sq, sc);
                cmd.Parameters.AddWithValue("?imie", imie);
                cmd.Parameters.AddWithValue("?nazwisko", nazwisko);
                cmd.Parameters.AddWithValue("?telefon", telefon);
                cmd.Parameters.AddWithValue("?komorka", komorka);
                cmd.Parameters.AddWithValue("?mac_imei", mac_imei);
                cmd.Parameters.AddWithValue("?smart_perm", smart_perm);
                cmd.Parameters.AddWithValue("?email", email);
                cmd.Parameters.AddWithValue("?password", emp);
                cmd.Parameters.AddWithValue("?login", login);
                cmd.Parameters.AddWithValue("?haslo", haslo);
                cmd.Parameters.AddWithValue("?admin", admin);
                cmd.Parameters.AddWithValue("?status", status);
                cmd.Parameters.AddWithValue("?time_rej", tim.ToString());
                cmd.Parameters.AddWithValue("?time_upd", tim.ToString());
                cmd.Parameters.AddWithValue("?uwagi", info);
                cmd.Parameters.AddWithValue("?dane_inp", dane_inp);
                cmd.Parameters.AddWithValue("?dane_out", dane_out);
                cmd.Parameters.AddWithValue("?data_ur", d_ur.ToShortDateString());
                cmd.Parameters.AddWithValue("?picture", akt_l64);
                cmd.Parameters.AddWithValue("?file_ext", akt_ext);
                cmd.Parameters.AddWithValue("?faksymile", akt_l64f);
                cmd.Parameters.AddWithValue("?ksef_token", ksef_token);
                cmd.Parameters.AddWithValue("?user_info", ur_info);
                cmd.Parameters.AddWithValue("?stanowisko", stanow);
                cmd.Parameters.AddWithValue("?pesel", pesel);
                cmd.Parameters.AddWithValue("?nip", nip);
                try
                {
                    cmd.ExecuteNonQuery();
                    akt_prac_id = (int)cmd.LastInsertedId;

                }
                catch (Exception ex)
                {
                    MessageBox.Show("Błąd podczas zapisu do bazy danych: " + ex.Message);
                    force = false;
                }
                // The cached row mirrors what was inserted, so the grid shows it without a reload;
                // columns not set here, such as time_in, time_out and archiw, stay DBNull.
                // AcceptChanges marks the table unchanged before the copy to CVC_PRA.
                if (force) //dodaj do datatable
                {
                    DataRow r1 = tb_prac.NewRow();
                    r1["cv_pra_id"] = akt_prac_id;
                    r1["kod"] = kod;
                    r1["firma"] = kod_firmy;
                    r1["nazwa_firmy"] = nazwa_firmy;
                    r1["imie"] = imie;
                    r1["nazwisko"] = nazwisko;
                    r1["telefon"] = telefon;
                    r1["komorka"] = komorka;
                    r1["mac_imei"] = mac_imei;
                    r1["smart_perm"] = smart_perm;
                    r1["email"] = email;
                    r1["password"] = emp;
                    r1["login"] = login;
                    r1["haslo"] = haslo;
                    r1["status"] = status;
                    r1["admin"] = admin;
                    r1["time_rej"] = tim;
                    r1["time_upd"] = tim;
                    r1["uwagi"] = info;
                    r1["dane_inp"] = dane_inp;
                    r1["dane_out"] = dane_out;
                    r1["data_ur"] = d_ur;
                    r1["cv_pra_id"] = akt_prac_id;
                    r1["ksef_token"] = ksef_token;
                    r1["user_info"] = ur_info;
                    r1["stanowisko"] = stanow;
                    r1["pesel"] = pesel;
                    r1["nip"] = nip;
                    tb_prac.Rows.Add(r1);
                    tb_prac.AcceptChanges();
                    set_on_cloud(r1);


                }
            }
            else //update
            {
                // On update, the employee may keep its own code because rows with the same
                // cv_pra_id are excluded. For example, changing kod 12 to 15 fails only if another
                // employee already has 15.
                DataRow[] tr = tb_prac.Select("kod=" + kod.ToString() + " AND cv_pra_id<>" + akt_prac_id.ToString());
                if (tr.Length != 0)
                {
                    string s = tr[0]["nazwisko"].ToString();
                    MessageBox.Show("Podany kod ma już pracownik (" + s.Trim() + "}");
                    grid1.Select();
                    pole_seek.Select();
                    sc.Close();
                    return;
                }
                //tutaj wykonanie poprawek
                sq = "UPDATE CV_PRA SET kod=" + kod.ToString() + ", ";
                sq += "firma=" + kod_firmy.ToString() + ", ";
                sq += "imie=?imie, smart_perm=?smart_perm, nazwisko=?nazwisko, telefon=?telefon, komorka=?komorka, mac_imei=?mac_imei, email=?email, password=" +
                    "?password, login=?login, haslo=?haslo, admin=?admin, time_upd=?time_upd, ";
                sq += "dane_inp=?dane_inp, ";
                sq += "dane_out=?dane_out, ";
                sq += "stanowisko=?stanowisko, ";
                sq += "pesel=?pesel, ";
                sq += "nip=?nip, ";

                sq += "data_ur=?data_ur, ";

                sq += "ksef_token=?ksef_token, ";
                sq += "user_info=?user_info, ";
                sq += "picture=?picture, ";
                sq += "faksymile=?faksymile, ";
                sq += "file_ext=?file_ext, ";
                sq += "file_size='" + akt_size.ToString() + "', ";

                sq += "uwagi=?uwagi ";
                sq += "WHERE cv_pra_id=" + akt_prac_id.ToString();
                MySqlCommand cmd = new MySqlCommand(sq, sc);
                cmd.Parameters.AddWithValue("?imie", imie);
                cmd.Parameters.AddWithValue("?smart_perm", smart_perm);
                cmd.Parameters.AddWithValue("?nazwisko", nazwisko);
                cmd.Parameters.AddWithValue("?telefon", telefon);
                cmd.Parameters.AddWithValue("?komorka", komorka);
                cmd.Parameters.AddWithValue("?mac_imei", mac_imei);
                cmd.Parameters.AddWithValue("?email", email);
                cmd.Parameters.AddWithValue("?password", emp);
                cmd.Parameters.AddWithValue("?login", login);
                cmd.Parameters.AddWithValue("?haslo", haslo);
                cmd.Parameters.AddWithValue("?admin", admin);
                cmd.Parameters.AddWithValue("?time_upd", tim.ToString());
                cmd.Parameters.AddWithValue("?dane_inp", dane_inp);
                cmd.Parameters.AddWithValue("?dane_out", dane_out);
                cmd.Parameters.AddWithValue("?stanowisko", stanow);
                cmd.Parameters.AddWithValue("?pesel", pesel);
                cmd.Parameters.AddWithValue("?nip", nip);
                cmd.Parameters.AddWithValue("?data_ur", d_ur.ToShortDateString());
                cmd.Parameters.AddWithValue("?ksef_token", ksef_token);
                cmd.Parameters.AddWithValue("?user_info", ur_info);
                cmd.Parameters.AddWithValue("?picture", akt_l64);
                cmd.Parameters.AddWithValue("?faksymile", akt_l64f);
                cmd.Parameters.AddWithValue("?file_ext", akt_ext);
                cmd.Parameters.AddWithValue("?uwagi", ur_info);
                force = true;
                // A failed UPDATE shows no message; force becomes false, and both the cache patch
                // and the CVC_PRA copy are skipped.
                try
                {
                    cmd.ExecuteNonQuery();

                }
                catch
                {
                    force = false;
                }
                if (force) //popraw w datatable
                {
                    // The cached row is found by cv_pra_id and overwritten field by field.
                    // nazwa_firmy comes from rt_firma because CV_PRA stores only the company code.
                    DataRow r1 = tb_prac.Select("cv_pra_id=" + akt_prac_id.ToString())[0];
                    r1["cv_pra_id"] = akt_prac_id;
                    r1["kod"] = kod;
                    r1["firma"] = kod_firmy;
                    r1["nazwa_firmy"] = nazwa_firmy;
                    r1["imie"] = imie;
                    r1["nazwisko"] = nazwisko;
                    r1["telefon"] = telefon;
                    r1["komorka"] = komorka;
                    r1["mac_imei"] = mac_imei;
                    r1["smart_perm"] = smart_perm;
                    r1["email"] = email;
                    r1["password"] = emp;
                    r1["login"] = login;
                    r1["haslo"] = haslo;
                    r1["status"] = status;
                    r1["admin"] = admin;
                    r1["time_upd"] = tim;
                    r1["uwagi"] = info;
                    r1["data_ur"] = d_ur;
                    r1["dane_inp"] = dane_inp;
                    r1["dane_out"] = dane_out;
                    r1["ksef_token"] = ksef_token;
                    r1["user_info"] = ur_info;
                    r1["stanowisko"] = stanow;
                    r1["pesel"] = pesel;
                    r1["nip"] = nip;

                    tb_prac.AcceptChanges();
                    set_on_cloud(r1);


                }
            }
            // Focus goes back to the list and then to the search box.
            grid1.Select();
            pole_seek.Select();
            sc.Close();
        }

        /// <summary>
        /// Copies the name, contact data, login and transformed password of one cached row into
        /// CVC_PRA on the second database, keyed by podmiot, kod and firma. A COUNT decides between
        /// INSERT (with time_rej) and UPDATE (with time_upd). Returns false after showing a message
        /// when the connection, the command setup or the write fails, and true otherwise. It opens
        /// its own connection from cs_dod and never touches sc.
        /// </summary>
        private bool set_on_cloud(DataRow rw)
        {
            MySqlConnection sc_dod = new MySqlConnection(cs_dod);
            if (!cv_proc.SafeOpen(sc_dod))
            {
                MessageBox.Show("Brak dostępu do bazy na serwerze wirtualnym...", "Sprawdź połączenie z internetem...");
                return false;
            }
            // Values that cannot be converted fall back to 0, and that 0 then becomes part of the
            // key.
            int cv_prac_id = 0;
            try
            {
                cv_prac_id = Convert.ToInt32(rw["cv_pra_id"]);
            }
            catch
            {
                cv_prac_id = 0;
            }
            int kod = 0;
            try
            {
                kod = Convert.ToInt32(rw["kod"]);
            }
            catch
            {
                kod = 0;
            }
            int firma = 0;
            try
            {
                firma = Convert.ToInt32(rw["firma"]);
            }
            catch
            {
                firma = 0;
            }
            string nazwa_firmy = rw["nazwa_firmy"].ToString();
            string imie = rw["imie"].ToString();
            string nazw = rw["nazwisko"].ToString();
            string komo = rw["komorka"].ToString();
            string email = rw["email"].ToString();
            string sq = "";
            //najpierw sprawdz czy jest taki rekord:
            sq = "SELECT COUNT(*) FROM CVC_PRA WHERE kod=" + kod.ToString() + " AND firma=" + firma.ToString() + " AND podmiot=" + akt_podmiot.ToString();
            MySqlCommand cmd_dod= new MySqlCommand(sq, sc_dod);
            int exist = 0;
            try
            {
                // A failed count is treated as "no row" and leads to an INSERT.
                exist = Convert.ToInt32(cmd_dod.ExecuteScalar());

            }
            catch
            {
                exist = 0;
            }
            if (exist == 0)
            {
                //jeśli nie ma to dodaj
                sq = "INSERT INTO CVC_PRA (podmiot, cv_pra_id, kod, firma, nazwa_firmy, imie, nazwisko, komorka, email, login, haslo, time_rej) VALUES ";
                sq += "(" + akt_podmiot.ToString() + ", " + cv_prac_id.ToString() + ", " + kod.ToString() + ", " + firma.ToString() + ", ?nazwa_firmy, ?imie, ?nazwisko, " +
                    "?komorka, ?email, ?login, " +
                    "?haslo, ?czas)";

            }
            else
            {
                sq = "UPDATE CVC_PRA SET ";
                sq += "kod=" + kod.ToString() + ", ";
                sq += "firma=" + firma.ToString() + ", ";
                sq += "nazwa_firmy=?nazwa_firmy, ";
                sq += "cv_pra_id=" + cv_prac_id.ToString() + ", ";
                sq += "imie=?imie, ";
                sq += "nazwisko=?nazwisko, ";
                sq += "komorka=?komorka, ";
                sq += "email=?email, ";
                sq += "login=?login, ";
                sq += "haslo=?haslo, ";
                sq += "time_upd=?czas ";
                sq += "WHERE podmiot=" + akt_podmiot.ToString() + " AND kod=" + kod.ToString() + " AND firma=" + firma.ToString();
            }
            try
            {
                cmd_dod = new MySqlCommand(sq, sc_dod);
                cmd_dod.Parameters.AddWithValue("?nazwa_firmy", nazwa_firmy);
                // Strings are parameterised and also get the same apostrophe and backslash
                // replacement that bt_new uses; the current time goes in as ?czas.
                cmd_dod.Parameters.AddWithValue("?imie", imie.Replace("'", "`").Replace(@"\", @"/"));
                cmd_dod.Parameters.AddWithValue("?nazwisko", nazw.Replace("'", "`").Replace(@"\", @"/"));
                cmd_dod.Parameters.AddWithValue("?komorka", komo.Replace("'", "`").Replace(@"\", @"/"));
                cmd_dod.Parameters.AddWithValue("?email", email.Replace("'", "`").Replace(@"\", @"/"));
                cmd_dod.Parameters.AddWithValue("?login", rw["login"].ToString().Replace("'", "`").Replace(@"\", @"/"));
                cmd_dod.Parameters.AddWithValue("?haslo", rw["haslo"].ToString().Replace("'", "`").Replace(@"\", @"/"));
                cmd_dod.Parameters.AddWithValue("?czas", DateTime.Now.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show("Błąd podczas tworzenia komendy SQL: " + ex.Message);
                sc_dod.Close();
                return false;
            }
            try
            {
                cmd_dod.ExecuteNonQuery();

            }
            catch(Exception ex)
            {
                MessageBox.Show("Błąd podczas zapisu do bazy danych: " + ex.Message);
                sc_dod.Close();
                return false;
            }
            sc_dod.Close();
            sc_dod.Dispose();

            return true;
        }
        /// <summary>
        /// Also has two roles, driven by k_im.ReadOnly. In view mode (caption Popraw dane) it only
        /// unlocks the fields. In edit mode (caption Pobierz zdjęcie) it asks first for a photo and
        /// then for a PNG signature; each chosen file is read, turned into Base64 in akt_l64 or
        /// akt_l64f and previewed, but nothing is written until bt_new saves. Cancelling the first
        /// dialog still opens the second.
        /// </summary>
        private void bt_kor_Click(object sender, EventArgs e)
        {
            if (k_im.ReadOnly) //zamiast tego naciśnięcia jest normalny popraw dane
            {
                pola_ro(false);
                k_im.Select();
                return;
            }
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "Pliki graficzne (JPG,PNG,BMP)|*.jpg;*.jpeg;*.png;*.bmp;";
            ofd.Title = "Znajdź zdjęcie pracownika";
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                string fn = ofd.FileName;
                string ext = Path.GetExtension(fn);
                // Path.GetExtension includes the dot, e.g. .jpg, which is cut to jpg before it
                // goes to file_ext.
                if (ext.Substring(0, 1) == ".")
                {
                    ext = ext.Substring(1, ext.Length - 1);
                }
                akt_bytes = null;
                // akt_ext changes as soon as a file is picked, even if reading it fails below.
                akt_ext = ext;

                if (!File.Exists(fn))
                {
                    MessageBox.Show("Brak pliku...", fn);
                }
                else
                {
                    try
                    {
                        akt_bytes = null;
                        try
                        {
                            akt_bytes = File.ReadAllBytes(fn);
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, fn);
                            return;
                        }

                        FileInfo fi = new FileInfo(fn);
                        // file_size records the length from FileInfo, which equals the number of
                        // bytes just read.
                        akt_size = Convert.ToInt32(fi.Length);
                        akt_l64 = "";
                        if (akt_bytes.Length != 0)
                        {
                            akt_l64 = Convert.ToBase64String(akt_bytes);
                        }

                        Image im = Image.FromStream(new MemoryStream(akt_bytes));
                        int w = pcb.Width;
                        int h = pcb.Height;
                        pcb.Image = cv_proc.ScaleImage(im, w, h);

                    }
                    catch (IOException)
                    {
                    }
                }
            }
            //dialog o plik graficzny z podpisem pracownika
            ofd = new OpenFileDialog();
            // Signature step: only akt_l64f and pcf change; the photo data stay as they are.
            ofd.Filter = "Pliki graficzne (PNG)|*.png;";
            ofd.Title = "Znajdź plik z podpisem pracownika";
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                string fn = ofd.FileName;
                akt_bytes = null;

                if (!File.Exists(fn))
                {
                    MessageBox.Show("Brak pliku...", fn);
                    return;
                }
                ;
                try
                {
                    akt_bytes = null;
                    try
                    {
                        akt_bytes = File.ReadAllBytes(fn);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, fn);
                        return;
                    }

                    akt_l64f = "";
                    if (akt_bytes.Length != 0)
                    {
                        akt_l64f = Convert.ToBase64String(akt_bytes);
                    }

                    Image im = Image.FromStream(new MemoryStream(akt_bytes));
                    int w = pcf.Width;
                    int h = pcf.Height;
                    pcf.Image = cv_proc.ScaleImage(im, w, h);

                }
                catch (IOException)
                {
                }
            }
        }

        /// <summary>
        /// Locks (ro true) or unlocks all edit fields and rights boxes together, and relabels
        /// bt_new and bt_kor to match: Nowy pracownik and Popraw dane in view mode, Zapisz and
        /// Pobierz zdjęcie in edit mode. Other methods read k_im.ReadOnly as the mode, so k_im has
        /// to stay in this list. ch_blok and rt_firma are not touched.
        /// </summary>
        private void pola_ro(bool ro)
        {
            k_kod.ReadOnly = ro;
            k_firma.ReadOnly = ro;
            k_im.ReadOnly = ro;
            k_naz.ReadOnly = ro;
            k_tel.ReadOnly = ro;
            k_kom.ReadOnly = ro;
            k_mac_imei.ReadOnly = ro;
            k_em.ReadOnly = ro;
            k_emp.ReadOnly = ro;
            k_log.ReadOnly = ro;
            k_has.ReadOnly = ro;
            k_ur.ReadOnly = ro;
            k_ksef.ReadOnly = ro;
            rt_info.ReadOnly = ro;
            ch_admin.Enabled = !ro;
            ch_inp.Enabled = !ro;
            ch_out.Enabled = !ro;
            ch_admin.Enabled = !ro;
            ch_cv_img.Enabled = !ro;
            tb_stan.ReadOnly = ro;
            tb_pesel.ReadOnly = ro;
            tb_nip.ReadOnly = ro;
            bt_new.Text = ro ? "Nowy pracownik" : "Zapisz";
            bt_kor.Text = ro ? "Popraw dane" : "Pobierz zdjęcie";
            // The photo link and the company picker work only in edit mode.
            lb_zdj.Enabled = !ro;
            lb_seek.Enabled = !ro;

        }

        /// <summary>
        /// Runs for every cell grid1 paints and styles the row from its data. admin T paints the
        /// admin cell yellow, and archiw T greys the row. A time_in or time_out before 1900 (the
        /// 1899-12-31 placeholder, or an unreadable value) is written in white so it disappears. A
        /// newest login later than the newest logout paints time_in lime: in today at 08:05 and out
        /// yesterday at 16:00 gives lime, while out today at 16:00 does not.
        /// </summary>
        private void grid1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            Color colorBlocked = Color.Tomato;
            Color colorLogged = Color.YellowGreen;
            Color colorIn = Color.SkyBlue;
            Color colorActivated = Color.Yellow;
            // Cells are read by column name, so tb_prac must contain admin, dane_inp, dane_out and
            // archiw.
            string stat = grid1.Rows[e.RowIndex].Cells["admin"].Value.ToString();
            string wein = grid1.Rows[e.RowIndex].Cells["dane_inp"].Value.ToString();
            string daou = grid1.Rows[e.RowIndex].Cells["dane_out"].Value.ToString();
            string arch = grid1.Rows[e.RowIndex].Cells["archiw"].Value.ToString();

            if (stat == "T")
            {
                grid1.Rows[e.RowIndex].Cells["admin"].Style.BackColor = colorActivated;
            }
            if (arch == "T")
            {
                grid1.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.LightGray;
            }
            DateTime dIn = DateTime.MinValue;
            try
            {
                dIn = Convert.ToDateTime(grid1.Rows[e.RowIndex].Cells["time_in"].Value);
            }
            catch { }
            if (dIn.Date < new DateTime(1900, 1, 1))
            {
                grid1.Rows[e.RowIndex].Cells["time_in"].Style.ForeColor = Color.White;
            }
            DateTime dOut = DateTime.MinValue;
            try
            {
                dOut = Convert.ToDateTime(grid1.Rows[e.RowIndex].Cells["time_out"].Value);
            }
            catch { }
            if (dOut.Date < new DateTime(1900, 1, 1))
            {
                grid1.Rows[e.RowIndex].Cells["time_out"].Style.ForeColor = Color.White;
            }
            if (dIn.Ticks > dOut.Ticks)
            {
                grid1.Rows[e.RowIndex].Cells["time_in"].Style.BackColor = Color.Lime;
            }
        }

        /// <summary>
        /// Main sync point. It copies the row under the cursor into ret_user, the edit fields and
        /// the rights boxes, decrypts the stored secrets, loads the company name and pictures,
        /// locks the fields and refreshes the history. Because it ends with pola_ro(true), moving
        /// to another row leaves edit mode and drops anything typed but not saved.
        /// </summary>
        private void grid1_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            int ind = e.RowIndex;
            // RowIndex -1 is not a data row.
            if (ind < 0) return;

            rw = grid1.Rows[ind];
            akt_prac = 0;
            try
            {
                akt_prac = Convert.ToInt32(rw.Cells["kod"].Value);
            }
            catch
            {
            }
            ret_user.kod = akt_prac;
            akt_prac_op = rw.Cells["imie"].Value.ToString() + " " + rw.Cells["nazwisko"].Value.ToString();
            // Login and password are hidden for a negative kod. fill_prac loads only kod >= 0, and
            // a kod that fails to convert becomes 0.
            k_log.Visible = akt_prac >= 0;
            l_log.Visible = akt_prac >= 0;
            k_has.Visible = akt_prac >= 0;
            l_has.Visible = akt_prac >= 0;
            // A logged-in user whose own kod is positive cannot edit the employee with kod 0,
            // while any row with a positive kod can be edited. In other cases the button keeps its
            // previous state.
            if (akt_prac == 0 && akt_user.kod > 0)
            {
                bt_kor.Enabled = false;
            }
            else if (akt_prac > 0)
            {
                bt_kor.Enabled = true;

            }
            akt_prac_id = 0;
            try
            {
                akt_prac_id = Convert.ToInt32(rw.Cells["cv_pra_id"].Value);
            }
            catch
            {

            }
            ret_user.id = akt_prac_id;


            k_kod.Text = akt_prac.ToString();
            k_firma.Text = rw.Cells["firma"].Value.ToString();
            ret_user.imie = rw.Cells["imie"].Value.ToString();
            k_im.Text = ret_user.imie;

            ret_user.nazwisko = rw.Cells["nazwisko"].Value.ToString().Trim();
            k_naz.Text = ret_user.nazwisko;
            akt_prac_op = rw.Cells["imie"].Value.ToString() + " " + rw.Cells["nazwisko"].Value.ToString().Trim();
            k_tel.Text = rw.Cells["telefon"].Value.ToString();
            ret_user.komorka = rw.Cells["komorka"].Value.ToString();
            k_kom.Text = ret_user.komorka;
            k_mac_imei.Text = rw.Cells["mac_imei"].Value.ToString();
            ret_user.email = rw.Cells["email"].Value.ToString();
            k_em.Text = ret_user.email;
            // Stored secrets go through test_bazy.Decrypt before display in masked boxes; if
            // Decrypt throws, the raw stored text is shown instead.
            string s1 = rw.Cells["password"].Value.ToString();
            try
            {
                s1 = test_bazy.Decrypt(s1, true, "<MAIL_PASSWORD_KEY>");
            }
            catch { }
            k_emp.Text = s1;
            k_log.Text = rw.Cells["login"].Value.ToString();
            string s3 = rw.Cells["haslo"].Value.ToString();
            try
            {
                s3 = test_bazy.Decrypt(s3, true, "1234");
            }
            catch { }
            k_has.Text = s3;
            string tok = rw.Cells["ksef_token"].Value.ToString();
            try
            {
                tok = test_bazy.Decrypt(tok, true, "1234");
            }
            catch { }
            k_ksef.Text = tok;
            // rt_info shows user_info; bt_new writes the same text to both uwagi and user_info.
            string s4 = rw.Cells["user_info"].Value.ToString();
            rt_info.Text = s4;

            ch_admin.Checked = rw.Cells["admin"].Value.ToString() == "T" ? true : false;
            ch_inp.Checked = rw.Cells["dane_inp"].Value.ToString() == "T" ? true : false;
            ch_out.Checked = rw.Cells["dane_out"].Value.ToString() == "T" ? true : false;
            ch_admin.Checked = rw.Cells["admin"].Value.ToString() == "T" ? true : false;
            ch_cv_img.Checked = rw.Cells["smart_perm"].Value.ToString() == "T";
            // show_only wraps the assignment, so ch_blok_CheckedChanged only restyles the box
            // instead of writing archiw back.
            show_only = true;
            ch_blok.Checked = rw.Cells["archiw"].Value.ToString() == "T" ? true : false;
            show_only = false;
            rw.Cells["status"].Value.ToString();
            DateTime tim = DateTime.MinValue;
            DateTime tum = DateTime.MinValue;
            DateTime dat = DateTime.MinValue;
            try
            {
                // Unreadable dates stay DateTime.MinValue and are shown as that value.
                tim = Convert.ToDateTime(rw.Cells["time_rej"].Value);
            }
            catch { }
            try
            {
                tum = Convert.ToDateTime(rw.Cells["time_upd"].Value);
            }
            catch { }
            lab_rej.Text = "data rej." + tim.ToString();
            lab_upd.Text = "data kor." + tum.ToString();
            try
            {
                dat = Convert.ToDateTime(rw.Cells["data_ur"].Value);
            }
            catch { }
            k_ur.Text = dat.ToShortDateString();
            tb_stan.Text = rw.Cells["stanowisko"].Value.ToString();
            tb_pesel.Text = rw.Cells["pesel"].Value.ToString();
            tb_nip.Text = rw.Cells["nip"].Value.ToString();
            int kod = 0;
            try
            {
                kod = Convert.ToInt32(rw.Cells["firma"].Value);
            }
            catch { }
            // The company name comes from a fresh CV_FIRMY query through GetNazwaFirmy, not from
            // the nazwa_firmy column.
            rt_firma.Text = GetNazwaFirmy(kod);


            // Order matters: show_pic refreshes the image buffers that a later save writes,
            // pola_ro returns the form to view mode, and ref_his reloads grid2 for akt_prac_id.
            show_pic(akt_prac_id);
            pola_ro(true);
            ref_his();

        }

        /// <summary>
        /// Reloads grid2 for the selected employee when the history panel is visible, and does
        /// nothing while it is collapsed. USER mode lists the newest 500 CV_PRA_DAYS entries by
        /// time_rej; ADMIN lists the newest 1000 CV_PRA_LOG entries by time_in. Each call binds a
        /// new table, so the columns are regenerated and then hidden and shown again for the mode.
        /// </summary>
        private void ref_his()
        {
            if (spc_up.Panel2Collapsed) return;
            gb_lista.Text = "Historia wpisów: [" + akt_prac.ToString() + "] " + akt_prac_op;
            DataTable dt = new DataTable();
            string sq = "SELECT * FROM CV_PRA_DAYS WHERE cv_pra_id=" + akt_prac_id.ToString() +
                " ORDER BY time_rej DESC LIMIT 500";
            if (tryb == "ADMIN")
            {
                sq = "SELECT * FROM CV_PRA_LOG WHERE cv_pra_id=" + akt_prac_id.ToString() +
                           " ORDER BY time_in DESC LIMIT 1000";

            }
            if (cv_proc.SafeOpen(sc))
            {
                MySqlDataAdapter da = new MySqlDataAdapter(sq, sc);
                da.Fill(dt);
                grid2.AlternatingRowsDefaultCellStyle.BackColor = System.Drawing.Color.WhiteSmoke;
                grid2.RowTemplate.Height = 18;
                grid2.AllowUserToAddRows = false;
                grid2.ReadOnly = true;

                grid2.RowHeadersVisible = false;
                grid2.AllowUserToResizeRows = false;
                // Reading Handle before binding follows the same Mono note given for grid1 in the
                // constructor.
                IntPtr hnd = grid2.Handle;
                grid2.AutoGenerateColumns = true;
                grid2.DataSource = dt;
                grid2.AutoGenerateColumns = false;

                for (int i = 0; i < grid2.ColumnCount; i++)
                {
                    grid2.Columns[i].Visible = false;
                }

                // Column names here must exist in CV_PRA_LOG for ADMIN and in CV_PRA_DAYS
                // otherwise, because each one is looked up by name.
                if (tryb == "ADMIN")
                {
                    grid2.Columns["kod"].DisplayIndex = 0;
                    grid2.Columns["kod"].HeaderText = "Kod";
                    grid2.Columns["kod"].Width = 40;
                    grid2.Columns["kod"].Visible = true;
                    grid2.Columns["kod"].DefaultCellStyle.Alignment =
                        DataGridViewContentAlignment.MiddleRight;
                    //
                    grid2.Columns["time_in"].DisplayIndex = 1;
                    grid2.Columns["time_in"].HeaderText = "Od";
                    grid2.Columns["time_in"].Width = 115;
                    grid2.Columns["time_in"].Visible = true;
                    grid2.Columns["time_in"].DefaultCellStyle.Alignment =
                        DataGridViewContentAlignment.MiddleRight;
                    //
                    grid2.Columns["time_out"].DisplayIndex = 2;
                    grid2.Columns["time_out"].HeaderText = "Do";
                    grid2.Columns["time_out"].Width = 115;
                    grid2.Columns["time_out"].Visible = true;
                    grid2.Columns["time_out"].DefaultCellStyle.Alignment =
                        DataGridViewContentAlignment.MiddleRight;
                    //
                    grid2.Columns["cv_pra_id"].DisplayIndex = 3;
                    grid2.Columns["cv_pra_id"].HeaderText = "ID";
                    grid2.Columns["cv_pra_id"].Width = 60;
                    grid2.Columns["cv_pra_id"].Visible = true;
                    grid2.Columns["cv_pra_id"].DefaultCellStyle.Alignment =
                        DataGridViewContentAlignment.MiddleRight;

                }
                else
                {

                    grid2.Columns["kod"].DisplayIndex = 0;
                    grid2.Columns["kod"].HeaderText = "Kod";
                    grid2.Columns["kod"].Width = 40;
                    grid2.Columns["kod"].Visible = true;
                    grid2.Columns["kod"].DefaultCellStyle.Alignment =
                        DataGridViewContentAlignment.MiddleRight;
                    //
                    grid2.Columns["rodzaj"].DisplayIndex = 1;
                    grid2.Columns["rodzaj"].HeaderText = "Rd.";
                    grid2.Columns["rodzaj"].Width = 25;
                    grid2.Columns["rodzaj"].Visible = true;
                    //
                    grid2.Columns["data_od"].DisplayIndex = 2;
                    grid2.Columns["data_od"].HeaderText = "Od";
                    grid2.Columns["data_od"].Width = 65;
                    grid2.Columns["data_od"].Visible = true;
                    grid2.Columns["data_od"].DefaultCellStyle.Alignment =
                        DataGridViewContentAlignment.MiddleRight;
                    //
                    grid2.Columns["data_do"].DisplayIndex = 3;
                    grid2.Columns["data_do"].HeaderText = "Do";
                    grid2.Columns["data_do"].Width = 65;
                    grid2.Columns["data_do"].Visible = true;
                    grid2.Columns["data_do"].DefaultCellStyle.Alignment =
                        DataGridViewContentAlignment.MiddleRight;
                    //
                    grid2.Columns["powod"].DisplayIndex = 4;
                    grid2.Columns["powod"].HeaderText = "?";
                    grid2.Columns["powod"].Width = 30;
                    grid2.Columns["powod"].Visible = true;
                    //
                    grid2.Columns["godz_od"].DisplayIndex = 5;
                    grid2.Columns["godz_od"].HeaderText = "od";
                    grid2.Columns["godz_od"].Width = 35;
                    grid2.Columns["godz_od"].Visible = true;
                    //
                    grid2.Columns["godz_do"].DisplayIndex = 6;
                    grid2.Columns["godz_do"].HeaderText = "do";
                    grid2.Columns["godz_do"].Width = 35;
                    grid2.Columns["godz_do"].Visible = true;
                    //
                    grid2.Columns["time_rej"].DisplayIndex = 7;
                    grid2.Columns["time_rej"].HeaderText = "Dat.rej.";
                    grid2.Columns["time_rej"].Width = 120;
                    grid2.Columns["time_rej"].Visible = true;
                    grid2.Columns["time_rej"].DefaultCellStyle.Alignment =
                        DataGridViewContentAlignment.MiddleRight;
                    //
                    grid2.Columns["prac_rej"].DisplayIndex = 8;
                    grid2.Columns["prac_rej"].HeaderText = "Prac.rej.";
                    grid2.Columns["prac_rej"].Width = 50;
                    grid2.Columns["prac_rej"].Visible = true;
                    grid2.Columns["prac_rej"].DefaultCellStyle.Alignment =
                        DataGridViewContentAlignment.MiddleRight;
                    grid2.Columns["status"].DisplayIndex = 9;
                    grid2.Columns["status"].HeaderText = "Status";
                    grid2.Columns["status"].Width = 50;
                    grid2.Columns["status"].Visible = true;
                    //
                    grid2.Columns["time_sks"].DisplayIndex = 10;
                    grid2.Columns["time_sks"].HeaderText = "Dat.sks.";
                    grid2.Columns["time_sks"].Width = 120;
                    grid2.Columns["time_sks"].Visible = true;
                    grid2.Columns["time_sks"].DefaultCellStyle.Alignment =
                        DataGridViewContentAlignment.MiddleRight;
                    //
                    grid2.Columns["prac_sks"].DisplayIndex = 11;
                    grid2.Columns["prac_sks"].HeaderText = "Prac.sks.";
                    grid2.Columns["prac_sks"].Width = 50;
                    grid2.Columns["prac_sks"].Visible = true;
                    grid2.Columns["prac_sks"].DefaultCellStyle.Alignment =
                        DataGridViewContentAlignment.MiddleRight;
                    //
                    grid2.Columns["cv_pra_id"].DisplayIndex = 12;
                    grid2.Columns["cv_pra_id"].HeaderText = "ID";
                    grid2.Columns["cv_pra_id"].Width = 60;
                    grid2.Columns["cv_pra_id"].Visible = true;
                    grid2.Columns["cv_pra_id"].DefaultCellStyle.Alignment =
                        DataGridViewContentAlignment.MiddleRight;

                }
            }

            sc.Close();
        }
        /// <summary>
        /// Loads the photo and signature of the employee with cv_pra_id id into pcb and pcf. It
        /// also stores the raw Base64 text, extension and size in the akt_ fields, so a later save
        /// writes them back unchanged. A missing or unreadable photo is replaced by the company
        /// logo, and nothing is shown when no row matches.
        /// </summary>
        private void show_pic(int id)
        {
            pcb.Image = null;
            pcf.Image = null;
            string sq = "SELECT cv_pra_id, picture, file_ext, file_size, faksymile FROM CV_PRA WHERE cv_pra_id=" + id.ToString();
            if (cv_proc.SafeOpen(sc))
            {
                MySqlCommand cmd = new MySqlCommand(sq, sc);
                MySqlDataReader reader = cmd.ExecuteReader();
                if (reader.Read())
                {
                    byte[] bytes = null;
                    string pict = reader["picture"].ToString();
                    int siz = Convert.ToInt32(reader["file_size"]);
                    string ext = (string)reader["file_ext"];
                    akt_l64 = pict;
                    akt_ext = ext;
                    akt_size = siz;
                    try
                    {
                        bytes = Convert.FromBase64String(pict);
                    }
                    catch
                    {

                    }
                    // Empty or invalid Base64 falls back to akt_logo_bytes.
                    if (bytes == null || bytes.Length == 0)
                    {
                        bytes = akt_logo_bytes;

                    }
                    pcb.Image = null;
                    try
                    {


                        Image im = Image.FromStream(new MemoryStream(bytes));
                        int w = pcb.Width;
                        int h = pcb.Height;
                        pcb.Image = cv_proc.ScaleImage(im, w, h);
                    }
                    catch { }
                    pict = reader["faksymile"].ToString();
                    akt_l64f = pict;


                    try
                    {
                        bytes = Convert.FromBase64String(pict);
                    }
                    catch
                    {

                    }
                    pcf.Image = null;
                    try
                    {


                        Image im = Image.FromStream(new MemoryStream(bytes));
                        int w = pcf.Width;
                        int h = pcf.Height;
                        pcf.Image = cv_proc.ScaleImage(im, w, h);
                    }
                    catch { }
                }
                // The reader is closed before sc, since the connection is reused elsewhere.
                reader.Close();
                reader.Dispose();


            }
            sc.Close();
        }

        private void bt_doks_Click(object sender, EventArgs e)
        {
            CV_user uk = new CV_user();
            uk.kod = akt_prac;
            uk.nazwisko = k_naz.Text;
            uk.imie = k_im.Text;
            uk.id = akt_prac_id;
        }

        private void bt_det_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Returns the employee entered last: ret_user already holds that row's data from
        /// grid1_RowEnter, and the caller reads it from Tag after the form closes.
        /// </summary>
        private void grid1_DoubleClick(object sender, EventArgs e)
        {
            Tag = ret_user;
            Close();
        }

        /// <summary>
        /// After a confirmation, records an absence of kind P for the selected employee in
        /// CV_PRA_DAYS, then refreshes the history.
        /// </summary>
        private void bt_dop_Click(object sender, EventArgs e)
        {
            //rejestracja urlopu
            DateTime dOd = tb_od.Value.Date;
            DateTime dDo = tb_do.Value.Date;
            // The range must run forward and span at most 60 days between the two dates; when the
            // end equals the start, it covers one day.
            if (dDo < dOd || (dDo - dOd).TotalDays > 60 || dOd==DateTime.MinValue || dDo==DateTime.MinValue)
            {
                MessageBox.Show("Wpisz jakieś lepsze daty...", "Nic z tego...");
                return;
            }

            // The reason must match exactly one code in tb_nb.
            string kod = cb_pow.SelectedValue.ToString();
            DataRow[] rx = tb_nb.Select("kod='" + kod + "'");
            if (rx.Length != 1)
            {
                MessageBox.Show("Wskaż jakąś lepszą przyczynę...", "Nic z tego...");
                ref_his();
                return;
            }
            string tekst = rx[0]["opis"].ToString();
            // Both ends count: starting on the 1st and ending on the 10th gives 9 + 1 = 10 days.
            // The longest accepted range is 61 days.
            int xof = (int)(dDo - dOd).TotalDays + 1;
            DialogResult dr = MessageBox.Show("Czy zapisać " + tekst + " - dni: " + xof.ToString() + "?", "Rejestracja nieobecności", MessageBoxButtons.YesNoCancel);
            // Any answer but Yes, including Cancel, saves nothing.
            if (dr != DialogResult.Yes)
            {
                ref_his();
                return;
            }
            if (cv_proc.SafeOpen(sc))
            {
                // rodzaj is P, powod is the reason code, and the hours and status are empty;
                // time_rej is the current time as text, and prac_rej is the logged-in user's kod.
                string sq = "INSERT INTO CV_PRA_DAYS (cv_pra_id, kod, rodzaj, data_od, data_do, powod, godz_od, godz_do, time_rej, prac_rej, status) VALUES (";
                sq += akt_prac_id.ToString() + ", " + akt_prac.ToString() + ", 'P', '" + dOd.ToShortDateString() + "', '" + dDo.ToShortDateString() + "', '" + kod + "', '', '', '";
                sq += DateTime.Now.ToString() + "', " + akt_user.kod.ToString() + ", '')";
                MySqlCommand cmd = new MySqlCommand(sq, sc);
                cmd.ExecuteNonQuery();
                
            }
            sc.Close();
            ref_his();

        }

        /// <summary>
        /// Records planned working hours of kind C for the date range; unlike absences, there is no
        /// 60-day limit and no confirmation. is_g_ok checks only each hour's own range; the two
        /// hours are not compared with each other.
        /// </summary>
        private void bt_zap_Click(object sender, EventArgs e)
        {
            //rejestracja godzin od - do
            DateTime dOd = tb_od2.Value.Date;
            DateTime dDo = tb_do2.Value.Date;
            bool ok = true;
            string god_od = tb_god.Text;
            ok = is_g_ok(god_od);
            string god_do = tb_gdo.Text;
            if (ok)
            {
                ok = is_g_ok(god_do);
            }
            if (dDo < dOd || dOd == DateTime.MinValue || dDo == DateTime.MinValue)
            {
                MessageBox.Show("Wpisz jakieś lepsze daty...", "Nic z tego...");
                ref_his();
                return;
            }
            if (!ok)
            {

                MessageBox.Show("Wpisz jakieś lepsze godziny od-do...", "Nic z tego...");
                ref_his();
                return;
            }
            // Hours go in as parameters; the other values are written directly into the SQL text.
            if (cv_proc.SafeOpen(sc))
            {
                string sq = "INSERT INTO CV_PRA_DAYS (cv_pra_id, kod, rodzaj, data_od, data_do, powod, godz_od, godz_do, time_rej, prac_rej, status) VALUES (";
                sq += akt_prac_id.ToString() + ", " + akt_prac.ToString() + ", 'C', '" + dOd.ToShortDateString() + "', '" + dDo.ToShortDateString() + "', '', ?godz_od, ?godz_do, '";
                sq += DateTime.Now.ToString() + "', " + akt_user.kod.ToString() + ", '')";
                MySqlCommand cmd = new MySqlCommand(sq, sc);
                cmd.Parameters.AddWithValue("?godz_od", god_od);
                cmd.Parameters.AddWithValue("?godz_do", god_do);
                cmd.ExecuteNonQuery();
                
            }
            sc.Close();
            ref_his();
        }
        /// <summary>
        /// Accepts a time written as HH?MM: characters 0–1 are the hour (0–23) and characters 3–4
        /// the minutes (0–59); character 2 is not checked. Padding with five spaces keeps both
        /// Substring calls inside the string for short input. Examples: 08:00 and 08.30 pass, 8:00
        /// fails because 8: is not a number, 24:00 fails, and an empty box fails because two spaces
        /// do not parse.
        /// </summary>
        private bool is_g_ok(string g)
        {
            //sprawdź godzinę od i godzinę do:
            g += "     ";
            string s1 = g.Substring(0, 2);
            string s2 = g.Substring(3, 2);
            int xh = -1;
            try
            {
                xh = Convert.ToInt32(s1);
            }
            catch
            {

            }
            int xm = -1;
            try
            {
                xm = Convert.ToInt32(s2);
            }
            catch
            {

            }
            if (xh >= 0 && xh < 24 && xm >= 0 && xm < 60)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// In ADMIN mode the history panel starts collapsed; this link opens it and loads the login
        /// log.
        /// </summary>
        private void lb_ref_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            spc_up.Panel2Collapsed = false;
            ref_his();
        }

        /// <summary>
        /// Keeps akt_day_id on the entered history row. The login log has no cv_day_id column, so
        /// there the lookup throws and the id stays 0.
        /// </summary>
        private void grid2_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            int ind = e.RowIndex;
            DataGridViewRow rw = grid2.Rows[ind];
            akt_day_id = 0;
            try
            {
                akt_day_id = Convert.ToInt32(rw.Cells["cv_day_id"].Value);

            }
            catch
            {
            }
        }

        /// <summary>
        /// A right-click on a history row selects it and records its cv_day_id. In USER mode, for
        /// an entry not yet marked DEL, it then opens a one-item menu that leads to dk1_Click; in
        /// other cases it shows a message instead. Any other button clears grid2.ContextMenu, so an
        /// earlier menu is not left attached to the grid.
        /// </summary>
        private void grid2_MouseDown(object sender, MouseEventArgs e)
        {
            DataGridView.HitTestInfo hit = grid2.HitTest(e.X, e.Y);
            int ind = hit.RowIndex;
            if (ind < 0) return;
            DataGridViewRow rw = grid2.Rows[ind];

            if (e.Button == MouseButtons.Right)
            {
                grid2.MultiSelect = false;
                rw.Selected = true;
                akt_day_id = 0;
                try
                {
                    akt_day_id = Convert.ToInt32(rw.Cells["cv_day_id"].Value);
                }
                catch
                {
                }
                string st = "";
                try
                {
                    st = rw.Cells["status"].Value.ToString();
                }
                catch { }
                if (st != "DEL" && tryb =="USER")
                {
                    ContextMenu cm = new ContextMenu();
                    MenuItem mi = new MenuItem();
                    mi.Text = "Usuń zapis";
                    mi.Click += new System.EventHandler(dk1_Click);
                    cm.MenuItems.Add(mi);
                    grid2.ContextMenu = cm;
                    cm.Show(grid2, new Point(e.X, e.Y));
                    
                }
                else
                {
                    grid2.ContextMenu = null;
                    MessageBox.Show("Nie ma menu");
                    return;
                }

            }
            else
            {
                grid2.ContextMenu = null;


            }

        }

        /// <summary>
        /// Soft delete: the entry stays in CV_PRA_DAYS with status DEL, the time of deletion in
        /// time_sks and the user in prac_sks. grid2_CellFormatting then greys it, and
        /// grid2_MouseDown no longer offers the menu for it. It acts on the akt_day_id captured at
        /// the right-click.
        /// </summary>
        private void dk1_Click(object sender, EventArgs e)
        {
            //usuń zdarzenie przez ustawienie statusu usunięcia
            string sq = "UPDATE CV_PRA_DAYS SET status='DEL', time_sks='" + DateTime.Now.ToString() + "', prac_sks=" + akt_user.kod.ToString() + " WHERE cv_day_id=" + akt_day_id.ToString();
            MySqlCommand cmd = null;
            if (cv_proc.SafeOpen(sc))
            {
                cmd = new MySqlCommand(sq, sc);
                try
                {
                    cmd.ExecuteNonQuery();

                }
                catch (Exception ex)
                {
                    MessageBox.Show("Błąd podczas zapisu do bazy danych: " + ex.Message);
                }
            }

            sc.Close();
            ref_his();
        }

        /// <summary>
        /// Runs for every painted cell; in USER mode, rows with status DEL get a grey background. A
        /// missing status cell is ignored.
        /// </summary>
        private void grid2_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (tryb == "USER")
            {
                //kolorowanie wierszy:
                Color colorCancelled = Color.Gray;
                bool del = false;
                try
                {
                    del = grid2.Rows[e.RowIndex].Cells["status"].Value.ToString() == "DEL";
                }
                catch { }
                if (del)
                {
                    grid2.Rows[e.RowIndex].DefaultCellStyle.BackColor = colorCancelled;
                }
            }

        }

        /// <summary>
        /// Prepares the employee printout. It points tbdr at the whole tb_prac in table order (the
        /// search filter on its DefaultView does not apply), resets the page state and prints in
        /// landscape on the printer picked in the dialog. Print raises page_prac_dr once per page
        /// for as long as the handler sets HasMorePages.
        /// </summary>
        private void lista_pr_dr()
        {
            tbdr = tb_prac;
            all_lines = tbdr.Rows.Count;
            nr_linii = 0;
            nr_strony = 0;
            licz_porz = 0;
            PrintDocument pd = new PrintDocument();
            pd.PrintPage += new PrintPageEventHandler(page_prac_dr);
            PrintDialog pr = new PrintDialog();
            if (pr.ShowDialog() == DialogResult.OK)
            {
                pd.PrinterSettings = pr.PrinterSettings;
                pd.DefaultPageSettings.Landscape = true;
                pd.Print();

            }
        }

        //strona
        static private void page_prac_dr(object sender, PrintPageEventArgs ev)
        {
            Graphics g = ev.Graphics;
            string s;
            hg = ev.PageBounds.Bottom - ev.PageBounds.Top - 35;
            wd = ev.PageBounds.Right - ev.PageBounds.Left - 50;
            tp = ev.PageBounds.Top;
            bt = ev.PageBounds.Bottom;
            lt = ev.PageBounds.Left;
            lh0 = f0.GetHeight(g);
            lh1 = f1.GetHeight(g);
            lh2 = f2.GetHeight(g);
            lh3 = f3.GetHeight(g);
            lh4 = f4.GetHeight(g);
            s = "";
            float y = tp + 10;
            // nr_strony is incremented before the test, so only the first call sees 1.
            if ((++nr_strony) == 1)
            {

                //Lista pracowników
                y = cv_proc.draw_header(g, rek_par1, (int)lt, (int)y, f2, (int)lh1);
                y += 10;
                g.DrawString("LISTA PRACOWNIKÓW", f3b, Brushes.Black, lt, y, new StringFormat());
                // Print time: the first 16 characters of the current DateTime text, right-aligned
                // at the page edge.
                g.DrawString(DateTime.Now.ToString().Substring(0, 16), f0, Brushes.Black, lt + wd, y, sf);
                y += (int)lh3;

                y += 10; //odstep
            }
            y += 10;
            //opis wierszy
            s = "Lp.";
            g.DrawString(s, f0, Brushes.Black, lt, y, new StringFormat());
            s = "Kod";
            g.DrawString(s, f0, Brushes.Black, lt + 30, y, new StringFormat());
            s = "Imię i nazwisko";
            g.DrawString(s, f0, Brushes.Black, lt + 60, y, new StringFormat());
            s = "Login";
            g.DrawString(s, f0, Brushes.Black, lt + 200, y, new StringFormat());
            s = "MGZ";
            g.DrawString(s, f0, Brushes.Black, lt + 300, y, new StringFormat());
            s = "SRV";
            g.DrawString(s, f0, Brushes.Black, lt + 380, y, new StringFormat());
            s = "SPS";
            g.DrawString(s, f0, Brushes.Black, lt + 460, y, new StringFormat());
            s = "FTR";
            g.DrawString(s, f0, Brushes.Black, lt + 540, y, new StringFormat());
            s = "CMV";
            g.DrawString(s, f0, Brushes.Black, lt + 620, y, new StringFormat());
            s = "CRM";
            g.DrawString(s, f0, Brushes.Black, lt + 700, y, new StringFormat());
            s = "KAS";
            g.DrawString(s, f0, Brushes.Black, lt + 780, y, new StringFormat());
            s = "KSH";
            g.DrawString(s, f0, Brushes.Black, lt + 860, y, new StringFormat());
            s = "Magazyny / Serwisy / Kasy";
            g.DrawString(s, f0, Brushes.Black, lt + 940, y, new StringFormat());
            s = "Data ur.";
            g.DrawString(s, f0, Brushes.Black, new PointF(lt + wd - 2, y), sf);


            // lh0 is truncated to an int, then two units of space are added before the heading
            // rule.
            y += (int)lh0 + 2; //wysokość czcionki + 2 //odstęp przed pierwszym wierszem
            g.DrawLine(pn2, lt, y, lt + wd, y);
            y += 2;
            //licznik linii (pozycji raportu), ograniczenie pracy pętli: nr_linii<all_lines
            int[] nums = new int[9];
            // x offsets of the thin vertical separators: two units left of each status column's
            // start (300, 380, … 940), so they fall between the 80-unit columns.
            nums[0] = 298;
            nums[1] = 378;
            nums[2] = 458;
            nums[3] = 538;
            nums[4] = 618;
            nums[5] = 698;
            nums[6] = 778;
            nums[7] = 858;
            nums[8] = 938;

            // MarginBounds.Top + MarginBounds.Height is the bottom margin. The test runs before a
            // row is drawn, so the last row on a page starts above that line.
            while (nr_linii < all_lines && y < ev.MarginBounds.Top + ev.MarginBounds.Height)
            {

                DateTime d1 = DateTime.MinValue;
                // The row's cells are read by name, so tb_prac must contain the stat_*, role,
                // magazyny, serwisy, kasy and rabat columns of CV_PRA.
                bool arch = tbdr.Rows[nr_linii]["archiw"].ToString() == "T";
                try
                {
                    d1 = Convert.ToDateTime(tbdr.Rows[nr_linii]["data_ur"]);
                }
                catch
                {

                }
                string imie = tbdr.Rows[nr_linii]["imie"].ToString();
                string naz = tbdr.Rows[nr_linii]["nazwisko"].ToString();
                string folder = tbdr.Rows[nr_linii]["folder"].ToString();
                int kod = Convert.ToInt32(tbdr.Rows[nr_linii]["kod"]);
                string stat = tbdr.Rows[nr_linii]["status"].ToString();
                string login = tbdr.Rows[nr_linii]["login"].ToString();
                string email = tbdr.Rows[nr_linii]["email"].ToString();
                string komo = tbdr.Rows[nr_linii]["komorka"].ToString();
                string stat_MGZ = tbdr.Rows[nr_linii]["stat_MGZ"].ToString();
                string stat_SRV = tbdr.Rows[nr_linii]["stat_SRV"].ToString();
                string stat_SPS = tbdr.Rows[nr_linii]["stat_SPS"].ToString();
                string stat_FTR = tbdr.Rows[nr_linii]["stat_FTR"].ToString();
                string stat_CMV = tbdr.Rows[nr_linii]["stat_CMV"].ToString();
                string stat_CRM = tbdr.Rows[nr_linii]["stat_CRM"].ToString();
                string stat_KSH = tbdr.Rows[nr_linii]["stat_KSH"].ToString();
                string stat_KAS = tbdr.Rows[nr_linii]["stat_KAS"].ToString();
                string stat_KDR = tbdr.Rows[nr_linii]["stat_KDR"].ToString();
                string pr1 = tbdr.Rows[nr_linii]["nadzor"].ToString();
                string pr2 = tbdr.Rows[nr_linii]["doradca_SRV"].ToString();
                string pr3 = tbdr.Rows[nr_linii]["mechanik_SRV"].ToString();
                string pr4 = tbdr.Rows[nr_linii]["handlowiec_SPS"].ToString();
                string pr5 = tbdr.Rows[nr_linii]["magazynier"].ToString();
                string pr6 = tbdr.Rows[nr_linii]["kasjer"].ToString();
                string pr7 = tbdr.Rows[nr_linii]["ksiegowy"].ToString();
                string pr8 = tbdr.Rows[nr_linii]["recepcja"].ToString();
                string pr9 = tbdr.Rows[nr_linii]["kierowca"].ToString();
                // The nine role flags become a fixed-width string with one letter or dash per
                // flag, in this order. Example: with nadzor and kasjer set and the rest not, the
                // string is N - - - - K - - - .
                string pr = "";
                if (pr1 == "T") { pr += "N "; } else { pr += "- "; }
                if (pr2 == "T") { pr += "D "; } else { pr += "- "; }
                if (pr3 == "T") { pr += "M "; } else { pr += "- "; }
                if (pr4 == "T") { pr += "H "; } else { pr += "- "; }
                if (pr5 == "T") { pr += "M "; } else { pr += "- "; }
                if (pr6 == "T") { pr += "K "; } else { pr += "- "; }
                if (pr7 == "T") { pr += "K "; } else { pr += "- "; }
                if (pr8 == "T") { pr += "R "; } else { pr += "- "; }
                if (pr9 == "T") { pr += "S "; } else { pr += "- "; }
                string mgz_sym = tbdr.Rows[nr_linii]["magazyny"].ToString();
                string srv_sym = tbdr.Rows[nr_linii]["serwisy"].ToString();
                string ksh_sym = tbdr.Rows[nr_linii]["kasy"].ToString();
                // Discount rates print under the MGZ and SRV columns with one decimal, e.g. 7 as
                // 7.0 %; a zero rate is left blank.
                decimal dm = Convert.ToDecimal(tbdr.Rows[nr_linii]["rabat_t"]);
                decimal ds = Convert.ToDecimal(tbdr.Rows[nr_linii]["rabat_u"]);
                // The first text line holds the ordinal, code, name, login and status texts. The
                // second line, at y + lh1, holds the status, folder, role letters, rates and the
                // store, service and till symbols.
                g.DrawString((++licz_porz).ToString() + ".", f1, Brushes.Black, lt + 3, y);
                g.DrawString(kod.ToString(), f1, Brushes.Black, new PointF(lt + 50, y), sf);
                g.DrawString(stat, f1, Brushes.Black, new PointF(lt + 50, y + lh1), sf);
                // The name is clipped to a 140-unit box, which is greyed for archived employees.
                RectangleF rec = new RectangleF(lt + 60, y, 140, lh1);
                if (arch)
                {
                    g.FillRectangle(Brushes.LightGray, rec);
                }
                s = imie + " " + naz;
                g.DrawString(s, f1, Brushes.Black, rec);
                g.DrawString(folder, f1, Brushes.Black, lt + 60, y + lh1);
                g.DrawString(login, f1, Brushes.Black, lt + 200, y);
                g.DrawString(pr, f1, Brushes.Black, new PointF(lt + 300 - 2, y + lh1), sf);
                draw_stat(g, stat_MGZ, lt + 300, y);
                if (dm != 0)
                {
                    g.DrawString(dm.ToString("#0.0") + " %", f1, Brushes.Black, new PointF(lt + 380 - 2, y + lh1), sf);
                }
                draw_stat(g, stat_SRV, lt + 380, y);
                if (ds != 0)
                {
                    g.DrawString(ds.ToString("#0.0") + " %", f1, Brushes.Black, new PointF(lt + 460 - 2, y + lh1), sf);
                }
                draw_stat(g, stat_SPS, lt + 460, y);
                draw_stat(g, stat_FTR, lt + 540, y);
                draw_stat(g, stat_CMV, lt + 620, y);
                draw_stat(g, stat_CRM, lt + 700, y);
                draw_stat(g, stat_KAS, lt + 780, y);
                draw_stat(g, stat_KSH, lt + 860, y);
                g.DrawString(mgz_sym, f1, Brushes.Black, lt + 940, y);
                g.DrawString(srv_sym, f1, Brushes.Black, lt + 940, y + lh1);
                g.DrawString(ksh_sym, f1, Brushes.Black, new PointF(lt + wd - 2, y + lh1), sf);
                // DateTime.MinValue marks a missing or unreadable birth date, which is left out.
                if (d1 > DateTime.MinValue)
                {
                    g.DrawString(d1.ToShortDateString(), f1, Brushes.Black, new PointF(lt + wd - 2, y), sf);
                }


                g.DrawLine(pn0, lt + nums[0], y + 2, lt + nums[0], y + 2 * lh1 - 2);
                g.DrawLine(pn0, lt + nums[1], y + 2, lt + nums[1], y + 2 * lh1 - 2);
                g.DrawLine(pn0, lt + nums[2], y + 2, lt + nums[2], y + 2 * lh1 - 2);
                g.DrawLine(pn0, lt + nums[3], y + 2, lt + nums[3], y + 2 * lh1 - 2);
                g.DrawLine(pn0, lt + nums[4], y + 2, lt + nums[4], y + 2 * lh1 - 2);
                g.DrawLine(pn0, lt + nums[5], y + 2, lt + nums[5], y + 2 * lh1 - 2);
                g.DrawLine(pn0, lt + nums[6], y + 2, lt + nums[6], y + 2 * lh1 - 2);
                g.DrawLine(pn0, lt + nums[7], y + 2, lt + nums[7], y + 2 * lh1 - 2);
                g.DrawLine(pn0, lt + nums[8], y + 2, lt + nums[8], y + 2 * lh1 - 2);
                // Each row takes two f1 lines plus two units. Because lh1 is truncated first, an
                // lh1 of 11.3 gives 2 * 11 + 2 = 24 units.
                y += 2 * (int)lh1 + 2;
                g.DrawLine(pn0, lt, y, lt + wd, y);
                nr_linii++;
            }

            // Footer: a rule above the page number, placed from hg so it sits at the same height
            // on every page.
            g.DrawLine(pn1, lt, hg - 15, lt + wd - 60, hg - 15);
            g.DrawString(" strona: " + nr_strony.ToString(), f0, Brushes.Black, new PointF(wd - 1, hg - 20), sf);

            // If rows remain, there will be another call; on the last page, a closing rule and the
            // program version are drawn.
            if (nr_linii < all_lines)
            {
                ev.HasMorePages = true;
            }
            else
            {
                g.DrawLine(pn2, lt, y, lt + wd, y);
                g.DrawString("Obvavan-CV_CMV v." + ver, f0, Brushes.Gray, new PointF(wd - 1, hg - 10), sf);
                ev.HasMorePages = false;
            }
        }
        /// <summary>
        /// Writes one status text in red into a box at (x, y) that is at most 80 units wide (the
        /// spacing of the status columns) and two f1 lines high. MeasureString with that limit
        /// wraps the text, and the box takes the smaller of the measured size and the limit, so
        /// longer text is cut off.
        /// </summary>
        static private void draw_stat(Graphics g, string one_line, float x, float y)
        {
            float ilex = 80;
            float iley = lh1 * 2;
            SizeF z = new SizeF(ilex, iley);
            SizeF w = g.MeasureString(one_line, f1, z);
            RectangleF r1 = new RectangleF(x,
                y,
                w.Width < ilex ? w.Width : ilex,
                w.Height < iley ? w.Height : iley);

            g.DrawString(one_line, f1, Brushes.Red, r1);

        }

        /// <summary>
        /// Picks only the photo, like the first half of bt_kor in edit mode, and pola_ro enables it
        /// only in edit mode. A missing file stops with a message; the chosen data reach the
        /// database only with the next save.
        /// </summary>
        private void lb_zdj_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "Pliki graficzne (JPG,PNG,BMP)|*.jpg;*.jpeg;*.png;*.bmp;";
            ofd.Title = "Znajdź zdjęcie pracownika";
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                string fn = ofd.FileName;
                string ext = Path.GetExtension(fn);
                if (ext.Substring(0, 1) == ".")
                {
                    ext = ext.Substring(1, ext.Length - 1);
                }
                akt_bytes = null;
                akt_ext = ext;

                if (!File.Exists(fn))
                {
                    MessageBox.Show("Brak pliku...", fn);
                    return;
                }
                ;
                try
                {
                    akt_bytes = null;
                    try
                    {
                        akt_bytes = File.ReadAllBytes(fn);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, fn);
                        return;
                    }

                    FileInfo fi = new FileInfo(fn);
                    akt_size = Convert.ToInt32(fi.Length);
                    akt_l64 = "";
                    if (akt_bytes.Length != 0)
                    {
                        akt_l64 = Convert.ToBase64String(akt_bytes);
                    }

                    Image im = Image.FromStream(new MemoryStream(akt_bytes));
                    int w = pcb.Width;
                    int h = pcb.Height;
                    pcb.Image = cv_proc.ScaleImage(im, w, h);

                }
                catch (IOException)
                {
                }
            }
        }

        /// <summary>
        /// Picks only the PNG signature into akt_l64f and pcf; like the photo, it is stored only by
        /// the next save.
        /// </summary>
        private void lb_fks_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            //dialog o plik graficzny z podpisem pracownika
            ofd = new OpenFileDialog();
            ofd.Filter = "Pliki graficzne (PNG)|*.png;";
            ofd.Title = "Znajdź plik z podpisem pracownika";
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                string fn = ofd.FileName;
                akt_bytes = null;

                if (!File.Exists(fn))
                {
                    MessageBox.Show("Brak pliku...", fn);
                    return;
                }
                ;
                try
                {
                    akt_bytes = null;
                    try
                    {
                        akt_bytes = File.ReadAllBytes(fn);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, fn);
                        return;
                    }

                    akt_l64f = "";
                    if (akt_bytes.Length != 0)
                    {
                        akt_l64f = Convert.ToBase64String(akt_bytes);
                    }

                    Image im = Image.FromStream(new MemoryStream(akt_bytes));
                    int w = pcf.Width;
                    int h = pcf.Height;
                    pcf.Image = cv_proc.ScaleImage(im, w, h);

                }
                catch (IOException)
                {
                }
            }
        }

        private void form_prc_Deactivate(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Filters the view of tb_prac bound to grid1 as the text changes. A number matches kod
        /// exactly; any text matches surnames that start with it and names, email addresses, mobile
        /// numbers and notes that contain it. An empty box shows every employee with a non-empty
        /// surname, and a comma list of positive numbers clears the filter instead. Apostrophes and
        /// backslashes are replaced first, as in bt_new, so the text can sit inside the quoted
        /// filter expression.
        /// </summary>
        private void pole_seek_TextChanged(object sender, EventArgs e)
        {
            //ustal filtr: jeżeli cyfry: kod i nazwisko
            //jeżeli nie cyfry: nazwisko, imie, email, komorka, uwagi
            string ps = pole_seek.Text.Trim().Replace("'", "`").Replace(@"\", @"/");
            // Input that is not a whole number leaves kod 0, which still takes part in the filter
            // as kod=0.
            int kod = 0;
            try
            {
                kod = Convert.ToInt32(ps);
            }
            catch { }

            string filtr = "nazwisko<>''";
            if (ps.Length > 0)
            {
                filtr = "kod=" + kod.ToString() + " ";
                filtr += "OR nazwisko LIKE '" + ps + "%' ";
                filtr += "OR imie LIKE '%" + ps + "%' ";
                filtr += "OR email LIKE '%" + ps + "%' ";
                filtr += "OR komorka LIKE '%" + ps + "%' ";
                filtr += "OR uwagi LIKE '%" + ps + "%' ";
            }
            string lista = get_lista();
            //filtr na widoku powiązanej tabeli - lista zachowuje kolumny:
            DataView dv = tb_prac.DefaultView;
            // Examples: 12 filters with kod 12, and kow filters by text. 12,34 is not a single
            // number (kod 0), but get_lista turns it into 000012|000034|, so the filter is cleared
            // and all rows show. 0 gives an empty list and filters with kod=0.
            if (kod > 0 || !lista.Contains("|"))
            {
                dv.RowFilter = filtr;
            }
            else
            {
                dv.RowFilter = "";
            }
            // Sorting by surname keeps the order fill_prac used, also for rows added after
            // loading.
            dv.Sort = "nazwisko ASC";
        }

        /// <summary>
        /// Restyles ch_blok for its state. When the change comes from the user (show_only false),
        /// it archives or restores the employee: archiw is set to T or emptied, archiving also
        /// clears smart_perm, and time_upd is set. The write uses a private connection built from
        /// cs; connection and command errors are ignored, and the grid row rw gets the new values
        /// afterwards.
        /// </summary>
        private void ch_blok_CheckedChanged(object sender, EventArgs e)
        {
            if (ch_blok.Checked)
            {
                ch_blok.Font = blokada;
                ch_blok.ForeColor = Color.Red;

            }
            else
            {
                ch_blok.Font = normal;
                ch_blok.ForeColor = Color.Black;
            }
            if (!show_only) //zapiszie
            {
                string arch = ch_blok.Checked ? "T" : "";
                string sq = "UPDATE CV_PRA SET archiw='" + arch + "', ";
                if (arch == "T")
                {
                    sq += "smart_perm='', ";
                }
                sq += "time_upd='" + DateTime.Now.ToString() + "' ";
                sq += "WHERE cv_pra_id=" + akt_prac_id.ToString();
                MySqlCommand cmd = null;
                MySqlConnection mc = new MySqlConnection(cs);
                try
                {
                    mc.Open();

                }
                catch
                {

                }
                if (mc.State == ConnectionState.Open)
                {
                    cmd = new MySqlCommand(sq, mc);
                    try
                    {
                        cmd.ExecuteNonQuery();

                    }
                    catch
                    {

                    }

                }
                mc.Close();
                rw.Cells["archiw"].Value = arch;
                if (arch == "T")
                {
                    rw.Cells["smart_perm"].Value = "";
                }


            }
        }

        /// <summary>
        /// Maps a numeric code to its description text; codes not listed give brak danych.
        /// </summary>
        private string zlec_info(int zl)
        {
            string kom = "";
            switch (zl)
            {
                case 999000:
                    kom = "czas pracy";
                    break;
                case 999002:
                    kom = "przerwa na papierosa";
                    break;
                case 999003:
                    kom = "oczekiwanie na zlecenie";
                    break;
                case 999013:
                    kom = "oczek.na zlecenie-odmowa";
                    break;
                case 999023:
                    kom = "oczek.na zlec.-brak kwalifikacji";
                    break;
                case 999004:
                    kom = "prace wskazane przez mistrza";
                    break;
                case 999005:
                    kom = "śniadanie";
                    break;
                case 999006:
                    kom = "pomoc stażystom i uczniom";
                    break;
                case 999007:
                    kom = "reklamacje i poprawki";
                    break;
                case 999008:
                    kom = "oczekiwanie na części";
                    break;
                case 999009:
                    kom = "aktywne przyjęcie";
                    break;
                case 999001:
                    kom = "aktywne wydanie";
                    break;
                case 999011:
                    kom = "dojazd od-do klienta";
                    break;
                default:
                    kom = "brak danych";
                    break;
            }
            return kom;
        }

        /// <summary>
        /// Turns the search text into a list of positive numbers, each written as six digits
        /// followed by |. The text is split at commas and each piece is parsed with surrounding
        /// spaces allowed; non-numeric, zero and negative pieces are dropped. Example: 12, 7,abc
        /// gives 000012|000007|.
        /// </summary>
        private string get_lista()
        {
            string lista = pole_seek.Text.Trim();
            string lista_out = "";
            string[] tb = lista.Split(',');
            foreach (string s in tb)
            {
                int it = 0;
                try { it = Convert.ToInt32(s); }
                catch { }
                if (it > 0) lista_out += it.ToString("000000") + "|";
            }
            return lista_out;
        }

        /// <summary>
        /// The print menu opens at the point where the mouse went down on bt_dr.
        /// </summary>
        private void bt_dr_MouseDown(object sender, MouseEventArgs e)
        {
            dr_menu(bt_dr, e.X, e.Y, akt_prac, akt_prac_op);
        }

        /// <summary>
        /// Builds a one-item menu for the printout; the item's Tag holds prc as eight digits for
        /// ld6_Click.
        /// </summary>
        private void dr_menu(Control ctrl, int x, int y, int prc, string ops)
        {
            ContextMenu cm = new ContextMenu();
            MenuItem mi = new MenuItem();
            mi.Text = "Lista pracowników";
            mi.Tag = prc.ToString("00000000");
            mi.Click += new System.EventHandler(ld6_Click);
            cm.MenuItems.Add(mi);
            cm.Show(ctrl, new Point(x, y));
        }

        /// <summary>
        /// Starts the printout through lista_pr_dr, which prints the whole employee list.
        /// </summary>
        private void ld6_Click(object sender, EventArgs e)
        {
            int kod = Convert.ToInt32(((MenuItem)sender).Tag.ToString().Substring(0, 8));
            lista_pr_dr();
        }

        /// <summary>
        /// When focus leaves the company code, the name is looked up and shown in rt_firma; a code
        /// that does not parse is looked up as 0. If the connection cannot be opened, a message is
        /// shown instead.
        /// </summary>
        private void k_firma_Leave(object sender, EventArgs e)
        {
            //tutaj pobrać nazwę firmy:
            if (!cv_proc.SafeOpen(sc))
            {
                rt_firma.Text = "Brak połączenia z bazą danych...";
                return;
            }
            int kod = 0;
            try
            {
                kod = Convert.ToInt32(k_firma.Text.Trim());
            }
            catch { }
            string sq = "SELECT * FROM CV_FIRMA WHERE kod=" + kod.ToString();
            rt_firma.Text = GetNazwaFirmy(kod);
        }

        /// <summary>
        /// Metoda do odczytywania z firmy.
        /// </summary>
        /// <param name="kodFirmy">Kod firmy.</param>
        /// <returns>Nazwa firmy lub komunikat o błędzie.</returns>
        public string GetNazwaFirmy(int kodFirmy)
        {
            string wynik = "";
            
            if (cv_proc.SafeOpen(sc))
            {

                using (var cmd = new MySqlCommand(@"
                SELECT nazwa_1, nazwa_2, nazwa_3, nazwa_4
                FROM CV_FIRMY
                WHERE kod = ?KodFirmy", sc))
                {
                    cmd.Parameters.AddWithValue("?KodFirmy", kodFirmy);

                    cv_proc.SafeOpen(sc);
                    using (MySqlDataReader reader = cmd.ExecuteReader())
                    {
                        if (reader.Read())
                        {
                            string nazwa1 = reader["nazwa_1"] as string;
                            string nazwa2 = reader["nazwa_2"] as string;
                            string nazwa3 = reader["nazwa_3"] as string;
                            string nazwa4 = reader["nazwa_4"] as string;

                            // The fields are joined with single spaces and the result is trimmed;
                            // NULL becomes an empty string through as string. Example: Alfa,
                            // Serwis, NULL, NULL gives Alfa Serwis, while a NULL in the middle
                            // leaves a double space.
                            wynik = $"{nazwa1} {nazwa2} {nazwa3} {nazwa4}".Trim();
                        }
                        else
                        {
                            wynik = "Firma o podanym kodzie nie została znaleziona.";
                        }
                    }
                }
                
            }
            sc.Close();
            // An empty result, from a failed connection or from a company whose name fields are
            // all empty, becomes Brak danych o firmie.
            if (string.IsNullOrEmpty(wynik))
            {
                wynik = "Brak danych o firmie.";
            }
            return wynik;
        }
        /// <summary>
        /// Works only in edit mode. It opens form_seek_ktr as a picker and takes the CV_ktr it
        /// returns through Tag, and a positive kod goes into k_firma. Selecting k_firma and sending
        /// Tab moves focus out of the field, which fires k_firma_Leave and loads the company name.
        /// </summary>
        private void lb_seek_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (!k_firma.ReadOnly)
            {
                form_seek_ktr f8 = new form_seek_ktr(sc, db1, db2, rek_par1, akt_user, "F", "");
                f8.ShowDialog();
                CV_ktr akt_ktr = (CV_ktr)f8.Tag;
                f8.Dispose();
                if (akt_ktr.kod > 0) k_firma.Text = akt_ktr.kod.ToString();
                k_firma.Select();
                SendKeys.Send("{TAB}");
            }
        }

        /// <summary>
        /// Disposes the designer components, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Creates the controls, sets their layout and hooks up the event handlers; the handlers in
        /// this class run only for the events connected here.
        /// </summary>
        private void InitializeComponent()
        {
            this.tb_pesel = new System.Windows.Forms.TextBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.k_ksef = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.k_mac_imei = new System.Windows.Forms.TextBox();
            this.ch_cv_img = new System.Windows.Forms.CheckBox();
            this.label42 = new System.Windows.Forms.Label();
            this.rt_info = new System.Windows.Forms.RichTextBox();
            this.pole_seek = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.tb_stan = new System.Windows.Forms.TextBox();
            this.bt_det = new System.Windows.Forms.Button();
            this.lb_ref = new System.Windows.Forms.LinkLabel();
            this.bt_dr = new System.Windows.Forms.Button();
            this.bt_end = new System.Windows.Forms.Button();
            this.tb_nip = new System.Windows.Forms.TextBox();
            this.ch_blok = new System.Windows.Forms.CheckBox();
            this.lb_zdj = new System.Windows.Forms.LinkLabel();
            this.pcb = new System.Windows.Forms.PictureBox();
            this.pcf = new System.Windows.Forms.PictureBox();
            this.lab_rej = new System.Windows.Forms.Label();
            this.ch_inp = new System.Windows.Forms.CheckBox();
            this.tb_od = new System.Windows.Forms.DateTimePicker();
            this.ch_out = new System.Windows.Forms.CheckBox();
            this.tb_god = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.k_log = new System.Windows.Forms.TextBox();
            this.label40 = new System.Windows.Forms.Label();
            this.bt_zap = new System.Windows.Forms.Button();
            this.label23 = new System.Windows.Forms.Label();
            this.k_ur = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.tb_gdo = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.gb_dod = new System.Windows.Forms.GroupBox();
            this.tb_do = new System.Windows.Forms.DateTimePicker();
            this.label21 = new System.Windows.Forms.Label();
            this.cb_pow = new System.Windows.Forms.ComboBox();
            this.bt_dop = new System.Windows.Forms.Button();
            this.label20 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.k_emp = new System.Windows.Forms.TextBox();
            this.spc_ur = new System.Windows.Forms.SplitContainer();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tb_do2 = new System.Windows.Forms.DateTimePicker();
            this.tb_od2 = new System.Windows.Forms.DateTimePicker();
            this.gb_lista = new System.Windows.Forms.GroupBox();
            this.grid2 = new System.Windows.Forms.DataGridView();
            this.k_kom = new System.Windows.Forms.TextBox();
            this.k_tel = new System.Windows.Forms.TextBox();
            this.label32 = new System.Windows.Forms.Label();
            this.k_has = new System.Windows.Forms.TextBox();
            this.l_has = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.l_log = new System.Windows.Forms.Label();
            this.ch_admin = new System.Windows.Forms.CheckBox();
            this.k_kod = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.gb2 = new System.Windows.Forms.GroupBox();
            this.rt_firma = new System.Windows.Forms.RichTextBox();
            this.lb_seek = new System.Windows.Forms.LinkLabel();
            this.k_firma = new System.Windows.Forms.TextBox();
            this.bt_kor = new System.Windows.Forms.Button();
            this.k_naz = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.k_im = new System.Windows.Forms.TextBox();
            this.k_em = new System.Windows.Forms.TextBox();
            this.bt_new = new System.Windows.Forms.Button();
            this.tabPrac = new System.Windows.Forms.TabControl();
            this.grid1 = new System.Windows.Forms.DataGridView();
            this.gb1 = new System.Windows.Forms.GroupBox();
            this.spc_up = new System.Windows.Forms.SplitContainer();
            this.bt_doks = new System.Windows.Forms.Button();
            this.spc_main = new System.Windows.Forms.SplitContainer();
            this.lab_upd = new System.Windows.Forms.Label();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcb)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcf)).BeginInit();
            this.gb_dod.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spc_ur)).BeginInit();
            this.spc_ur.Panel1.SuspendLayout();
            this.spc_ur.Panel2.SuspendLayout();
            this.spc_ur.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.gb_lista.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid2)).BeginInit();
            this.tabPage1.SuspendLayout();
            this.gb2.SuspendLayout();
            this.tabPrac.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid1)).BeginInit();
            this.gb1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spc_up)).BeginInit();
            this.spc_up.Panel1.SuspendLayout();
            this.spc_up.Panel2.SuspendLayout();
            this.spc_up.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spc_main)).BeginInit();
            this.spc_main.Panel1.SuspendLayout();
            this.spc_main.Panel2.SuspendLayout();
            this.spc_main.SuspendLayout();
            this.SuspendLayout();
            // 
            // tb_pesel
            // 
            this.tb_pesel.Location = new System.Drawing.Point(469, 35);
            this.tb_pesel.MaxLength = 30;
            this.tb_pesel.Name = "tb_pesel";
            this.tb_pesel.Size = new System.Drawing.Size(100, 20);
            this.tb_pesel.TabIndex = 11;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.k_ksef);
            this.tabPage2.Controls.Add(this.label3);
            this.tabPage2.Controls.Add(this.k_mac_imei);
            this.tabPage2.Controls.Add(this.ch_cv_img);
            this.tabPage2.Controls.Add(this.label42);
            this.tabPage2.Controls.Add(this.rt_info);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(732, 273);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Informacje dodatkowe";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // k_ksef
            // 
            this.k_ksef.Location = new System.Drawing.Point(470, 6);
            this.k_ksef.MaxLength = 36;
            this.k_ksef.Name = "k_ksef";
            this.k_ksef.PasswordChar = '*';
            this.k_ksef.Size = new System.Drawing.Size(256, 20);
            this.k_ksef.TabIndex = 5;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(404, 9);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(67, 13);
            this.label3.TabIndex = 134;
            this.label3.Text = "Token KSeF";
            // 
            // k_mac_imei
            // 
            this.k_mac_imei.Location = new System.Drawing.Point(70, 72);
            this.k_mac_imei.MaxLength = 20;
            this.k_mac_imei.Name = "k_mac_imei";
            this.k_mac_imei.Size = new System.Drawing.Size(150, 20);
            this.k_mac_imei.TabIndex = 4;
            // 
            // ch_cv_img
            // 
            this.ch_cv_img.AutoSize = true;
            this.ch_cv_img.Location = new System.Drawing.Point(226, 74);
            this.ch_cv_img.Name = "ch_cv_img";
            this.ch_cv_img.Size = new System.Drawing.Size(101, 17);
            this.ch_cv_img.TabIndex = 125;
            this.ch_cv_img.Text = "zgoda na smarf,";
            this.ch_cv_img.UseVisualStyleBackColor = true;
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(4, 75);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(68, 13);
            this.label42.TabIndex = 126;
            this.label42.Text = "Tel.ID (MAC)";
            // 
            // rt_info
            // 
            this.rt_info.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rt_info.Location = new System.Drawing.Point(3, 95);
            this.rt_info.Name = "rt_info";
            this.rt_info.Size = new System.Drawing.Size(726, 175);
            this.rt_info.TabIndex = 0;
            this.rt_info.Text = "";
            // 
            // pole_seek
            // 
            this.pole_seek.Location = new System.Drawing.Point(5, 7);
            this.pole_seek.Name = "pole_seek";
            this.pole_seek.Size = new System.Drawing.Size(128, 20);
            this.pole_seek.TabIndex = 116;
            this.pole_seek.TextChanged += new System.EventHandler(this.pole_seek_TextChanged);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(579, 38);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(25, 13);
            this.label15.TabIndex = 143;
            this.label15.Text = "NIP";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(403, 38);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(41, 13);
            this.label16.TabIndex = 142;
            this.label16.Text = "PESEL";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(403, 15);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(62, 13);
            this.label13.TabIndex = 139;
            this.label13.Text = "Stanowisko";
            // 
            // tb_stan
            // 
            this.tb_stan.Location = new System.Drawing.Point(469, 12);
            this.tb_stan.MaxLength = 100;
            this.tb_stan.Name = "tb_stan";
            this.tb_stan.Size = new System.Drawing.Size(256, 20);
            this.tb_stan.TabIndex = 10;
            // 
            // bt_det
            // 
            this.bt_det.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_det.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.bt_det.FlatAppearance.BorderSize = 0;
            this.bt_det.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.bt_det.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Silver;
            this.bt_det.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_det.Location = new System.Drawing.Point(750, 5);
            this.bt_det.Name = "bt_det";
            this.bt_det.Size = new System.Drawing.Size(74, 23);
            this.bt_det.TabIndex = 119;
            this.bt_det.Text = "Szczegóły";
            this.bt_det.UseVisualStyleBackColor = false;
            this.bt_det.Visible = false;
            this.bt_det.Click += new System.EventHandler(this.bt_det_Click);
            // 
            // lb_ref
            // 
            this.lb_ref.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lb_ref.AutoSize = true;
            this.lb_ref.Location = new System.Drawing.Point(717, 10);
            this.lb_ref.Name = "lb_ref";
            this.lb_ref.Size = new System.Drawing.Size(93, 13);
            this.lb_ref.TabIndex = 121;
            this.lb_ref.TabStop = true;
            this.lb_ref.Text = "Historia logowania";
            this.lb_ref.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lb_ref_LinkClicked);
            // 
            // bt_dr
            // 
            this.bt_dr.BackColor = System.Drawing.Color.White;
            this.bt_dr.Enabled = false;
            this.bt_dr.FlatAppearance.BorderSize = 0;
            this.bt_dr.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.bt_dr.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Silver;
            this.bt_dr.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_dr.Location = new System.Drawing.Point(141, 5);
            this.bt_dr.Name = "bt_dr";
            this.bt_dr.Size = new System.Drawing.Size(143, 23);
            this.bt_dr.TabIndex = 123;
            this.bt_dr.Text = "Lista pracowników";
            this.bt_dr.UseVisualStyleBackColor = false;
            this.bt_dr.MouseDown += new System.Windows.Forms.MouseEventHandler(this.bt_dr_MouseDown);
            // 
            // bt_end
            // 
            this.bt_end.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_end.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.bt_end.FlatAppearance.BorderSize = 0;
            this.bt_end.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.bt_end.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Silver;
            this.bt_end.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_end.Location = new System.Drawing.Point(913, 5);
            this.bt_end.Name = "bt_end";
            this.bt_end.Size = new System.Drawing.Size(75, 23);
            this.bt_end.TabIndex = 117;
            this.bt_end.Text = "Zamknij";
            this.bt_end.UseVisualStyleBackColor = false;
            this.bt_end.Click += new System.EventHandler(this.bt_end_Click);
            // 
            // tb_nip
            // 
            this.tb_nip.Location = new System.Drawing.Point(625, 35);
            this.tb_nip.MaxLength = 30;
            this.tb_nip.Name = "tb_nip";
            this.tb_nip.Size = new System.Drawing.Size(100, 20);
            this.tb_nip.TabIndex = 12;
            // 
            // ch_blok
            // 
            this.ch_blok.AutoSize = true;
            this.ch_blok.Location = new System.Drawing.Point(6, 262);
            this.ch_blok.Name = "ch_blok";
            this.ch_blok.Size = new System.Drawing.Size(125, 17);
            this.ch_blok.TabIndex = 122;
            this.ch_blok.TabStop = false;
            this.ch_blok.Text = "blokada - nie pracuje";
            this.ch_blok.UseVisualStyleBackColor = true;
            this.ch_blok.CheckedChanged += new System.EventHandler(this.ch_blok_CheckedChanged);
            // 
            // lb_zdj
            // 
            this.lb_zdj.AutoSize = true;
            this.lb_zdj.Location = new System.Drawing.Point(2, 192);
            this.lb_zdj.Name = "lb_zdj";
            this.lb_zdj.Size = new System.Drawing.Size(77, 13);
            this.lb_zdj.TabIndex = 120;
            this.lb_zdj.TabStop = true;
            this.lb_zdj.Text = "pobierz zdjęcie";
            this.lb_zdj.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lb_zdj_LinkClicked);
            // 
            // pcb
            // 
            this.pcb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pcb.Location = new System.Drawing.Point(1, 8);
            this.pcb.Name = "pcb";
            this.pcb.Size = new System.Drawing.Size(210, 181);
            this.pcb.TabIndex = 26;
            this.pcb.TabStop = false;
            // 
            // pcf
            // 
            this.pcf.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pcf.Location = new System.Drawing.Point(217, 8);
            this.pcf.Name = "pcf";
            this.pcf.Size = new System.Drawing.Size(17, 296);
            this.pcf.TabIndex = 100;
            this.pcf.TabStop = false;
            // 
            // lab_rej
            // 
            this.lab_rej.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lab_rej.AutoSize = true;
            this.lab_rej.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lab_rej.Location = new System.Drawing.Point(4, 282);
            this.lab_rej.Name = "lab_rej";
            this.lab_rej.Size = new System.Drawing.Size(21, 12);
            this.lab_rej.TabIndex = 56;
            this.lab_rej.Text = "Info";
            // 
            // ch_inp
            // 
            this.ch_inp.AutoSize = true;
            this.ch_inp.Location = new System.Drawing.Point(6, 123);
            this.ch_inp.Name = "ch_inp";
            this.ch_inp.Size = new System.Drawing.Size(134, 17);
            this.ch_inp.TabIndex = 127;
            this.ch_inp.TabStop = false;
            this.ch_inp.Text = "wprowadzanie zdarzeń";
            this.ch_inp.UseVisualStyleBackColor = true;
            // 
            // tb_od
            // 
            this.tb_od.CustomFormat = "yyyy-MM-dd";
            this.tb_od.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.tb_od.Location = new System.Drawing.Point(81, 13);
            this.tb_od.Name = "tb_od";
            this.tb_od.Size = new System.Drawing.Size(79, 20);
            this.tb_od.TabIndex = 29;
            // 
            // ch_out
            // 
            this.ch_out.AutoSize = true;
            this.ch_out.Location = new System.Drawing.Point(146, 123);
            this.ch_out.Name = "ch_out";
            this.ch_out.Size = new System.Drawing.Size(102, 17);
            this.ch_out.TabIndex = 104;
            this.ch_out.TabStop = false;
            this.ch_out.Text = "podgląd wpisów";
            this.ch_out.UseVisualStyleBackColor = true;
            // 
            // tb_god
            // 
            this.tb_god.Location = new System.Drawing.Point(81, 38);
            this.tb_god.MaxLength = 5;
            this.tb_god.Name = "tb_god";
            this.tb_god.Size = new System.Drawing.Size(33, 20);
            this.tb_god.TabIndex = 29;
            this.tb_god.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(112, 41);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(19, 13);
            this.label25.TabIndex = 31;
            this.label25.Text = "do";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(33, 41);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(48, 13);
            this.label22.TabIndex = 28;
            this.label22.Text = "od godz.";
            // 
            // k_log
            // 
            this.k_log.Location = new System.Drawing.Point(70, 81);
            this.k_log.MaxLength = 30;
            this.k_log.Name = "k_log";
            this.k_log.Size = new System.Drawing.Size(100, 20);
            this.k_log.TabIndex = 4;
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(466, 153);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(148, 13);
            this.label40.TabIndex = 119;
            this.label40.Text = "Hasło do poczty (opcjonalnie)";
            // 
            // bt_zap
            // 
            this.bt_zap.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_zap.BackColor = System.Drawing.Color.White;
            this.bt_zap.FlatAppearance.BorderSize = 0;
            this.bt_zap.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.bt_zap.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Silver;
            this.bt_zap.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_zap.Location = new System.Drawing.Point(214, 37);
            this.bt_zap.Name = "bt_zap";
            this.bt_zap.Size = new System.Drawing.Size(79, 23);
            this.bt_zap.TabIndex = 26;
            this.bt_zap.Text = "Zapisz";
            this.bt_zap.UseVisualStyleBackColor = false;
            this.bt_zap.Click += new System.EventHandler(this.bt_zap_Click);
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(166, 16);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(42, 13);
            this.label23.TabIndex = 2;
            this.label23.Text = "do dnia";
            // 
            // k_ur
            // 
            this.k_ur.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.k_ur.Location = new System.Drawing.Point(625, 81);
            this.k_ur.MaxLength = 20;
            this.k_ur.Name = "k_ur";
            this.k_ur.Size = new System.Drawing.Size(100, 20);
            this.k_ur.TabIndex = 16;
            this.k_ur.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(574, 84);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(45, 13);
            this.label26.TabIndex = 92;
            this.label26.Text = "Data ur.";
            // 
            // tb_gdo
            // 
            this.tb_gdo.Location = new System.Drawing.Point(127, 38);
            this.tb_gdo.MaxLength = 5;
            this.tb_gdo.Name = "tb_gdo";
            this.tb_gdo.Size = new System.Drawing.Size(33, 20);
            this.tb_gdo.TabIndex = 30;
            this.tb_gdo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(33, 16);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(42, 13);
            this.label24.TabIndex = 0;
            this.label24.Text = "od dnia";
            // 
            // gb_dod
            // 
            this.gb_dod.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gb_dod.Controls.Add(this.tb_do);
            this.gb_dod.Controls.Add(this.tb_od);
            this.gb_dod.Controls.Add(this.label21);
            this.gb_dod.Controls.Add(this.cb_pow);
            this.gb_dod.Controls.Add(this.bt_dop);
            this.gb_dod.Controls.Add(this.label20);
            this.gb_dod.Controls.Add(this.label19);
            this.gb_dod.Location = new System.Drawing.Point(-6, -1);
            this.gb_dod.Name = "gb_dod";
            this.gb_dod.Size = new System.Drawing.Size(299, 66);
            this.gb_dod.TabIndex = 0;
            this.gb_dod.TabStop = false;
            this.gb_dod.Text = "Rejestracja przerwy w pracy";
            // 
            // tb_do
            // 
            this.tb_do.CustomFormat = "yyyy-MM-dd";
            this.tb_do.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.tb_do.Location = new System.Drawing.Point(214, 13);
            this.tb_do.Name = "tb_do";
            this.tb_do.Size = new System.Drawing.Size(79, 20);
            this.tb_do.TabIndex = 30;
            // 
            // label21
            // 
            this.label21.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(33, 41);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(39, 13);
            this.label21.TabIndex = 28;
            this.label21.Text = "powód";
            // 
            // cb_pow
            // 
            this.cb_pow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cb_pow.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_pow.FormattingEnabled = true;
            this.cb_pow.Location = new System.Drawing.Point(81, 38);
            this.cb_pow.Name = "cb_pow";
            this.cb_pow.Size = new System.Drawing.Size(127, 21);
            this.cb_pow.TabIndex = 27;
            // 
            // bt_dop
            // 
            this.bt_dop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_dop.BackColor = System.Drawing.Color.White;
            this.bt_dop.FlatAppearance.BorderSize = 0;
            this.bt_dop.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.bt_dop.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Silver;
            this.bt_dop.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_dop.Location = new System.Drawing.Point(214, 37);
            this.bt_dop.Name = "bt_dop";
            this.bt_dop.Size = new System.Drawing.Size(79, 23);
            this.bt_dop.TabIndex = 26;
            this.bt_dop.Text = "Dopisz";
            this.bt_dop.UseVisualStyleBackColor = false;
            this.bt_dop.Click += new System.EventHandler(this.bt_dop_Click);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(166, 16);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(42, 13);
            this.label20.TabIndex = 2;
            this.label20.Text = "do dnia";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(33, 16);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(42, 13);
            this.label19.TabIndex = 0;
            this.label19.Text = "od dnia";
            // 
            // k_emp
            // 
            this.k_emp.Location = new System.Drawing.Point(625, 150);
            this.k_emp.MaxLength = 50;
            this.k_emp.Name = "k_emp";
            this.k_emp.PasswordChar = '*';
            this.k_emp.Size = new System.Drawing.Size(100, 20);
            this.k_emp.TabIndex = 19;
            // 
            // spc_ur
            // 
            this.spc_ur.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spc_ur.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.spc_ur.Location = new System.Drawing.Point(0, 0);
            this.spc_ur.Name = "spc_ur";
            this.spc_ur.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // spc_ur.Panel1
            // 
            this.spc_ur.Panel1.Controls.Add(this.groupBox1);
            this.spc_ur.Panel1.Controls.Add(this.gb_dod);
            // 
            // spc_ur.Panel2
            // 
            this.spc_ur.Panel2.Controls.Add(this.gb_lista);
            this.spc_ur.Size = new System.Drawing.Size(300, 223);
            this.spc_ur.SplitterDistance = 132;
            this.spc_ur.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.tb_do2);
            this.groupBox1.Controls.Add(this.tb_od2);
            this.groupBox1.Controls.Add(this.tb_gdo);
            this.groupBox1.Controls.Add(this.tb_god);
            this.groupBox1.Controls.Add(this.label25);
            this.groupBox1.Controls.Add(this.label22);
            this.groupBox1.Controls.Add(this.bt_zap);
            this.groupBox1.Controls.Add(this.label23);
            this.groupBox1.Controls.Add(this.label24);
            this.groupBox1.Location = new System.Drawing.Point(-6, 65);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(299, 66);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Planowane godziny pracy";
            // 
            // tb_do2
            // 
            this.tb_do2.CustomFormat = "yyyy-MM-dd";
            this.tb_do2.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.tb_do2.Location = new System.Drawing.Point(214, 13);
            this.tb_do2.Name = "tb_do2";
            this.tb_do2.Size = new System.Drawing.Size(79, 20);
            this.tb_do2.TabIndex = 33;
            // 
            // tb_od2
            // 
            this.tb_od2.CustomFormat = "yyyy-MM-dd";
            this.tb_od2.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.tb_od2.Location = new System.Drawing.Point(81, 13);
            this.tb_od2.Name = "tb_od2";
            this.tb_od2.Size = new System.Drawing.Size(79, 20);
            this.tb_od2.TabIndex = 32;
            // 
            // gb_lista
            // 
            this.gb_lista.Controls.Add(this.grid2);
            this.gb_lista.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gb_lista.Location = new System.Drawing.Point(0, 0);
            this.gb_lista.Name = "gb_lista";
            this.gb_lista.Size = new System.Drawing.Size(300, 87);
            this.gb_lista.TabIndex = 1;
            this.gb_lista.TabStop = false;
            this.gb_lista.Text = "Historia wpisów";
            // 
            // grid2
            // 
            this.grid2.BackgroundColor = System.Drawing.SystemColors.ControlLight;
            this.grid2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grid2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid2.Location = new System.Drawing.Point(3, 16);
            this.grid2.Name = "grid2";
            this.grid2.Size = new System.Drawing.Size(294, 68);
            this.grid2.TabIndex = 1;
            this.grid2.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.grid2_CellFormatting);
            this.grid2.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.grid2_RowEnter);
            this.grid2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.grid2_MouseDown);
            // 
            // k_kom
            // 
            this.k_kom.Location = new System.Drawing.Point(469, 81);
            this.k_kom.MaxLength = 30;
            this.k_kom.Name = "k_kom";
            this.k_kom.Size = new System.Drawing.Size(100, 20);
            this.k_kom.TabIndex = 14;
            // 
            // k_tel
            // 
            this.k_tel.Location = new System.Drawing.Point(469, 104);
            this.k_tel.MaxLength = 30;
            this.k_tel.Name = "k_tel";
            this.k_tel.Size = new System.Drawing.Size(100, 20);
            this.k_tel.TabIndex = 15;
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(5, 147);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(21, 13);
            this.label32.TabIndex = 102;
            this.label32.Text = "lub";
            // 
            // k_has
            // 
            this.k_has.Location = new System.Drawing.Point(226, 81);
            this.k_has.MaxLength = 30;
            this.k_has.Name = "k_has";
            this.k_has.PasswordChar = '*';
            this.k_has.Size = new System.Drawing.Size(100, 20);
            this.k_has.TabIndex = 5;
            // 
            // l_has
            // 
            this.l_has.AutoSize = true;
            this.l_has.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.l_has.Location = new System.Drawing.Point(176, 84);
            this.l_has.Name = "l_has";
            this.l_has.Size = new System.Drawing.Size(41, 13);
            this.l_has.TabIndex = 81;
            this.l_has.Text = "Hasło";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(3, 107);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(66, 13);
            this.label12.TabIndex = 60;
            this.label12.Text = "Uprawnienia";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(403, 130);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(61, 13);
            this.label9.TabIndex = 50;
            this.label9.Text = "Adres email";
            // 
            // l_log
            // 
            this.l_log.AutoSize = true;
            this.l_log.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.l_log.Location = new System.Drawing.Point(3, 84);
            this.l_log.Name = "l_log";
            this.l_log.Size = new System.Drawing.Size(65, 13);
            this.l_log.TabIndex = 47;
            this.l_log.Text = "Login CV_";
            // 
            // ch_admin
            // 
            this.ch_admin.AutoSize = true;
            this.ch_admin.Location = new System.Drawing.Point(27, 146);
            this.ch_admin.Name = "ch_admin";
            this.ch_admin.Size = new System.Drawing.Size(85, 17);
            this.ch_admin.TabIndex = 43;
            this.ch_admin.TabStop = false;
            this.ch_admin.Text = "administrator";
            this.ch_admin.UseVisualStyleBackColor = true;
            this.ch_admin.CheckedChanged += new System.EventHandler(this.ch_admin_CheckedChanged);
            // 
            // k_kod
            // 
            this.k_kod.Location = new System.Drawing.Point(102, 12);
            this.k_kod.MaxLength = 6;
            this.k_kod.Name = "k_kod";
            this.k_kod.Size = new System.Drawing.Size(34, 20);
            this.k_kod.TabIndex = 1;
            this.k_kod.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(403, 107);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(62, 13);
            this.label8.TabIndex = 38;
            this.label8.Text = "Tel.stacjon.";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label1.Location = new System.Drawing.Point(3, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(98, 13);
            this.label1.TabIndex = 19;
            this.label1.Text = "Kod pracownika";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label5.Location = new System.Drawing.Point(3, 38);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(30, 13);
            this.label5.TabIndex = 32;
            this.label5.Text = "Imię";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label6.Location = new System.Drawing.Point(3, 61);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(61, 13);
            this.label6.TabIndex = 34;
            this.label6.Text = "Nazwisko";
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.gb2);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(732, 273);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Informacje podstawowe";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // gb2
            // 
            this.gb2.Controls.Add(this.rt_firma);
            this.gb2.Controls.Add(this.lb_seek);
            this.gb2.Controls.Add(this.k_firma);
            this.gb2.Controls.Add(this.tb_pesel);
            this.gb2.Controls.Add(this.tb_nip);
            this.gb2.Controls.Add(this.label15);
            this.gb2.Controls.Add(this.label16);
            this.gb2.Controls.Add(this.label13);
            this.gb2.Controls.Add(this.tb_stan);
            this.gb2.Controls.Add(this.ch_inp);
            this.gb2.Controls.Add(this.ch_out);
            this.gb2.Controls.Add(this.k_log);
            this.gb2.Controls.Add(this.label40);
            this.gb2.Controls.Add(this.k_ur);
            this.gb2.Controls.Add(this.label26);
            this.gb2.Controls.Add(this.k_emp);
            this.gb2.Controls.Add(this.k_kom);
            this.gb2.Controls.Add(this.k_tel);
            this.gb2.Controls.Add(this.label32);
            this.gb2.Controls.Add(this.k_has);
            this.gb2.Controls.Add(this.l_has);
            this.gb2.Controls.Add(this.label12);
            this.gb2.Controls.Add(this.label9);
            this.gb2.Controls.Add(this.l_log);
            this.gb2.Controls.Add(this.ch_admin);
            this.gb2.Controls.Add(this.k_kod);
            this.gb2.Controls.Add(this.label8);
            this.gb2.Controls.Add(this.label1);
            this.gb2.Controls.Add(this.label5);
            this.gb2.Controls.Add(this.label6);
            this.gb2.Controls.Add(this.bt_kor);
            this.gb2.Controls.Add(this.k_naz);
            this.gb2.Controls.Add(this.label7);
            this.gb2.Controls.Add(this.k_im);
            this.gb2.Controls.Add(this.k_em);
            this.gb2.Controls.Add(this.bt_new);
            this.gb2.Location = new System.Drawing.Point(2, 9);
            this.gb2.Name = "gb2";
            this.gb2.Size = new System.Drawing.Size(731, 258);
            this.gb2.TabIndex = 0;
            this.gb2.TabStop = false;
            this.gb2.Text = "Szczegóły";
            // 
            // rt_firma
            // 
            this.rt_firma.Location = new System.Drawing.Point(6, 199);
            this.rt_firma.Name = "rt_firma";
            this.rt_firma.Size = new System.Drawing.Size(320, 53);
            this.rt_firma.TabIndex = 146;
            this.rt_firma.Text = "";
            // 
            // lb_seek
            // 
            this.lb_seek.AutoSize = true;
            this.lb_seek.Location = new System.Drawing.Point(6, 179);
            this.lb_seek.Name = "lb_seek";
            this.lb_seek.Size = new System.Drawing.Size(84, 13);
            this.lb_seek.TabIndex = 145;
            this.lb_seek.TabStop = true;
            this.lb_seek.Text = "Jednost.organiz.";
            this.lb_seek.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lb_seek_LinkClicked);
            // 
            // k_firma
            // 
            this.k_firma.Location = new System.Drawing.Point(102, 176);
            this.k_firma.MaxLength = 6;
            this.k_firma.Name = "k_firma";
            this.k_firma.Size = new System.Drawing.Size(34, 20);
            this.k_firma.TabIndex = 144;
            this.k_firma.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.k_firma.Leave += new System.EventHandler(this.k_firma_Leave);
            // 
            // bt_kor
            // 
            this.bt_kor.BackColor = System.Drawing.Color.White;
            this.bt_kor.FlatAppearance.BorderSize = 0;
            this.bt_kor.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.bt_kor.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Silver;
            this.bt_kor.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bt_kor.Location = new System.Drawing.Point(469, 227);
            this.bt_kor.Name = "bt_kor";
            this.bt_kor.Size = new System.Drawing.Size(100, 23);
            this.bt_kor.TabIndex = 32;
            this.bt_kor.TabStop = false;
            this.bt_kor.Text = "Popraw dane";
            this.bt_kor.UseVisualStyleBackColor = false;
            this.bt_kor.Click += new System.EventHandler(this.bt_kor_Click);
            // 
            // k_naz
            // 
            this.k_naz.Location = new System.Drawing.Point(70, 58);
            this.k_naz.MaxLength = 40;
            this.k_naz.Name = "k_naz";
            this.k_naz.Size = new System.Drawing.Size(256, 20);
            this.k_naz.TabIndex = 3;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(403, 84);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(63, 13);
            this.label7.TabIndex = 36;
            this.label7.Text = "Tel.komórk.";
            // 
            // k_im
            // 
            this.k_im.Location = new System.Drawing.Point(70, 35);
            this.k_im.MaxLength = 40;
            this.k_im.Name = "k_im";
            this.k_im.Size = new System.Drawing.Size(256, 20);
            this.k_im.TabIndex = 2;
            // 
            // k_em
            // 
            this.k_em.CharacterCasing = System.Windows.Forms.CharacterCasing.Lower;
            this.k_em.Location = new System.Drawing.Point(469, 127);
            this.k_em.MaxLength = 64;
            this.k_em.Name = "k_em";
            this.k_em.Size = new System.Drawing.Size(256, 20);
            this.k_em.TabIndex = 18;
            // 
            // bt_new
            // 
            this.bt_new.BackColor = System.Drawing.Color.White;
            this.bt_new.FlatAppearance.BorderSize = 0;
            this.bt_new.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.bt_new.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Silver;
            this.bt_new.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bt_new.Location = new System.Drawing.Point(625, 227);
            this.bt_new.Name = "bt_new";
            this.bt_new.Size = new System.Drawing.Size(100, 23);
            this.bt_new.TabIndex = 24;
            this.bt_new.TabStop = false;
            this.bt_new.Text = "Nowy pracownik";
            this.bt_new.UseVisualStyleBackColor = false;
            this.bt_new.Click += new System.EventHandler(this.bt_new_Click);
            // 
            // tabPrac
            // 
            this.tabPrac.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.tabPrac.Controls.Add(this.tabPage1);
            this.tabPrac.Controls.Add(this.tabPage2);
            this.tabPrac.Location = new System.Drawing.Point(240, 8);
            this.tabPrac.Name = "tabPrac";
            this.tabPrac.SelectedIndex = 0;
            this.tabPrac.Size = new System.Drawing.Size(740, 299);
            this.tabPrac.TabIndex = 123;
            // 
            // grid1
            // 
            this.grid1.BackgroundColor = System.Drawing.SystemColors.ControlLight;
            this.grid1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid1.Location = new System.Drawing.Point(3, 16);
            this.grid1.Name = "grid1";
            this.grid1.Size = new System.Drawing.Size(675, 204);
            this.grid1.TabIndex = 0;
            this.grid1.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.grid1_CellFormatting);
            this.grid1.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.grid1_RowEnter);
            this.grid1.DoubleClick += new System.EventHandler(this.grid1_DoubleClick);
            // 
            // gb1
            // 
            this.gb1.Controls.Add(this.grid1);
            this.gb1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gb1.Location = new System.Drawing.Point(0, 0);
            this.gb1.Name = "gb1";
            this.gb1.Size = new System.Drawing.Size(681, 223);
            this.gb1.TabIndex = 23;
            this.gb1.TabStop = false;
            this.gb1.Text = "Kartoteka pracowników";
            // 
            // spc_up
            // 
            this.spc_up.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spc_up.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.spc_up.Location = new System.Drawing.Point(0, 0);
            this.spc_up.Name = "spc_up";
            // 
            // spc_up.Panel1
            // 
            this.spc_up.Panel1.Controls.Add(this.gb1);
            // 
            // spc_up.Panel2
            // 
            this.spc_up.Panel2.Controls.Add(this.spc_ur);
            this.spc_up.Size = new System.Drawing.Size(985, 223);
            this.spc_up.SplitterDistance = 681;
            this.spc_up.TabIndex = 24;
            // 
            // bt_doks
            // 
            this.bt_doks.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_doks.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.bt_doks.FlatAppearance.BorderSize = 0;
            this.bt_doks.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.bt_doks.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Silver;
            this.bt_doks.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_doks.Location = new System.Drawing.Point(833, 5);
            this.bt_doks.Name = "bt_doks";
            this.bt_doks.Size = new System.Drawing.Size(74, 23);
            this.bt_doks.TabIndex = 118;
            this.bt_doks.Text = "Dokumenty";
            this.bt_doks.UseVisualStyleBackColor = false;
            this.bt_doks.Click += new System.EventHandler(this.bt_doks_Click);
            // 
            // spc_main
            // 
            this.spc_main.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.spc_main.Location = new System.Drawing.Point(5, 32);
            this.spc_main.Name = "spc_main";
            this.spc_main.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // spc_main.Panel1
            // 
            this.spc_main.Panel1.Controls.Add(this.spc_up);
            // 
            // spc_main.Panel2
            // 
            this.spc_main.Panel2.Controls.Add(this.lab_upd);
            this.spc_main.Panel2.Controls.Add(this.tabPrac);
            this.spc_main.Panel2.Controls.Add(this.ch_blok);
            this.spc_main.Panel2.Controls.Add(this.lb_zdj);
            this.spc_main.Panel2.Controls.Add(this.pcb);
            this.spc_main.Panel2.Controls.Add(this.pcf);
            this.spc_main.Panel2.Controls.Add(this.lab_rej);
            this.spc_main.Size = new System.Drawing.Size(985, 541);
            this.spc_main.SplitterDistance = 223;
            this.spc_main.TabIndex = 120;
            // 
            // lab_upd
            // 
            this.lab_upd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lab_upd.AutoSize = true;
            this.lab_upd.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lab_upd.Location = new System.Drawing.Point(3, 298);
            this.lab_upd.Name = "lab_upd";
            this.lab_upd.Size = new System.Drawing.Size(21, 12);
            this.lab_upd.TabIndex = 124;
            this.lab_upd.Text = "Info";
            // 
            // form_prc
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(995, 578);
            this.Controls.Add(this.pole_seek);
            this.Controls.Add(this.bt_det);
            this.Controls.Add(this.lb_ref);
            this.Controls.Add(this.bt_dr);
            this.Controls.Add(this.bt_end);
            this.Controls.Add(this.bt_doks);
            this.Controls.Add(this.spc_main);
            this.Name = "form_prc";
            this.Text = "form_prc";
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.form_prc_KeyPress);
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcb)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcf)).EndInit();
            this.gb_dod.ResumeLayout(false);
            this.gb_dod.PerformLayout();
            this.spc_ur.Panel1.ResumeLayout(false);
            this.spc_ur.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spc_ur)).EndInit();
            this.spc_ur.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.gb_lista.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid2)).EndInit();
            this.tabPage1.ResumeLayout(false);
            this.gb2.ResumeLayout(false);
            this.gb2.PerformLayout();
            this.tabPrac.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid1)).EndInit();
            this.gb1.ResumeLayout(false);
            this.spc_up.Panel1.ResumeLayout(false);
            this.spc_up.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spc_up)).EndInit();
            this.spc_up.ResumeLayout(false);
            this.spc_main.Panel1.ResumeLayout(false);
            this.spc_main.Panel2.ResumeLayout(false);
            this.spc_main.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spc_main)).EndInit();
            this.spc_main.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// Never assigned in InitializeComponent, so Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox tb_pesel;
        private System.Windows.Forms.TabPage tabPage2;
        /// <summary>
        /// Masked with *, at most 36 characters; it holds the decrypted token while shown.
        /// </summary>
        private System.Windows.Forms.TextBox k_ksef;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox k_mac_imei;
        private System.Windows.Forms.CheckBox ch_cv_img;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.RichTextBox rt_info;
        /// <summary>
        /// Every change re-applies the filter in pole_seek_TextChanged.
        /// </summary>
        private System.Windows.Forms.TextBox pole_seek;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox tb_stan;
        private System.Windows.Forms.Button bt_det;
        private System.Windows.Forms.LinkLabel lb_ref;
        private System.Windows.Forms.Button bt_dr;
        private System.Windows.Forms.Button bt_end;
        private System.Windows.Forms.TextBox tb_nip;
        /// <summary>
        /// Enabled only in ADMIN mode; its CheckedChanged handler writes archiw.
        /// </summary>
        private System.Windows.Forms.CheckBox ch_blok;
        private System.Windows.Forms.LinkLabel lb_zdj;
        private System.Windows.Forms.PictureBox pcb;
        private System.Windows.Forms.PictureBox pcf;
        private System.Windows.Forms.Label lab_rej;
        private System.Windows.Forms.CheckBox ch_inp;
        private System.Windows.Forms.DateTimePicker tb_od;
        private System.Windows.Forms.CheckBox ch_out;
        private System.Windows.Forms.TextBox tb_god;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox k_log;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Button bt_zap;
        private System.Windows.Forms.Label label23;
        /// <summary>
        /// Free text, upper-cased as typed; bt_new parses it with Convert.ToDateTime.
        /// </summary>
        private System.Windows.Forms.TextBox k_ur;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.TextBox tb_gdo;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.GroupBox gb_dod;
        private System.Windows.Forms.DateTimePicker tb_do;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.ComboBox cb_pow;
        private System.Windows.Forms.Button bt_dop;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox k_emp;
        private System.Windows.Forms.SplitContainer spc_ur;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.DateTimePicker tb_do2;
        private System.Windows.Forms.DateTimePicker tb_od2;
        private System.Windows.Forms.GroupBox gb_lista;
        private System.Windows.Forms.DataGridView grid2;
        private System.Windows.Forms.TextBox k_kom;
        private System.Windows.Forms.TextBox k_tel;
        private System.Windows.Forms.Label label32;
        /// <summary>
        /// Masked box showing the decrypted password; bt_new checks its length against has_dl.
        /// </summary>
        private System.Windows.Forms.TextBox k_has;
        private System.Windows.Forms.Label l_has;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label l_log;
        private System.Windows.Forms.CheckBox ch_admin;
        /// <summary>
        /// MaxLength 6 limits typed codes to six digits; bt_new puts its proposed MAX(kod)+1 here.
        /// </summary>
        private System.Windows.Forms.TextBox k_kod;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.GroupBox gb2;
        private System.Windows.Forms.Button bt_kor;
        private System.Windows.Forms.TextBox k_naz;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox k_im;
        private System.Windows.Forms.TextBox k_em;
        private System.Windows.Forms.Button bt_new;
        private System.Windows.Forms.TabControl tabPrac;
        private System.Windows.Forms.DataGridView grid1;
        private System.Windows.Forms.GroupBox gb1;
        private System.Windows.Forms.SplitContainer spc_up;
        private System.Windows.Forms.Button bt_doks;
        private System.Windows.Forms.SplitContainer spc_main;
        private System.Windows.Forms.RichTextBox rt_firma;
        private System.Windows.Forms.LinkLabel lb_seek;
        private System.Windows.Forms.TextBox k_firma;
        private System.Windows.Forms.Label lab_upd;
    }
}
