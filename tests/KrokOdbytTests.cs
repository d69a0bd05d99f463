/*
 * xUnit tests that drive the exam module through its pages as a user would, then check stored
 * values, the selector and the rendered report text. Render's wrapping is checked in pixels.
 * Started repeats the startup binding without a window, and Report pulls the pages into the record
 * before rendering.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Lormebex.Common;
using Lormebex.KrokOdbyt;
using Lormebex.Printing;
using Xunit;

namespace Lormebex.Tests
{
	public class KrokOdbytTests
	{
		public KrokOdbytTests()
		{
			// A fixed signer makes the report's signature line predictable.
			User.Current = new User("lek. Jan Nowak");
		}

		[Fact]
		public void StartShowsTheThreeTabsWithTheDefaults()
		{
			using (MainForm form = new MainForm())
			{
				Assert.Equal("Gruczoł krokowy - badanie przezodbytnicze", form.Text);
				TabControl tabs = form.Controls.OfType<TabControl>().Single();
				Assert.Equal(new[] { "Dane badania", "USG gruczołu krokowego przezodbytnicze I", "USG gruczołu krokowego przezodbytnicze II" }, tabs.TabPages.Cast<TabPage>().Select(t => t.Text));
				Page2 page2 = (Page2)tabs.TabPages[1].Controls[0];
				Page3 page3 = (Page3)tabs.TabPages[2].Controls[0];
				Assert.True(Radio(page2.BudowaGroup, 1).Checked);
				// These defaults come from SetData at start: the first structure option and both
				// Widoczny boxes are checked.
				Assert.True(page3.LewyWidoczny.Checked && page3.PrawyWidoczny.Checked);
				Assert.Equal(Environment.UserName, page3.BadanieWykonalCombo.Text);
			}
		}

		[Fact]
		public void ValuesTypedOnThePagesReachTheDataAndComeBack()
		{
			KrokOdbytModule module = Started();
			KrokOdbytControl c = (KrokOdbytControl)module.Control;
			c.Page1.DataBadania.Value = new DateTime(2026, 3, 4);
			// Comma and dot both parse, while "abc" is unreadable and stores 0.
			c.Page2.Szer.Text = "41,5";
			c.Page2.Grub.Text = "30.5";
			c.Page2.Dlug.Text = "abc";
			Radio(c.Page2.EchoGroup, 3).Checked = true;
			c.Page3.ObszarCheck.Checked = true;
			module.GetData();
			Assert.Equal(41.5, module.Data[KrokOdbytDataModule.SZER_KEY]);
			Assert.Equal(30.5, module.Data[KrokOdbytDataModule.GRUB_KEY]);
			Assert.Equal(0.0, module.Data[KrokOdbytDataModule.DLUG_KEY]);

			KrokOdbytModule fresh = Started();
			// Sharing the record with a fresh module tests the way back through SetData. Doubles
			// return in invariant form, so 41,5 shows as 41.5.
			fresh.Data = module.Data;
			fresh.SetData();
			c = (KrokOdbytControl)fresh.Control;
			Assert.Equal(new DateTime(2026, 3, 4), c.Page1.DataBadania.Value);
			Assert.Equal("41.5", c.Page2.Szer.Text);
			Assert.Equal(new[] { false, false, true }, c.Page2.EchoGroup.Controls.OfType<RadioButton>().Select(b => b.Checked));
			Assert.True(c.Page3.ObszarCheck.Checked);
		}

		[Fact]
		public void LesionsAddedThroughTheSelectorAreNumberedInTheReportUntilTheLastIsRemoved()
		{
			KrokOdbytModule module = Started();
			Page2 p = ((KrokOdbytControl)module.Control).Page2;
			p.ZmianaCheck.Checked = true;
			AddLesion(p, "strefa obwodowa lewa", "6,5", 1);
			AddLesion(p, "płat prawy", "3", 2);
			AddLesion(p, "strefa przejściowa", "8", 3);
			// Three adds leave current at 3; two steps back and one forward put it on 2. Usuń then
			// removes the second item, and the third moves into position 2.
			Click(p, "<");
			Assert.Equal("płat prawy", p.Zmiana.Lokalizacja.Text);
			Click(p, "<");
			Click(p, ">");
			Click(p, "Usuń");
			Assert.Equal("strefa przejściowa", p.Zmiana.Lokalizacja.Text);
			// The removed item is gone and the numbering closes up; Y is 4 for every item because
			// AddLesion sets it.
			Assert.Contains("Zmiany_ogniskowe: \n"
				+ "1. lokalizacja: strefa obwodowa lewa, wielkość: 6.5\u00A0mm\u00A0x\u00A04\u00A0mm, hipoechogeniczna\n"
				+ "2. lokalizacja: strefa przejściowa, wielkość: 8\u00A0mm\u00A0x\u00A04\u00A0mm, izoechogeniczna\nNasieniowód", Report(module));

			// One item was left after the first Usuń. Its removal drops current to 1, the next
			// click empties the list and sets current to 0, and the third click does nothing.
			Click(p, "Usuń");
			Click(p, "Usuń");
			Click(p, "Usuń");
			Assert.False(p.Zmiana.Enabled);
			Assert.Equal("0 / 0", p.ZmianaSelector.Controls.OfType<Label>().Single().Text);
			// GetData must not fail when the list is empty.
			module.GetData();
		}

		[Fact]
		public void ReportWordsTheExamAndItsOptionalSections()
		{
			KrokOdbytModule module = Started();
			KrokOdbytControl c = (KrokOdbytControl)module.Control;
			c.Page1.Pacjent.Text = "Jan Kowalski";
			c.Page2.Szer.Text = "41,5";
			Radio(c.Page2.BudowaGroup, 3).Checked = true;
			c.Page2.Budowa.Text = "płatowa";
			Radio(c.Page2.JednorodnaGroup, 2).Checked = true;
			Radio(c.Page2.EchoGroup, 2).Checked = true;
			Radio(c.Page2.PodatnoscGroup, 2).Checked = true;
			c.Page3.ObszarCheck.Checked = true;
			c.Page3.PrawyWidoczny.Checked = false;
			Radio(c.Page3.PrzewodGroup, 2).Checked = true;
			c.Page3.Koment.Text = "Bez nacieku.";
			// The dimensions follow the header and its blank line.
			Assert.StartsWith("Gruczoł krokowy - badanie przezodbytnicze\nPacjent: Jan Kowalski\nData badania: " + DateTime.Today.ToString("dd.MM.yyyy") + "\n\nWymiary: szerokość: 41.5\u00A0mm,", Report(module));
			Assert.Contains("\nBudowa: płatowa\nEchostruktura strefy obwodowej: niejednorodna\nEchostruktura strefy centralnej i przejściowej: hiperechogeniczna\n"
				+ "Podatność na ucisk strefy obwodowej: nieobecna \nObszar zaburzeń unaczynienia: lokalizacja: , wielkość: 0\u00A0mm\u00A0x\u00A00\u00A0mm\u00A0x\u00A00\u00A0mm\n"
				+ "Nasieniowód lewy: widoczny - średnica: 0\u00A0mm\nPęcherzyk", Report(module));
			Assert.Contains("Przewód wytryskowy: niewidoczny\nBez nacieku.\n\n \nBadanie wykonał lek. Jan Nowak", Report(module));

			// Unchecking the optional sections and clearing the comment must drop their lines.
			c.Page3.ObszarCheck.Checked = false;
			c.Page3.LewyWidoczny.Checked = false;
			c.Page3.Koment.Text = "";
			Assert.Contains("nieobecna \nPęcherzyk", Report(module));
			Assert.Contains("niewidoczny\n\n", Report(module));
		}

		[Fact]
		public void RenderWrapsInsideItsAreaAndStartsLinesAtTheMargin()
		{
			using (Bitmap b = new Bitmap(300, 200))
			using (Graphics g = Graphics.FromImage(b))
			{
				g.Clear(Color.White);
				// The area spans x from 10 to 210, so twenty "lek." words cannot fit on one line.
				Render r = new Render(g, new RectangleF(10, 10, 200, 180));
				r.Write("Badanie wykonał ");
				r.SetMargin();
				r.Write(string.Join(" ", Enumerable.Repeat("lek.", 20)) + "\nNowak");
				// Wraps add no newline to the text; only the explicit \n does.
				Assert.EndsWith("lek.\nNowak", r.ToString());
				Point[] ink = (from x in Enumerable.Range(0, 300) from y in Enumerable.Range(0, 200) where b.GetPixel(x, y).R < 128 select new Point(x, y)).ToArray();
				// No ink lies past the right edge, allowing a pixel of slack.
				Assert.InRange(ink.Max(p => p.X), 150, 211);
				// Lines below the first start at the margin set after "Badanie wykonał ", not at x
				// 10.
				Assert.InRange(ink.Where(p => p.Y > 50).Min(p => p.X), 80, 140);
			}
		}

		private static KrokOdbytModule Started()
		{
			// Same startup order as MainForm: bind the record, then fill the pages.
			KrokOdbytModule module = new KrokOdbytModule();
			((IDataControl)module.Control).ConnectData(module.Data);
			module.SetData();
			return module;
		}

		private static RadioButton Radio(Control group, int n)
		{
			// n counts radio buttons from 1, as DataMap does.
			return group.Controls.OfType<RadioButton>().ElementAt(n - 1);
		}

		private static void Click(Page2 p, string text)
		{
			p.ZmianaSelector.Controls.OfType<Button>().Single(b => b.Text == text).PerformClick();
		}

		private static void AddLesion(Page2 p, string lokalizacja, string x, int echo)
		{
			// Dodaj saves the previous item first; the values typed here reach the new item at the
			// next save.
			Click(p, "Dodaj");
			p.Zmiana.Lokalizacja.Text = lokalizacja;
			p.Zmiana.X.Text = x;
			p.Zmiana.Y.Text = "4";
			Radio(p.Zmiana.EchoGroup, echo).Checked = true;
		}

		private static string Report(AbstractModule module)
		{
			module.GetData();
			// The area is a 700 by 900 page inset 40 px on each side.
			using (Bitmap b = new Bitmap(700, 900))
			using (Graphics g = Graphics.FromImage(b))
				return module.Data.FillRender(new Render(g, new RectangleF(40, 40, 620, 820))).ToString();
		}
	}
}
