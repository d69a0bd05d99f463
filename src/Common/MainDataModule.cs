/*
 * Base record for an exam report that adds the patient and the exam date, both read from and
 * written to a Page1. Each report starts with the name from NazwaBadania in bold, then the
 * patient, the date and a blank line.
 */
using System;
using System.Windows.Forms;
using Lormebex.Printing;

namespace Lormebex.Common
{
	public abstract class MainDataModule : AbstractDataModule
	{
		public static readonly string PACJENT_KEY = "pacjent";
		public static readonly string DATA_KEY = "data";

		protected string name;

		public abstract string NazwaBadania();

		public override void Initialize()
		{
			base.Initialize();
			this[PACJENT_KEY] = "";
			this[DATA_KEY] = DateTime.Today;
		}

		public override void GetData(Control control)
		{
			Page1 p = control as Page1;
			// Any page other than Page1 is left to overrides.
			if (p == null)
				return;
			this[PACJENT_KEY] = p.Pacjent.Text;
			this[DATA_KEY] = p.DataBadania.Value.Date;
		}

		public override void SetData(Control control)
		{
			Page1 p = control as Page1;
			if (p == null)
				return;
			p.Pacjent.Text = GetString(PACJENT_KEY);
			p.DataBadania.Value = (DateTime)this[DATA_KEY];
		}

		public override Render FillRender(Render render)
		{
			render.Font(Render.DefaultBoldFont);
			render.Write(NazwaBadania());
			render.NewLine();
			render.Font(Render.DefaultFont);
			render.Write("Pacjent: " + GetString(PACJENT_KEY));
			render.NewLine();
			// Day, month and four-digit year separated by dots, whatever the machine culture is.
			render.Write("Data badania: " + ((DateTime)this[DATA_KEY]).ToString("dd.MM.yyyy", INV));
			render.NewLine();
			render.NewLine();
			return render;
		}
	}
}
