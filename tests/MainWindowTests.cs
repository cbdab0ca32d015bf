/*
 * Start builds MainForm from a single program-name argument, shows it and pumps pending messages
 * so that load-time handlers have run. Field reads a private instance field by name. A wrong name
 * makes GetField return null, and the call then throws. The test checks the start-up HPLC and UPLC
 * controls, and that a column length of 250 set on the input control reaches the calculation as
 * 25. It also checks that choosing UPLC input replaces the input control.
 */
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Talrelor.DALLENOR.Tests
{
	/// <summary>
	/// The main window as Program builds it.
	/// </summary>
	public class MainWindowTests
	{
		internal static MainForm Start()
		{
			MainForm mf = new MainForm(new string[] { "Dallenor.exe" });
			mf.Show();
			Application.DoEvents();
			return mf;
		}

		internal static T Field<T>(MainForm mf, string name)
		{
			return (T)typeof(MainForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(mf);
		}

		[Fact]
		public void StartsWithAnHPLCInputWhoseLengthReachesTheCalculationAndSwitchesToUPLC()
		{
			MainForm mf = Start();
			try
			{
				Assert.IsType<HPLCControl>(mf.fromPump);
				Assert.IsType<UPLCControl>(mf.toPump);
				Assert.Equal(150, mf.fromPump.ColumnLength);
				Assert.Equal(10, mf.fromPump.InjectionVolume);

				mf.fromPump.ColumnLength = 250;
				Assert.Equal(25, mf.calc.InputColumn.Length, 6);

				Field<RadioButton>(mf, "rb_InputUPLC").Checked = true;
				Assert.IsType<UPLCControl>(mf.fromPump);
				Assert.Equal(MainForm.CalculatorInputMode.fromUPLC, mf.CalcInputMode);
			}
			finally
			{
				mf.Dispose();
			}
		}
	}
}
