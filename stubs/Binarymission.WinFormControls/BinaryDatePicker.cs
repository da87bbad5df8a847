// Stand-in for Binarymission.WinFormControls.BinaryDatePicker, a third-party date picker that no
// package registry serves. Only what this program calls: a date control whose Value is the chosen
// DateTime, or DBNull when no date is set (its check box cleared).
using System;
using System.Windows.Forms;

namespace Binarymission.WinFormControls
{
	public class BinaryDatePicker : DateTimePicker
	{
		public BinaryDatePicker()
		{
			this.ShowCheckBox = true;
			this.Checked = false;
		}

		public new object Value
		{
			get { return this.Checked ? (object)base.Value : DBNull.Value; }
			set
			{
				if (value is DateTime)
				{
					base.Value = (DateTime)value;
					this.Checked = true;
				}
				else
				{
					this.Checked = false;
				}
			}
		}
	}
}
