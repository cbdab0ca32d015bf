using System;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Talrelor.DALLENOR.Tests
{
	/// <summary>
	/// Change the flow of a result: the Flow button, its dialog, and the custom-flow group.
	/// </summary>
	public class FlowChangeTests
	{
		static object Get(object o, string name)
		{
			return o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
		}

		/// <summary>
		/// Presses Flow with a timer that answers the modal dialogs: the new flow and OK, Cancel
		/// when the dialog stays, then OK on a pressure message; returns whether the message came.
		/// </summary>
		static bool ChangeFlow(Form results, float flow)
		{
			bool message = false;
			int shown = 0;
			Timer timer = new Timer();
			timer.Interval = 100;
			timer.Tick += delegate
			{
				foreach (Form f in Application.OpenForms)
				{
					FlowChangeDialog d = f as FlowChangeDialog;
					if (d != null && d.Visible)
					{
						if (shown++ > 0)
						{
							((Button)Get(d, "cancelButton")).PerformClick();
							return;
						}
						d.SetInitialFlow(flow);
						((Button)Get(d, "okButton")).PerformClick();
						return;
					}
					CalculatorDialog c = f as CalculatorDialog;
					if (c != null && c.Visible)
					{
						message = true;
						c.Close();
						return;
					}
				}
			};
			timer.Start();
			((Button)Get(results, "flowButton")).PerformClick();
			timer.Stop();
			return message;
		}

		[Fact]
		public void CustomFlowAddsARowUnlessItsPressureIsOverTheLimit()
		{
			MainForm mf = MainWindowTests.Start();
			try
			{
				MainWindowTests.Field<Button>(mf, "btn_Calculate").PerformClick();
				IsocraticResultsForm results = (IsocraticResultsForm)mf.ResultsForm;
				ListView list = (ListView)Get(results, "clv_Results");
				ListViewGroup custom = list.Groups["lvg_CustomFlow"];
				// The first scaled UPLC row is selected
				Assert.Equal("lvg_SU", list.SelectedItems[0].Group.Name);

				Assert.False(ChangeFlow(results, 0.40f));
				Assert.Single(custom.Items);
				CalcSysParams row = (CalcSysParams)custom.Items[0].Tag;
				Assert.Equal(0.40, row.FlowRate, 3);
				Assert.True(row.Pressure < ((CalcSysParams)list.Items[1].Tag).Pressure);

				// A flow over the dialog's maximum is refused: OK adds nothing
				Assert.False(ChangeFlow(results, 2.5f));
				Assert.Single(custom.Items);

				list.Items[1].Selected = true;
				Assert.True(ChangeFlow(results, 2.0f));
				Assert.Single(custom.Items);
				results.Dispose();
			}
			finally
			{
				mf.Dispose();
			}
		}
	}
}
