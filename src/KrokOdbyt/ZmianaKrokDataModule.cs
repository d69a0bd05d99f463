/*
 * One list item, holding a location, two sizes and an echo choice. It binds these to a
 * ZmianaKrokControl and prints them as one report line.
 */
using System.Windows.Forms;
using Lormebex.Common;
using Lormebex.Printing;

namespace Lormebex.KrokOdbyt
{
	public class ZmianaKrokDataModule : AbstractDataModule
	{
		public static readonly string LOK_KEY = "lok";
		public static readonly string X_KEY = "x";
		public static readonly string Y_KEY = "y";
		public static readonly string ECHO_KEY = "echo";

		public override void Initialize()
		{
			base.Initialize();
			this[LOK_KEY] = "";
			this[X_KEY] = 0.0;
			this[Y_KEY] = 0.0;
			// New items start with the first echo option checked.
			this[ECHO_KEY] = 1;
		}

		public override DataMap GetDataMap(Control control)
		{
			DataMap d = new DataMap(this);
			// Any other control type throws InvalidCastException.
			ZmianaKrokControl c = (ZmianaKrokControl)control;
			d.Register(LOK_KEY, c.Lokalizacja, typeof(string));
			d.Register(X_KEY, c.X, typeof(double));
			d.Register(Y_KEY, c.Y, typeof(double));
			d.Register(ECHO_KEY, c.EchoGroup, typeof(RadioButton));
			return d;
		}

		public override Render FillRender(Render render)
		{
			render.Write("lokalizacja: " + GetString(LOK_KEY));
			// Non-breaking spaces keep each number, unit and x together, because Render breaks
			// only at ordinary spaces. Sizes 6.5 and 4 print "6.5 mm x 4 mm" as one unbreakable
			// word.
			render.Write(", wielkość: " + GetDouble(X_KEY).ToString(INV) + "\u00A0mm\u00A0x\u00A0" + GetDouble(Y_KEY).ToString(INV) + "\u00A0mm");
			// A value outside 1 to 3, such as 0 when nothing was checked, prints no echo text.
			int echo = GetInt(ECHO_KEY);
			if (echo == 1)
				render.Write(", hipoechogeniczna");
			if (echo == 2)
				render.Write(", hiperechogeniczna");
			if (echo == 3)
				render.Write(", izoechogeniczna");
			render.NewLine();
			return render;
		}
	}
}
