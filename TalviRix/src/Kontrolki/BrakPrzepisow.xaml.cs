using System.Windows.Controls;

namespace TalviRix.Kontrolki
{
    /// <summary>
    /// Informacja, że w książce kucharskiej nie ma przepisów (CookingAfterHours, OknoKsiazkaKucharska).
    /// </summary>
    public partial class BrakPrzepisow : UserControl
    {
        public BrakPrzepisow()
        {
            InitializeComponent();
        }
    }
}
