/*
 * A Windows Forms text box that edits a number, or plain text when IsSimpleText is set, and checks
 * the number against a range. When the handle is created at run time, Initialize can load an XSD
 * schema located through the registry and read the range and tool tip from it. OnValidating parses
 * the text; if the value is rejected, it clears the text and shows an ErrorProvider message. The
 * Validated and TextChanged handlers then reformat the value to DecimalPlaces. With OffIsZero, the
 * resource word in OffText stands for zero. CalcSysParams holds run settings and derives velocity,
 * t0 and retention volume from the flow rate and column.
 */
namespace Talrelor.DALLENOR
{
	using System;
	using System.ComponentModel;
	using System.Collections.Generic;
	using System.Drawing;
	using System.Data;
	using System.Globalization;
	using System.Windows.Forms;
	using System.Xml;
	using System.Xml.Serialization;
	using System.Xml.XPath;
	using Microsoft.Win32;

	///<summary>
	/// Extends a Windows Forms TextBox
	///</summary>
	public class CalculatorTextBox : System.Windows.Forms.TextBox, IConsoleControl, ISupportInitialize
	{
		public enum InitializationTypeEnum
		{
			LastValue,
			Fixed,
			FromHardware
		}

		/// <summary>
		/// Owns the tool tip so that Dispose releases it.
		/// </summary>
		private System.ComponentModel.IContainer components;

		private string validationElement = null;
		private string validationXPath	= null;
		private string validationSchema = null; 
		private int decimalPlaces=1;
		private bool simpleText=false;
		private float	minValue	= float.MinValue; 
		private float	maxValue	= float.MaxValue; 
		private bool	initializing = false;
		private InitializationTypeEnum initializationType = InitializationTypeEnum.LastValue;
		private FontStyleType consoleFontStyle = FontStyleType.FontNotSet;
		private BackgroundStyleType consoleBackStyle = BackgroundStyleType.ColorNotSet;
		private bool offline = false;
		private bool exclusive=false;
		private bool offIsZero=false;

		/// <summary>
		/// The shared store of this control's error message; HasError and the early exit in
		/// OnValidating read it back.
		/// </summary>
		public System.Windows.Forms.ErrorProvider errorProvider;

		/// <summary>
		/// Sets the resource culture on every read before looking up the word, so each comparison
		/// uses the current resource text.
		/// </summary>
		public static string OffText
		{
			get
			{
				DallenorResources.SetCulture();
				return UtilitiesResources.GetString("CalculatorTextBox_Off");
			}
		}
		private string toolTipText = "";
		private XmlDocument doc;
		private System.Windows.Forms.ToolTip toolTip;
		
		/// <summary>
		/// CalculatorTextBox constructor
		/// </summary>
		public CalculatorTextBox()
		{
			try
			{

			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// Must follow InitializeComponent, which creates errorProvider.
			errorProvider.SetIconAlignment(this,ErrorIconAlignment.MiddleLeft);

			}
			catch(Exception ex)
			{
				TraceLog.WriteException(ex);
			}
		}
		
		/// <summary>
		/// Disposes the container, and with it the tool tip, only on an explicit dispose.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}
		
		
		
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.errorProvider = new System.Windows.Forms.ErrorProvider();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);

