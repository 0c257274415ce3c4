/*
 * Code-behind for a fixed-size progress form with a cancel button; its controls come from
 * InitializeComponent.
 */
using System;
using System.Windows.Forms;
using MyInfoDialog.Properties;

namespace MyInfoDialog.Okna
{
    public partial class PostepOperacji : Form
    {
        public PostepOperacji()
        {
            // Creates the controls and wires btnAnuluj's Click to btnAnuluj_Click.
            InitializeComponent();
        }

        private void btnAnuluj_Click(object sender, EventArgs e)
        {
             
        }
    }
}
