/*
 * A fixed-size, always-on-top message box that shows a caller's text in one wrapping label, with
 * an OK button that closes it. The constructor builds the controls and then sets the text, and
 * DialogText can replace it later. Any exception raised while building is logged and swallowed, so
 * the caller still gets a form that may be partly built.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;

using Talrelor.DALLENOR;

namespace Talrelor.DALLENOR
{
	/// <summary>
	/// Summary description for CalculatorDialog.
	/// </summary>
	public class CalculatorDialog : ConsoleForm
	{
		private ConsoleLabel label1;
		private ConsoleButton okButton;
		private Microsoft.Samples.LocalizationFilter localizationFilter1;
        public bool SaveChanges=false;
        private System.ComponentModel.Container components = null;

		public CalculatorDialog(String s)
		{
			//
			// Required for Windows Form Designer support
			//
			try
			{
				InitializeComponent();
			    // Set after InitializeComponent, because label1 is only created there.
			    this.label1.Text = s;
			    this.TopMost=true;
			}
			catch(Exception ex)
			{
				TraceLog.WriteException(ex);
			}
		}
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CalculatorDialog));
			this.label1 = new ConsoleLabel();
			this.okButton = new ConsoleButton();
			this.localizationFilter1 = new Microsoft.Samples.LocalizationFilter();
			((System.ComponentModel.ISupportInitialize)(this.label1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.okButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.FromArgb(((byte)(226)), ((byte)(234)), ((byte)(243)));
			this.label1.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.PanelColor;
			this.label1.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.ControlPanelStatus;
			this.label1.DecimalPlaces = -1;
			this.label1.Exclusive = false;
			this.label1.Font = new System.Drawing.Font("Tahoma", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular | System.Drawing.FontStyle.Bold))), System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label1.ForeColor = System.Drawing.Color.Navy;
			this.label1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			this.label1.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.FixedPoint;
			this.label1.Offline = false;
			this.label1.TabIndex = 1;
			this.label1.WordWrap = true;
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
			// CalculatorDialog
			// 
			this.AcceptButton = this.okButton;
			this.BackColor = System.Drawing.Color.FromArgb(((byte)(226)), ((byte)(234)), ((byte)(243)));
			this.ClientSize = new System.Drawing.Size(384, 117);
			this.ControlBox = false;
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CalculatorDialog";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			resources.ApplyResources(this, "$this");
			((System.ComponentModel.ISupportInitialize)(this.label1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.okButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

        private void okButton_Click(object sender, System.EventArgs e)
        {
        	// okButton also carries DialogResult.OK, so a modal caller sees OK when the form
        	// closes.
        	this.Close();
        }

        public string DialogText
        {
            set {label1.Text = value;}
        }

	}
}
