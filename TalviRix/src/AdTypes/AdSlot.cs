namespace AdTypes
{
	/// <summary>
	/// Holds one control with its text label, both given when the slot is made.
	/// </summary>
	class AdSlot
	{
		System.Windows.Controls.Control control;

		string label;

		public AdSlot(System.Windows.Controls.Control control, string label)
		{
			this.control = control;
			this.label = label;
		}

		public System.Windows.Controls.Control GetControl()
		{
			return control;
		}

		public void SetControl(System.Windows.Controls.Control value)
		{
			control = value;
		}

		public string GetLabel()
		{
			return label;
		}

		public void SetLabel(string value)
		{
			label = value;
		}
	}
}
