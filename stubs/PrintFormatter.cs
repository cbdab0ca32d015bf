// Stand-in for the missing outside console-control library: only the members this program calls.
namespace Talrelor.DALLENOR.Printing
{
	using System;
	using System.Collections.Generic;
	using System.Drawing;
	using System.Drawing.Printing;

	/// <summary>
	/// A document of texts and tables, printed in the order they were added from the top margin
	/// down, page after page. Lengths given to it are in hundredths of an inch; pages are drawn in
	/// points, as libgdiplus places printed text by points whatever the page unit.
	/// </summary>
	public class PrintFormatter : PrintDocument
	{
		private const float PointsPerUnit = 0.72f;
		private const float TitleSpacing = 14f;
		private const float TableSpacingBefore = 3f;
		private const float TableSpacingAfter = 9f;

		private static readonly Font titleFont = new Font("Arial", 14f, FontStyle.Bold);

		private readonly string title;
		private readonly List<object> items = new List<object>();
		private int nextItem;
		private int nextRow;
		private bool firstPage;

		private class TextItem
		{
			public string Text;
			public Font Font;
			public float SpacingBefore;
			public float SpacingAfter;
		}

		public PrintFormatter(string title)
		{
			this.title = title;
			this.DocumentName = title;
		}

		public void AddText(string text, Font font)
		{
			AddText(0f, text, font, 0f);
		}

		/// <summary>
		/// Adds text followed by spacing.
		/// </summary>
		public void AddText(string text, Font font, float spacing)
		{
			AddText(0f, text, font, spacing);
		}

		/// <summary>
		/// Adds spacing followed by text.
		/// </summary>
		public void AddText(float spacing, string text, Font font)
		{
			AddText(spacing, text, font, 0f);
		}

		private void AddText(float before, string text, Font font, float after)
		{
			TextItem item = new TextItem();
			item.Text = text ?? "";
			item.Font = font;
			item.SpacingBefore = before;
			item.SpacingAfter = after;
			items.Add(item);
		}

		/// <summary>
		/// Adds a table of cells[column, row]; row 0 is the header.
		/// </summary>
		public PrintTable AddTable(Array cells)
		{
			PrintTable table = new PrintTable(cells);
			items.Add(table);
			return table;
		}

		protected override void OnBeginPrint(PrintEventArgs e)
		{
			nextItem = 0;
			nextRow = 1;
			firstPage = true;
			base.OnBeginPrint(e);
		}

		protected override void OnPrintPage(PrintPageEventArgs e)
		{
			base.OnPrintPage(e);

			Graphics g = e.Graphics;
			g.PageUnit = GraphicsUnit.Point;
			RectangleF area = e.MarginBounds;
			area = new RectangleF(area.X * PointsPerUnit, area.Y * PointsPerUnit, area.Width * PointsPerUnit, area.Height * PointsPerUnit);
			float y = area.Top;
			bool pageEmpty = true;

			if (firstPage)
			{
				firstPage = false;
				if (!string.IsNullOrEmpty(title))
				{
					using (StringFormat centred = new StringFormat())
					{
						centred.Alignment = StringAlignment.Center;
						SizeF size = g.MeasureString(title, titleFont, (int)area.Width, centred);
						g.DrawString(title, titleFont, Brushes.Black, new RectangleF(area.Left, y, area.Width, size.Height), centred);
						y += size.Height + TitleSpacing;
					}
					pageEmpty = false;
				}
			}

			while (nextItem < items.Count)
			{
				TextItem text = items[nextItem] as TextItem;
				bool done = (text != null)
					? PrintText(g, area, text, ref y, pageEmpty)
					: PrintTable(g, area, (PrintTable)items[nextItem], ref y, pageEmpty);
				if (!done)
					break;
				pageEmpty = false;
				nextItem++;
			}

			e.HasMorePages = (nextItem < items.Count);
		}

		/// <summary>
		/// Prints a text wrapped to the page width; false when it does not fit below y.
		/// </summary>
		private bool PrintText(Graphics g, RectangleF area, TextItem item, ref float y, bool pageEmpty)
		{
			float before = pageEmpty ? 0f : item.SpacingBefore * PointsPerUnit;
			SizeF size = g.MeasureString(item.Text, item.Font, (int)area.Width);
			// A text that does not fit goes to the next page, unless the page is empty.
			if (!pageEmpty && (y + before + size.Height > area.Bottom))
				return false;

			g.DrawString(item.Text, item.Font, Brushes.Black, new RectangleF(area.Left, y + before, area.Width, size.Height));
			y += before + size.Height + item.SpacingAfter * PointsPerUnit;
			return true;
		}

