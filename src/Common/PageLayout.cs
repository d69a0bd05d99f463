/*
 * Builds page layouts. Fill lays cells into a two-column table row by row and turns strings into
 * labels; RadioGroup makes a horizontal row of options with none checked.
 */
using System.Windows.Forms;

namespace Lormebex.Common
{
	public static class PageLayout
	{
		public static void Fill(ScrollableControl page, params object[] cells)
		{
			TableLayoutPanel table = new TableLayoutPanel { ColumnCount = 2, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink };
			// Cells go in label/control pairs. A cell that is neither a Control nor a string
			// throws on the cast, and "" gives an empty label that fills its cell.
			foreach (object cell in cells)
				table.Controls.Add(cell as Control ?? new Label { Text = (string)cell, AutoSize = true, Anchor = AnchorStyles.Left });
			page.Controls.Add(table);
			page.AutoScroll = true;
		}

		public static FlowLayoutPanel RadioGroup(params string[] options)
		{
			FlowLayoutPanel group = new FlowLayoutPanel { AutoSize = true, WrapContents = false };
			foreach (string option in options)
				group.Controls.Add(new RadioButton { Text = option, AutoSize = true });
			return group;
		}
	}
}
