using System.Drawing;

/// <summary>
/// The program's images. The gradient icon's art is missing, so its file is a blank placeholder.
/// </summary>
internal class TalrelorColumnCalculator
{
	internal static Image Gradient
	{
		get { return new Bitmap(typeof(TalrelorColumnCalculator).Assembly.GetManifestResourceStream("Talrelor.DALLENOR.Resources.Gradient.png")); }
	}
}
