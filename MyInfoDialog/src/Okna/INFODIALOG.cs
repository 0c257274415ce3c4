/*
 * Builds and runs a modal message box with a title, message text, optional collapsible details and
 * Yes/No/Cancel buttons, and reports the user's choice through DialogResult. The constructor first
 * calls the runtime helper and InitializeComponent, then lets the DialogKind value pick the icon,
 * title, button texts and start position. After that it decides whether the details area is
 * offered. Clicking the details label toggles the read-only rich text box, and each button handler
 * sets DialogResult and closes the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MyInfoDialog.Enums;
using Localization;
using ApplicationInit;
using ApplicationBootstrap;

namespace MyInfoDialog.Okna
{
    /// <summary>
    /// Dostosowana kontrolka do wyświetlania komunikatu użytkownikowi
    /// </summary>
    public class InfoDialog : Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label szczegolyLabel;
        private System.Windows.Forms.RichTextBox szczegolyRichTextBox;
        private System.Windows.Forms.Button takButton;
        private System.Windows.Forms.FlowLayoutPanel glownyFlowLayoutPanel;
        private System.Windows.Forms.Panel szczegolyPanel;
        private System.Windows.Forms.Label infoLabel;
        private System.Windows.Forms.FlowLayoutPanel przyciskiFlowLayoutPanel;
        private System.Windows.Forms.Button anulujButton;
        private System.Windows.Forms.Button nieButton;

        /// <summary>
        /// Konstruktor dla informatora
        /// </summary>
        /// <param name="typ">Typ informatora</param>
        /// <param name="info">Informacja dla użytkownika (pytanie)</param>
        /// <param name="szczegoly">Informacje szczegółowe</param>
        /// <param name="opcjaAnuluj">Czy chcemy umieścić przycisk anuluj dla wyboru Tak/Nie</param>
        /// <param name="tekstOk">Przekazywany jako null lub jako tekst do 'OK'</param>
        public InfoDialog(DialogKind typ, string info, string szczegoly, bool opcjaAnuluj, string tekstOk)
        {
            // Runs before InitializeComponent, so no control exists yet. The static constructor
            // has already called InitializeLibrary, because a static constructor runs before the
            // first instance is built.
            InitializeRuntime();
            InitializeComponent();
            // Pobierz przekazane parametry
            switch (typ)
            {
                // Each case sets the icon and title through a helper. The CENTERPARENT cases
                // differ from their plain counterparts only by overriding the CenterScreen
                // position that InitializeComponent set, so that call must come first.
                case DialogKind.INFORMACJA:
                    //Ustaw parametry infordmatora
                    Informacja(tekstOk);
                    //Ustaw ikonę
                    this.Icon = (Icon)GetInfoIcon();
                    break;

                // Pytanie does not hide nieButton, so a question offers Yes and No, plus Cancel
                // when opcjaAnuluj is true.
                case DialogKind.PYTANIE:
                    //Ustaw ikonę
                    this.Icon = (Icon)GetQuestionIcon();
                    this.Pytanie();
                    break;

                case DialogKind.ERROR:
                    //Ustaw ikonę 
                    this.Icon = Properties.Resources.error;
                    //Ustaw parametry infordmatora
                    this.Blad(tekstOk);
                    break;

                case DialogKind.INFORMACJACENTERPARENT:
                    //Ustaw Centrum ekranu aplikacji przodka
                    this.StartPosition = FormStartPosition.CenterParent;
                    //Usnaw informację
                    this.Informacja(tekstOk);
                    this.Icon = (Icon)GetInfoIcon();
                    break;

                case DialogKind.PYTANIECENTERPARENT:
                    //Ustaw Centrum ekranu aplikacji przodka
                    this.StartPosition = FormStartPosition.CenterParent;
                    this.Icon = (Icon)GetQuestionIcon();
                    this.Pytanie();
                    break;

                case DialogKind.ERRORCENTERPARENT:
                    //Ustaw Centrum ekranu aplikacji przodka
                    this.StartPosition = FormStartPosition.CenterParent;
                    // Ustaw ikonę
                    this.Icon = Properties.Resources.error;
                    this.Blad(tekstOk);
                    break;

                default:
                    // Reached by any value with no case here, for example an integer cast to
                    // DialogKind. The exception message wraps typ's name between two resource
                    // strings.
                    throw new ArgumentOutOfRangeException(string.Concat(ResourceStrings.HYE7Ho5aQO(226), typ.ToString(), ResourceStrings.HYE7Ho5aQO(286)));
            }

            // When details exist, the toggle panel is shown and the message gains two line breaks
            // and a resource string at its end. For example, info "X" becomes "X", newline,
            // newline, hint. The rich text box itself stays hidden until the label is clicked.
            if (!string.IsNullOrEmpty(szczegoly))
            {
                this.szczegolyPanel.Visible = true;
                info = string.Concat(info, Environment.NewLine, Environment.NewLine, ResourceStrings.HYE7Ho5aQO(346));
            }
            else
            {
                this.szczegolyPanel.Visible = false;
            }

            this.infoLabel.Text = info;
            // Assigned even when null or empty. The panel is then hidden, so the box cannot be
            // opened.
            this.szczegolyRichTextBox.Text = szczegoly;
            // The designer hides Cancel. It is shown only on request, and this applies to every
            // kind, including information and error.
            this.anulujButton.Visible = opcjaAnuluj;
        }

        /// <summary>
        /// Wyświetl informator z pytaniem dla użytkownika
        /// </summary>
        private void Pytanie()
        {
            // Only the title and the Yes button text change. nieButton keeps its designer text and
            // visibility.
            this.Text = ResourceStrings.HYE7Ho5aQO(386);
            this.takButton.Text = ResourceStrings.HYE7Ho5aQO(404);
        }

        /// <summary>
        /// Wyświetl informację jako brak znaków zapytania tzn przycisk z OK.
        /// </summary>
        /// <param name="tekstOk">jeżeli null = wyświetl przycisk Ok, w przeciwnym wypadku tekst przycisku</param>
        private void Informacja(string tekstOk)
        {
            this.Text = ResourceStrings.HYE7Ho5aQO(414);
            // Hiding No leaves one confirming button, plus the optional Cancel. Its click still
            // returns DialogResult.Yes even though it reads as OK.
            this.nieButton.Visible = false;
            // Both null and empty fall back to the default resource text. Any other value is used
            // verbatim as the button label.
            if (string.IsNullOrEmpty(tekstOk))
            {
                this.takButton.Text = ResourceStrings.HYE7Ho5aQO(438);
                return;
            }

            this.takButton.Text = tekstOk;
        }

        /// <summary>
        /// Wyświetl informację o błędzie z przyciskiem OK
        /// </summary>
        /// <param name="tekstOk">Text dla przycisku OK</param>
        private void Blad(string tekstOk)
        {
            // Mirrors Informacja and differs only in the title string, so a change to the button
            // rules must be made in both methods.
            this.Text = ResourceStrings.HYE7Ho5aQO(446);
            this.nieButton.Visible = false;
            if (string.IsNullOrEmpty(tekstOk))
            {
                this.takButton.Text = ResourceStrings.HYE7Ho5aQO(438);
                return;
            }

            this.takButton.Text = tekstOk;
        }

        /// <summary>
        /// Przełącz widoczność szczegółów
        /// </summary>
        private void PrzelaczSzczegoly()
        {
            // The TopDown flow panel and the GrowAndShrink autosizing form lay out again, so the
            // window grows or shrinks by the 477x217 box.
            this.szczegolyRichTextBox.Visible = !(this.szczegolyRichTextBox.Visible);
        }

        /// <summary>
        /// Przełącz widoczność szczegółów po kliknięciu
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void szczegolyLabel_Click(object sender, EventArgs e)
        {
            PrzelaczSzczegoly();
        }

        /// <summary>
        /// Przycisk wybrania TAK
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void takButton_Click(object sender, EventArgs e)
        {
            // The designer already gives takButton DialogResult.Yes. Setting it here and closing
            // returns Yes for the information, question and error kinds alike.
            this.DialogResult = DialogResult.Yes;
            this.Close();
        }

        /// <summary>
        /// Przycisk wybrania NIE
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void nieButton_Click(object sender, EventArgs e)
        {
            // Reachable only for question kinds, because Informacja and Blad hide this button.
            this.DialogResult = DialogResult.No;
            this.Close();
        }

        /// <summary>
        /// Wyjście z okna informatora
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void anulujButton_Click(object sender, EventArgs e)
        {
            // Cancel is returned only when the caller enabled this button through opcjaAnuluj.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void InfoDialog_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Wyczyszczenie
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Only the components container is disposed here. Child controls added to Controls are
            // disposed by base.Dispose.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Rozmieszczenie kontrolek na informatorze
        /// </summary>
        private void InitializeComponent()
        {
            this.szczegolyLabel = new System.Windows.Forms.Label();
            this.takButton = new System.Windows.Forms.Button();
            this.szczegolyRichTextBox = new System.Windows.Forms.RichTextBox();
            this.glownyFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.infoLabel = new System.Windows.Forms.Label();
            this.szczegolyPanel = new System.Windows.Forms.Panel();
            this.przyciskiFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.anulujButton = new System.Windows.Forms.Button();
            this.nieButton = new System.Windows.Forms.Button();
            this.glownyFlowLayoutPanel.SuspendLayout();
            this.szczegolyPanel.SuspendLayout();
            this.przyciskiFlowLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            //
            // szczegolyLabel
            //
            this.szczegolyLabel.AutoSize = true;
            this.szczegolyLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.szczegolyLabel.Font = new System.Drawing.Font(ResourceStrings.HYE7Ho5aQO(458), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.szczegolyLabel.Location = new System.Drawing.Point(-2, 9);
            this.szczegolyLabel.Name = ResourceStrings.HYE7Ho5aQO(502);
            this.szczegolyLabel.Size = new System.Drawing.Size(147, 15);
            this.szczegolyLabel.TabIndex = 0;
            this.szczegolyLabel.Text = ResourceStrings.HYE7Ho5aQO(518);
            this.szczegolyLabel.Click += new System.EventHandler(this.szczegolyLabel_Click);
            //
            // takButton
            //
            this.takButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.takButton.AutoSize = true;
            this.takButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.takButton.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.takButton.Location = new System.Drawing.Point(231, 9);
            this.takButton.MinimumSize = new System.Drawing.Size(75, 25);
            this.takButton.Name = ResourceStrings.HYE7Ho5aQO(568);
            this.takButton.Size = new System.Drawing.Size(75, 25);
            this.takButton.TabIndex = 6;
            this.takButton.Text = ResourceStrings.HYE7Ho5aQO(404);
            this.takButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.takButton.UseVisualStyleBackColor = true;
            this.takButton.Click += new System.EventHandler(this.takButton_Click);
            //
            // szczegolyRichTextBox
            //
            this.szczegolyRichTextBox.BackColor = System.Drawing.Color.WhiteSmoke;
            this.szczegolyRichTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.szczegolyRichTextBox.Font = new System.Drawing.Font(ResourceStrings.HYE7Ho5aQO(458), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.szczegolyRichTextBox.Location = new System.Drawing.Point(3, 93);
            this.szczegolyRichTextBox.Name = ResourceStrings.HYE7Ho5aQO(590);
            this.szczegolyRichTextBox.ReadOnly = true;
            this.szczegolyRichTextBox.Size = new System.Drawing.Size(477, 217);
            this.szczegolyRichTextBox.TabIndex = 0;
            this.szczegolyRichTextBox.Text = "";
            this.szczegolyRichTextBox.Visible = false;
            //
            // glownyFlowLayoutPanel
            //
            this.glownyFlowLayoutPanel.AutoSize = true;
            this.glownyFlowLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.glownyFlowLayoutPanel.Controls.Add(this.infoLabel);
            this.glownyFlowLayoutPanel.Controls.Add(this.szczegolyPanel);
            this.glownyFlowLayoutPanel.Controls.Add(this.szczegolyRichTextBox);
            this.glownyFlowLayoutPanel.Controls.Add(this.przyciskiFlowLayoutPanel);
            this.glownyFlowLayoutPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.glownyFlowLayoutPanel.Location = new System.Drawing.Point(2, 3);
            this.glownyFlowLayoutPanel.Name = ResourceStrings.HYE7Ho5aQO(620);
            this.glownyFlowLayoutPanel.Size = new System.Drawing.Size(483, 363);
            this.glownyFlowLayoutPanel.TabIndex = 1;
            //
            // infoLabel
            //
            this.infoLabel.AutoEllipsis = true;
            this.infoLabel.AutoSize = true;
            this.infoLabel.BackColor = System.Drawing.Color.WhiteSmoke;
            this.infoLabel.Font = new System.Drawing.Font(ResourceStrings.HYE7Ho5aQO(458), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.infoLabel.Location = new System.Drawing.Point(3, 0);
            this.infoLabel.MaximumSize = new System.Drawing.Size(490, 0);
            this.infoLabel.MinimumSize = new System.Drawing.Size(477, 50);
            this.infoLabel.Name = ResourceStrings.HYE7Ho5aQO(656);
            this.infoLabel.Padding = new System.Windows.Forms.Padding(5);
            this.infoLabel.Size = new System.Drawing.Size(477, 50);
            this.infoLabel.TabIndex = 9;
            this.infoLabel.Text = ResourceStrings.HYE7Ho5aQO(656);
            //
            // szczegolyPanel
            //
            this.szczegolyPanel.Controls.Add(this.szczegolyLabel);
            this.szczegolyPanel.Location = new System.Drawing.Point(3, 53);
            this.szczegolyPanel.Name = ResourceStrings.HYE7Ho5aQO(676);
            this.szczegolyPanel.Size = new System.Drawing.Size(270, 34);
            this.szczegolyPanel.TabIndex = 8;
            //
            // przyciskiFlowLayoutPanel
            //
            this.przyciskiFlowLayoutPanel.Controls.Add(this.anulujButton);
            this.przyciskiFlowLayoutPanel.Controls.Add(this.nieButton);
            this.przyciskiFlowLayoutPanel.Controls.Add(this.takButton);
            this.przyciskiFlowLayoutPanel.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.przyciskiFlowLayoutPanel.Location = new System.Drawing.Point(3, 316);
            this.przyciskiFlowLayoutPanel.Name = ResourceStrings.HYE7Ho5aQO(714);
            this.przyciskiFlowLayoutPanel.Padding = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this.przyciskiFlowLayoutPanel.Size = new System.Drawing.Size(477, 44);
            this.przyciskiFlowLayoutPanel.TabIndex = 2;
            //
            // anulujButton
            //
            this.anulujButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.anulujButton.AutoSize = true;
            this.anulujButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.anulujButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.anulujButton.Location = new System.Drawing.Point(393, 9);
            this.anulujButton.MinimumSize = new System.Drawing.Size(75, 25);
            this.anulujButton.Name = ResourceStrings.HYE7Ho5aQO(750);
            this.anulujButton.Size = new System.Drawing.Size(81, 25);
            this.anulujButton.TabIndex = 8;
            this.anulujButton.Text = ResourceStrings.HYE7Ho5aQO(40);
            this.anulujButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.anulujButton.UseVisualStyleBackColor = true;
            this.anulujButton.Visible = false;
            this.anulujButton.Click += new System.EventHandler(this.anulujButton_Click);
            //
            // nieButton
            //
            this.nieButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.nieButton.AutoSize = true;
            this.nieButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.nieButton.DialogResult = System.Windows.Forms.DialogResult.No;
            this.nieButton.Location = new System.Drawing.Point(312, 9);
            this.nieButton.MinimumSize = new System.Drawing.Size(75, 25);
            this.nieButton.Name = ResourceStrings.HYE7Ho5aQO(778);
            this.nieButton.Size = new System.Drawing.Size(75, 25);
            this.nieButton.TabIndex = 7;
            this.nieButton.Text = ResourceStrings.HYE7Ho5aQO(800);
            this.nieButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.nieButton.UseVisualStyleBackColor = true;
            this.nieButton.Click += new System.EventHandler(this.nieButton_Click);
            //
            // InfoDialog
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(487, 408);
            this.Controls.Add(this.glownyFlowLayoutPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = ResourceStrings.HYE7Ho5aQO(810);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = ResourceStrings.HYE7Ho5aQO(834);
            this.TopMost = true;
            this.Load += new System.EventHandler(this.InfoDialog_Load);
            this.glownyFlowLayoutPanel.ResumeLayout(false);
            this.glownyFlowLayoutPanel.PerformLayout();
            this.szczegolyPanel.ResumeLayout(false);
            this.szczegolyPanel.PerformLayout();
            this.przyciskiFlowLayoutPanel.ResumeLayout(false);
            this.przyciskiFlowLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        static InfoDialog()
        {
            // Runs once, before the first instance or static member is used, so InitializeLibrary
            // precedes every InitializeRuntime call.
            InitializeLibrary();
        }

        internal static void InitializeRuntime()
        {
            InitHelper.duiIj5Szk2vNM();
        }

        /// <summary>
        /// Returns object, so every caller casts the result back to Icon.
        /// </summary>
        internal static object GetInfoIcon()
        {
            return Properties.Resources.info;
        }

        internal static object GetQuestionIcon()
        {
            return Properties.Resources.question;
        }

        internal static void InitializeLibrary()
        {
            BootstrapHelper.kLjw4iIsCLsZtxc4lksN0j();
        }
    }
}