			this.toolTip.ShowAlways = true;
			this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Size = new System.Drawing.Size(48, 20);
			this.Validated += new System.EventHandler(this.CalculatorTextBox_Validated);
			this.TextChanged += new System.EventHandler(this.CalculatorTextBox_TextChanged);
			this.Enter += new System.EventHandler(this.CalculatorTextBox_Enter);
		}

		/// <summary>
		/// Indexes ConsoleStyles.Fonts by the numeric value of consoleFontStyle, so each style
		/// value must have a matching slot in that table.
		/// </summary>
		private void SetupFont()
		{
			this.Font = new Font(ConsoleStyles.Fonts[(int)consoleFontStyle].fontFamily,
				ConsoleStyles.Fonts[(int)consoleFontStyle].fontSize,
				ConsoleStyles.Fonts[(int)consoleFontStyle].fontStyle,
				GraphicsUnit.Point);
			this.ForeColor = ConsoleStyles.Fonts[(int)consoleFontStyle].color;
		}

		/// <summary>
		/// Event handler fires when this control is displayed.
		/// </summary>
		/// <param name="e">Parameters for the event.</param>
		protected override void OnHandleCreated(EventArgs e) 
		{
			// Skipped in the designer, so no registry or schema file is read there; at run time,
			// schema loading happens whenever a handle is created.
			if(!this.DesignMode)
				Initialize();
			base.OnHandleCreated (e);
		}

		protected override void OnValidating(CancelEventArgs e)
		{
			try
			{
				// An empty box that already shows an error keeps that message and passes e on
				// unchanged. Without an existing error, empty text fails the parse below and gets
				// the range error.
				if (this.Text.Length == 0)
				{
					string existingErr = errorProvider.GetError(this);
					if ((existingErr != null) && (existingErr.Length > 0))
					{
						base.OnValidating(e);
						return;
					}
				}

				// The off word is matched ignoring case and accepted as valid, and any old error
				// is cleared.
				if (offIsZero && (this.Text.ToUpper() == OffText.ToUpper()))
				{
					e.Cancel = false;
					errorProvider.SetError(this, "");
					base.OnValidating(e);
					return;
				}

				// Re-applies the tool tip in case Initialize or the ToolTip property changed the
				// text.
				toolTip.RemoveAll();
				toolTip.SetToolTip(this,toolTipText);


				double val = 0;

				if (IsSimpleText)
					e.Cancel = false;
				else
				{

					// The text is parsed with the control's numeric format. Text that does not
					// parse, for example letters, sets Cancel.
					e.Cancel = !Double.TryParse(this.Text, NumberStyles.Float, DallenorResources.NumericFormat, out val);
					if (!e.Cancel)
					{
						float tmpVal = (float)val;
						// The bounds are inclusive. With OffIsZero, a typed 0 is allowed even when
						// 0 is outside the range. For example, with a range of 5 to 10, "0" passes
						// but "3" fails.
						e.Cancel = ((tmpVal < minValue) || (tmpVal > maxValue));
						if (e.Cancel)
						{
							if (offIsZero)
							{
								if (tmpVal == 0f)
								{
									e.Cancel = false;
								}
							}
						}
					}
				}
			}
			catch(Exception)
			{
				// Any exception during the checks counts as a rejection.
				e.Cancel = true;
			}

			if (e.Cancel)
			{
				// Clearing the text raises TextChanged, but FormatText leaves a blank box alone.
				// The message shows both bounds to DecimalPlaces, so with DecimalPlaces 1 and a
				// range of 5 to 10 it shows "5.0" and "10.0".
				Text = "";
				string fmt = string.Format("F{0}", decimalPlaces);
				string err = string.Format(UtilitiesResources.GetString("RangeError"),minValue.ToString(fmt,DallenorResources.NumericFormat),maxValue.ToString(fmt,DallenorResources.NumericFormat));
				errorProvider.SetError(this,err);
			}
			else
			{
				errorProvider.SetError(this,"");
			}

			base.OnValidating(e);
		}


		public void Initialize()

		{
			try
			{
				// if we have an external validation file and an xpath 
				// to validate text box contents, configure it
				if(validationSchema!=null && validationSchema != string.Empty)
				{
					// The resolver is set to null so that the loader does not fetch external
					// resources referenced by the schema.
					doc = new XmlDocument();
					doc.XmlResolver = null;

					string schemapath = validationSchema;
					
					// For these names, the schema sits in a Bin folder next to the registry's HTML
					// directory. The first "HTML" in that path is removed and "Bin\" plus the
					// schema name is appended.
					if (validationSchema.IndexOf("Console-") != -1)
					{
						RegistryKey key = Registry.LocalMachine;
						key = key.OpenSubKey("SOFTWARE\\Talrelor\\Instruments");
						string str = (string)key.GetValue("HTMLDirectory");
						key.Close();
						int index = str.IndexOf("HTML");
						string fullpath = str.Remove(index,4);
						schemapath = fullpath + "Bin\\" + validationSchema;
					}
					else
					{
						RegistryKey key = Registry.LocalMachine;
						key = key.OpenSubKey("SOFTWARE\\Talrelor\\Instruments");
						string str = (string)key.GetValue("HTMLDirectory");
						key.Close();

						// parse the file name for the instrument - make sure to match just
						// the portion between the dash (-) and the period (.)
						// look for the string that has "ACQ-BSM" or other variations
						string[] splits = validationSchema.Split(new char[]{'-'});

						// change the name based on the htmlname
						if (splits[0]=="DallenorBSM")
							splits[0]="ACQ-BSM";
						else if (splits[0]=="nDallenorBSM")
							splits[0]="ACQ-nBSM";
						else if (splits[0]=="DallenorSM")
							splits[0]="ACQ-SM";
						else if (splits[0]=="nDallenorSM")
							splits[0]="ACQ-nSM";
						else if (splits[0]=="DallenorTUV")
							splits[0]="ACQ-TUV";
						else if (splits[0]=="DallenorPSM")
							splits[0]="ACQ-PSM";



						// The text before the first dash picks the subfolder. For example,
						// "DallenorSM-x.xsd" gives splits[0] "DallenorSM", which becomes "ACQ-SM",
						// and the path becomes HTMLDirectory\ACQ-SM\DallenorSM-x.xsd. A name not
						// in the list uses its own first part.
						schemapath = str + "\\" +splits[0] + "\\" + validationSchema;
					}
					doc.Load(@schemapath);
					XmlNamespaceManager nsmgr = new XmlNamespaceManager(doc.NameTable);
					nsmgr.AddNamespace("xsd","http://www.w3.org/2001/XMLSchema");

					XmlNode n;

					// A set ValidationElement takes priority, and ValidationXPath is used only
					// when it is null.
					if(validationElement!=null)
						n = doc.SelectSingleNode("xsd:schema/xsd:element/xsd:complexType/xsd:sequence/xsd:element[@name='"+validationElement+"']",nsmgr);
					else
						n = doc.SelectSingleNode(validationXPath,nsmgr);


					string nodeName;
					// The schema's text is used only when no ToolTip was set beforehand. It is
					// read from the "value" attribute of the first grandchild of the node's first
					// child.
					if (toolTipText == "")
						toolTipText = n.ChildNodes[0].ChildNodes[0].ChildNodes[0].Attributes["value"].Value;
					nodeName = n.Attributes["type"].Value;


					// The node's type attribute names an xsd:simpleType, whose minInclusive and
					// maxInclusive values replace Minimum and Maximum. They are parsed with the
					// invariant culture because schema numbers use a dot.
					XmlNode n2 = doc.SelectSingleNode("xsd:schema/xsd:simpleType[@name='" + nodeName+ "']/xsd:restriction/xsd:minInclusive",nsmgr);
					minValue = System.Convert.ToSingle(n2.Attributes["value"].InnerText, System.Globalization.NumberFormatInfo.InvariantInfo);
					XmlNode n3 = doc.SelectSingleNode("xsd:schema/xsd:simpleType[@name='" + nodeName+ "']/xsd:restriction/xsd:maxInclusive",nsmgr);
					maxValue = System.Convert.ToSingle(n3.Attributes["value"].InnerText, System.Globalization.NumberFormatInfo.InvariantInfo);
				}

				
				// Runs even without a schema, so a ToolTip set in code still appears.
				toolTip.SetToolTip(this,toolTipText);
				

				switch (initializationType)
				{
					case InitializationTypeEnum.LastValue:
						break;

					case InitializationTypeEnum.Fixed:
						break;

					case InitializationTypeEnum.FromHardware:
						break;
				}

			}
			catch (XmlException ex2)
			{
				TraceLog.WriteException(ex2, "Error in CalculatorTextBox.Initialize");
			}
			catch(XPathException ex)
			{
				TraceLog.WriteException(ex,"Error in CalculatorTextBox.Initialize");
			}
			catch(System.IO.IOException ex3)
			{
				TraceLog.WriteException(ex3,"Error in CalculatorTextBox.Initialize");
			}
			catch(NullReferenceException ex4)
			{
				// No registry key, or no element of that name in the schema
				TraceLog.WriteException(ex4,"Error in CalculatorTextBox.Initialize");
			}
		}


		private void CalculatorTextBox_Enter(object sender, System.EventArgs e)
		{
			toolTip.RemoveAll();
			toolTip.SetToolTip(this,toolTipText);
			
		}

		private void CalculatorTextBox_Validated(object sender, System.EventArgs e)
		{
			FormatText();
		}

		/// <summary>
		/// Shared by FormatText, Value and InvariantText. The off word and any unparseable text
		/// both read as 0. Parsing here uses NumberStyles.Any, which is broader than the Float
		/// style used in validation.
		/// </summary>
		private float GetValue()
		{
			double val = 0;

			if (offIsZero && (this.Text.ToLower() == OffText.ToLower()))
				val = 0;
			else if (!Double.TryParse(this.Text, NumberStyles.Any, DallenorResources.NumericFormat, out val))
				val = 0;

			return (float)val;

		}


		private void FormatText()
		{
			// A box with OffIsZero, blank text or plain text is never rewritten. Otherwise the
			// value is rounded for display; with DecimalPlaces 2, "3.14159" becomes "3.14", and
			// unparseable text becomes "0.00".
			if ((!offIsZero) && (!IsBlank) && (!IsSimpleText))
			{
				float val = GetValue();

				string fmt = string.Format("F{0}", decimalPlaces);
				Text = val.ToString(fmt, DallenorResources.numericFormat);
			}
		}

		private void CalculatorTextBox_TextChanged(object sender, System.EventArgs e)
		{
			// Reformatting waits until focus leaves, so the caret does not jump while the user
			// types; text set in code is formatted at once.
			if (!this.ContainsFocus)
			{
				FormatText();
			}
		}


		///<summary>
		///	the element used in the schema
		///</summary>
		public string ValidationElement
		{
			set
			{
				validationElement = value;
			}
			get
			{
				return validationElement;
			}
		}

		///<summary>
		///	the xpath string to the element used in the schema,
		///</summary>
		public string ValidationXPath
		{
			set
			{
				validationXPath = value;
			}
			get
			{
				return validationXPath;
			}
		}

		///<summary>
		///	the name of the schema file
		///</summary>
		public string ValidationSchema
		{
			set
			{
				validationSchema = value;
			}
			get
			{
				return validationSchema;
			}
		}

		public InitializationTypeEnum InitializationType
		{
			set
			{
				initializationType = value;
			}
			get
			{
				return initializationType;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[RefreshPropertiesAttribute(RefreshProperties.All)]
		[Category("DalleNor Style")]
		public FontStyleType ConsoleFontStyle
		{
			get
			{
				return consoleFontStyle;
			}
			set
			{
				consoleFontStyle = value;
				// During BeginInit/EndInit the font is applied once in EndInit instead of on each
				// setter.
				if (!initializing)
					SetupFont();
			}
		}

		[RefreshPropertiesAttribute(RefreshProperties.All)]
		[Category("DalleNor Style")]
		public BackgroundStyleType ConsoleBackStyle
		{
			get
			{
				return consoleBackStyle;
			}
			set
			{
				consoleBackStyle = value;
				// Applied immediately, even during initialization.
				this.BackColor = ConsoleStyles.GetColor(consoleBackStyle);
			}
		}

		public bool Offline
		{
			get
			{
				return offline;
			}
			set
			{
				offline = value;
				// Re-applies the font of the current ConsoleFontStyle.
				if (!initializing)
					SetupFont();
			}
		}

		public bool Exclusive
		{
			get
			{
				return exclusive;
			}
			set
			{
				exclusive = value;
			}
		}

		public string InvariantText
		{
			get
			{
				// Plain text is returned as is. A number is written with the invariant culture, so
				// "1,5" displayed in a comma culture returns "1.5". With OffIsZero, any value of 0
				// returns the off word.
				if (IsSimpleText)
					return (this.Text);
				
				double val = GetValue();

				if ((offIsZero) && (val == 0))
					return OffText;

				string fmt = string.Format("F{0}", decimalPlaces);
				return val.ToString(fmt, System.Globalization.NumberFormatInfo.InvariantInfo);

			}
			set
			{
				if (IsSimpleText)
				{
					this.Text = value;
				}
				else
				{
					double val = 0;

					// The incoming string is parsed as invariant and sent through Value, so Text
					// is written in the control's display format. The off word or unparseable
					// input becomes 0.
					if (offIsZero && (value.ToLower() == OffText.ToLower()))
						val = 0;
					else if (!Double.TryParse(value, NumberStyles.Any, System.Globalization.NumberFormatInfo.InvariantInfo, out val))
						val = 0;

					Value = (float)val;

				}

			}
		}

		public string ToolTip
		{
			get
			{
				return toolTipText;
			}
			set
			{
				toolTipText = value;
			}
		}



		public bool OffIsZero
		{
			get
			{
				return offIsZero;
			}
			set
			{
				offIsZero = value;
			}
		}


		[Category("Behavior")]
		[DefaultValue(1)]
		[RefreshPropertiesAttribute(RefreshProperties.All)]
		[Description("The number of decimal places displayed.")]
		public int DecimalPlaces
		{
			get
			{
				return decimalPlaces;
			}
			set
			{
				decimalPlaces = value;
				// Reformats the current text at once with the new precision.
				FormatText();
			}
		}

		[Category("Behavior")]
		[DefaultValue(false)]
		[RefreshPropertiesAttribute(RefreshProperties.All)]
		[Description("If IsSimpleText is true, then do not parse as numeric")]
		public bool IsSimpleText
		{
			get
			{
				return simpleText;
			}
			set
			{
				simpleText = value;
			}
		}



		[Category("Behavior")]
		[DefaultValue(float.MinValue)]
		[Description("The minimum allowed value.")]
		public float Minimum
		{
			get
			{
				return minValue;
			}
			set
			{
				minValue = value;
			}
		}


		[Category("Behavior")]
		[DefaultValue(float.MaxValue)]
		[Description("The maximum allowed value.")]
		public float Maximum
		{
			get
			{
				return maxValue;
			}
			set
			{
				maxValue = value;
			}
		}


		[Browsable (false)] 
		public float Value
		{
			get
			{
				// Plain text has no numeric value, and setting a Value on it clears the text.
				if (IsSimpleText)
					return 0;

				return GetValue();

			}
			set
			{
				if (IsSimpleText)
				{
					Text = "";
				}
				else
				{
					// With OffIsZero, 0 is shown as the off word rather than as a formatted zero.
					if ((offIsZero) && (value == 0))
						Text = OffText;
					else
					{
						string fmt = string.Format("F{0}",decimalPlaces);
						Text = value.ToString(fmt, DallenorResources.NumericFormat);
					}
				}
			}
		}

		public bool HasError
		{
			get
			{
				string err = errorProvider.GetError(this);
				return (err.Length > 0);
			}
			set
			{
				// Only false has an effect, clearing the message; setting true does nothing.
				if (!value)
					errorProvider.SetError(this,"");
			}
			
		}

		public bool IsBlank
		{
			get
			{
				return (Text.Length == 0);
			}
		}

		public void BeginInit()
		{
			// Suspends the immediate font updates in the ConsoleFontStyle and Offline setters
			// until EndInit.
			initializing = true;
            if (this.DesignMode)
                Utilities.DemandLoad();
		}

		public void EndInit()
		{
			initializing = false;

			// Applies the font chosen while initializing was set.
			SetupFont();
		}

	}


	/// <summary>
	/// Holds run settings for the calculations, plus Invalid and invalidReasons. Dp, u, t0 and Vr
	/// are derived on each read from the column and flow rate, so they follow later changes to
	/// those values.
	/// </summary>
	public class CalcSysParams
	{
		private bool				_Invalid = false;

        public List<string> invalidReasons = new List<string>();
		private double			_Plates = 0d;

		private double			_RunTime = 0d;
		
		private double			_FlowRate = 0d;
		
		private double			_Pressure = 0d;
		
		private double			_InjectionVolume = 0d;
		
		private double			_AnalTime = 0d;

		private double _Temperature = 0;

		private double			_Pc = 0d;
		

		private double			_k = 0d;
		
		private double			_Dm = 0d;

		/// <summary>
		/// Each instance starts with its own new solvent, column and gradient objects; the property
		/// setters store the object they are given.
		/// </summary>
		SolventComposition _Solvent = new SolventComposition();
		ColumnDefinition _Column = new ColumnDefinition();
		GradientParameters _GradientProfile = new GradientParameters();

		public CalcSysParams()
		{
		}

		public CalcSysParams( ColumnDefinition column )
		{
			// Builds a new ColumnDefinition from the argument, so later changes to the argument do
			// not reach this object.
			this._Column = new ColumnDefinition(column);
		}

		//------- Copy Ctor
		public CalcSysParams( CalcSysParams sp )
		{
			this._Plates = sp.Plates;
			this._Pressure = sp.Pressure;
			this._RunTime = sp.RunTime;
			this._FlowRate = sp.FlowRate;
			this._InjectionVolume = sp.InjectionVolume;
			this._AnalTime= sp.AnalTime;
			this._Pc = sp.Pc;
			this._k = sp.k;
			// The nested objects and the reason list are rebuilt rather than shared, so editing
			// the copy leaves sp unchanged.
			this._Column = new ColumnDefinition(sp.Column);
			this._Solvent = new SolventComposition(sp.Solvent);
			this._GradientProfile = new GradientParameters(sp.GradientProfile);
			this._Dm = sp.Dm;
			this._Temperature = sp.Temperature;
			this._Invalid = sp.Invalid;
			this.invalidReasons = new List<string>(sp.invalidReasons);
			// A t0 that was never set stays worked out from the copy's own flow and column.
			this._t0 = sp._t0;
		}


		public double Plates // Column efficiency
		{
			get
			{
				return _Plates;
			}
			set
			{
				_Plates = value;
			}
		}

		public double RunTime // Analysis time per sample (mins)
		{
			get
			{
				return _RunTime;
			}
			set
			{
				_RunTime = value;
			}
		}

		public double FlowRate // Flow rate (ml/min)
		{
			get
			{
				return _FlowRate;
			}
			set
			{
				_FlowRate = value;
			}
		}

		public double Pressure
		{
			get
			{
				return _Pressure;
			}
			set
			{
				_Pressure = value;
			}
		}

		public double InjectionVolume
		{
			get
			{
				return _InjectionVolume;

			}
			set
			{
				_InjectionVolume = value;
			}
		}

		public double AnalTime // Analysis time, t0 (mins)
		{
			get
			{
				return _AnalTime;
			}
			set
			{
				_AnalTime=value;
			}
		}

		public double Temperature
		{
			get
			{
				return _Temperature;
			}
			set
			{
				_Temperature = value;
			}
		}
		public double Pc
		{
			get
			{
				return _Pc;
			}
			set
			{
				_Pc = value;
			}
		}

		public double k
		{
			get
			{
				return _k;
			}
			set
			{
				_k = value;
			}
		}

		public double Dm
		{
			get
			{
				return _Dm;
			}
			set
			{
				_Dm = value;
			}
		}

		public double Dp // Particle diameter (microns)
		{
			get
			{
				return this.Column.ParticleSize ;
			}
		}

		public SolventComposition Solvent
		{
			get
			{
				return _Solvent;
			}
			set
			{
				_Solvent = value;
			}
		}

		public ColumnDefinition Column
		{
			get
			{
				return _Column;
			}
			set
			{
				_Column = value;
			}
		}

		public GradientParameters GradientProfile
		{
			get
			{
				return _GradientProfile;
			}
			set
			{
				_GradientProfile = value;
			}
		}

		/// <summary>
		/// Acts as a sentinel for "never set". While _t0 holds it, t0 is computed; any assigned
		/// value, even one equal to the computed value, is returned as stored.
		/// </summary>
		private double _t0 = -1234.5678;
		public double t0 // Analysis time, t0 (mins)
		{
			get
			{
				// Length/(u·60) reduces to V0/FlowRate. With V0 1.5 and FlowRate 1, t0 is 1.5.
				if (_t0 == -1234.5678)
					return Column.Length/(u*60);
				else
					return _t0;
			}
			set
			{
				_t0=value;
			}
		}

		public double u  // Linear velocity (cm/s)
		{
			get
			{
				// Divides flow per second by volume per unit length. With FlowRate 1, V0 1.5 and
				// Length 15, it gives 1/60/0.1, about 0.167.
				return FlowRate/60/(Column.V0/Column.Length) ;
			}
		}



		public double Vr
		{
			get
			{
				//Common/Column parameters
				return (k+1)*Column.V0;
			}
		}

		public bool Invalid
		{
			get
			{
				return _Invalid;
			}
			set
			{
				_Invalid = value;
			}
		}

	}
}
