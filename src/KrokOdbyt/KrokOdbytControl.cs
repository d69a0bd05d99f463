/*
 * Holds three page controls and hands them out through GetPages, with display titles from GetNames
 * in matching order. ConnectData links the second page's selector to the list that the data module
 * stores under KrokOdbytDataModule.ZMIANY_KEY.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Lormebex.Printing;
using Lormebex.Common;

namespace Lormebex.KrokOdbyt
{
	public class KrokOdbytControl : UserControl, IAbstractControl, IDataControl
	{
		private System.ComponentModel.Container components = null;
		//page
		public Lormebex.Common.Page1 Page1;
		public Page2 Page2;
		public Page3 Page3;
		//end of page
		public KrokOdbytControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

            //page
            Page1 = new Lormebex.Common.Page1();
			this.Page2 = new Page2();
			this.Page3 = new Page3();
			//end of page

		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}


		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// KrokOdbytControl
			// 
			this.Name = "KrokOdbytControl";
			this.Size = new System.Drawing.Size(500, 273);
			this.ResumeLayout(false);

		}

		#region IAbstractControl Members

		/// <summary>
		/// The order here must match GetNames index by index, because callers pair each page with
		/// the title at the same position. Each call returns a new array.
		/// </summary>
		public Control[] GetPages()
		{
			return new Control[]{Page1, Page2, Page3};
		}

		public string[] GetNames()
		{
			return new string[]{"Dane badania", "USG gruczołu krokowego przezodbytnicze I", "USG gruczołu krokowego przezodbytnicze II"};
		}

		#endregion
		#region IDataControl Members
		/// <summary>
		/// Page2 must already exist, which the constructor ensures. The cast throws
		/// InvalidCastException if the entry under ZMIANY_KEY is not a DataList.
		/// </summary>
		public void  ConnectData(AbstractDataModule data)
		{
			this.Page2.ZmianaSelector.Connect(this.Page2.Zmiana, typeof(ZmianaKrokDataModule), data, (DataList)data[KrokOdbytDataModule.ZMIANY_KEY]);
		}
		#endregion

		private void toolStripContainer1_TopToolStripPanel_Click(object sender, EventArgs e)
		{

		}

    }
}
