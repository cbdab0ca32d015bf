/*
 * Provides an editor for a chromatography column's length, diameter and particle size, plus
 * injection and dwell volumes, and derives a column volume and a length-to-particle ratio shown in
 * two read-only labels. The drop-downs are bound to the main form's column dataset, and the change
 * handlers parse the shown text and push scaled values into mainForm.calc.InputColumn. They also
 * set mainForm.IsModified and raise OnDataModified, unless the control is in output mode, where it
 * acts as a display copy. SetFromXml and WriteToXml round-trip the values through an HPLC element,
 * converting between '.' and the local decimal separator. Use the three-argument constructor,
 * because the mode setters, handlers and MaxPressure all dereference mainForm.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Xml;
using System.Globalization;

namespace Talrelor.DALLENOR
{
	/// <summary>
	/// Implements IColumnParameters by parsing the current text of its child controls on each read,
	/// so getters reflect what is on screen rather than stored fields.
	/// </summary>
	public class HPLCControl : System.Windows.Forms.UserControl, IColumnParameters
	{
		/// <summary>
		/// Inclusive limits shared by the getters, which return 0 outside them, and by the
		/// Validating handlers, which keep focus and show a range message; for example, 10 and 5000
		/// pass and 9.9 fails.
		/// </summary>
		private const int minPrepColumnLength = 10;
		private const int maxPrepColumnLength = 5000;
		private const float minPrepColumnDiameter = 1f;
		private const float maxPrepColumnDiameter = 500f;
		private ConsoleLabel consoleLabel1;
		/// <summary>
		/// Only the three-argument constructor sets this; code that reads it on a control built
		/// with the parameterless constructor throws a NullReferenceException.
		/// </summary>
		private MainForm mainForm;
		private DataSet ds_ColumnInformation;
		private ConsoleLabel caption;
		private ConsoleLabel consoleLabel3;
		/// <summary>
		/// _outputMode hides the injection box, makes InjectionVolume read 0 and suppresses most
		/// OnDataModified calls.
		/// </summary>
		private bool _gradientMode = false, _outputMode = false;
		private ConsoleLabel injectionVolumeLabel;
		private ConsoleLabel consoleLabel5;
		private ConsoleLabel dwellVolumeUnits;
		private ConsoleLabel injectionVolumeUnits;
		private ConsoleLabel consoleLabel8;
		private ConsoleLabel dwellVolumeLabel;
		private ConsoleLabel consoleLabel10;
		private ConsoleLabel consoleLabel11;
		private ConsolePanel consolePanel1;
		/// <summary>
		/// Raised with null event arguments after value changes so listeners can refresh.
		/// </summary>
		public dataModifiedHandler OnDataModified;
		private CalculatorTextBox injectionVolume;
		private ConsoleDropdown particleSize;
		private ConsoleDropdown columnLength;
		private CalculatorTextBox dwellVolume;
		private ConsoleDropdown columnDiameter;
		private System.Windows.Forms.ToolTip toolTip1;
		private ConsoleLabel ldpRatio;
		private System.Windows.Forms.ErrorProvider errorProvider1;
		private ConsoleLabel columnVolume;
		private System.ComponentModel.IContainer components = null;

		public HPLCControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

		}

		/// <summary>
		/// Order matters: mainForm is stored before the dataset is read, and the lists are bound
		/// before the copy so that SelectedValue can find matching rows.
		/// </summary>
		public HPLCControl(MainForm mf, Point p, IColumnParameters copyFrom)
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			Location = p;
			// Hold the main form
			mainForm = mf;

			// Do tool tips
			SetToolTips();

			// Get the column details dataset
			ds_ColumnInformation = mainForm.ds_ColumnInformation;

			// Populate the dropdown boxes
			columnLength.DataSource = ds_ColumnInformation;
			// The designer set DisplayMember to the Value column; ValueMember stays on Value, so
			// SelectedValue matches by Value while the getters parse the Displayed text.
			columnLength.DisplayMember = "ColumnLengths.Displayed";

			columnDiameter.DataSource = ds_ColumnInformation;
			columnDiameter.DisplayMember = "ColumnDiameters.Displayed";

			particleSize.DataSource = ds_ColumnInformation;
			particleSize.DisplayMember = "ParticleSize.Displayed";
			
			// Allow user to type length, diameter in prep mode
			columnLength.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
			// Switched before the copy so typed values that are not in the lists are copied too.
			// The getters and Validating handlers enforce the limits.
			columnDiameter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;

			// Copy during clone
			HPLCControl hc = copyFrom as HPLCControl;
			// Only another HPLCControl is copied; a null or other IColumnParameters source leaves
			// the designer defaults. Each assignment raises OnDataModified.
			if(hc!=null)
			{
				this.ColumnLength = hc.ColumnLength;
				this.ColumnDiameter = hc.ColumnDiameter;
				this.ParticleSize = hc.ParticleSize;
				this.InjectionVolume = hc.InjectionVolume;
			}

			// Fills the volume label for the starting values; it also writes the length and
			// diameter back through their setters.
			setColumnVolume();
		}

		// Read only - can be set up with the Calculate button for the prep gradient
		public double ColumnVolume
		{
			get
			{
				return CalculateColumnVolume(this);
			}

		}

		public static double CalculateColumnVolume(IColumnParameters pump)
		{
			double ret = 0.0;

			// Work in cm for lengths and radii
			if (pump != null)
			{
				double colLength, colDia;
				double rad = 0;

				colLength = pump.ColumnLength;
				colDia = pump.ColumnDiameter;

				// Dividing by 10 gives cm, so the result is cubic cm scaled by 0.66. Example:
				// length 150 and diameter 4.6 become 15 and 0.46, radius 0.23, and 0.66 × π ×
				// 0.0529 × 15 ≈ 1.65. An out-of-range length or diameter reads as 0 and gives 0.
				colLength = colLength / 10;
				colDia = colDia / 10;

				rad = colDia / 2.0;
				ret = (0.66 * Math.PI) * Math.Pow(rad, 2.0) * colLength;
			}

			return ret;
		}

		private void SetToolTips()
		{
			// Set the tool tips showing mini/max values
			dwellVolume.ToolTip = string.Format(Resources.GetString("Tag_DwellVolume"),
				dwellVolume.Minimum, dwellVolume.Maximum);

			injectionVolume.ToolTip = string.Format(Resources.GetString("Tag_InjectionVolume"),
				injectionVolume.Minimum, injectionVolume.Maximum);
		}

		private void consoleLabel6_Click(object sender, EventArgs e)
		{
		
		}

		public bool GradientMode
		{
			get { return _gradientMode; }
			set 
			{
				_gradientMode = value;
				// Dwell volume shows in gradient mode, and in output mode only when the main
				// form's output mode is not toScale.
				bool view; // Need to hide dwell volume if it will not be displayed
				if (_outputMode)
					view = _gradientMode && !(mainForm.CalcOutputMode == MainForm.CalculatorOutputMode.toScale);
				else
					view = _gradientMode;

				dwellVolume.Visible = view;
				dwellVolumeLabel.Visible = view;
				dwellVolumeUnits.Visible = view;

				if (!_outputMode)
				{
					if (OnDataModified != null)
					{
						OnDataModified(this, null);
					}
				}
			}
		}

		public bool OutputMode
		{
		
			get 
			{ 
				return _outputMode;
			}

			// Set false for normal inupt, treu for output only
			set 
			{
				// Both mode setters recompute dwell visibility from both flags, so setting
				// GradientMode and OutputMode in either order ends in the same state.
				_outputMode = value;

				injectionVolume.Visible = !_outputMode;
				injectionVolumeLabel.Visible = !_outputMode;
				injectionVolumeUnits.Visible = !_outputMode;

				bool view; // Need to hide dwell volume if it will not be displayed
				if (_outputMode)
					view = _gradientMode && !(mainForm.CalcOutputMode == MainForm.CalculatorOutputMode.toScale);
				else
					view = _gradientMode;

				dwellVolume.Visible = view;
				dwellVolumeLabel.Visible = view;
				dwellVolumeUnits.Visible = view;

				if (!_outputMode)
				{
					if (OnDataModified != null)
					{
						OnDataModified(this, null);
					}
				}
			}
		}

		public double ColumnLength
		{
			get
			{
				// Local format is tried first and invariant second, so "4.6" still reads where ','
				// is the separator. Unparsable or out-of-range text gives 0.
				double val;
				// Always use locale culture, then invariant
				if (double.TryParse(columnLength.Text,
					NumberStyles.Float, DallenorResources.NumericFormat,  out val)
					|| double.TryParse(columnLength.Text, NumberStyles.Float, NumberFormatInfo.InvariantInfo, out val))
				{
					if (val < minPrepColumnLength || val > maxPrepColumnLength)
						return 0;
					else
						return val;
				}
 
				return 0;
			}

			set 
			{
				// Selects the row whose Value equals the number. If that leaves no selection, the
				// number is typed in, truncated to a whole number; for example, 152.7 shows as
				// 152.
				columnLength.SelectedValue = value;
				if (columnLength.SelectedIndex < 0)
					columnLength.Text = ((int)value).ToString();

				if (!_outputMode)
				{
					if (OnDataModified != null)
					{
						OnDataModified(this, null);
					}
				}
			}
		}

		public double ColumnDiameter
		{
			get
			{
				double val;
				// Always use locale culture, then invariant
				if (double.TryParse(columnDiameter.Text,
					NumberStyles.Float, DallenorResources.NumericFormat,  out val)
					|| double.TryParse(columnDiameter.Text, NumberStyles.Float, NumberFormatInfo.InvariantInfo, out val))
				{
					if (val < minPrepColumnDiameter || val > maxPrepColumnDiameter)
						return 0;
					else
						return val;
				}
 
				return 0;
			}

			set 
			{ 
				// Unlike the length, a fraction is kept and formatted locally; for example, 4.6
				// shows as "4,6" where ',' is the separator.
				columnDiameter.SelectedValue = value;
				// No list item matched, so the value is shown as text, as for the length.
				if (columnDiameter.SelectedIndex < 0)
					columnDiameter.Text = value.ToString(DallenorResources.NumericFormat);
				
				if (!_outputMode)
				{
					if (OnDataModified != null)
					{
						OnDataModified(this, null);
					}
				}
			}
		}

		public double ParticleSize
		{
			get
			{
				double val;
				// Local format only and no range check; the box stays a fixed list, so its text
				// comes from the Displayed column.
				if (double.TryParse(particleSize.Text,
					NumberStyles.Float, DallenorResources.NumericFormat,  out val))
					return val;
				else
					return 0;
			}

			set 
			{ 
				particleSize.SelectedValue = value;

				if (!_outputMode)
				{
					if (OnDataModified != null)
					{
						OnDataModified(this, null);
					}
				}
			}
		}

		public double InjectionVolume
		{
			get
			{
				double val;
				// Always returns 0 in output mode
				if (!OutputMode && // Otherwise return empty
					double.TryParse(injectionVolume.Text,
					NumberStyles.Float, DallenorResources.NumericFormat,  out val))
					return val;
				else
					return 0;
			}

			set 
			{ 
				// The box holds a float, so the double is narrowed on the way in.
				injectionVolume.Value = (float)value;

				if (!_outputMode)
				{
					if (OnDataModified != null)
					{
						OnDataModified(this, null);
					}
				}
			}
		}

		// Calculate maximum pressure
		public double MaxPressure
		{ 
			// Based on 5000 max
			get { 
				// Example: a _PressureFactor of 2 gives 2500. The setter discards its value, so
				// this is always derived.
				return 5000 / mainForm._PressureFactor;
			}
			set
			{
			}
		}
		
		public double DwellVolume
		{
			get
			{
				double val;
				// Reads 0 whenever GradientMode is off, even if the hidden box still holds text.
				if (GradientMode && // Otherwise return empty
					double.TryParse(dwellVolume.Text,
					NumberStyles.Float, DallenorResources.NumericFormat,  out val))
					return val;
				else
					return 0;
			}

			set 
			{ 
				dwellVolume.Value = (float)value;

				if (!_outputMode)
				{
					if (OnDataModified != null)
					{
						OnDataModified(this, null);
					}
				}
			}
		}

		public int FlowPrecision
		{
			get
			{
				return 2;
			}
		}

		public int CompPrecision
		{
			get
			{
				return 1;
			}
		}

		public string Title
		{
			set
			{
				caption.Text = value;
			}
		}

		// Replace a . with ","  in case the language uses it
		// This is necessary since $cfg files pass "," to the program for French
		// See ARC-358.
		private string LocalDecimalString(string s, bool invariant)
		{
			// Use local decimal point, which is often ","
			// Do it using replace, to contros whitch is invariant
			if (DallenorResources.NumericFormat.NumberDecimalSeparator != ".")
			{
				// True turns the local separator into '.', false turns '.' into the local one.
				// With ',' as separator, "4,6" becomes "4.6" for XML and "4.6" becomes "4,6" for
				// display; with '.' the string is returned unchanged.
				if (invariant)
					s = s.Replace(DallenorResources.NumericFormat.NumberDecimalSeparator, "."); // XML format
				else
					s = s.Replace(".", DallenorResources.NumericFormat.NumberDecimalSeparator); // Display format
			}

			return s;
		}

		// Try and fix "," to "." for XML
		public bool SetFromXml(XmlNode node)
		{
			try
			{
				// A null node loads fixed defaults. Each property assignment raises
				// OnDataModified, then it is raised once more below.
				if (node == null)
				{
					ColumnLength = 150;
					ColumnDiameter = 4.6;
					ParticleSize = 5;
					injectionVolume.Text = "10";
					dwellVolume.Text = "1.0";
				}
				else
				{
					// Convert the stored "." separator to the local one, then parse in the local format
					ColumnLength = double.Parse(
						LocalDecimalString(node.SelectSingleNode("ColumnLength").InnerText, false),
						DallenorResources.NumericFormat);

					// The ColumnLength, ColumnDiameter and ParticleSize nodes are required. If one
					// is missing, SelectSingleNode returns null, InnerText throws, and the method
					// returns false with the fields set before it already changed.
					ColumnDiameter = double.Parse(
						LocalDecimalString(node.SelectSingleNode("ColumnDiameter").InnerText, false),
						DallenorResources.NumericFormat);

					ParticleSize = double.Parse(
						LocalDecimalString(node.SelectSingleNode("ParticleSize").InnerText, false),
						DallenorResources.NumericFormat);

					// Injection and dwell volumes are optional; when absent, the boxes keep their
					// current text.
					XmlNode xnInjection = node.SelectSingleNode("InjectionVolume");

					if (xnInjection != null)
						injectionVolume.Text = LocalDecimalString((xnInjection.InnerText), false);

					xnInjection = node.SelectSingleNode("DwellVolume");

					if (xnInjection != null)
						dwellVolume.Text = LocalDecimalString((xnInjection.InnerText), false);
				}

				if (!_outputMode) // Don't update the main form if this is just an output form that is synchronising it's items
				{
					if (OnDataModified != null)
					{
						OnDataModified(this, null);
					}
				}
			}
			catch(Exception)
			{
				// Any failure, including a parse error, is reported only as false.
				return false;
			}
			
			return true;
		}

		public bool WriteToXml(XmlWriter xtw)
		{
			try
			{
				// Each element holds the control's text with its separator converted, not the
				// range-checked getter value, so typed text is saved exactly as shown.
				xtw.WriteStartElement("HPLC");

				// Write the strings, as inteprteted in this locale

				// Order the same as XSD
				xtw.WriteElementString("ColumnLength",
					LocalDecimalString(this.columnLength.Text, true));

				xtw.WriteElementString("ColumnDiameter",
					LocalDecimalString(this.columnDiameter.Text, true));

				xtw.WriteElementString("ParticleSize",
					LocalDecimalString(this.particleSize.Text, true));
				
				// The optional elements are written only while their boxes are visible, which
				// matches SetFromXml treating them as optional.
				if (this.injectionVolume.Visible)
					xtw.WriteElementString("InjectionVolume",
					LocalDecimalString(this.injectionVolume.Text, true));

				if (this.dwellVolume.Visible)
					xtw.WriteElementString("DwellVolume",
					LocalDecimalString(this.dwellVolume.Text, true));

				xtw.WriteEndElement();
			}
			catch(Exception)
			{
				// A writer exception leaves a partly written element and returns false.
				return false;
			}
			return true;
		}		

		private void setLdpRatio()
		{
			// Calculate the linear velocity ratio
			string lenStr = columnLength.GetItemText (columnLength.SelectedItem);
			// Uses the selected row's text, so a typed length that matches no row clears the
			// label. Example: 150 and 5 give 150 / 5 × 1000 = 30000; a zero particle size also
			// clears the label.
			string particleStr = particleSize.GetItemText (particleSize.SelectedItem);
			double length, particle;
			if (double.TryParse(lenStr, NumberStyles.Float, DallenorResources.NumericFormat, out length) &&
				double.TryParse(particleStr, NumberStyles.Float, DallenorResources.NumericFormat, out particle))
			{
				if (particle > 0)
				{
					double ratio = (length / particle) * 1000;
					ldpRatio.Text = string.Format(Resources.GetString("lbl_LDP_Ratio"), ratio);
				}
				else
					ldpRatio.Text = "";
			}
			else
				ldpRatio.Text = "";

			// Fit string if too long
			if (ldpRatio.PreferredWidth > ldpRatio.Width)
			{
				// A label text wider than the label switches to a custom regular-style font so it
				// fits.
				ldpRatio.ConsoleFontStyle = FontStyleType.CustomFont;
				ldpRatio.Font = new Font(ldpRatio.Font, FontStyle.Regular);
			}
		}

		private void setColumnVolume()
		{
			try
			{
				double len = 0, diameter = 0;
				// Prefers the selected row's bound Value, else parses typed text, reading empty
				// text as 0.
				if (columnLength.SelectedValue != null)
					len = (double)columnLength.SelectedValue;
				else
				{
					string lenStr = columnLength.Text;
					if (string.IsNullOrEmpty(lenStr))
						lenStr = "0";
					len = double.Parse(lenStr, DallenorResources.NumericFormat);
				}

				if (columnDiameter.SelectedValue != null)
					diameter = (double)columnDiameter.SelectedValue;
				else
				{
					string diamStr = columnDiameter.Text;
					if (string.IsNullOrEmpty(diamStr))
						diamStr = "0";
					diameter = double.Parse(diamStr, DallenorResources.NumericFormat);
				}

				if (len > 0 && diameter > 0)
				{
					// Writing both values back raises OnDataModified twice. ColumnVolume then
					// reads them through the range-checked getters, so an out-of-range size leaves
					// the label blank. Any exception leaves both labels as they were.
					ColumnDiameter = diameter; // To force recalc
					ColumnLength = len;
					double vol = ColumnVolume;
					if (vol > 0)
						columnVolume.Text = string.Format(Resources.GetString("lbl_Column_Volume"), vol);
					else
						columnVolume.Text = "";
				}
				else
					columnVolume.Text = "";

				// Fit string if too long
				if (columnVolume.PreferredWidth > columnVolume.Width)
				{
					columnVolume.ConsoleFontStyle = FontStyleType.CustomFont;
					columnVolume.Font = new Font(columnVolume.Font, FontStyle.Regular);
				}
			}
			catch(Exception)
			{
				// Just don't calculate
			}
		}

		private void columnLength_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The length reaches the calculator divided by 10 (150 becomes 15) only outside output
			// mode, while IsModified is set in every mode.
			setLdpRatio();	
			mainForm.IsModified = true;

			if (!OutputMode)
				mainForm.calc.InputColumn.Length = ColumnLength / 10;

			if (!_outputMode)
			{
				if (OnDataModified != null)
				{
					OnDataModified(this, null);
				}
			}
			
			setColumnVolume();

		}

		private void columnLength_SelectedValueChanged(object sender, System.EventArgs e)
		{
			// Can fire together with SelectedIndexChanged for one selection, so OnDataModified and
			// the volume update may run twice.
			if (!OutputMode)
			{
				if (OnDataModified != null)
				{
					OnDataModified(this, null);
				}
			}

			setColumnVolume();
		}

		private void columnDiameter_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			mainForm.IsModified = true;

			if (!OutputMode)
				mainForm.calc.InputColumn.ID = ColumnDiameter / 10;

			if (!_outputMode)
			{
				if (OnDataModified != null)
				{
					OnDataModified(this, null);
				}
			}
			
			setColumnVolume();
		}

		private void particleSize_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			setLdpRatio();	
			mainForm.IsModified = true;

			if (!OutputMode)
				mainForm.calc.InputColumn.ParticleSize = ParticleSize / 10000;

			if (!_outputMode)
			{
				if (OnDataModified != null)
				{
					OnDataModified(this, null);
				}
			}

			setColumnVolume();
		}

		private void injectionVolume_TextChanged(object sender, System.EventArgs e)
		{
			mainForm.IsModified = true;

			if (!OutputMode)
				mainForm.calc.InputInjectionVolume = InjectionVolume;

			if (!_outputMode)
			{
				if (OnDataModified != null)
				{
					OnDataModified(this, null);
				}
			}

		}

		private void dwellVolume_TextChanged(object sender, System.EventArgs e)
		{
			// Wired to the box's Validated event, so this runs when focus leaves. The dwell volume
			// is not pushed into the calculator here.
			mainForm.IsModified = true;

			if (!_outputMode)
			{
				if (OnDataModified != null)
				{
					OnDataModified(this, null);
				}
			}
		}

		private void columnLength_Validating(object sender, CancelEventArgs e)
		{
			double val = 0;
			// Only the local format is accepted here, while the getter also tries invariant.
			// Setting Cancel keeps focus in the box until the text is in range.
			if (double.TryParse(columnLength.Text,
				NumberStyles.Float, DallenorResources.NumericFormat,  out val))
				e.Cancel = (val < minPrepColumnLength || val > maxPrepColumnLength);
			else
				e.Cancel = true;

			// The HasError flag and the error icon text both follow the same outcome, and an empty
			// message removes the icon.
			columnLength.HasError = e.Cancel;

			string err = (e.Cancel) ? 
				string.Format(Resources.GetString("range_HPLCLength"), minPrepColumnLength, maxPrepColumnLength) : "";

			errorProvider1.SetError(columnLength, err);

			// Listeners are notified only when the value passes.
			if (!e.Cancel)
			{
				if (OnDataModified != null)
				{
					// Only refresh of it passed
					OnDataModified(this, null);
				}
			}
		}

		private void columnDiameter_Validating(object sender, CancelEventArgs e)
		{
			double val = 0;
			if (double.TryParse(columnDiameter.Text,
				NumberStyles.Float, DallenorResources.NumericFormat,  out val))
				e.Cancel = (val < minPrepColumnDiameter || val > maxPrepColumnDiameter);
			else
				e.Cancel = true;
			
			columnDiameter.HasError = e.Cancel;

			string err = (e.Cancel) ? 
				string.Format(Resources.GetString("range_HPLCDiameter"), minPrepColumnDiameter, maxPrepColumnDiameter) : "";

			// No notification here; the refresh comes from the Validated handler, which runs only
			// when Validating did not cancel.
			errorProvider1.SetError(columnDiameter, err);
		}

		private void columnLength_Validated(object sender, EventArgs e)
		{
			// Runs only after Validating passed, so the volume is computed from an in-range value.
			setColumnVolume();
		}

		private void columnDiameter_Validated(object sender, EventArgs e)
		{
			setColumnVolume();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components owns the tooltip and error provider, so disposing it releases them.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HPLCControl));
			this.consoleLabel1 = new Talrelor.DALLENOR.ConsoleLabel();
			this.injectionVolume = new Talrelor.DALLENOR.CalculatorTextBox();
			this.caption = new Talrelor.DALLENOR.ConsoleLabel();
			this.consoleLabel3 = new Talrelor.DALLENOR.ConsoleLabel();
			this.injectionVolumeLabel = new Talrelor.DALLENOR.ConsoleLabel();
			this.consoleLabel5 = new Talrelor.DALLENOR.ConsoleLabel();
			this.dwellVolumeUnits = new Talrelor.DALLENOR.ConsoleLabel();
			this.injectionVolumeUnits = new Talrelor.DALLENOR.ConsoleLabel();
			this.consoleLabel8 = new Talrelor.DALLENOR.ConsoleLabel();
			this.particleSize = new Talrelor.DALLENOR.ConsoleDropdown();
			this.dwellVolumeLabel = new Talrelor.DALLENOR.ConsoleLabel();
			this.consoleLabel10 = new Talrelor.DALLENOR.ConsoleLabel();
			this.columnLength = new Talrelor.DALLENOR.ConsoleDropdown();
			this.dwellVolume = new Talrelor.DALLENOR.CalculatorTextBox();
			this.columnDiameter = new Talrelor.DALLENOR.ConsoleDropdown();
			this.consoleLabel11 = new Talrelor.DALLENOR.ConsoleLabel();
			this.consolePanel1 = new Talrelor.DALLENOR.ConsolePanel();
			this.columnVolume = new Talrelor.DALLENOR.ConsoleLabel();
			this.ldpRatio = new Talrelor.DALLENOR.ConsoleLabel();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
			((System.ComponentModel.ISupportInitialize)(this.consoleLabel1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.injectionVolume)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.caption)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.consoleLabel3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.injectionVolumeLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.consoleLabel5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dwellVolumeUnits)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.injectionVolumeUnits)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.consoleLabel8)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.particleSize)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dwellVolumeLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.consoleLabel10)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.columnLength)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dwellVolume)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.columnDiameter)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.consoleLabel11)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.consolePanel1)).BeginInit();
			this.consolePanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.columnVolume)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ldpRatio)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
			this.SuspendLayout();
			// 
			// consoleLabel1
			// 
			this.consoleLabel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
			this.consoleLabel1.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.PanelColor;
			this.consoleLabel1.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.LayoutLabel;
			this.consoleLabel1.DecimalPlaces = -1;
			this.consoleLabel1.Exclusive = false;
			resources.ApplyResources(this.consoleLabel1, "consoleLabel1");
			this.consoleLabel1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(95)))), ((int)(((byte)(110)))));
			this.consoleLabel1.Name = "consoleLabel1";
			this.consoleLabel1.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.FixedPoint;
			this.consoleLabel1.Offline = false;
			this.consoleLabel1.WordWrap = false;
			// 
			// injectionVolume
			// 
			this.injectionVolume.BackColor = System.Drawing.Color.White;
			this.injectionVolume.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.injectionVolume.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.ControlColor;
			this.injectionVolume.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.ColumnData;
			this.injectionVolume.Exclusive = false;
			resources.ApplyResources(this.injectionVolume, "injectionVolume");
			this.injectionVolume.ForeColor = System.Drawing.Color.Navy;
			this.injectionVolume.HasError = false;
			this.injectionVolume.InitializationType = CalculatorTextBox.InitializationTypeEnum.LastValue;
			this.injectionVolume.InvariantText = "0.0";
			this.injectionVolume.Maximum = 500F;
			this.injectionVolume.Minimum = 0.1F;
			this.injectionVolume.Name = "injectionVolume";
			this.injectionVolume.OffIsZero = false;
			this.injectionVolume.Offline = false;
			this.injectionVolume.ToolTip = "";
			this.injectionVolume.ValidationElement = null;
			this.injectionVolume.ValidationSchema = null;
			this.injectionVolume.ValidationXPath = null;
			this.injectionVolume.Value = 0F;
			this.injectionVolume.TextChanged += new System.EventHandler(this.injectionVolume_TextChanged);
			// 
			// caption
			// 
			this.caption.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
			this.caption.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.PanelColor;
			this.caption.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.LayoutLabel;
			this.caption.DecimalPlaces = 0;
			this.caption.Exclusive = false;
			resources.ApplyResources(this.caption, "caption");
			this.caption.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(95)))), ((int)(((byte)(110)))));
			this.caption.Name = "caption";
			this.caption.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.FixedPoint;
			this.caption.Offline = false;
			this.caption.WordWrap = false;
			// 
			// consoleLabel3
			// 
			this.consoleLabel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
			this.consoleLabel3.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.PanelColor;
			this.consoleLabel3.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.LayoutLabel;
			this.consoleLabel3.DecimalPlaces = -1;
			this.consoleLabel3.Exclusive = false;
			resources.ApplyResources(this.consoleLabel3, "consoleLabel3");
			this.consoleLabel3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(95)))), ((int)(((byte)(110)))));
			this.consoleLabel3.Name = "consoleLabel3";
			this.consoleLabel3.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.FixedPoint;
			this.consoleLabel3.Offline = false;
			this.consoleLabel3.WordWrap = false;
			// 
			// injectionVolumeLabel
			// 
			this.injectionVolumeLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
			this.injectionVolumeLabel.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.PanelColor;
			this.injectionVolumeLabel.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.LayoutLabel;
			this.injectionVolumeLabel.DecimalPlaces = -1;
			this.injectionVolumeLabel.Exclusive = false;
			resources.ApplyResources(this.injectionVolumeLabel, "injectionVolumeLabel");
			this.injectionVolumeLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(95)))), ((int)(((byte)(110)))));
			this.injectionVolumeLabel.Name = "injectionVolumeLabel";
			this.injectionVolumeLabel.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.FixedPoint;
			this.injectionVolumeLabel.Offline = false;
			this.injectionVolumeLabel.WordWrap = false;
			// 
			// consoleLabel5
			// 
			this.consoleLabel5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
			this.consoleLabel5.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.PanelColor;
			this.consoleLabel5.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.LayoutLabel;
			this.consoleLabel5.DecimalPlaces = -1;
			this.consoleLabel5.Exclusive = false;
			resources.ApplyResources(this.consoleLabel5, "consoleLabel5");
			this.consoleLabel5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(95)))), ((int)(((byte)(110)))));
			this.consoleLabel5.Name = "consoleLabel5";
			this.consoleLabel5.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.FixedPoint;
			this.consoleLabel5.Offline = false;
			this.consoleLabel5.WordWrap = false;
			// 
			// dwellVolumeUnits
			// 
			resources.ApplyResources(this.dwellVolumeUnits, "dwellVolumeUnits");
			this.dwellVolumeUnits.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
			this.dwellVolumeUnits.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.PanelColor;
			this.dwellVolumeUnits.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.LayoutLabel;
			this.dwellVolumeUnits.DecimalPlaces = -1;
			this.dwellVolumeUnits.Exclusive = false;
			this.dwellVolumeUnits.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(95)))), ((int)(((byte)(110)))));
			this.dwellVolumeUnits.Name = "dwellVolumeUnits";
			this.dwellVolumeUnits.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.FixedPoint;
			this.dwellVolumeUnits.Offline = false;
			this.dwellVolumeUnits.WordWrap = false;
			this.dwellVolumeUnits.Click += new System.EventHandler(this.consoleLabel6_Click);
			// 
			// injectionVolumeUnits
			// 
			resources.ApplyResources(this.injectionVolumeUnits, "injectionVolumeUnits");
			this.injectionVolumeUnits.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
			this.injectionVolumeUnits.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.PanelColor;
			this.injectionVolumeUnits.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.LayoutLabel;
			this.injectionVolumeUnits.DecimalPlaces = -1;
			this.injectionVolumeUnits.Exclusive = false;
			this.injectionVolumeUnits.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(95)))), ((int)(((byte)(110)))));
			this.injectionVolumeUnits.Name = "injectionVolumeUnits";
			this.injectionVolumeUnits.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.FixedPoint;
			this.injectionVolumeUnits.Offline = false;
			this.injectionVolumeUnits.WordWrap = false;
			// 
			// consoleLabel8
			// 
			this.consoleLabel8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
			this.consoleLabel8.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.PanelColor;
			this.consoleLabel8.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.LayoutLabel;
			this.consoleLabel8.DecimalPlaces = -1;
			this.consoleLabel8.Exclusive = false;
			resources.ApplyResources(this.consoleLabel8, "consoleLabel8");
			this.consoleLabel8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(95)))), ((int)(((byte)(110)))));
			this.consoleLabel8.Name = "consoleLabel8";
			this.consoleLabel8.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.FixedPoint;
			this.consoleLabel8.Offline = false;
			this.consoleLabel8.WordWrap = false;
			// 
			// particleSize
			// 
			this.particleSize.BackColor = System.Drawing.Color.White;
			this.particleSize.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.ControlColor;
			this.particleSize.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.ColumnData;
			this.particleSize.DisplayMember = "ParticleSize.Value";
			this.particleSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.particleSize.Exclusive = false;
			resources.ApplyResources(this.particleSize, "particleSize");
			this.particleSize.ForeColor = System.Drawing.Color.Navy;
			this.particleSize.FormattingEnabled = true;
			this.particleSize.HasError = false;
			this.particleSize.Images = null;
			this.particleSize.Name = "particleSize";
			this.particleSize.Offline = false;
			this.toolTip1.SetToolTip(this.particleSize, resources.GetString("particleSize.ToolTip"));
			this.particleSize.ToolTip = "";
			this.particleSize.ValueMember = "ParticleSize.Value";
			this.particleSize.SelectedIndexChanged += new System.EventHandler(this.particleSize_SelectedIndexChanged);
			// 
			// dwellVolumeLabel
			// 
			this.dwellVolumeLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
			this.dwellVolumeLabel.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.PanelColor;
			this.dwellVolumeLabel.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.LayoutLabel;
			this.dwellVolumeLabel.DecimalPlaces = -1;
			this.dwellVolumeLabel.Exclusive = false;
			resources.ApplyResources(this.dwellVolumeLabel, "dwellVolumeLabel");
			this.dwellVolumeLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(95)))), ((int)(((byte)(110)))));
			this.dwellVolumeLabel.Name = "dwellVolumeLabel";
			this.dwellVolumeLabel.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.FixedPoint;
			this.dwellVolumeLabel.Offline = false;
			this.dwellVolumeLabel.WordWrap = false;
			// 
			// consoleLabel10
			// 
			this.consoleLabel10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
			this.consoleLabel10.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.PanelColor;
			this.consoleLabel10.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.LayoutLabel;
			this.consoleLabel10.DecimalPlaces = -1;
			this.consoleLabel10.Exclusive = false;
			resources.ApplyResources(this.consoleLabel10, "consoleLabel10");
			this.consoleLabel10.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(95)))), ((int)(((byte)(110)))));
			this.consoleLabel10.Name = "consoleLabel10";
			this.consoleLabel10.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.FixedPoint;
			this.consoleLabel10.Offline = false;
			this.consoleLabel10.WordWrap = false;
			// 
			// columnLength
			// 
			this.columnLength.BackColor = System.Drawing.Color.White;
			this.columnLength.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.ControlColor;
			this.columnLength.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.ColumnData;
			this.columnLength.DisplayMember = "ColumnLengths.Value";
			this.columnLength.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.columnLength.Exclusive = false;
			resources.ApplyResources(this.columnLength, "columnLength");
			this.columnLength.ForeColor = System.Drawing.Color.Navy;
			this.columnLength.FormattingEnabled = true;
			this.columnLength.HasError = false;
			this.errorProvider1.SetIconAlignment(this.columnLength, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("columnLength.IconAlignment"))));
			this.columnLength.Images = null;
			this.columnLength.Name = "columnLength";
			this.columnLength.Offline = false;
			this.columnLength.Tag = "Column Length";
			this.toolTip1.SetToolTip(this.columnLength, resources.GetString("columnLength.ToolTip"));
			this.columnLength.ToolTip = "";
			this.columnLength.ValueMember = "ColumnLengths.Value";
			this.columnLength.Validating += new System.ComponentModel.CancelEventHandler(this.columnLength_Validating);
			this.columnLength.SelectedIndexChanged += new System.EventHandler(this.columnLength_SelectedIndexChanged);
			this.columnLength.SelectedValueChanged += new System.EventHandler(this.columnLength_SelectedValueChanged);
			this.columnLength.Validated += new System.EventHandler(this.columnLength_Validated);
			// 
			// dwellVolume
			// 
			this.dwellVolume.BackColor = System.Drawing.Color.White;
			this.dwellVolume.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dwellVolume.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.ControlColor;
			this.dwellVolume.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.ColumnData;
			this.dwellVolume.DecimalPlaces = 2;
			this.dwellVolume.Exclusive = false;
			resources.ApplyResources(this.dwellVolume, "dwellVolume");
			this.dwellVolume.ForeColor = System.Drawing.Color.Navy;
			this.dwellVolume.HasError = false;
			this.dwellVolume.InitializationType = CalculatorTextBox.InitializationTypeEnum.LastValue;
			this.dwellVolume.InvariantText = "0.00";
			this.dwellVolume.Maximum = 5F;
			this.dwellVolume.Minimum = 0F;
			this.dwellVolume.Name = "dwellVolume";
			this.dwellVolume.OffIsZero = false;
			this.dwellVolume.Offline = false;
			this.dwellVolume.ToolTip = "";
			this.dwellVolume.ValidationElement = null;
			this.dwellVolume.ValidationSchema = null;
			this.dwellVolume.ValidationXPath = null;
			this.dwellVolume.Value = 0F;
			this.dwellVolume.Validated += new System.EventHandler(this.dwellVolume_TextChanged);
			// 
			// columnDiameter
			// 
			this.columnDiameter.BackColor = System.Drawing.Color.White;
			this.columnDiameter.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.ControlColor;
			this.columnDiameter.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.ColumnData;
			this.columnDiameter.DisplayMember = "ColumnDiameters.Value";
			this.columnDiameter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.columnDiameter.Exclusive = false;
			resources.ApplyResources(this.columnDiameter, "columnDiameter");
			this.columnDiameter.ForeColor = System.Drawing.Color.Navy;
			this.columnDiameter.FormattingEnabled = true;
			this.columnDiameter.HasError = false;
			this.errorProvider1.SetIconAlignment(this.columnDiameter, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("columnDiameter.IconAlignment"))));
			this.columnDiameter.Images = null;
			this.columnDiameter.Name = "columnDiameter";
			this.columnDiameter.Offline = false;
			this.columnDiameter.Tag = "Column Diameter";
			this.toolTip1.SetToolTip(this.columnDiameter, resources.GetString("columnDiameter.ToolTip"));
			this.columnDiameter.ToolTip = "";
			this.columnDiameter.ValueMember = "ColumnDiameters.Value";
			this.columnDiameter.Validating += new System.ComponentModel.CancelEventHandler(this.columnDiameter_Validating);
			this.columnDiameter.SelectedIndexChanged += new System.EventHandler(this.columnDiameter_SelectedIndexChanged);
			this.columnDiameter.Validated += new System.EventHandler(this.columnDiameter_Validated);
			// 
			// consoleLabel11
			// 
			this.consoleLabel11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
			this.consoleLabel11.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.PanelColor;
			this.consoleLabel11.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.LayoutLabel;
			this.consoleLabel11.DecimalPlaces = -1;
			this.consoleLabel11.Exclusive = false;
			resources.ApplyResources(this.consoleLabel11, "consoleLabel11");
			this.consoleLabel11.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(95)))), ((int)(((byte)(110)))));
			this.consoleLabel11.Name = "consoleLabel11";
			this.consoleLabel11.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.FixedPoint;
			this.consoleLabel11.Offline = false;
			this.consoleLabel11.WordWrap = false;
			// 
			// consolePanel1
			// 
			this.consolePanel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
			this.consolePanel1.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.PanelColor;
			this.consolePanel1.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.ReadbackParameter;
			this.consolePanel1.Controls.Add(this.columnVolume);
			this.consolePanel1.Controls.Add(this.ldpRatio);
			this.consolePanel1.Controls.Add(this.consoleLabel1);
			this.consolePanel1.Controls.Add(this.injectionVolume);
			this.consolePanel1.Controls.Add(this.caption);
			this.consolePanel1.Controls.Add(this.consoleLabel3);
			this.consolePanel1.Controls.Add(this.injectionVolumeLabel);
			this.consolePanel1.Controls.Add(this.consoleLabel5);
			this.consolePanel1.Controls.Add(this.dwellVolumeUnits);
			this.consolePanel1.Controls.Add(this.injectionVolumeUnits);
			this.consolePanel1.Controls.Add(this.consoleLabel8);
			this.consolePanel1.Controls.Add(this.particleSize);
			this.consolePanel1.Controls.Add(this.dwellVolumeLabel);
			this.consolePanel1.Controls.Add(this.consoleLabel10);
			this.consolePanel1.Controls.Add(this.columnLength);
			this.consolePanel1.Controls.Add(this.dwellVolume);
			this.consolePanel1.Controls.Add(this.columnDiameter);
			this.consolePanel1.Controls.Add(this.consoleLabel11);
			this.consolePanel1.Exclusive = false;
			resources.ApplyResources(this.consolePanel1, "consolePanel1");
			this.consolePanel1.ForeColor = System.Drawing.Color.Navy;
			this.consolePanel1.Name = "consolePanel1";
			this.consolePanel1.Offline = false;
			this.consolePanel1.RoundedCorners = true;
			// 
			// columnVolume
			// 
			this.columnVolume.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
			this.columnVolume.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.PanelColor;
			this.columnVolume.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.ReadbackSchematicSmall;
			this.columnVolume.DecimalPlaces = -1;
			this.columnVolume.Exclusive = false;
			resources.ApplyResources(this.columnVolume, "columnVolume");
			this.columnVolume.ForeColor = System.Drawing.Color.Navy;
			this.columnVolume.Name = "columnVolume";
			this.columnVolume.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.FixedPoint;
			this.columnVolume.Offline = false;
			this.columnVolume.WordWrap = false;
			// 
			// ldpRatio
			// 
			this.ldpRatio.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
			this.ldpRatio.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.PanelColor;
			this.ldpRatio.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.ReadbackSchematicSmall;
			this.ldpRatio.DecimalPlaces = -1;
			this.ldpRatio.Exclusive = false;
			resources.ApplyResources(this.ldpRatio, "ldpRatio");
			this.ldpRatio.ForeColor = System.Drawing.Color.Navy;
			this.ldpRatio.Name = "ldpRatio";
			this.ldpRatio.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.FixedPoint;
			this.ldpRatio.Offline = false;
			this.ldpRatio.WordWrap = false;
			// 
			// errorProvider1
			// 
			this.errorProvider1.ContainerControl = this;
			// 
			// HPLCControl
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.consolePanel1);
			this.Name = "HPLCControl";
			((System.ComponentModel.ISupportInitialize)(this.consoleLabel1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.injectionVolume)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.caption)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.consoleLabel3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.injectionVolumeLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.consoleLabel5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dwellVolumeUnits)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.injectionVolumeUnits)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.consoleLabel8)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.particleSize)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dwellVolumeLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.consoleLabel10)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.columnLength)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dwellVolume)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.columnDiameter)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.consoleLabel11)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.consolePanel1)).EndInit();
			this.consolePanel1.ResumeLayout(false);
			this.consolePanel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.columnVolume)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ldpRatio)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
