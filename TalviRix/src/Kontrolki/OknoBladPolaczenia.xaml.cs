/*
 * Builds a connection-error control whose label is filled right after the XAML components load,
 * showing the internet connection error text from the error resources.
 */
using System.Windows;
using System.Windows.Controls;
using Nordazo.Szyfrowanie;
using System.Net.NetworkInformation;
using TalviRix.Teksty.Bledy;
namespace TalviRix.Kontrolki
{
    /// <summary>
    /// Interaction logic for OknoBladPolaczenia.xaml
    /// </summary>
    public partial class OknoBladPolaczenia : UserControl
    {
        public OknoBladPolaczenia()
        {
            InitializeComponent();
            label1.Content = Inne.BladPolaczenieInternetowe;
        }
    }
}
