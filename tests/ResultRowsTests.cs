/*
 * Drives the results window's right-click menu through reflection, checking the rule that a
 * group's last row cannot be removed while other computed columns can be added to it. RightClick
 * calls the form's private mouse-up handler at a row's centre and then takes the menu that handler
 * placed in the form's components container. The test first gives a one-row group, adds a row, and
 * then removes the original row.
 */
using System.ComponentModel;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Talrelor.DALLENOR.Tests
{
	/// <summary>
	/// A right click on a result row opens a menu that removes the row or adds another column's row to its group.
	/// </summary>
	public class ResultRowsTests
	{
		static object Get(object o, string name)
		{
			// Throws a NullReferenceException if no private instance field has this name, so a
			// renamed field fails the test at once.
			return o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
		}

		static ContextMenuStrip RightClick(GradientResultsForm results, ListViewItem item)
		{
			System.Drawing.Rectangle r = item.Bounds;
			// The click point is the centre of the row's bounds, so the handler's hit test lands
			// on this item.
			typeof(GradientResultsForm).GetMethod("clv_Results_MouseUp", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(results,
				new object[] { item.ListView, new MouseEventArgs(MouseButtons.Right, 1, r.X + r.Width / 2, r.Y + r.Height / 2, 0) });
			ContextMenuStrip menu = null;
			// The last ContextMenuStrip in the container wins, because the ?? keeps the earlier
			// match whenever a component is not a menu.
			foreach (IComponent c in ((IContainer)Get(results, "components")).Components)
				menu = c as ContextMenuStrip ?? menu;
			return menu;
		}

		[Fact]
		public void RemovesARowWhileItsGroupKeepsAnotherAndAddsAnotherColumnsRow()
		{
			MainForm mf = MainWindowTests.Start();
			try
			{
				mf.fromPump.DwellVolume = 1.0;
				MainWindowTests.Field<RadioButton>(mf, "rb_Gradient").Checked = true;
				DataTable t = mf.InputGradient.GradientDataSet.Tables["GradientRow"];
				t.Clear();
				// Each pair gives a time and one percentage; the row stores that percentage and
				// 100 minus it, so 95 becomes 95 and 5.
				double[,] rows = { { 0, 95 }, { 10, 5 }, { 11, 5 }, { 11.5, 95 }, { 15, 95 } };
				for (int i = 0; i < rows.GetLength(0); i++)
					t.Rows.Add(rows[i, 0], 1.0, rows[i, 1], 100 - rows[i, 1], 0.0, 0.0, 0.0, 6, 0.0, 0.0, false);
				MainWindowTests.Field<Button>(mf, "btn_Calculate").PerformClick();
				GradientResultsForm results = Assert.IsType<GradientResultsForm>(mf.ResultsForm);
				ListViewGroup group = ((ListView)Get(results, "clv_Results")).Groups["lvg_SGU"];
				Assert.Single(group.Items);

				// The group's only row cannot be removed; every other computed column can be added
				ContextMenuStrip menu = RightClick(results, group.Items[0]);
				Assert.False(menu.Items[0].Enabled);
				// One remove item plus one add item for every computed column except the one
				// already in the group adds up to the full count.
				Assert.Equal(results.gradResults.ScaledUPLCParams.Count, menu.Items.Count);
				ToolStripItem add = menu.Items[1];
				CalcSysParams added = (CalcSysParams)add.Tag;
				// With a 50 mm length, a 2.1 mm diameter and a 1.7 um particle, the expected text
				// is "Add 50 x 2.1 mm, 1.7 um".
				Assert.Equal("Add " + string.Format("{0:0} x {1:0.0} mm, {2:0.0} um", added.Column.LengthMM, added.Column.DiameterMM, added.Column.ParticleSizeUM), add.Text);
				add.PerformClick();
				Assert.Equal(2, group.Items.Count);
				Assert.Same(added, group.Items[1].Tag);
				// The fifth cell shows the added column's flow rate to three decimals.
				Assert.Equal(string.Format("{0:0.000}", added.FlowRate), group.Items[1].SubItems[4].Text);

				// Now the first row can go, and the added column is no longer offered
				menu = RightClick(results, group.Items[0]);
				Assert.True(menu.Items[0].Enabled);
				foreach (ToolStripItem i in menu.Items)
					Assert.NotSame(added, i.Tag);
				menu.Items[0].PerformClick();
				Assert.Single(group.Items);
				Assert.Same(added, group.Items[0].Tag);
				// The results form is disposed here, while the finally block disposes the main
				// form even when an assertion fails.
				results.Dispose();
			}
			finally
			{
				mf.Dispose();
			}
		}
	}
}
