namespace CV_REJESTR
{
    partial class form_new_ktr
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
            this.label1 = new System.Windows.Forms.Label();
            this.p_naz = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.p_nip = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.p_n1 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.p_n2 = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.p_kdp = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.p_msi = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.p_adr = new System.Windows.Forms.TextBox();
            this.bt_save = new System.Windows.Forms.Button();
            this.bt_end = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Text = "Nazwa skrócona";
            this.label1.Name = "label1";
            this.label1.TabIndex = 0;
            // 
            // p_naz
            // 
            this.p_naz.Location = new System.Drawing.Point(130, 12);
            this.p_naz.Size = new System.Drawing.Size(200, 20);
            this.p_naz.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.p_naz.MaxLength = 60;
            this.p_naz.Name = "p_naz";
            this.p_naz.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 43);
            this.label2.Text = "NIP";
            this.label2.Name = "label2";
            this.label2.TabIndex = 2;
            // 
            // p_nip
            // 
            this.p_nip.Location = new System.Drawing.Point(130, 40);
            this.p_nip.Size = new System.Drawing.Size(200, 20);
            this.p_nip.MaxLength = 14;
            this.p_nip.Name = "p_nip";
            this.p_nip.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 71);
            this.label3.Text = "Nazwa (linia 1)";
            this.label3.Name = "label3";
            this.label3.TabIndex = 4;
            // 
            // p_n1
            // 
            this.p_n1.Location = new System.Drawing.Point(130, 68);
            this.p_n1.Size = new System.Drawing.Size(330, 20);
            this.p_n1.MaxLength = 60;
            this.p_n1.Name = "p_n1";
            this.p_n1.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 99);
            this.label4.Text = "Nazwa (linia 2)";
            this.label4.Name = "label4";
            this.label4.TabIndex = 6;
            // 
            // p_n2
            // 
            this.p_n2.Location = new System.Drawing.Point(130, 96);
            this.p_n2.Size = new System.Drawing.Size(330, 20);
            this.p_n2.MaxLength = 60;
            this.p_n2.Name = "p_n2";
            this.p_n2.TabIndex = 7;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 127);
            this.label5.Text = "Kod pocztowy";
            this.label5.Name = "label5";
            this.label5.TabIndex = 8;
            // 
            // p_kdp
            // 
            this.p_kdp.Location = new System.Drawing.Point(130, 124);
            this.p_kdp.Size = new System.Drawing.Size(60, 20);
            this.p_kdp.MaxLength = 6;
            this.p_kdp.Name = "p_kdp";
            this.p_kdp.TabIndex = 9;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(200, 127);
            this.label6.Text = "Miasto";
            this.label6.Name = "label6";
            this.label6.TabIndex = 10;
            // 
            // p_msi
            // 
            this.p_msi.Location = new System.Drawing.Point(250, 124);
            this.p_msi.Size = new System.Drawing.Size(210, 20);
            this.p_msi.MaxLength = 53;
            this.p_msi.Name = "p_msi";
            this.p_msi.TabIndex = 11;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(12, 155);
            this.label7.Text = "Adres";
            this.label7.Name = "label7";
            this.label7.TabIndex = 12;
            // 
            // p_adr
            // 
            this.p_adr.Location = new System.Drawing.Point(130, 152);
            this.p_adr.Size = new System.Drawing.Size(330, 20);
            this.p_adr.MaxLength = 60;
            this.p_adr.Name = "p_adr";
            this.p_adr.TabIndex = 13;
            // 
            // bt_save
            // 
            this.bt_save.Location = new System.Drawing.Point(210, 190);
            this.bt_save.Size = new System.Drawing.Size(120, 25);
            this.bt_save.Text = "Zapisz";
            this.bt_save.UseVisualStyleBackColor = true;
            this.bt_save.Name = "bt_save";
            this.bt_save.TabIndex = 14;
            this.bt_save.Click += new System.EventHandler(this.bt_save_Click);
            // 
            // bt_end
            // 
            this.bt_end.Location = new System.Drawing.Point(340, 190);
            this.bt_end.Size = new System.Drawing.Size(120, 25);
            this.bt_end.Text = "Zamknij";
            this.bt_end.UseVisualStyleBackColor = true;
            this.bt_end.Name = "bt_end";
            this.bt_end.TabIndex = 15;
            this.bt_end.Click += new System.EventHandler(this.bt_end_Click);
            // 
            // form_new_ktr
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(475, 230);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Nowa jednostka organizacyjna";
            this.Controls.Add(this.label1);
            this.Controls.Add(this.p_naz);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.p_nip);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.p_n1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.p_n2);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.p_kdp);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.p_msi);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.p_adr);
            this.Controls.Add(this.bt_save);
            this.Controls.Add(this.bt_end);
            this.Name = "form_new_ktr";
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.form_new_ktr_KeyPress);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox p_naz;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox p_nip;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox p_n1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox p_n2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox p_kdp;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox p_msi;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox p_adr;
        private System.Windows.Forms.Button bt_save;
        private System.Windows.Forms.Button bt_end;
    }
}
