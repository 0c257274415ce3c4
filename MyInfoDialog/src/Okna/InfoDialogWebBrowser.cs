/*
 * Shows a borderless, screen-centred message window whose body is an HTML template from the
 * resources, displayed in a WebBrowser. The template's two placeholders receive the caller's
 * header and details text. The constructor first builds the controls and then fills them. Once the
 * page has loaded, clicking the header shows or hides the details. Every button closes the window,
 * and only the red button sets a Retry result.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ASYSTENTUstawienia;

namespace MyInfoDialog.Okna
{
    public partial class InfoDialogWebBrowser : Form
    {
        public InfoDialogWebBrowser(string naglowek, string szczegoly, int kodBledu, string tekstOk)
        {
            InitializeComponent();
            // Filling has to come after InitializeComponent, because UstawTresc writes to the
            // controls that it creates.
            UstawTresc(naglowek, szczegoly, kodBledu, tekstOk);
        }
        private void UstawTresc(string naglowek, string szczegoly, int kodBledu, string tekstOk)
        {
            try
            {
                // The header is substituted first, so any "@@onclick@@" inside naglowek is itself
                // replaced by the details text in the next step.
                var strona = ((string)MyInfoDialog.Properties.Resources.body.Replace("@@marker@@", naglowek));
                strona = strona.Replace("@@onclick@@", szczegoly);
                ido_Ikona.Text = ("0 ") + Ustawienia.NazwaProgramu;
                // Setting DocumentText loads the page asynchronously, so the header click handler
                // can only be attached later, in DocumentCompleted.
                ido_Strona.DocumentText = strona;
                // The designer leaves this button's text empty, so an empty tekstOk gives a blank
                // button.
                ido_PrzyciskOk.Text = tekstOk;
                // Only error code 1 reveals the red retry button; every other code leaves the
                // dialog with just OK and the close icon.
                if (kodBledu == 1)
                {
                    ido_Przycisk.Visible = true;
                }
            }
            catch (Exception ex)
            {
                // Any failure while filling the dialog is reported in a separate message box, and
                // this window still opens with whatever was set before the failure.
                MyInformacja.Pokaz("Błąd biblioteki", ex.Message, "", false);
            }
        }
        private void InfoDialogWebBrowser_Load(object sender, EventArgs e) { }
        /// <summary>
        /// Po wczytaniu strony kliknięcie nagłówka (@@marker@@) pokazuje lub chowa szczegóły
        /// (@@onclick@@), które szablon body trzyma ukryte.
        /// </summary>
        private void ido_Strona_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // If no document is available yet, the null-conditional makes both lookups null and
            // the handler returns.
            HtmlElement naglowek = ido_Strona.Document?.GetElementById("naglowek");
            HtmlElement szczegoly = ido_Strona.Document?.GetElementById("szczegoly");
            if (naglowek == null || szczegoly == null)
            {
                return;
            }
            // A style containing "none" in any letter case becomes "display: block", and any other
            // style becomes "display: none".
            naglowek.Click += (o, a) => szczegoly.Style = szczegoly.Style.IndexOf("none", StringComparison.OrdinalIgnoreCase) >= 0 ? "display: block" : "display: none";
        }
        private void ido_Szczegoly_Click(object sender, EventArgs e) => Close();
        private void ido_PrzyciskOk_Click(object sender, EventArgs e) => Close();
        /// <summary>
        /// Retry is set before Close so that a caller using ShowDialog receives Retry. The OK
        /// button and close icon leave the result unset, which a modal form reports as Cancel.
        /// </summary>
        private void ido_Przycisk_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Retry;
            Close();
        }
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never creates components, so it can be null here.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// The main panel fills the 780x253 client area with a GrayText background. The title strip
        /// sits at y 0–24, the browser at 24–200 and the button panel at 200–249, which leaves the
        /// grey showing as a 4-pixel frame.
        /// </summary>
        private void InitializeComponent()
        {
            ido_Strona = new System.Windows.Forms.WebBrowser();
            ido_Tytul = new System.Windows.Forms.Panel();
            ido_Ikona = new System.Windows.Forms.Label();
            ido_Szczegoly = new System.Windows.Forms.PictureBox();
            ido_PrzyciskOk = new System.Windows.Forms.Button();
            ido_Glowny = new System.Windows.Forms.Panel();
            ido_Panel = new System.Windows.Forms.Panel();
            ido_Przycisk1 = new System.Windows.Forms.Button();
            ido_Przycisk = new System.Windows.Forms.Button();
            ido_Tytul.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)ido_Szczegoly).BeginInit();
            ido_Glowny.SuspendLayout();
            ido_Panel.SuspendLayout();
            SuspendLayout();
            // 
            // ido_Strona
            // 
            ido_Strona.Location = new Point(4, 24);
            ido_Strona.MinimumSize = new Size(20, 20);
            ido_Strona.Name = "ido_Strona";
            ido_Strona.ScrollBarsEnabled = false;
            ido_Strona.Size = new Size(772, 176);
            ido_Strona.TabIndex = 0;
            ido_Strona.WebBrowserShortcutsEnabled = false;
            ido_Strona.DocumentCompleted += ido_Strona_DocumentCompleted;
            // 
            // ido_Tytul
            // 
            ido_Tytul.Controls.Add(ido_Ikona);
            ido_Tytul.Controls.Add(ido_Szczegoly);
            ido_Tytul.Location = new Point(4, 0);
            ido_Tytul.Name = "ido_Tytul";
            ido_Tytul.Size = new Size(773, 24);
            ido_Tytul.TabIndex = 1;
            // 
            // ido_Ikona
            // 
            ido_Ikona.AutoSize = true;
            ido_Ikona.ForeColor = System.Drawing.Color.White;
            ido_Ikona.Location = new Point(4, 5);
            ido_Ikona.MaximumSize = new Size(550, 0);
            ido_Ikona.Name = "ido_Ikona";
            ido_Ikona.Size = new Size(0, 13);
            ido_Ikona.TabIndex = 1;
            // 
            // ido_Szczegoly
            // 
            ido_Szczegoly.Cursor = Cursors.Hand;
            ido_Szczegoly.Image = MyInfoDialog.Properties.Resources.CloseButtonImage;
            ido_Szczegoly.Location = new Point(755, 3);
            ido_Szczegoly.Name = "ido_Szczegoly";
            ido_Szczegoly.Size = new Size(18, 19);
            ido_Szczegoly.TabIndex = 0;
            ido_Szczegoly.TabStop = false;
            ido_Szczegoly.Click += ido_Szczegoly_Click;
            // 
            // ido_PrzyciskOk
            // 
            ido_PrzyciskOk.Location = new Point(689, 13);
            ido_PrzyciskOk.Name = "ido_PrzyciskOk";
            ido_PrzyciskOk.Size = new Size(75, 23);
            ido_PrzyciskOk.TabIndex = 2;
            ido_PrzyciskOk.Text = "";
            ido_PrzyciskOk.UseVisualStyleBackColor = true;
            ido_PrzyciskOk.Click += ido_PrzyciskOk_Click;
            // 
            // ido_Glowny
            // 
            ido_Glowny.BackColor = SystemColors.GrayText;
            ido_Glowny.Controls.Add(ido_Panel);
            ido_Glowny.Controls.Add(ido_Tytul);
            ido_Glowny.Controls.Add(ido_Strona);
            ido_Glowny.Dock = DockStyle.Fill;
            ido_Glowny.Location = new Point(0, 0);
            ido_Glowny.Name = "ido_Glowny";
            ido_Glowny.Size = new Size(780, 253);
            ido_Glowny.TabIndex = 4;
            // 
            // ido_Panel
            // 
            ido_Panel.BackColor = System.Drawing.Color.White;
            ido_Panel.Controls.Add(ido_Przycisk);
            ido_Panel.Controls.Add(ido_Przycisk1);
            ido_Panel.Controls.Add(ido_PrzyciskOk);
            ido_Panel.Location = new Point(4, 200);
            ido_Panel.Name = "ido_Panel";
            ido_Panel.Size = new Size(772, 49);
            ido_Panel.TabIndex = 4;
            // 
            // ido_Przycisk1
            // 
            ido_Przycisk1.ForeColor = Color.FromArgb(192, 0, 0);
            ido_Przycisk1.Image = MyInfoDialog.Properties.Resources.pomoc;
            ido_Przycisk1.ImageAlign = ContentAlignment.MiddleLeft;
            ido_Przycisk1.Location = new Point(20, 13);
            ido_Przycisk1.Name = "ido_Przycisk1";
            ido_Przycisk1.Size = new Size(71, 23);
            ido_Przycisk1.TabIndex = 3;
            ido_Przycisk1.Text = "Pomoc";
            ido_Przycisk1.TextAlign = ContentAlignment.MiddleRight;
            ido_Przycisk1.UseVisualStyleBackColor = true;
            ido_Przycisk1.Visible = false;
            // 
            // ido_Przycisk
            // 
            ido_Przycisk.BackColor = Color.FromArgb(192, 0, 0);
            ido_Przycisk.FlatStyle = FlatStyle.Flat;
            ido_Przycisk.ForeColor = System.Drawing.Color.White;
            ido_Przycisk.ImageAlign = ContentAlignment.MiddleLeft;
            ido_Przycisk.Location = new Point(337, 13);
            ido_Przycisk.Name = "ido_Przycisk";
            ido_Przycisk.Size = new Size(119, 23);
            ido_Przycisk.TabIndex = 4;
            ido_Przycisk.Text = "OK";
            ido_Przycisk.TextAlign = ContentAlignment.MiddleRight;
            ido_Przycisk.UseVisualStyleBackColor = false;
            ido_Przycisk.Visible = false;
            ido_Przycisk.Click += ido_Przycisk_Click;
            // 
            // InfoDialogWebBrowser
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            ClientSize = new Size(780, 253);
            Controls.Add(ido_Glowny);
            FormBorderStyle = FormBorderStyle.None;
            Name = "InfoDialogWebBrowser";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "InfoDialogWebBrowser";
            Load += InfoDialogWebBrowser_Load;
            ido_Tytul.ResumeLayout(false);
            ido_Tytul.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)ido_Szczegoly).EndInit();
            ido_Glowny.ResumeLayout(false);
            ido_Panel.ResumeLayout(false);
            ResumeLayout(false);
        }
        /// <summary>
        /// Nothing shown assigns this field, so it stays null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.WebBrowser ido_Strona;
        private System.Windows.Forms.Panel ido_Tytul;
        private System.Windows.Forms.PictureBox ido_Szczegoly;
        private System.Windows.Forms.Button ido_PrzyciskOk;
        private System.Windows.Forms.Button ido_Przycisk1;
        private System.Windows.Forms.Panel ido_Glowny;
        private System.Windows.Forms.Panel ido_Panel;
        private System.Windows.Forms.Label ido_Ikona;
        private System.Windows.Forms.Button ido_Przycisk;
    }
}
