using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Talrelor.DALLENOR.Tests
{
	/// <summary>
	/// Method files: save and open, New, and the save-changes prompt.
	/// </summary>
	public class MethodFileTests
	{
		/// <summary>
		/// Runs the action with a timer that answers the first modal window that opens by
		/// pressing its named button, or closing it; returns the window's type name.
		/// </summary>
		internal static string Answer(string button, System.Action action)
		{
			string seen = null;
			Timer timer = new Timer();
			timer.Interval = 100;
			timer.Tick += delegate
			{
				foreach (Form f in Application.OpenForms)
					if (f.Modal && f.Visible)
					{
						seen = f.GetType().Name;
						FieldInfo b = button == null ? null : f.GetType().GetField(button, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
						if (b != null) ((Button)b.GetValue(f)).PerformClick(); else f.Close();
						return;
					}
			};
			timer.Start();
			action();
			timer.Stop();
			return seen;
		}

		[Fact]
		public void SavedMethodOpensBackAndTheSaveChangesPromptIsObeyed()
		{
			string path = Path.Combine(Path.GetTempPath(), "dallenor-method-test.xml");
			MainForm mf = MainWindowTests.Start();
			try
			{
				MainWindowTests.Field<RadioButton>(mf, "rb_InputUPLC").Checked = true;
				MainWindowTests.Field<RadioButton>(mf, "rb_OutputHPLC").Checked = true;
				GradientTests.SetGradient(mf, GradientTests.Method);
				mf.fromPump.ColumnLength = 100;
				// Typed output sizes that the lists do not hold
				mf.toPump.ColumnLength = 175;
				mf.toPump.ColumnDiameter = 21.2;
				Assert.True(mf.SaveFile(path));
				Assert.False(mf.IsModified);

				MainWindowTests.Field<ToolStripMenuItem>(mf, "mi_New").PerformClick();
				Assert.Equal(MainForm.CalculatorInputMode.fromHPLC, mf.CalcInputMode);

				Assert.True(mf.OpenFile(path));
				Assert.Equal(MainForm.CalculatorInputMode.fromUPLC, mf.CalcInputMode);
				Assert.Equal(MainForm.CalculatorOutputMode.toHPLC, mf.CalcOutputMode);
				Assert.True(MainWindowTests.Field<RadioButton>(mf, "rb_Gradient").Checked);
				Assert.Equal(100, mf.fromPump.ColumnLength);
				Assert.Equal(175, mf.toPump.ColumnLength);
				Assert.Equal(21.2, mf.toPump.ColumnDiameter);
				Assert.Equal(6, mf.InputGradient.Rows.Count);
				Assert.Equal(11.5, (double)mf.InputGradient["Time", 3].Value);

				// A file that is no method: a message, and the window keeps its state
				File.WriteAllText(path + ".txt", "no method");
				bool opened = true;
				Assert.Equal("MessageBoxForm", Answer(null, delegate { opened = mf.OpenFile(path + ".txt"); }));
				Assert.False(opened);
				Assert.Equal(MainForm.CalculatorInputMode.fromUPLC, mf.CalcInputMode);

				// Cancel keeps the changes, Don't save drops them
				mf.IsModified = true;
				Assert.Equal("SaveChangesDialog", Answer("cancelButton", delegate { MainWindowTests.Field<ToolStripMenuItem>(mf, "mi_New").PerformClick(); }));
				Assert.Equal(MainForm.CalculatorInputMode.fromUPLC, mf.CalcInputMode);
				Assert.Equal("SaveChangesDialog", Answer("noButton", delegate { MainWindowTests.Field<ToolStripMenuItem>(mf, "mi_New").PerformClick(); }));
				Assert.Equal(MainForm.CalculatorInputMode.fromHPLC, mf.CalcInputMode);

				// Save writes the open file before New
				mf.OpenFile(path);
				mf.fromPump.ColumnLength = 50;
				Assert.True(mf.IsModified);
				Answer("okButton", delegate { MainWindowTests.Field<ToolStripMenuItem>(mf, "mi_New").PerformClick(); });
				mf.OpenFile(path);
				Assert.Equal(50, mf.fromPump.ColumnLength);
			}
			finally
			{
				mf.Dispose();
				File.Delete(path);
				File.Delete(path + ".txt");
			}
		}
	}
}
