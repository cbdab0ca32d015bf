using System.Windows.Forms;
using Xunit;

namespace Talrelor.DALLENOR.Tests
{
	/// <summary>
	/// The input gradient table of the main window: copy and paste, and what an edit refuses and completes.
	/// </summary>
	public class GradientTableTests
	{
		const string Table = "0\t1.0\t95\t5\n10\t1.0\t5\t95\n20,1.0,5,95\n";

		static GradientGridView StartGradient(out MainForm mf)
		{
			mf = MainWindowTests.Start();
			MainWindowTests.Field<RadioButton>(mf, "rb_Gradient").Checked = true;
			return mf.InputGradient;
		}

		// Pastes text as Ctrl+V does; returns the solvent count read, or -1 when it is no table.
		static int Paste(GradientGridView g, string text, bool checkOnly)
		{
			Clipboard.SetText(text);
			int solvents = 0;
			bool uplc = false, gradient = false;
			return g.PasteTable(checkOnly, ref solvents, ref uplc, ref gradient) ? solvents : -1;
		}

		// Types text into a cell and leaves it; false when the table refuses the text.
		static bool Type(GradientGridView g, int row, string column, string text)
		{
			g.CurrentCell = g[column, row];
			g.BeginEdit(true);
			g.EditingControl.Text = text;
			bool accepted = g.EndEdit();
			if (!accepted)
				g.CancelEdit();
			return accepted;
		}

		static double Cell(GradientGridView g, int row, string column)
		{
			return (double)g[column, row].Value;
		}

		[Fact]
		public void ATableCopiedFromTheContextMenuPastesBack()
		{
			MainForm mf;
			GradientGridView g = StartGradient(out mf);
			try
			{
				Assert.Equal(-1, Paste(g, "no table here", true));
				Assert.Equal(0, Paste(g, Table, false));
				g.ContextMenuStrip.Items["tsmi_Copy"].PerformClick();
				string copied = Clipboard.GetText();
				Paste(g, "0\t2.0\t50\t50\n", false);

				Assert.Equal(2, Paste(g, copied, false));
				Assert.Equal(4, g.Rows.Count);  // and the new row
				Assert.Equal(10.0, Cell(g, 1, "Time"));
				Assert.Equal(1.0, Cell(g, 2, "Flow"));
				Assert.Equal(95.0, Cell(g, 2, "CompositionB"));

				// The tab-delimited copy, written with decimal commas, pastes back the same
				RulesTests.WithDecimalCommas(delegate
				{
					g.CopyTable(true);
					MethodFileTests.Answer(null, delegate { Paste(g, Clipboard.GetText(), false); });
				});
				Assert.Equal(4, g.Rows.Count);
				Assert.Equal(1.0, Cell(g, 2, "Flow"));
				Assert.Equal(95.0, Cell(g, 2, "CompositionB"));
			}
			finally
			{
				mf.Dispose();
			}
		}

		[Fact]
		public void ARowTypedIntoTheNewRowIsOneRowFromThePreviousTimeAndFlow()
		{
			MainForm mf;
			GradientGridView g = StartGradient(out mf);
			try
			{
				Assert.True(Type(g, 0, "CompositionA", "95"));
				// Entering the new row adds one row: the previous time + 1, the flow carried down
				g.CurrentCell = g["Time", 1];
				Assert.Equal(3, g.Rows.Count);
				Assert.Equal(1.0, Cell(g, 1, "Time"));
				Assert.Equal(1.0, Cell(g, 1, "Flow"));
				Assert.True(Type(g, 1, "Time", "10"));
				Assert.True(Type(g, 1, "CompositionA", "5"));
				Assert.Equal(3, g.Rows.Count);
				Assert.Equal(95.0, Cell(g, 1, "CompositionB"));

				MainWindowTests.Field<Button>(mf, "btn_Calculate").PerformClick();
				Assert.IsType<GradientResultsForm>(mf.ResultsForm);
				Assert.Equal(2, mf.calc.InputGradient.Entries.Count);
				mf.ResultsForm.Close();
			}
			finally
			{
				mf.Dispose();
			}
		}

		[Fact]
		public void RefusesARepeatedTimeAFlowAboveTheSystemAndACompositionOutside0To100()
		{
			MainForm mf;
			GradientGridView g = StartGradient(out mf);
			try
			{
				Paste(g, Table, false);
				Assert.False(Type(g, 2, "Time", "10"));
				Assert.False(Type(g, 0, "Flow", "5.5"));  // an HPLC input allows 5 mL/min
				Assert.False(Type(g, 1, "CompositionA", "120"));
				Assert.Equal(20.0, Cell(g, 2, "Time"));
				Assert.True(Type(g, 0, "Flow", "5"));
			}
			finally
			{
				mf.Dispose();
			}
		}

		[Fact]
		public void CompletesTheCompositionAndComputesColumnVolumes()
		{
			MainForm mf;
			GradientGridView g = StartGradient(out mf);
			try
			{
				Paste(g, Table, false);
				Assert.True(Type(g, 1, "CompositionA", "70"));
				Assert.Equal(30.0, Cell(g, 1, "CompositionB"));
				// Time times flow over the input column's volume, kept as shown
				Assert.Equal(10 * 1.0 / mf.fromPump.ColumnVolume, Cell(g, 1, "ColumnVolumes"), 2);

				// A quaternary pump fills reservoir A with the rest
				MainWindowTests.Field<ComboBox>(mf, "cb_InputPump").SelectedIndex = 1;
				Assert.True(Type(g, 1, "CompositionC", "20"));
				Assert.Equal(50.0, Cell(g, 1, "CompositionA"));
			}
			finally
			{
				mf.Dispose();
			}
		}
	}
}
