using System.Windows;
using System.Windows.Controls;

namespace TalviRix.Kontrolki
{
    /// <summary>
    /// Interaction logic for CommentsAlert.xaml
    /// </summary>
    public partial class CommentsAlert : UserControl
    {
        /// <summary>
        /// Only loads the notice layout; the control holds no state or behaviour.
        /// </summary>
        public CommentsAlert()
        {
            InitializeComponent();
        }
    }
}
