/*
 * Holds one entry of a page-number list: the text shown on its button and whether it is the
 * current page. Both values are set by the constructor and can be changed afterwards.
 */
using System.Web;
using System.Windows;

namespace TalviRix.Klasy
{
    /// <summary>
	/// Page number for button's content
	/// </summary>
	public class NumberPage
	{
        private string _number;
        private bool _isSelected;

        public string Number { get => _number; set => _number = value; }
        public bool IsSelected { get => _isSelected; set => _isSelected = value; }

        public NumberPage(string number, bool isSelected)
		{
            Number = number;
            IsSelected = isSelected;
		}
	}
}
