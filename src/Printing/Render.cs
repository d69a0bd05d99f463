/*
 * Lays text out left to right inside a rectangle, drawing it as it goes. Write splits input into
 * words and moves a word to the next line when it would cross the right edge, with each line
 * starting at the margin. The text kept for ToString holds only explicit newlines, not wraps.
 * SetMargin makes the current x the start of later lines.
 */
using System.Drawing;
using System.Text;
using System.Text.RegularExpressions;

namespace Lormebex.Printing
{
	/// <summary>Writes a report in a rectangle; ToString() gives its text.</summary>
	public class Render
	{
		public static readonly Font DefaultFont = new Font(FontFamily.GenericSansSerif, 10);
		public static readonly Font DefaultBoldFont = new Font(DefaultFont, FontStyle.Bold);
		public static readonly Font DefaultUnderlineFont = new Font(DefaultFont, FontStyle.Underline);

		/// <summary>
		/// Trailing spaces are measured, so a word such as "lek. " moves x past its space.
		/// </summary>
		private static readonly StringFormat format = new StringFormat(StringFormat.GenericTypographic) { FormatFlags = StringFormatFlags.MeasureTrailingSpaces };

		private readonly Graphics graphics;
		private readonly RectangleF area;
		private readonly StringBuilder text = new StringBuilder();
		private Font font = DefaultFont;
		private float x, y, margin;
		private bool lineEmpty = true;

		public Render(Graphics graphics, RectangleF area)
		{
			this.graphics = graphics;
			this.area = area;
			x = margin = area.Left;
			y = area.Top;
		}

		public void Font(Font f)
		{
			font = f;
		}

		public void Write(string s)
		{
			string[] lines = s.Split('\n');
			for (int i = 0; i < lines.Length; i++)
			{
				if (i > 0)
					NewLine();
				text.Append(lines[i]);
				// Each match is a word with its trailing spaces, or a run of leading spaces.
				foreach (Match word in Regex.Matches(lines[i], "[^ ]+ *| +"))
					WriteWord(word.Value);
			}
		}

		public void NewLine()
		{
			BreakLine();
			text.Append('\n');
		}

		public void SetMargin()
		{
			margin = x;
		}

		public void ResetMargin()
		{
			margin = area.Left;
		}

		public override string ToString()
		{
			return text.ToString();
		}

		private void WriteWord(string word)
		{
			// Fit is tested without the trailing spaces, and the first word on a line is drawn
			// even when it is too wide.
			if (!lineEmpty && x + Width(word.TrimEnd(' ')) > area.Right)
				BreakLine();
			if (lineEmpty)
				x = margin;
			lineEmpty = false;
			graphics.DrawString(word, font, Brushes.Black, x, y, format);
			x += Width(word);
		}

		private void BreakLine()
		{
			// Line height comes from the font in use at the moment of the break.
			y += font.GetHeight(graphics);
			lineEmpty = true;
		}

		private float Width(string s)
		{
			return graphics.MeasureString(s, font, PointF.Empty, format).Width;
		}
	}
}
