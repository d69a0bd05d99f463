/*
 * Builds a KrokOdbytControl and a KrokOdbytDataModule and initializes the data at once. GetData
 * and SetData cast the control field to KrokOdbytControl and pass all three pages to the data
 * module in one array.
 */
using System.Windows.Forms;
using Lormebex.Common;

namespace Lormebex.KrokOdbyt
{
	public class KrokOdbytModule : AbstractModule
	{
		public KrokOdbytModule()
		{
			Control = new KrokOdbytControl();
			Data = new KrokOdbytDataModule();

			Data.Initialize();
		}

		#region AbstractModule member implementation
		public override void GetData()
		{
			KrokOdbytControl c = (KrokOdbytControl)this.control;
			data.GetData(new Control[]{c.Page1, c.Page2, c.Page3});
		}

		public override void SetData()
		{
			KrokOdbytControl c = (KrokOdbytControl)this.control;
			data.SetData(new Control[]{c.Page1, c.Page2, c.Page3});
		}

		public override string ToString()
		{
			return "Gruczoł krokowy - badanie przezodbytnicze";
		}

		/// <summary>
		/// Only the first child of the control is disposed before the data reference is cleared,
		/// and the finally block runs base.Dispose even if that throws.
		/// </summary>
		public override void Dispose(bool disposing)
		{
			try
			{
				if (((Control)control).Controls != null && ((Control)control).Controls.Count>0)
					((Control)control).Controls[0].Dispose();
				this.data = null;
			}
			finally
			{
				base.Dispose(disposing);
			}
		}
		#endregion
	}
}
