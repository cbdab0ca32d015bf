/*
 * Holds two separate types. SolventComposition models a mobile phase as a default aqueous solvent
 * plus methanol and acetonitrile, each a Solvent with its own percentage, together with
 * temperature and viscosity figures. ChangeComposition keeps the shares balanced by taking each
 * change out of the default solvent. SaveChangesDialog is a three-button prompt whose public
 * result field reports save, no-save or cancel after it closes.
 */
using System;
using System.Resources;
using System.Windows.Forms;

using Talrelor.DALLENOR;
using Talrelor.DALLENOR.Printing;

namespace Talrelor.DALLENOR
{
	/// <summary>
	/// Composition of the solvents in the mobile phase.
	/// </summary>
	public class SolventComposition
	{
		public SolventComposition()
		{
		}
		/// <summary>
		/// Carries over all six properties from the source composition.
		/// </summary>
		public SolventComposition(SolventComposition sc)
		{
			this.DefaultSolvent = sc.DefaultSolvent;
			this.SolventMethanol = sc.SolventMethanol;
			this.SolventAcetonitrile = sc.SolventAcetonitrile;
			this.Temperature = sc.Temperature;
			this.MaxViscosity = sc.MaxViscosity;
			this.AverageViscosity = sc.AverageViscosity;
		}
		public const int MW_WATER=18;
		public const int MW_METHANOL=32;
		public const int MW_ACETONITRILE=41;
		private Solvent _DefaultSolvent			=new Solvent("Aqueous",MW_WATER,100);
		private Solvent _SolventMethanol		=new Solvent("Methanol",MW_METHANOL);
		private Solvent _SolventAcetonitrile	=new Solvent("Acetonitrile",MW_ACETONITRILE);
		private double _Temperature				=0;
		private double _MaxViscosity			=0;
		private double _AverageViscosity		=0;

		#region Solvent composition properties
		/// <summary>
		/// Definition for default solvent (usually water).
		/// </summary>
		public Solvent DefaultSolvent
		{
			set
			{
				this._DefaultSolvent = value;
			}
			get
			{
				return this._DefaultSolvent;
			}
		}
		/// <summary>
		/// Definition for the methanol solvent.
		/// </summary>
		public Solvent SolventMethanol
		{
			set
			{
				this._SolventMethanol = value;
			}
			get
			{
				return this._SolventMethanol;
			}
		}
		/// <summary>
		/// Definition for the acetonitrile solvent.
		/// </summary>
		public Solvent SolventAcetonitrile
		{
			set
			{
				this._SolventAcetonitrile = value;
			}
			get
			{
				return this._SolventAcetonitrile;
			}
		}
		/// <summary>
		/// Temperature of the composition
		/// </summary>
		public double Temperature
		{
			set
			{
				this._Temperature = value;
			}
			get
			{
				return this._Temperature;
			}
		}
		/// <summary>
		/// The maximum resulting viscosity of this composition of solvents
		/// </summary>
		public double MaxViscosity
		{
			set
			{
				this._MaxViscosity = value;
			}
			get
			{
				return this._MaxViscosity;
			}
		}
		/// <summary>
		/// The average of the resulting viscosity of this composition of solvents.
		/// </summary>
		public double AverageViscosity
		{
			set
			{
				this._AverageViscosity = value;
			}
			get
			{
				return this._AverageViscosity;
			}
		}
		/// <summary>
		/// Gets the mass of this composition
		/// </summary>
		public double MolecularWeight
		{
			get
			{
				// Sums each solvent's MolecularWeightOfComposition, so the total depends on the
				// current percentages.
				return this.DefaultSolvent.MolecularWeightOfComposition+this.SolventMethanol.MolecularWeightOfComposition+this.SolventAcetonitrile.MolecularWeightOfComposition;
			}
		}
		#endregion
		#region constraint setters/methods
		public void ChangeComposition(String solventName,double percentage)
		{
			// Both 0 and 100 are accepted; any value outside that range throws before anything
			// changes.
			if ((percentage<0)||(percentage>100)) throw new ArgumentOutOfRangeException("percentage");
			// The named solvent takes the percentage and the default solvent gives up the
			// difference: a CompositionPercentage of 100 becomes 70 for percentage 30.
			Solvent named = (solventName == SolventMethanol.Name) ? SolventMethanol : SolventAcetonitrile;
			// Any name other than methanol's selects acetonitrile. Only the change is taken from
			// the default solvent, so repeated calls don't count twice: with methanol at 30 and
			// the default at 70, setting methanol to 50 leaves the default at 70 − (50 − 30) = 50.
			DefaultSolvent.CompositionPercentage -= percentage - named.CompositionPercentage;
			named.CompositionPercentage = percentage;
		}
		#endregion
	}	

