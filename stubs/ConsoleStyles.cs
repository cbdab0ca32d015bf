// Stand-in for the missing outside console-control library: only the members this program calls.
namespace Talrelor.DALLENOR
{
	using System.Drawing;
	using System.Windows.Forms;

	public enum BackgroundStyleType
	{
		ColorNotSet,
		PanelColor,
		ControlColor,
		WindowColor
	}

	/// <summary>
	/// (int) of each value indexes ConsoleStyles.Fonts.
	/// </summary>
	public enum FontStyleType
	{
		FontNotSet,
		System,
		LayoutLabel,
		ColumnData,
		ControlPanelStatus,
		CustomFont,
		Maintenance,
		Navigator,
		WritableSchematic,
		ReadbackParameter,
		ReadbackSchematicSmall
	}

	public interface IConsoleControl
	{
	}

	/// <summary>
	/// Font and text colour of one FontStyleType.
	/// </summary>
	public class ConsoleFont
	{
		public string fontFamily;
		public float fontSize;
		public FontStyle fontStyle;
		public Color color;

		public ConsoleFont(string fontFamily, float fontSize, FontStyle fontStyle, Color color)
		{
			this.fontFamily = fontFamily;
			this.fontSize = fontSize;
			this.fontStyle = fontStyle;
			this.color = color;
		}
	}

	/// <summary>
	/// The console look: the values are those the designer code shows next to each style.
	/// </summary>
	public static class ConsoleStyles
	{
		public static readonly ConsoleFont[] Fonts = CreateFonts();

		private static ConsoleFont[] CreateFonts()
		{
			ConsoleFont[] fonts = new ConsoleFont[(int)FontStyleType.ReadbackSchematicSmall + 1];
			fonts[(int)FontStyleType.FontNotSet] = new ConsoleFont("Microsoft Sans Serif", 8.25F, FontStyle.Regular, Color.Black);
			fonts[(int)FontStyleType.System] = new ConsoleFont("Microsoft Sans Serif", 8.25F, FontStyle.Regular, Color.Black);
			fonts[(int)FontStyleType.LayoutLabel] = new ConsoleFont("Tahoma", 8.25F, FontStyle.Bold, Color.SlateGray);
			fonts[(int)FontStyleType.ColumnData] = new ConsoleFont("Tahoma", 9.75F, FontStyle.Bold, Color.Navy);
			fonts[(int)FontStyleType.ControlPanelStatus] = new ConsoleFont("Tahoma", 8.25F, FontStyle.Bold, Color.Navy);
			fonts[(int)FontStyleType.CustomFont] = new ConsoleFont("Tahoma", 8.25F, FontStyle.Regular, Color.SlateGray);
			fonts[(int)FontStyleType.Maintenance] = new ConsoleFont("Tahoma", 8.25F, FontStyle.Regular, Color.Navy);
			fonts[(int)FontStyleType.Navigator] = new ConsoleFont("Tahoma", 8.25F, FontStyle.Bold, Color.Navy);
			fonts[(int)FontStyleType.WritableSchematic] = new ConsoleFont("Tahoma", 8.25F, FontStyle.Regular, Color.Blue);
			fonts[(int)FontStyleType.ReadbackParameter] = new ConsoleFont("Tahoma", 8.25F, FontStyle.Bold, Color.Navy);
			fonts[(int)FontStyleType.ReadbackSchematicSmall] = new ConsoleFont("Tahoma", 8.25F, FontStyle.Bold, Color.Navy);
			return fonts;
		}

		public static Color GetColor(BackgroundStyleType style)
		{
			switch (style)
			{
				case BackgroundStyleType.PanelColor:
					return Color.FromArgb(226, 234, 243);
				case BackgroundStyleType.ControlColor:
					return Color.White;
				case BackgroundStyleType.WindowColor:
					return Color.FromArgb(213, 223, 238);
				default:
					// Color.Empty gives a control back its default colour.
					return Color.Empty;
			}
		}

		/// <summary>
		/// Applies the font and colour of a style, as CalculatorTextBox.SetupFont does. CustomFont
		/// and FontNotSet leave the control's font alone: the caller sets that font itself.
		/// </summary>
		internal static void ApplyFont(Control control, FontStyleType style)
		{
			if ((style == FontStyleType.CustomFont) || (style == FontStyleType.FontNotSet))
				return;

			ConsoleFont font = Fonts[(int)style];
			control.Font = new Font(font.fontFamily, font.fontSize, font.fontStyle, GraphicsUnit.Point);
			control.ForeColor = font.color;
		}
	}
}
