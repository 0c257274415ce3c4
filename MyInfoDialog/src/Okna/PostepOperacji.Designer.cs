namespace MyInfoDialog.Okna
{
    partial class PostepOperacji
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

        private void InitializeComponent()
        {
            this.lblLicznik = new System.Windows.Forms.Label();
            this.lblOpis = new System.Windows.Forms.Label();
            this.lblProcent = new System.Windows.Forms.Label();
            this.pbPostep = new System.Windows.Forms.ProgressBar();
            this.btnAnuluj = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblLicznik
            // 
            this.lblLicznik.AutoSize = true;
            this.lblLicznik.Location = new System.Drawing.Point(19, 50);
            this.lblLicznik.Name = "lblLicznik";
            this.lblLicznik.Size = new System.Drawing.Size(24, 13);
            this.lblLicznik.TabIndex = 11;
            this.lblLicznik.Text = string.Empty;
            // 
            // lblOpis
            // 
            this.lblOpis.AutoSize = true;
            this.lblOpis.Location = new System.Drawing.Point(19, 12);
            this.lblOpis.Name = "lblOpis";
            this.lblOpis.Size = new System.Drawing.Size(103, 13);
            this.lblOpis.TabIndex = 10;
            this.lblOpis.Text = string.Empty;
            // 
            // lblProcent
            // 
            this.lblProcent.AutoSize = true;
            this.lblProcent.Location = new System.Drawing.Point(361, 33);
            this.lblProcent.Name = "lblProcent";
            this.lblProcent.Size = new System.Drawing.Size(21, 13);
            this.lblProcent.TabIndex = 9;
            this.lblProcent.Text = string.Empty;
            // 
            // pbPostep
            // 
            this.pbPostep.Location = new System.Drawing.Point(22, 32);
            this.pbPostep.Name = "pbPostep";
            this.pbPostep.Size = new System.Drawing.Size(333, 15);
            this.pbPostep.Step = 1;
            this.pbPostep.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.pbPostep.TabIndex = 7;
            // 
            // btnAnuluj
            // 
            this.btnAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAnuluj.Image = global::MyInfoDialog.Properties.Resources.CancelCheckbox;
            this.btnAnuluj.Location = new System.Drawing.Point(166, 60);
            this.btnAnuluj.Name = "btnAnuluj";
            this.btnAnuluj.Size = new System.Drawing.Size(75, 25);
            this.btnAnuluj.TabIndex = 8;
            this.btnAnuluj.Text = string.Empty;
            this.btnAnuluj.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAnuluj.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAnuluj.UseVisualStyleBackColor = true;
            this.btnAnuluj.Click += new System.EventHandler(this.btnAnuluj_Click);
            // 
            // PostepOperacji
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(406, 99);
            this.Controls.Add(this.lblLicznik);
            this.Controls.Add(this.lblOpis);
            this.Controls.Add(this.lblProcent);
            this.Controls.Add(this.btnAnuluj);
            this.Controls.Add(this.pbPostep);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PostepOperacji";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = string.Empty;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblLicznik;
        private System.Windows.Forms.Label lblOpis;
        private System.Windows.Forms.Label lblProcent;
        private System.Windows.Forms.ProgressBar pbPostep;
        private System.Windows.Forms.Button btnAnuluj;
    }
}
