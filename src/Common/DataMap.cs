using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace Lormebex.Common
{
	/// <summary>
	/// Binds record keys to controls as pairs of closures. Get copies every control into the record
	/// and Set copies the record into every control, both in registration order, and the type
	/// argument chooses the conversion.
	/// </summary>
	public class DataMap
	{
		private readonly AbstractDataModule module;
		private readonly List<Action> gets = new List<Action>();
		private readonly List<Action> sets = new List<Action>();

		public DataMap(AbstractDataModule module)
		{
			this.module = module;
		}

		public void Register(string key, Control control, Type type)
		{
			if (type == typeof(double))
			{
				// A comma counts as a decimal point, and unreadable text stores 0: "41,5" and
				// "41.5" both give 41.5, while "abc" gives 0.
				gets.Add(() => module[key] = ReadDouble(control.Text));
				sets.Add(() => control.Text = module.GetDouble(key).ToString(AbstractDataModule.INV));
			}
			else if (type == typeof(bool))
			{
				// The control must be a CheckBox, or the cast throws.
				CheckBox box = (CheckBox)control;
				gets.Add(() => module[key] = box.Checked);
				sets.Add(() => box.Checked = module.GetBool(key));
			}
			else if (type == typeof(RadioButton))
			{
				// control is the group panel, and only its RadioButton children count, so a
				// TextBox placed inside the group is skipped. The value is the 1-based position of
				// the checked button, or 0 if none is checked; Set with 0 unchecks all of them.
				List<RadioButton> buttons = control.Controls.OfType<RadioButton>().ToList();
				gets.Add(() => module[key] = buttons.FindIndex(b => b.Checked) + 1);
				sets.Add(() => buttons.ForEach(b => b.Checked = buttons.IndexOf(b) + 1 == module.GetInt(key)));
			}
			else
			{
				gets.Add(() => module[key] = control.Text);
				sets.Add(() => control.Text = module.GetString(key));
			}
		}

		public void Register(string key, DataListSelector selector, Type itemType, Control itemControl)
		{
			// The parent's Get and Set also save and show the selector's current item.
			gets.Add(selector.SaveCurrent);
			sets.Add(selector.ShowCurrent);
		}

		public void Get()
		{
			gets.ForEach(a => a());
		}

		public void Set()
		{
			sets.ForEach(a => a());
		}

		private static double ReadDouble(string text)
		{
			double value;
			double.TryParse(text.Replace(',', '.'), NumberStyles.Float, AbstractDataModule.INV, out value);
			return value;
		}
	}
}
