/*
 * Describes UPLC pump instruments and lets the user enter a flow rate. UPLCPumpTypes builds a
 * table of UPLCPump settings when it is constructed, keyed by each instrument's type attribute. It
 * reads an XML file beside the entry assembly or, failing that, the embedded resource of the same
 * name. FlowChangeDialog wraps a calculator text box: a caller sets precision, maximum and
 * starting flow, shows the dialog, then reads result, which holds the entered value after OK or -1
 * after cancel.
 */
#region Using directives

using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Xml;
using System.Xml.Schema;
using System.Windows.Forms;
using System.Reflection;

#endregion

namespace Talrelor.DALLENOR
{
	#region class UPLCPump
	public class UPLCPump
	{
		public enum Solvents { Binary, Quaternary };
		public string	id;
		public Solvents	solvents		= Solvents.Binary;
		public double	dwellVolume		= 0.0;
		public bool		hasPreInjectorVolume	= false;
		public double	preInjectorVolume		= 0.0;
		public double	mixerVolume		= 0.0;
		public int		flowPrecision	= 2;
		public int		compPrecision	= 1;
	
		public UPLCPump(string s)
		{
			id = s;
		}
	}
	#endregion class UPLCPump

	#region class UPLCPumpTypes
	/// <summary>
	/// A Hashtable from each instrument's type string to its UPLCPump.
	/// </summary>
	internal class UPLCPumpTypes : Hashtable
	{
		public UPLCPumpTypes() 
		{
			Initialize();
		}
		
		private void Initialize()
		{
			XmlDocument doc = new XmlDocument();
			// With no resolver, loading fetches no external DTD or entity.
			doc.XmlResolver = null;

			// Retrieve the entry assembly directory; a host with none, such as a test runner, gives this one
			Assembly entry = Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly();
			String directory = Path.GetDirectoryName(entry.Location);

			String filename = directory + "\\" + MainForm.INSTRUMENTS_FILENAME;
			// A file on disk takes precedence over the embedded copy, so it can be replaced
			// without rebuilding.
			if (File.Exists(filename))
				doc.Load(filename);
			else
			{
				using (Stream xmlStream = entry.GetManifestResourceStream("Talrelor.DALLENOR." + MainForm.INSTRUMENTS_FILENAME))
					doc.Load(xmlStream);
			}

			XmlNodeList xmlInstruments = doc.SelectNodes("//UPLC/Instrument");
			foreach (XmlNode xmlInstrument in xmlInstruments)
			{
				// A missing attribute or element, or an unparsable value, throws, and that
				// instrument is skipped. A second instrument with an already used type makes Add
				// throw, so the first one is kept.
				try
				{
					String type		= xmlInstrument.SelectSingleNode("@type").InnerText;
					String nickname	= xmlInstrument.SelectSingleNode("@nickname").InnerText;

					UPLCPump pump = new UPLCPump(nickname);

					int solvents	= Int32.Parse(xmlInstrument["Solvents"].InnerText);
					// Only 2 gives Binary; 4 or any other number gives Quaternary.
					pump.solvents	= (solvents == 2) ? UPLCPump.Solvents.Binary : UPLCPump.Solvents.Quaternary;

					// The invariant culture reads "0.35" as 0.35 even where the current culture
					// uses a comma as the decimal separator.
					pump.dwellVolume			= float.Parse(xmlInstrument["Dwell"].InnerText, System.Globalization.CultureInfo.InvariantCulture);
					pump.hasPreInjectorVolume	= bool.Parse(xmlInstrument["PreInjectorVolume"].InnerText);
					pump.flowPrecision			= int.Parse(xmlInstrument["FlowPrecision"].InnerText);
					pump.compPrecision			= int.Parse(xmlInstrument["CompPrecision"].InnerText);
					Add(type, pump);
				}
				catch (Exception) {}
			}
		}
	}
	#endregion class UPLCPumpTypes
	
	
	#region class FlowChangeDialog
	/// <summary>
	/// Dialog for entering a new flow rate.
	/// </summary>
	public class FlowChangeDialog : ConsoleForm 
	{
		#region Public Methods
		#region Public Constructor
        /// <summary>
        /// The Constructor for the flow change dialog
        /// </summary>
		public FlowChangeDialog()
		{
			// A failure while building the controls is logged rather than thrown, so the caller
			// still gets a dialog object.
			try
			{
				InitializeComponent();
				this.Size = new Size(317, 142);
			}
			catch(Exception ex)
			{
				TraceLog.WriteException(ex);
			}
		}
		#endregion Public Constructor

