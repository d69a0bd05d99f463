/*
 * Editor for a single lesion, shared by every item in the list; its three echo options map to the
 * values 1 to 3 in that order.
 */
using System.Windows.Forms;
using Lormebex.Common;

namespace Lormebex.KrokOdbyt
{
	public class ZmianaKrokControl : UserControl
	{
		public TextBox Lokalizacja = new TextBox { Width = 250 };
		public TextBox X = new TextBox();
		public TextBox Y = new TextBox();
		public FlowLayoutPanel EchoGroup = PageLayout.RadioGroup("hipoechogeniczna", "hiperechogeniczna", "izoechogeniczna");

		public ZmianaKrokControl()
		{
			AutoSize = true;
			PageLayout.Fill(this, "lokalizacja:", Lokalizacja, "wielkość X [mm]:", X, "wielkość Y [mm]:", Y, "echogeniczność:", EchoGroup);
		}
	}
}
