namespace CV_REJESTR
{
    partial class form_name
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
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.tb_nip = new System.Windows.Forms.TextBox();
            this.tb_login = new System.Windows.Forms.TextBox();
            this.tb_pass = new System.Windows.Forms.TextBox();
            this.bt_get = new System.Windows.Forms.Button();
            this.bt_demo = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Text = "NIP firmy";
            this.label1.Name = "label1";
            this.label1.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 43);
            this.label2.Text = "Login";
            this.label2.Name = "label2";
            this.label2.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 71);
            this.label3.Text = "Hasło";
            this.label3.Name = "label3";
            this.label3.TabIndex = 2;
            // 
            // tb_nip
            // 
            this.tb_nip.Location = new System.Drawing.Point(100, 12);
            this.tb_nip.Size = new System.Drawing.Size(220, 20);
            this.tb_nip.Name = "tb_nip";
            this.tb_nip.TabIndex = 3;
            // 
            // tb_login
            // 
            this.tb_login.Location = new System.Drawing.Point(100, 40);
            this.tb_login.Size = new System.Drawing.Size(220, 20);
            this.tb_login.Name = "tb_login";
            this.tb_login.TabIndex = 4;
            // 
            // tb_pass
            // 
            this.tb_pass.Location = new System.Drawing.Point(100, 68);
            this.tb_pass.Size = new System.Drawing.Size(220, 20);
            this.tb_pass.PasswordChar = '*';
            this.tb_pass.Name = "tb_pass";
            this.tb_pass.TabIndex = 5;
            // 
            // bt_get
            // 
            this.bt_get.Location = new System.Drawing.Point(12, 105);
            this.bt_get.Size = new System.Drawing.Size(150, 25);
            this.bt_get.Text = "Pobierz licencję";
            this.bt_get.UseVisualStyleBackColor = true;
            this.bt_get.Name = "bt_get";
            this.bt_get.TabIndex = 6;
            this.bt_get.Click += new System.EventHandler(this.bt_get_Click);
            // 
            // bt_demo
            // 
            this.bt_demo.Location = new System.Drawing.Point(200, 105);
            this.bt_demo.Size = new System.Drawing.Size(120, 25);
            this.bt_demo.Text = "Wersja demo";
            this.bt_demo.UseVisualStyleBackColor = true;
            this.bt_demo.Name = "bt_demo";
            this.bt_demo.TabIndex = 7;
            this.bt_demo.Click += new System.EventHandler(this.bt_demo_Click);
            // 
            // form_name
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(335, 145);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tb_nip);
            this.Controls.Add(this.tb_login);
            this.Controls.Add(this.tb_pass);
            this.Controls.Add(this.bt_get);
            this.Controls.Add(this.bt_demo);
            this.Name = "form_name";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tb_nip;
        private System.Windows.Forms.TextBox tb_login;
        private System.Windows.Forms.TextBox tb_pass;
        private System.Windows.Forms.Button bt_get;
        private System.Windows.Forms.Button bt_demo;
    }
}
