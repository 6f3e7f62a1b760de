namespace CV_REJESTR
{
    partial class form_kat
    {
        /// <summary>
        /// Wymagana zmienna projektanta.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Kod generowany przez Projektanta formularzy systemu Windows

        private void InitializeComponent()
        {
            this.grid1 = new System.Windows.Forms.DataGridView();
            this.label1 = new System.Windows.Forms.Label();
            this.tb_kod = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tb_naz = new System.Windows.Forms.TextBox();
            this.bt_new = new System.Windows.Forms.Button();
            this.bt_save = new System.Windows.Forms.Button();
            this.bt_end = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.grid1)).BeginInit();
            this.SuspendLayout();
            // 
            // grid1
            // 
            this.grid1.BackgroundColor = System.Drawing.SystemColors.ControlLight;
            this.grid1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grid1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.grid1.Location = new System.Drawing.Point(12, 12);
            this.grid1.Size = new System.Drawing.Size(460, 250);
            this.grid1.Name = "grid1";
            this.grid1.TabIndex = 0;
            this.grid1.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.grid1_RowEnter);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 275);
            this.label1.Text = "Kod";
            this.label1.Name = "label1";
            this.label1.TabIndex = 1;
            // 
            // tb_kod
            // 
            this.tb_kod.Location = new System.Drawing.Point(60, 272);
            this.tb_kod.Size = new System.Drawing.Size(80, 20);
            this.tb_kod.MaxLength = 6;
            this.tb_kod.Name = "tb_kod";
            this.tb_kod.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(150, 275);
            this.label2.Text = "Nazwa";
            this.label2.Name = "label2";
            this.label2.TabIndex = 3;
            // 
            // tb_naz
            // 
            this.tb_naz.Location = new System.Drawing.Point(200, 272);
            this.tb_naz.Size = new System.Drawing.Size(272, 20);
            this.tb_naz.MaxLength = 60;
            this.tb_naz.Name = "tb_naz";
            this.tb_naz.TabIndex = 4;
            // 
            // bt_new
            // 
            this.bt_new.Location = new System.Drawing.Point(12, 305);
            this.bt_new.Size = new System.Drawing.Size(100, 25);
            this.bt_new.Text = "Nowa";
            this.bt_new.UseVisualStyleBackColor = true;
            this.bt_new.Name = "bt_new";
            this.bt_new.TabIndex = 5;
            this.bt_new.Click += new System.EventHandler(this.bt_new_Click);
            // 
            // bt_save
            // 
            this.bt_save.Location = new System.Drawing.Point(120, 305);
            this.bt_save.Size = new System.Drawing.Size(100, 25);
            this.bt_save.Text = "Zapisz";
            this.bt_save.UseVisualStyleBackColor = true;
            this.bt_save.Name = "bt_save";
            this.bt_save.TabIndex = 6;
            this.bt_save.Click += new System.EventHandler(this.bt_save_Click);
            // 
            // bt_end
            // 
            this.bt_end.Location = new System.Drawing.Point(372, 305);
            this.bt_end.Size = new System.Drawing.Size(100, 25);
            this.bt_end.Text = "Zamknij";
            this.bt_end.UseVisualStyleBackColor = true;
            this.bt_end.Name = "bt_end";
            this.bt_end.TabIndex = 7;
            this.bt_end.Click += new System.EventHandler(this.bt_end_Click);
            // 
            // form_kat
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(485, 342);
            this.KeyPreview = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Controls.Add(this.grid1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tb_kod);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tb_naz);
            this.Controls.Add(this.bt_new);
            this.Controls.Add(this.bt_save);
            this.Controls.Add(this.bt_end);
            this.Name = "form_kat";
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.form_kat_KeyPress);
            ((System.ComponentModel.ISupportInitialize)(this.grid1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridView grid1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tb_kod;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tb_naz;
        private System.Windows.Forms.Button bt_new;
        private System.Windows.Forms.Button bt_save;
        private System.Windows.Forms.Button bt_end;
    }
}
