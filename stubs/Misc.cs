// Stand-in for the missing outside console-control library: only the members this program calls.
namespace Talrelor.DALLENOR
{
	using System;
	using System.Diagnostics;
	using System.Windows.Forms;

	public static class DallenorMessageBox
	{
		public enum MessageType
		{
			Error
		}

		public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageType type)
		{
			// Error is the only type there is.
			return MessageBox.Show(text, caption, buttons, MessageBoxIcon.Error);
		}
	}

	public static class TraceLog
	{
		public static void WriteException(Exception ex)
		{
			Write(ex.ToString());
		}

		public static void WriteException(Exception ex, string message)
		{
			Write(message + ": " + ex);
		}

		private static void Write(string text)
		{
			Trace.WriteLine(text);
			Console.Error.WriteLine(text);
		}
	}

	public static class Utilities
	{
		public static void DemandLoad()
		{
			// Called only in design mode (CalculatorTextBox.BeginInit); there is nothing to load here.
		}
	}
}

namespace Talrelor.DALLENOR.Configuration
{
	public static class AutoComplete
	{
		public enum AutoCompleteComposition
		{
			None,
			ReservoirA
		}

		// Reservoir A takes the rest to 100 % when B, C or D is edited.
		private static AutoCompleteComposition autoCompleteMode = AutoCompleteComposition.ReservoirA;

		public static AutoCompleteComposition AutoCompleteMode
		{
			get
			{
				return autoCompleteMode;
			}
		}
	}
}

namespace Microsoft.Samples
{
	/// <summary>
	/// The dialogs create one; nothing of it is used.
	/// </summary>
	public class LocalizationFilter
	{
	}
}
