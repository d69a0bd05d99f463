/*
 * Third tab, where each row is a label or check box beside its control, ending with a multiline
 * comment and a combo for the signer. The check boxes are values as well as row labels, and the
 * report tests show that unchecking ObszarCheck or a Widoczny box drops that part of the report.
 */
using System.Windows.Forms;
using Lormebex.Common;

namespace Lormebex.KrokOdbyt
{
	public class Page3 : UserControl
	{
		public CheckBox ObszarCheck = new CheckBox { Text = "Obszar zaburzeń unaczynienia - lokalizacja:", AutoSize = true };
		public TextBox ObszarLok = new TextBox { Width = 250 };
		public TextBox ObszarX = new TextBox();
		public TextBox ObszarY = new TextBox();
		public TextBox ObszarZ = new TextBox();
		public TextBox ObszarKoment = new TextBox { Width = 250 };
		public CheckBox LewyWidoczny = new CheckBox { Text = "Nasieniowód lewy widoczny - średnica [mm]:", AutoSize = true };
		public TextBox LewySrednica = new TextBox();
		public CheckBox PrawyWidoczny = new CheckBox { Text = "Nasieniowód prawy widoczny - średnica [mm]:", AutoSize = true };
		public TextBox PrawySrednica = new TextBox();
		public TextBox LewyDlugosc = new TextBox();
		public TextBox LewySzerokosc = new TextBox();
		public TextBox LewyStruktura = new TextBox { Width = 250 };
		public TextBox PrawyDlugosc = new TextBox();
		public TextBox PrawySzerokosc = new TextBox();
		public TextBox PrawyStruktura = new TextBox { Width = 250 };
		public FlowLayoutPanel PrzewodGroup = PageLayout.RadioGroup("widoczny", "niewidoczny");
		public TextBox Koment = new TextBox { Width = 250, Height = 60, Multiline = true };
		/// <summary>
		/// Not filled here; the tests expect it to show the user's name once the module has
		/// started.
		/// </summary>
		public ComboBox BadanieWykonalCombo = new ComboBox { Width = 250 };

		public Page3()
		{
			PageLayout.Fill(this,
				ObszarCheck, ObszarLok,
				"wielkość X [mm]:", ObszarX,
				"wielkość Y [mm]:", ObszarY,
				"wielkość Z [mm]:", ObszarZ,
				"komentarz:", ObszarKoment,
				LewyWidoczny, LewySrednica,
				PrawyWidoczny, PrawySrednica,
				"Pęcherzyk nasienny lewy - długość [mm]:", LewyDlugosc,
				"szerokość [mm]:", LewySzerokosc,
				"opis struktury:", LewyStruktura,
				"Pęcherzyk nasienny prawy - długość [mm]:", PrawyDlugosc,
				"szerokość [mm]:", PrawySzerokosc,
				"opis struktury:", PrawyStruktura,
				"Przewód wytryskowy:", PrzewodGroup,
				"Komentarz:", Koment,
				"Badanie wykonał:", BadanieWykonalCombo);
		}
	}
}
