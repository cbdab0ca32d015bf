using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Talrelor.DALLENOR.Printing;
using Xunit;

namespace Talrelor.DALLENOR.Tests
{
	/// <summary>
	/// The print document of the results windows.
	/// </summary>
	public class PrintTests
	{
		[Fact]
		public void BinaryCompensatedGradientTableKeepsTheCurveColumn()
		{
			MainForm mf = MainWindowTests.Start();
			GradientResultsForm results = null;
			try
			{
				MainWindowTests.Field<RadioButton>(mf, "rb_Gradient").Checked = true;
				results = new GradientResultsForm(mf);
				PrintFormatter doc = new PrintFormatter("Title");
				MethodInfo add = typeof(GradientResultsForm).GetMethod("AddGradientPrint", BindingFlags.NonPublic | BindingFlags.Instance);
				// Binary and compensated, as input and as output: grid columns 0 to 10 (input) or
				// 9 (output) less %C and %D
				add.Invoke(results, new object[] { doc, mf.InputGradient, true, true, true });
				add.Invoke(results, new object[] { doc, mf.InputGradient, true, true, false });

				List<object> items = (List<object>)typeof(PrintFormatter).GetField("items", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(doc);
				PrintTable input = (PrintTable)items[0], output = (PrintTable)items[1];
				Assert.Equal(9, input.Columns.Length);
				Assert.Equal(8, output.Columns.Length);
				// The Compensate flag is the last input column and is centred
				Assert.Equal(StringAlignment.Center, input.Columns[8].VerticalAlignment);

				string[,] cells = (string[,])typeof(PrintTable).GetField("cells", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(output);
				Assert.Equal(mf.InputGradient.Columns[GradientGridView.CurveColumn].HeaderText, cells[5, 0]);
				Assert.Equal(mf.InputGradient.Columns[GradientGridView.SlopeColumn].HeaderText, cells[7, 0]);
				Assert.Equal(mf.InputGradient.Rows[0].Cells[GradientGridView.CompBColumn].FormattedValue, cells[3, 1]);
			}
			finally
			{
				if (results != null)
					results.Dispose();
				mf.Dispose();
			}
		}
	}
}