		#region Public Clean up
        /// <summary>
        /// The Dispose method for this dialog
        /// </summary>
        /// <param name="disposing">bool</param>
		protected override void Dispose( bool disposing )
		{
			// Child components are released only on an explicit Dispose, not on the finalizer
			// path.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}	
        #endregion Public Clean up

		public void SetInitialFlow(float flow)
		{
			ctb_FlowRate.Value = flow;
			// Gives the box focus, so the flow can be typed as soon as the dialog shows.
			ctb_FlowRate.Select();
		}

		private void okButton_Click(object sender, EventArgs e)
		{
			// A refused entry keeps the dialog open
			ValidateChildren();
			if (ctb_FlowRate.HasError)
				return;
			result = ctb_FlowRate.Value;
			this.Close();
		}

		private void cancelButton_Click(object sender, EventArgs e)
		{
			// -1 is below the text box Minimum of 0, so it cannot be mistaken for an entered flow.
			result = -1;
			this.Close();
		}

		public int Precision
		{
			// Replaces the designer's 2 decimal places for the flow box.
			set { ctb_FlowRate.DecimalPlaces = value; }
		}

		public float Maximum
		{
			// Replaces the designer's upper bound of 2.
			set { ctb_FlowRate.Maximum = value; }
		}
		#endregion Public Methods
		
		#region Private Methods
		#region Windows Form Designer generated code
        /// <summary>
        /// This Method is required by the windows designer that designed this tool
        /// </summary>
        private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FlowChangeDialog));
			this.okButton = new Talrelor.DALLENOR.ConsoleButton();
			this.cancelButton = new Talrelor.DALLENOR.ConsoleButton();
			this.localizationFilter1 = new Microsoft.Samples.LocalizationFilter();
			this.cl_FlowUnits = new Talrelor.DALLENOR.ConsoleLabel();
			this.cl_FlowRate = new Talrelor.DALLENOR.ConsoleLabel();
			this.ctb_FlowRate = new Talrelor.DALLENOR.CalculatorTextBox();
			((System.ComponentModel.ISupportInitialize)(this.okButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cancelButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cl_FlowUnits)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cl_FlowRate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ctb_FlowRate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			this.SuspendLayout();
			// 
			// okButton
			// 
			this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.okButton.BackColor = System.Drawing.Color.White;
			this.okButton.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.ControlColor;
			this.okButton.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.System;
			this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.okButton.Exclusive = false;
			this.okButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.okButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.okButton.ForeColor = System.Drawing.Color.Black;
			this.okButton.HasError = false;
			this.okButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.okButton, "okButton");
			this.okButton.Name = "okButton";
			this.okButton.Offline = false;
			this.okButton.TabIndex = 6;
			this.okButton.ToolTip = "";
			this.okButton.UseVisualStyleBackColor = false;
			this.okButton.Click += new System.EventHandler(this.okButton_Click);
			// 
			// cancelButton
			// 
			this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.cancelButton.BackColor = System.Drawing.Color.White;
			this.cancelButton.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.ControlColor;
			this.cancelButton.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.System;
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Exclusive = false;
			this.cancelButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cancelButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.cancelButton.ForeColor = System.Drawing.Color.Black;
			this.cancelButton.HasError = false;
			this.cancelButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.cancelButton, "cancelButton");
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Offline = false;
			this.cancelButton.TabIndex = 7;
			this.cancelButton.ToolTip = "";
			this.cancelButton.UseVisualStyleBackColor = false;
			this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
			// 
			// cl_FlowUnits
			// 
			this.cl_FlowUnits.AutoSize = true;
			this.cl_FlowUnits.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(226)), ((System.Byte)(234)), ((System.Byte)(243)));
			this.cl_FlowUnits.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.PanelColor;
			this.cl_FlowUnits.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.LayoutLabel;
			this.cl_FlowUnits.DecimalPlaces = -1;
			this.cl_FlowUnits.Exclusive = false;
			this.cl_FlowUnits.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.cl_FlowUnits.ForeColor = System.Drawing.Color.SlateGray;
			resources.ApplyResources(this.cl_FlowUnits, "cl_FlowUnits");
			this.cl_FlowUnits.Name = "cl_FlowUnits";
			this.cl_FlowUnits.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.FixedPoint;
			this.cl_FlowUnits.Offline = false;
			this.cl_FlowUnits.TabIndex = 22;
			this.cl_FlowUnits.WordWrap = false;
			// 
			// cl_FlowRate
			// 
			this.cl_FlowRate.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(226)), ((System.Byte)(234)), ((System.Byte)(243)));
			this.cl_FlowRate.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.PanelColor;
			this.cl_FlowRate.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.LayoutLabel;
			this.cl_FlowRate.DecimalPlaces = -1;
			this.cl_FlowRate.Exclusive = false;
			this.cl_FlowRate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.cl_FlowRate.ForeColor = System.Drawing.Color.SlateGray;
			resources.ApplyResources(this.cl_FlowRate, "cl_FlowRate");
			this.cl_FlowRate.Name = "cl_FlowRate";
			this.cl_FlowRate.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.FixedPoint;
			this.cl_FlowRate.Offline = false;
			this.cl_FlowRate.TabIndex = 23;
			this.cl_FlowRate.WordWrap = false;
			// 
			// ctb_FlowRate
			// 
			this.ctb_FlowRate.BackColor = System.Drawing.Color.White;
			this.ctb_FlowRate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ctb_FlowRate.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.ControlColor;
			this.ctb_FlowRate.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.ColumnData;
			this.ctb_FlowRate.DecimalPlaces = 2;
			this.ctb_FlowRate.Exclusive = false;
			this.ctb_FlowRate.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
			this.ctb_FlowRate.ForeColor = System.Drawing.Color.Navy;
			this.ctb_FlowRate.HasError = false;
			this.ctb_FlowRate.InitializationType = Talrelor.DALLENOR.CalculatorTextBox.InitializationTypeEnum.LastValue;
			this.ctb_FlowRate.InvariantText = "1.00";
			resources.ApplyResources(this.ctb_FlowRate, "ctb_FlowRate");
			this.ctb_FlowRate.Maximum = 2F;
			this.ctb_FlowRate.Minimum = 0F;
			this.ctb_FlowRate.Name = "ctb_FlowRate";
			this.ctb_FlowRate.OffIsZero = false;
			this.ctb_FlowRate.Offline = false;
			this.ctb_FlowRate.TabIndex = 21;
			this.ctb_FlowRate.ToolTip = "";
			this.ctb_FlowRate.ValidationElement = null;
			this.ctb_FlowRate.ValidationSchema = null;
			this.ctb_FlowRate.ValidationXPath = null;
			this.ctb_FlowRate.Value = 1F;
			this.ctb_FlowRate.WordWrap = false;
			// 
			// FlowChangeDialog
			// 
			this.AcceptButton = this.okButton;
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(226)), ((System.Byte)(234)), ((System.Byte)(243)));
			this.CancelButton = this.cancelButton;
			this.ClientSize = new System.Drawing.Size(311, 110);
			this.ControlBox = false;
			this.Controls.Add(this.cl_FlowUnits);
			this.Controls.Add(this.cl_FlowRate);
			this.Controls.Add(this.ctb_FlowRate);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.okButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FlowChangeDialog";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			resources.ApplyResources(this, "$this");
			((System.ComponentModel.ISupportInitialize)(this.okButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cancelButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cl_FlowUnits)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cl_FlowRate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ctb_FlowRate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion Windows Form Designer generated code
		#endregion Private Methods

		#region Private Variables
		private ConsoleButton okButton;
		private ConsoleButton cancelButton;
		/// <summary>
		/// Public so the caller can read it after the dialog closes. It stays -1 unless OK passes
		/// validation.
		/// </summary>
		public float result = -1;
		private Microsoft.Samples.LocalizationFilter localizationFilter1;
		private ConsoleLabel cl_FlowUnits;
		private ConsoleLabel cl_FlowRate;
		private CalculatorTextBox ctb_FlowRate;
        /// <summary>
        /// Required designer variable.
        /// </summary>
		private System.ComponentModel.Container components = null;

		#endregion Private Variables
	}
	#endregion class FlowChangeDialog
}
