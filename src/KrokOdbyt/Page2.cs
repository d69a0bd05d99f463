/*
 * Second tab, holding size fields, four radio groups and a list of lesions. The lesions are edited
 * one at a time in Zmiana while ZmianaSelector moves between them.
 */
using System.Windows.Forms;
using Lormebex.Common;

namespace Lormebex.KrokOdbyt
{
	public class Page2 : UserControl
	{
		public TextBox Szer = new TextBox();
		public TextBox Grub = new TextBox();
		public TextBox Dlug = new TextBox();
		public TextBox Objetosc = new TextBox();
		public FlowLayoutPanel BudowaGroup = PageLayout.RadioGroup("symetryczna", "niesymetryczna", "inna:");
		public TextBox Budowa = new TextBox();
		public FlowLayoutPanel JednorodnaGroup = PageLayout.RadioGroup("jednorodna", "niejednorodna");
		public FlowLayoutPanel EchoGroup = PageLayout.RadioGroup("normoechogeniczna", "hiperechogeniczna", "hipoechogeniczna");
		public FlowLayoutPanel PodatnoscGroup = PageLayout.RadioGroup("obecna", "nieobecna");
		public TextBox Podatnosc = new TextBox();
		public CheckBox ZmianaCheck = new CheckBox { Text = "Zmiany ogniskowe", AutoSize = true };
		public DataListSelector ZmianaSelector = new DataListSelector();
		public ZmianaKrokControl Zmiana = new ZmianaKrokControl();

		public Page2()
		{
			// The text boxes go after the radios, so each sits beside its group's last option.
			// DataMap counts only RadioButton children, so the boxes do not shift the option
			// numbers.
			BudowaGroup.Controls.Add(Budowa);
			PodatnoscGroup.Controls.Add(Podatnosc);
			// ZmianaCheck and the selector share one row; the empty string puts a blank label
			// first so the editor lands in the value column.
			PageLayout.Fill(this,
				"Szerokość [mm]:", Szer,
				"Grubość [mm]:", Grub,
				"Długość (wymiar szczyt-podstawa) [mm]:", Dlug,
				"Objętość [mm³]:", Objetosc,
				"Budowa:", BudowaGroup,
				"Echostruktura strefy obwodowej:", JednorodnaGroup,
				"Echostruktura strefy centralnej i przejściowej:", EchoGroup,
				"Podatność na ucisk strefy obwodowej:", PodatnoscGroup,
				ZmianaCheck, ZmianaSelector,
				"", Zmiana);
		}
	}
}
