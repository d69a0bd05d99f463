/*
 * Program entry that builds the window for one exam module and puts each of its pages in a tab. It
 * binds the record and shows its defaults, then adds a preview button that renders the report.
 * Values move between pages and record only twice: SetData at start and GetData on each preview
 * click.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Lormebex.Common;
using Lormebex.KrokOdbyt;
using Lormebex.Printing;

namespace Lormebex
{
	public class MainForm : Form
	{
		private readonly AbstractModule module;

		public MainForm()
		{
			// stand-in for the program's sign-in: the OS account signs the report
			User.Current = new User(Environment.UserName);
			module = new KrokOdbytModule();
			Text = module.ToString();
			Size = new Size(760, 640);

			TabControl zakladki = new TabControl { Dock = DockStyle.Fill };
			Control[] pages = module.Control.GetPages();
			string[] names = module.Control.GetNames();
			// pages and names are paired by index.
			for (int i = 0; i < pages.Length; i++)
			{
				TabPage tab = new TabPage(names[i]);
				pages[i].Dock = DockStyle.Fill;
				tab.Controls.Add(pages[i]);
				zakladki.TabPages.Add(tab);
			}
			((IDataControl)module.Control).ConnectData(module.Data);
			// This runs after ConnectData has bound the record to the pages, and it fills them
			// with the record's defaults.
			module.SetData();

			Button podglad = new Button { Text = "Podgląd", Dock = DockStyle.Bottom };
			podglad.Click += delegate
			{
				module.GetData();
				Form okno = new Form { Text = "Podgląd", BackColor = Color.White, Size = new Size(700, 900) };
				// The report is redrawn on every paint from the record as it stood at the click,
				// inset 40 px on each side.
				okno.Paint += (sender, e) => module.Data.FillRender(new Render(e.Graphics, new RectangleF(40, 40, okno.ClientSize.Width - 80, okno.ClientSize.Height - 80)));
				okno.Show(this);
			};
			Controls.Add(zakladki);
			Controls.Add(podglad);
			FormClosed += delegate { module.Dispose(true); };
		}

		[STAThread]
		public static void Main()
		{
			Application.Run(new MainForm());
		}
	}
}