	/// <summary>
	/// Summary description for SaveChangesDialog.
	/// </summary>
	public class SaveChangesDialog : ConsoleForm
	{
		/// <summary>
		/// Each value is set by exactly one button handler below.
		/// </summary>
		public enum dialogResult : int
		{
			save	=0,
			nosave	=1,
			cancel	=2
		}
		/// <summary>
		/// Starts as cancel, so a close that runs none of the three handlers still reports cancel.
		/// </summary>
		public dialogResult result=dialogResult.cancel;
		private ConsoleLabel label1;
		private ConsoleButton okButton;
		public ConsoleButton cancelButton;
		private Microsoft.Samples.LocalizationFilter localizationFilter1;
		private ConsoleLabel consoleLabel1;
		private ConsoleButton noButton;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// As in the other dialogs, a failure while building is logged and not rethrown.
		/// </summary>
		public SaveChangesDialog()
		{
			//
			// Required for Windows Form Designer support
			//
			try
			{
				InitializeComponent();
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SaveChangesDialog));
			this.label1 = new ConsoleLabel();
			this.okButton = new ConsoleButton();
			this.cancelButton = new ConsoleButton();
			this.localizationFilter1 = new Microsoft.Samples.LocalizationFilter();
			this.consoleLabel1 = new ConsoleLabel();
			this.noButton = new ConsoleButton();
			((System.ComponentModel.ISupportInitialize)(this.label1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.okButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cancelButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.consoleLabel1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.noButton)).BeginInit();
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
			this.label1.WordWrap = false;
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
			this.okButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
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
			this.cancelButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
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
			// consoleLabel1
			// 
			this.consoleLabel1.BackColor = System.Drawing.Color.FromArgb(((byte)(226)), ((byte)(234)), ((byte)(243)));
			this.consoleLabel1.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.PanelColor;
			this.consoleLabel1.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.ControlPanelStatus;
			this.consoleLabel1.DecimalPlaces = -1;
			this.consoleLabel1.Exclusive = false;
			this.consoleLabel1.Font = new System.Drawing.Font("Tahoma", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular | System.Drawing.FontStyle.Bold))), System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.consoleLabel1.ForeColor = System.Drawing.Color.Navy;
			this.consoleLabel1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.consoleLabel1, "consoleLabel1");
			this.consoleLabel1.Name = "consoleLabel1";
			this.consoleLabel1.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.FixedPoint;
			this.consoleLabel1.Offline = false;
			this.consoleLabel1.TabIndex = 8;
			this.consoleLabel1.WordWrap = false;
			// 
			// noButton
			// 
			this.noButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.noButton.BackColor = System.Drawing.Color.White;
			this.noButton.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.ControlColor;
			this.noButton.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.System;
			this.noButton.Exclusive = false;
			this.noButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.noButton.ForeColor = System.Drawing.Color.Black;
			this.noButton.HasError = false;
			resources.ApplyResources(this.noButton, "noButton");
			this.noButton.Name = "noButton";
			this.noButton.Offline = false;
			this.noButton.TabIndex = 9;
			this.noButton.ToolTip = "";
			this.noButton.UseVisualStyleBackColor = false;
			this.noButton.Click += new System.EventHandler(this.noButton_Click);
			// 
			// SaveChangesDialog
			// 
			this.AcceptButton = this.okButton;
			this.BackColor = System.Drawing.Color.FromArgb(((byte)(226)), ((byte)(234)), ((byte)(243)));
			this.CancelButton = this.cancelButton;
			this.ClientSize = new System.Drawing.Size(382, 141);
			this.ControlBox = false;
			this.Controls.Add(this.noButton);
			this.Controls.Add(this.consoleLabel1);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SaveChangesDialog";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			resources.ApplyResources(this, "$this");
			((System.ComponentModel.ISupportInitialize)(this.label1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.okButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cancelButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.consoleLabel1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.noButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Besides setting result, okButton carries DialogResult.OK for a modal caller.
		/// </summary>
		private void okButton_Click(object sender, System.EventArgs e)
		{
			this.result=dialogResult.save;
			this.Close();
		}
		/// <summary>
		/// noButton sets no DialogResult, so the explicit Close is what ends the dialog; callers
		/// should read result rather than the form's DialogResult.
		/// </summary>
		private void noButton_Click(object sender, System.EventArgs e)
		{
			this.result=dialogResult.nosave;
			this.Close();
		}
		/// <summary>
		/// Also runs for Escape, because this button is the form's CancelButton.
		/// </summary>
		private void cancelButton_Click(object sender, System.EventArgs e)
		{
			this.result=dialogResult.cancel;
			this.Close();
		}

	}
}
