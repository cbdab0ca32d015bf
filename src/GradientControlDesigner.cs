using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace Talrelor.DALLENOR
{
	/// <summary>
	/// Designer for the gradient control.
	/// </summary>
	class GradientControlDesigner : ControlDesigner 
	{
		/// <summary>
		/// Adds nothing to ControlDesigner; the base behaviour applies as is.
		/// </summary>
		public GradientControlDesigner()
		{
		}
	}
}
