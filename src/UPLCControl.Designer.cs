using System;
using System.Windows.Forms;

namespace Talrelor.DALLENOR
{
    partial class UPLCControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UPLCControl));
            this.uplcConditions = new Talrelor.DALLENOR.ConsolePanel();
            this.columnVolume = new Talrelor.DALLENOR.ConsoleLabel();
            this.dwellVolumeUnits = new Talrelor.DALLENOR.ConsoleLabel();
            this.dwellVolumeLabel = new Talrelor.DALLENOR.ConsoleLabel();
            this.dwellVolume = new Talrelor.DALLENOR.CalculatorTextBox();
            this.ldpRatio = new Talrelor.DALLENOR.ConsoleLabel();
            this.particleSizeUnits = new Talrelor.DALLENOR.ConsoleLabel();
            this.particleSize = new Talrelor.DALLENOR.ConsoleDropdown();
            this.particleSizeLabel = new Talrelor.DALLENOR.ConsoleLabel();
            this.injectionVolume = new Talrelor.DALLENOR.CalculatorTextBox();
            this.injectionVolumeLabel = new Talrelor.DALLENOR.ConsoleLabel();
            this.injectionVolumeUnits = new Talrelor.DALLENOR.ConsoleLabel();
            this.columnLengthLabel = new Talrelor.DALLENOR.ConsoleLabel();
            this.columnDiameterUnits = new Talrelor.DALLENOR.ConsoleLabel();
            this.columnLengthUnits = new Talrelor.DALLENOR.ConsoleLabel();
            this.columnLength = new Talrelor.DALLENOR.ConsoleDropdown();
            this.columnDiameter = new Talrelor.DALLENOR.ConsoleDropdown();
            this.columnDiameterLabel = new Talrelor.DALLENOR.ConsoleLabel();
            this.caption = new Talrelor.DALLENOR.ConsoleLabel();
            this.maxPressure = new Talrelor.DALLENOR.CalculatorTextBox();
            this.maxPressureUnits = new Talrelor.DALLENOR.ConsoleLabel();
            this.maxPressureLabel = new Talrelor.DALLENOR.ConsoleLabel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.uplcConditions)).BeginInit();
            this.uplcConditions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.columnVolume)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dwellVolumeUnits)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dwellVolumeLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dwellVolume)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ldpRatio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.particleSizeUnits)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.particleSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.particleSizeLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.injectionVolume)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.injectionVolumeLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.injectionVolumeUnits)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnLengthLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnDiameterUnits)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnLengthUnits)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnLength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnDiameter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnDiameterLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.caption)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.maxPressure)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.maxPressureUnits)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.maxPressureLabel)).BeginInit();
            this.SuspendLayout();
            // 
            // uplcConditions
            // 
            this.uplcConditions.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.uplcConditions.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.PanelColor;
            this.uplcConditions.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.ReadbackParameter;
            this.uplcConditions.Controls.Add(this.columnVolume);
            this.uplcConditions.Controls.Add(this.dwellVolumeUnits);
            this.uplcConditions.Controls.Add(this.dwellVolumeLabel);
            this.uplcConditions.Controls.Add(this.dwellVolume);
            this.uplcConditions.Controls.Add(this.ldpRatio);
            this.uplcConditions.Controls.Add(this.particleSizeUnits);
            this.uplcConditions.Controls.Add(this.particleSize);
            this.uplcConditions.Controls.Add(this.particleSizeLabel);
            this.uplcConditions.Controls.Add(this.injectionVolume);
            this.uplcConditions.Controls.Add(this.injectionVolumeLabel);
            this.uplcConditions.Controls.Add(this.injectionVolumeUnits);
            this.uplcConditions.Controls.Add(this.columnLengthLabel);
            this.uplcConditions.Controls.Add(this.columnDiameterUnits);
            this.uplcConditions.Controls.Add(this.columnLengthUnits);
            this.uplcConditions.Controls.Add(this.columnLength);
            this.uplcConditions.Controls.Add(this.columnDiameter);
            this.uplcConditions.Controls.Add(this.columnDiameterLabel);
            this.uplcConditions.Controls.Add(this.caption);
            this.uplcConditions.Controls.Add(this.maxPressure);
            this.uplcConditions.Controls.Add(this.maxPressureUnits);
            this.uplcConditions.Controls.Add(this.maxPressureLabel);
            this.uplcConditions.Exclusive = false;
            resources.ApplyResources(this.uplcConditions, "uplcConditions");
            this.uplcConditions.ForeColor = System.Drawing.Color.Navy;
            this.uplcConditions.Name = "uplcConditions";
            this.uplcConditions.Offline = false;
            this.uplcConditions.RoundedCorners = true;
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
            // dwellVolume
            // 
            this.dwellVolume.BackColor = System.Drawing.Color.White;
            this.dwellVolume.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dwellVolume.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.ControlColor;
            this.dwellVolume.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.ColumnData;
            this.dwellVolume.DecimalPlaces = 3;
            this.dwellVolume.Exclusive = false;
            resources.ApplyResources(this.dwellVolume, "dwellVolume");
            this.dwellVolume.ForeColor = System.Drawing.Color.Navy;
            this.dwellVolume.HasError = false;
            this.dwellVolume.InitializationType = Talrelor.DALLENOR.CalculatorTextBox.InitializationTypeEnum.LastValue;
            this.dwellVolume.InvariantText = "0.000";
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
            this.dwellVolume.TextChanged += new System.EventHandler(this.dwellVolume_TextChanged);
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
            // particleSizeUnits
            // 
            this.particleSizeUnits.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.particleSizeUnits.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.PanelColor;
            this.particleSizeUnits.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.LayoutLabel;
            this.particleSizeUnits.DecimalPlaces = -1;
            this.particleSizeUnits.Exclusive = false;
            resources.ApplyResources(this.particleSizeUnits, "particleSizeUnits");
            this.particleSizeUnits.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(95)))), ((int)(((byte)(110)))));
            this.particleSizeUnits.Name = "particleSizeUnits";
            this.particleSizeUnits.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.FixedPoint;
            this.particleSizeUnits.Offline = false;
            this.particleSizeUnits.WordWrap = false;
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
            this.particleSize.ToolTip = "";
            this.toolTip1.SetToolTip(this.particleSize, ((string)(resources.GetObject("particleSize.ToolTip"))));
            this.particleSize.ValueMember = "ParticleSize.Value";
            this.particleSize.SelectedIndexChanged += new System.EventHandler(this.uplc_ParticleSize_SelectedIndexChanged);
            // 
            // particleSizeLabel
            // 
            this.particleSizeLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.particleSizeLabel.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.PanelColor;
            this.particleSizeLabel.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.LayoutLabel;
            this.particleSizeLabel.DecimalPlaces = -1;
            this.particleSizeLabel.Exclusive = false;
            resources.ApplyResources(this.particleSizeLabel, "particleSizeLabel");
            this.particleSizeLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(95)))), ((int)(((byte)(110)))));
            this.particleSizeLabel.Name = "particleSizeLabel";
            this.particleSizeLabel.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.FixedPoint;
            this.particleSizeLabel.Offline = false;
            this.particleSizeLabel.WordWrap = false;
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
            this.injectionVolume.InitializationType = Talrelor.DALLENOR.CalculatorTextBox.InitializationTypeEnum.LastValue;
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
            // columnLengthLabel
            // 
            this.columnLengthLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.columnLengthLabel.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.PanelColor;
            this.columnLengthLabel.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.LayoutLabel;
            this.columnLengthLabel.DecimalPlaces = -1;
            this.columnLengthLabel.Exclusive = false;
            resources.ApplyResources(this.columnLengthLabel, "columnLengthLabel");
            this.columnLengthLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(95)))), ((int)(((byte)(110)))));
            this.columnLengthLabel.Name = "columnLengthLabel";
            this.columnLengthLabel.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.FixedPoint;
            this.columnLengthLabel.Offline = false;
            this.columnLengthLabel.WordWrap = false;
            // 
            // columnDiameterUnits
            // 
            this.columnDiameterUnits.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.columnDiameterUnits.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.PanelColor;
            this.columnDiameterUnits.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.LayoutLabel;
            this.columnDiameterUnits.DecimalPlaces = -1;
            this.columnDiameterUnits.Exclusive = false;
            resources.ApplyResources(this.columnDiameterUnits, "columnDiameterUnits");
            this.columnDiameterUnits.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(95)))), ((int)(((byte)(110)))));
            this.columnDiameterUnits.Name = "columnDiameterUnits";
            this.columnDiameterUnits.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.FixedPoint;
            this.columnDiameterUnits.Offline = false;
            this.columnDiameterUnits.WordWrap = false;
            // 
            // columnLengthUnits
            // 
            this.columnLengthUnits.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.columnLengthUnits.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.PanelColor;
            this.columnLengthUnits.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.LayoutLabel;
            this.columnLengthUnits.DecimalPlaces = -1;
            this.columnLengthUnits.Exclusive = false;
            resources.ApplyResources(this.columnLengthUnits, "columnLengthUnits");
            this.columnLengthUnits.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(95)))), ((int)(((byte)(110)))));
            this.columnLengthUnits.Name = "columnLengthUnits";
            this.columnLengthUnits.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.FixedPoint;
            this.columnLengthUnits.Offline = false;
            this.columnLengthUnits.WordWrap = false;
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
            this.columnLength.Images = null;
            this.columnLength.Name = "columnLength";
            this.columnLength.Offline = false;
            this.columnLength.Tag = "Column Length";
            this.columnLength.ToolTip = "";
            this.toolTip1.SetToolTip(this.columnLength, ((string)(resources.GetObject("columnLength.ToolTip"))));
            this.columnLength.ValueMember = "ColumnLengths.Value";
            this.columnLength.SelectedIndexChanged += new System.EventHandler(this.columnLength_SelectedIndexChanged);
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
            this.columnDiameter.Images = null;
            this.columnDiameter.Name = "columnDiameter";
            this.columnDiameter.Offline = false;
            this.columnDiameter.Tag = "Column Diameter";
            this.columnDiameter.ToolTip = "";
            this.toolTip1.SetToolTip(this.columnDiameter, ((string)(resources.GetObject("columnDiameter.ToolTip"))));
            this.columnDiameter.ValueMember = "ColumnDiameters.Value";
            this.columnDiameter.SelectedIndexChanged += new System.EventHandler(this.columnDiameter_SelectedIndexChanged);
            // 
            // columnDiameterLabel
            // 
            this.columnDiameterLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.columnDiameterLabel.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.PanelColor;
            this.columnDiameterLabel.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.LayoutLabel;
            this.columnDiameterLabel.DecimalPlaces = -1;
            this.columnDiameterLabel.Exclusive = false;
            resources.ApplyResources(this.columnDiameterLabel, "columnDiameterLabel");
            this.columnDiameterLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(95)))), ((int)(((byte)(110)))));
            this.columnDiameterLabel.Name = "columnDiameterLabel";
            this.columnDiameterLabel.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.FixedPoint;
            this.columnDiameterLabel.Offline = false;
            this.columnDiameterLabel.WordWrap = false;
            // 
            // caption
            // 
            this.caption.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.caption.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.PanelColor;
            this.caption.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.LayoutLabel;
            this.caption.DecimalPlaces = -1;
            this.caption.Exclusive = false;
            resources.ApplyResources(this.caption, "caption");
            this.caption.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(95)))), ((int)(((byte)(110)))));
            this.caption.Name = "caption";
            this.caption.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.FixedPoint;
            this.caption.Offline = false;
            this.caption.WordWrap = false;
            // 
            // maxPressure
            // 
            this.maxPressure.BackColor = System.Drawing.Color.White;
            this.maxPressure.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.maxPressure.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.ControlColor;
            this.maxPressure.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.ColumnData;
            this.maxPressure.DecimalPlaces = 0;
            this.maxPressure.Exclusive = false;
            resources.ApplyResources(this.maxPressure, "maxPressure");
            this.maxPressure.ForeColor = System.Drawing.Color.Navy;
            this.maxPressure.HasError = false;
            this.maxPressure.InitializationType = Talrelor.DALLENOR.CalculatorTextBox.InitializationTypeEnum.LastValue;
            this.maxPressure.InvariantText = "0";
            this.maxPressure.Maximum = 15000F;
            this.maxPressure.Minimum = 5000F;
            this.maxPressure.Name = "maxPressure";
            this.maxPressure.OffIsZero = false;
            this.maxPressure.Offline = false;
            this.maxPressure.ShortcutsEnabled = false;
            this.maxPressure.ToolTip = "";
            this.maxPressure.ValidationElement = null;
            this.maxPressure.ValidationSchema = null;
            this.maxPressure.ValidationXPath = null;
            this.maxPressure.Value = 0F;
            this.maxPressure.TextChanged += new System.EventHandler(this.maxPressure_TextChanged);
            this.maxPressure.Leave += new System.EventHandler(this.maxPressure_Leave);
            // 
            // maxPressureUnits
            // 
            resources.ApplyResources(this.maxPressureUnits, "maxPressureUnits");
            this.maxPressureUnits.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.maxPressureUnits.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.PanelColor;
            this.maxPressureUnits.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.LayoutLabel;
            this.maxPressureUnits.DecimalPlaces = -1;
            this.maxPressureUnits.Exclusive = false;
            this.maxPressureUnits.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(95)))), ((int)(((byte)(110)))));
            this.maxPressureUnits.Name = "maxPressureUnits";
            this.maxPressureUnits.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.FixedPoint;
            this.maxPressureUnits.Offline = false;
            this.maxPressureUnits.WordWrap = false;
            // 
            // maxPressureLabel
            // 
            this.maxPressureLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.maxPressureLabel.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.PanelColor;
            this.maxPressureLabel.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.LayoutLabel;
            this.maxPressureLabel.DecimalPlaces = -1;
            this.maxPressureLabel.Exclusive = false;
            resources.ApplyResources(this.maxPressureLabel, "maxPressureLabel");
            this.maxPressureLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(95)))), ((int)(((byte)(110)))));
            this.maxPressureLabel.Name = "maxPressureLabel";
            this.maxPressureLabel.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.FixedPoint;
            this.maxPressureLabel.Offline = false;
            this.maxPressureLabel.WordWrap = false;
            // 
            // UPLCControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.uplcConditions);
            this.Name = "UPLCControl";
            ((System.ComponentModel.ISupportInitialize)(this.uplcConditions)).EndInit();
            this.uplcConditions.ResumeLayout(false);
            this.uplcConditions.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.columnVolume)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dwellVolumeUnits)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dwellVolumeLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dwellVolume)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ldpRatio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.particleSizeUnits)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.particleSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.particleSizeLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.injectionVolume)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.injectionVolumeLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.injectionVolumeUnits)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnLengthLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnDiameterUnits)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnLengthUnits)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnLength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnDiameter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnDiameterLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.caption)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.maxPressure)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.maxPressureUnits)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.maxPressureLabel)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private ConsolePanel uplcConditions;
        private ConsoleLabel particleSizeUnits;
        private ConsoleLabel particleSizeLabel;
        private ConsoleLabel injectionVolumeLabel;
        private ConsoleLabel injectionVolumeUnits;
        private ConsoleLabel columnLengthLabel;
        private ConsoleLabel columnDiameterUnits;
        private ConsoleLabel columnLengthUnits;
        private ConsoleLabel columnDiameterLabel;
        private ConsoleLabel caption;
        private ConsoleLabel maxPressureUnits;
        private ConsoleLabel maxPressureLabel;
        private ConsoleDropdown particleSize;
        private CalculatorTextBox injectionVolume;
        private ConsoleDropdown columnLength;
        private ConsoleDropdown columnDiameter;
        private CalculatorTextBox maxPressure;
        private System.Windows.Forms.ToolTip toolTip1;
        private ConsoleLabel ldpRatio;
        private CalculatorTextBox dwellVolume;
        private ConsoleLabel dwellVolumeLabel;
        private ConsoleLabel dwellVolumeUnits;
        private ConsoleLabel columnVolume;
    }
}