		/// <summary>
		/// Prints the header and as many rows as fit from nextRow on; false when rows are left for
		/// the next page, where the header is printed again.
		/// </summary>
		private bool PrintTable(Graphics g, RectangleF area, PrintTable table, ref float y, bool pageEmpty)
		{
			if ((table.ColumnCount == 0) || (table.RowCount == 0))
				return true;

			float[] widths;
			float[] heights;
			table.Layout(g, area.Width, out widths, out heights);

			float before = pageEmpty ? 0f : TableSpacingBefore;
			float first = heights[0] + ((nextRow < table.RowCount) ? heights[nextRow] : 0f);
			if (!pageEmpty && (y + before + first > area.Bottom))
				return false;

			y += before;
			table.DrawRow(g, 0, area.Left, y, widths, heights[0]);
			y += heights[0];

			bool rowPrinted = false;
			while (nextRow < table.RowCount)
			{
				if (rowPrinted && (y + heights[nextRow] > area.Bottom))
					return false;
				table.DrawRow(g, nextRow, area.Left, y, widths, heights[nextRow]);
				y += heights[nextRow];
				nextRow++;
				rowPrinted = true;
			}

			nextRow = 1;
			y += TableSpacingAfter;
			return true;
		}
	}

	/// <summary>
	/// A ruled table: column widths from the widest cell, the header row in bold.
	/// </summary>
	public class PrintTable
	{
		private const float Padding = 2f;

		private static readonly Font cellFont = new Font("Arial", 9f, FontStyle.Regular);
		private static readonly Font headerFont = new Font("Arial", 9f, FontStyle.Bold);

		private readonly string[,] cells;

		public PrintTableColumn[] Columns { get; private set; }

		internal PrintTable(Array cells)
		{
			int columns = cells.GetLength(0);
			int rows = cells.GetLength(1);
			this.cells = new string[columns, rows];
			Columns = new PrintTableColumn[columns];
			for (int c = 0; c < columns; c++)
			{
				Columns[c] = new PrintTableColumn();
				for (int r = 0; r < rows; r++)
				{
					object value = cells.GetValue(c, r);
					this.cells[c, r] = (value == null) ? "" : value.ToString();
				}
			}
		}

		internal int ColumnCount
		{
			get
			{
				return cells.GetLength(0);
			}
		}

		internal int RowCount
		{
			get
			{
				return cells.GetLength(1);
			}
		}

		/// <summary>
		/// Widths fit the widest cell of each column; when the table is wider than the page, the
		/// columns give up what they have beyond their longest word in proportion (the cells then
		/// wrap between words), and only a page too narrow for the words narrows those too. Heights
		/// fit the tallest cell of each row.
		/// </summary>
		internal void Layout(Graphics g, float pageWidth, out float[] widths, out float[] heights)
		{
			widths = new float[ColumnCount];
			heights = new float[RowCount];
			float[] words = new float[ColumnCount];

			float total = 0f;
			float least = 0f;
			for (int c = 0; c < ColumnCount; c++)
			{
				for (int r = 0; r < RowCount; r++)
				{
					widths[c] = Math.Max(widths[c], WidthOf(g, cells[c, r], r));
					foreach (string word in cells[c, r].Split(' ', '\n'))
						words[c] = Math.Max(words[c], WidthOf(g, word, r));
				}
				total += widths[c];
				least += words[c];
			}
			if (total > pageWidth)
			{
				for (int c = 0; c < ColumnCount; c++)
				{
					if (least < pageWidth)
						widths[c] = words[c] + (widths[c] - words[c]) * (pageWidth - least) / (total - least);
					else
						widths[c] = words[c] * pageWidth / least;
				}
			}

			for (int r = 0; r < RowCount; r++)
			{
				for (int c = 0; c < ColumnCount; c++)
				{
					SizeF size = g.MeasureString(cells[c, r], FontOf(r), new SizeF(Math.Max(1f, widths[c] - 2 * Padding), 0f));
					heights[r] = Math.Max(heights[r], size.Height + 2 * Padding);
				}
			}
		}

		internal void DrawRow(Graphics g, int row, float left, float top, float[] widths, float height)
		{
			float x = left;
			for (int c = 0; c < ColumnCount; c++)
			{
				g.DrawRectangle(Pens.Black, x, top, widths[c], height);

				using (StringFormat format = new StringFormat())
				{
					format.LineAlignment = (row == 0) ? Columns[c].HeaderVerticalAlignment : Columns[c].VerticalAlignment;
					RectangleF inner = new RectangleF(x + Padding, top + Padding, widths[c] - 2 * Padding, height - 2 * Padding);
					g.DrawString(cells[c, row], FontOf(row), Brushes.Black, inner, format);
				}

				x += widths[c];
			}
		}

		private static float WidthOf(Graphics g, string text, int row)
		{
			return (float)Math.Ceiling(g.MeasureString(text, FontOf(row)).Width) + 2 * Padding;
		}

		private static Font FontOf(int row)
		{
			return (row == 0) ? headerFont : cellFont;
		}
	}

	public class PrintTableColumn
	{
		public StringAlignment HeaderVerticalAlignment { get; set; }
		public StringAlignment VerticalAlignment { get; set; }
	}
}
