namespace CV_REJESTR
{
    partial class form_seek_ktr
    {
        /// <summary>
        /// Wymagana zmienna projektanta.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Wyczyść wszystkie używane zasoby.
        /// </summary>
        /// <param name="disposing">prawda, jeżeli zarządzane zasoby powinny zostać zlikwidowane; Fałsz w przeciwnym wypadku.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Kod generowany przez Projektanta formularzy systesu Windows

        /// <summary>
        /// Metoda wymagana do obsługi projektanta — nie należy modyfikować 
        /// jej zawartości w edytorze kodu.
        /// </summary>
        private void InitializeComponent()
        {
            this.gb_lista = new System.Windows.Forms.GroupBox();
            this.grid1 = new System.Windows.Forms.DataGridView();
            this.lab_info = new System.Windows.Forms.Label();
            this.bt_ktr = new System.Windows.Forms.Button();
            this.rt_info = new System.Windows.Forms.RichTextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.pole_seek = new System.Windows.Forms.TextBox();
            this.gb_lista.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid1)).BeginInit();
            this.SuspendLayout();
            // 
            // gb_lista
            // 
            this.gb_lista.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gb_lista.Controls.Add(this.grid1);
            this.gb_lista.Location = new System.Drawing.Point(7, 6);
            this.gb_lista.Name = "gb_lista";
            this.gb_lista.Size = new System.Drawing.Size(760, 236);
            this.gb_lista.TabIndex = 108;
            this.gb_lista.TabStop = false;
            // 
            // grid1
            // 
            this.grid1.BackgroundColor = System.Drawing.SystemColors.ControlLight;
            this.grid1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid1.Location = new System.Drawing.Point(3, 16);
            this.grid1.Name = "grid1";
            this.grid1.Size = new System.Drawing.Size(754, 217);
            this.grid1.TabIndex = 1;
            this.grid1.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.grid1_CellFormatting);
            this.grid1.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.grid1_RowEnter);
            this.grid1.DoubleClick += new System.EventHandler(this.grid1_DoubleClick);
            this.grid1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grid1_KeyDown);
            // 
            // lab_info
            // 
            this.lab_info.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lab_info.AutoSize = true;
            this.lab_info.ForeColor = System.Drawing.Color.Red;
            this.lab_info.Location = new System.Drawing.Point(12, 258);
            this.lab_info.Name = "lab_info";
            this.lab_info.Size = new System.Drawing.Size(173, 13);
            this.lab_info.TabIndex = 113;
            this.lab_info.Text = "musisz wpisać minimum trzy znaki...";
            this.lab_info.Visible = false;
            // 
            // bt_ktr
            // 
            this.bt_ktr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bt_ktr.BackColor = System.Drawing.Color.White;
            this.bt_ktr.FlatAppearance.BorderSize = 0;
            this.bt_ktr.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.bt_ktr.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Silver;
            this.bt_ktr.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_ktr.Location = new System.Drawing.Point(228, 276);
            this.bt_ktr.Name = "bt_ktr";
            this.bt_ktr.Size = new System.Drawing.Size(165, 23);
            this.bt_ktr.TabIndex = 111;
            this.bt_ktr.Text = "Kartoteka odbiorców";
            this.bt_ktr.UseVisualStyleBackColor = false;
            this.bt_ktr.Click += new System.EventHandler(this.bt_ktr_Click);
            // 
            // rt_info
            // 
            this.rt_info.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rt_info.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.rt_info.Location = new System.Drawing.Point(399, 247);
            this.rt_info.Name = "rt_info";
            this.rt_info.ReadOnly = true;
            this.rt_info.Size = new System.Drawing.Size(365, 54);
            this.rt_info.TabIndex = 112;
            this.rt_info.Text = "";
            // 
            // label14
            // 
            this.label14.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(11, 281);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(53, 13);
            this.label14.TabIndex = 110;
            this.label14.Text = "Wyszukaj";
            // 
            // pole_seek
            // 
            this.pole_seek.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pole_seek.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.pole_seek.Location = new System.Drawing.Point(64, 274);
            this.pole_seek.Name = "pole_seek";
            this.pole_seek.Size = new System.Drawing.Size(158, 26);
            this.pole_seek.TabIndex = 109;
            this.pole_seek.KeyDown += new System.Windows.Forms.KeyEventHandler(this.pole_seek_KeyDown);
            this.pole_seek.Leave += new System.EventHandler(this.pole_seek_Leave);
            // 
            // form_seek_ktr
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(770, 307);
            this.Controls.Add(this.gb_lista);
            this.Controls.Add(this.lab_info);
            this.Controls.Add(this.bt_ktr);
            this.Controls.Add(this.rt_info);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.pole_seek);
            this.KeyPreview = true;
            this.Name = "form_seek_ktr";
            this.Text = "form_seek_ktr";
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.form_ktr_seek_KeyPress);
            this.gb_lista.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.GroupBox gb_lista;
        private System.Windows.Forms.DataGridView grid1;
        private System.Windows.Forms.Label lab_info;
        private System.Windows.Forms.Button bt_ktr;
        private System.Windows.Forms.RichTextBox rt_info;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox pole_seek;

    }
}
