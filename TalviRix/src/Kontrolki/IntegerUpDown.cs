using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Text.RegularExpressions;

namespace TalviRix.Kontrolki
{
    public class IntegerUpDown : Xceed.Wpf.Toolkit.IntegerUpDown
    {
        public IntegerUpDown()
            : base()
        {
           // Pasting does not raise PreviewTextInput, so it needs its own handler to enforce the
           // same rules as typing.
           DataObject.AddPastingHandler(this, new DataObjectPastingEventHandler(IntegerUpDown_DataPasting));
        }
 
        private void IntegerUpDown_DataPasting(object sender, DataObjectPastingEventArgs e)
        {
            // Allow ONLY text values
            string pastedText = string.Empty;
            if (e.DataObject != null)
            {
                // Non-text clipboard content becomes an empty string, which then fails the numeric
                // check and cancels the paste.
                pastedText = e.DataObject.GetData(typeof(string)) as string;
                if (pastedText == null)
                {
                    pastedText = string.Empty;
                }
            }
 
            // Validate the pasted text
            if (!this.ValidateTextInput(pastedText, this.Minimum, this.Maximum, e.OriginalSource as Xceed.Wpf.Toolkit.WatermarkTextBox))
            {
                // Cancelling drops the entire paste; nothing is partially inserted.
                e.CancelCommand();
            }
        }
 
        protected override void OnPreviewTextInput(TextCompositionEventArgs e)
        {
            // Validate the typed input
            if (!this.ValidateTextInput(e.Text, this.Minimum, this.Maximum, e.OriginalSource as Xceed.Wpf.Toolkit.WatermarkTextBox))
            {
                // Marking the input handled stops the character from reaching the text box.
                e.Handled = true;
                return;
            }
 
            // Call the base method if the text is valid
            base.OnPreviewTextInput(e);
        }
 
        private bool ValidateTextInput(string inputText, int? minVal, int? maxVal, Xceed.Wpf.Toolkit.WatermarkTextBox textBox)
        {
            bool retVal = true;
 
            // Rejected here, the range check never runs.
            if (!this.IsTextNumeric(inputText) && !(inputText == "-" && (minVal == null || minVal < 0)))
            {
                retVal = false;
            }
 
            // The range is checked only when the source is the toolkit's text box; from any other
            // source, passing the digit check is enough.
            if (retVal && textBox != null)
            {
                // Validate against min and max only if the text input by the user is valid
                string checkString = string.Empty;
 
                // Check the entire text of the TextBox, w.r.t. ITS text selection - in case
                // some text is selected
                if (textBox.SelectionLength == 0)
                {
                    // Builds the text as it would look after inserting at the caret, e.g. "12"
                    // with caret at 1 and input "5" gives "152".
                    checkString = (this.Text ?? string.Empty).Insert(textBox.SelectionStart, inputText);
                }
                else
                {
                    // With a selection, the new input replaces the selected part of the text.
                    checkString = (this.Text ?? string.Empty).Remove(textBox.SelectionStart, textBox.SelectionLength).Insert(textBox.SelectionStart, inputText);
                }
 
                int checkVal = 0;
                // Text that does not parse as an int, including values beyond int range, is
                // rejected.
                if (int.TryParse(checkString, out checkVal))
                {
                    // A null Minimum or Maximum leaves that side unbounded.
                    if (maxVal != null && maxVal < checkVal)
                    {
                        retVal = false;
                    }
 
                    if (retVal && minVal != null && minVal > checkVal && checkVal < 0)
                    {
                        retVal = false;
                    }
                }
                else if (checkString != "-")
                {
                    retVal = false;
                }
            }
            return retVal;
        }
 
        private bool IsTextNumeric(string text)
        {
            // Check if the given text is numeric or not
            Regex regex = new Regex(@"\d");
 
            // Passes when the text contains at least one digit anywhere, not only when every
            // character is a digit.
            return regex.IsMatch(text);
        }
    }
}
