/*
 * First tab, holding the patient name and exam date; MainDataModule reads these public fields
 * directly.
 */
using System.Windows.Forms;

namespace Lormebex.Common
{
	public class Page1 : UserControl
	{
		public TextBox Pacjent = new TextBox { Width = 250 };
		public DateTimePicker DataBadania = new DateTimePicker { Format = DateTimePickerFormat.Short };

		public Page1()
		{
			PageLayout.Fill(this, "Pacjent:", Pacjent, "Data badania:", DataBadania);
		}
	}
}
