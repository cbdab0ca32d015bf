/*
 * Shows the outcome of a gradient scaling calculation as a modal dialog, with one list row per
 * computed result and, beside it, the gradient table of the selected row. RunCalculations fills
 * the GradientResults lists from mf.calc. SetupListView turns those lists into grouped rows, and
 * each row's Tag holds its CalcSysParams. Selecting a row runs clv_Results_SelectedIndexChanged,
 * which loads that row's gradient into ggv_Results through setTable and sets the methodAdjustment
 * label. Printing, copying, dragging and the hold toggle all read from this selected state, so a
 * row must be selected first. The form registers itself as mf.ResultsForm on construction and
 * clears it when closed.
 */
using Talrelor.DALLENOR.Printing;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Runtime.Serialization;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Talrelor.DALLENOR
{
    /// <summary>
    /// This form is displayed modally (ShowDialog) after a successful calculation is performed. It
    /// encompasses the print button, the results and the gradient table of the selected result.
    /// </summary>
    [Serializable]
    public class GradientResultsForm : Form
    {
        /// <summary>
        /// Result lists for every group; SetupListView reads them and RunCalculations rebuilds
        /// them. Until RunCalculations runs they are empty, so the list then shows only the initial
        /// row.
        /// </summary>
        public GradientResultsForm.GradientResults gradResults = null;
        /// <summary>
        /// Cursor loaded from the embedded resource in the constructor; gradientIcon_MouseUp
        /// restores the icon to it after a drag.
        /// </summary>
        System.Windows.Forms.Cursor defaultDragCursor = null;
        /// <summary>
        /// Columns that RunCalculations evaluates one by one in the optimized branch; the
        /// constructor replaces this list with mf.AvailableColumns.
        /// </summary>
        List<ColumnDefinition> columns = new List<ColumnDefinition>();
        /// <summary>
        /// Text shown by AddSubItem for a value of exactly 0.0, to set an empty result apart from a
        /// negative or NaN one.
        /// </summary>
        string nullString = "-----";
        /// <summary>
        /// Group of the row last right-clicked; tsmi_Click reads it to decide which Add method
        /// rebuilds the chosen result.
        /// </summary>
        ListViewGroup lastSelectedGroup = null;

        /// <summary>
        /// Holds the result sets of one calculation, one list per list-view group, plus the name
        /// shown in the window title.
        /// </summary>
        public class GradientResults
        {
            /// <summary>
            /// Starts as the localized untitled name; GradientResultsForm_Load formats it into the
            /// form's Text.
            /// </summary>
            private string _ResultsName = Resources.GetString("filename_Untitled");
            /// <summary>
            /// InitialParams receives the starting parameters, MaxParams and ShortParams hold the
            /// optimized results, and the two Scaled lists hold the scaled results for each system
            /// type. The matching groups point at these lists through their Tag.
            /// </summary>
            public List<CalcSysParams> InitialParams = new List<CalcSysParams>();
            public List<CalcSysParams> MaxParams = new List<CalcSysParams>();
            public List<CalcSysParams> ShortParams = new List<CalcSysParams>();
            public List<CalcSysParams> ScaledHPLCParams = new List<CalcSysParams>();
            public List<CalcSysParams> ScaledUPLCParams = new List<CalcSysParams>();

            public GradientResults()
            {
            }

            public GradientResults(MainForm mf)
            {
            }

            public string ResultsName
            {
                get { return _ResultsName; }
                set { _ResultsName = value; }
            }
        }


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components can be null when nothing was added to it; it also owns the context menus
            // created on right-click, so they are disposed here as well.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources =
                 new System.ComponentModel.ComponentResourceManager(typeof(GradientResultsForm));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.cp_resultspanel = new System.Windows.Forms.SplitContainer();
            this.showMoreColumns = new Talrelor.DALLENOR.ConsoleCheckBox();
            this.copyButton = new Talrelor.DALLENOR.ConsoleButton();
            this.showOptimizedBtn = new Talrelor.DALLENOR.ConsoleCheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.flowButton = new Talrelor.DALLENOR.ConsoleButton();
            this.printButton = new Talrelor.DALLENOR.ConsoleButton();
            this.clv_Results = new Talrelor.DALLENOR.ConsoleListView();
            this.ch_Dummy = new System.Windows.Forms.ColumnHeader();
            this.ch_Length = new System.Windows.Forms.ColumnHeader();
            this.ch_RunTime = new System.Windows.Forms.ColumnHeader();
            this.ch_PeakCapacity = new System.Windows.Forms.ColumnHeader();
            this.ch_FlowRate = new System.Windows.Forms.ColumnHeader();
            this.ch_Pressure = new System.Windows.Forms.ColumnHeader();
            this.ch_InjectionVolume = new System.Windows.Forms.ColumnHeader();
            this.runTimeLabel = new Talrelor.DALLENOR.ConsoleLabel();
            this.pressureLabel = new Talrelor.DALLENOR.ConsoleLabel();
            this.peakCapacityLabel = new Talrelor.DALLENOR.ConsoleLabel();
            this.columnLabel = new Talrelor.DALLENOR.ConsoleLabel();
            this.flowRateLabel = new Talrelor.DALLENOR.ConsoleLabel();
            this.injectionVolumeLabel = new Talrelor.DALLENOR.ConsoleLabel();
            this.methodAdjustment = new Talrelor.DALLENOR.ConsoleLabel();
            this.gradientIcon = new System.Windows.Forms.PictureBox();
            this.gradientCaption = new Talrelor.DALLENOR.ConsoleLabel();
            this.cl_GradientLabel = new Talrelor.DALLENOR.ConsoleLabel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.ggv_Results = new Talrelor.DALLENOR.GradientGridView();
            this.cp_resultspanel.Panel1.SuspendLayout();
            this.cp_resultspanel.Panel2.SuspendLayout();
            this.cp_resultspanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.showMoreColumns)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.copyButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.showOptimizedBtn)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.flowButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.printButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clv_Results)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.runTimeLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pressureLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.peakCapacityLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.flowRateLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.injectionVolumeLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.methodAdjustment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gradientIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gradientCaption)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cl_GradientLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ggv_Results)).BeginInit();
            this.SuspendLayout();
            // 
            // cp_resultspanel
            // 
            resources.ApplyResources(this.cp_resultspanel, "cp_resultspanel");
            this.cp_resultspanel.Name = "cp_resultspanel";
            // 
            // cp_resultspanel.Panel1
            // 
            this.cp_resultspanel.Panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.cp_resultspanel.Panel1.Controls.Add(this.showMoreColumns);
            this.cp_resultspanel.Panel1.Controls.Add(this.copyButton);
            this.cp_resultspanel.Panel1.Controls.Add(this.showOptimizedBtn);
            this.cp_resultspanel.Panel1.Controls.Add(this.panel1);
            this.cp_resultspanel.Panel1.Controls.Add(this.clv_Results);
            this.cp_resultspanel.Panel1.Controls.Add(this.runTimeLabel);
            this.cp_resultspanel.Panel1.Controls.Add(this.pressureLabel);
            this.cp_resultspanel.Panel1.Controls.Add(this.peakCapacityLabel);
            this.cp_resultspanel.Panel1.Controls.Add(this.columnLabel);
            this.cp_resultspanel.Panel1.Controls.Add(this.flowRateLabel);
            this.cp_resultspanel.Panel1.Controls.Add(this.injectionVolumeLabel);
            // 
            // cp_resultspanel.Panel2
            // 
            this.cp_resultspanel.Panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.cp_resultspanel.Panel2.Controls.Add(this.methodAdjustment);
            this.cp_resultspanel.Panel2.Controls.Add(this.gradientIcon);
            this.cp_resultspanel.Panel2.Controls.Add(this.gradientCaption);
            this.cp_resultspanel.Panel2.Controls.Add(this.ggv_Results);
            this.cp_resultspanel.Panel2.Controls.Add(this.cl_GradientLabel);
            // 
            // showMoreColumns
            // 
            resources.ApplyResources(this.showMoreColumns, "showMoreColumns");
            this.showMoreColumns.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.showMoreColumns.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.PanelColor;
            this.showMoreColumns.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.Maintenance;
            this.showMoreColumns.Exclusive = false;
            this.showMoreColumns.ForeColor = System.Drawing.Color.Navy;
            this.showMoreColumns.HasError = false;
            this.showMoreColumns.Name = "showMoreColumns";
            this.showMoreColumns.Offline = false;
            this.showMoreColumns.ToolTip = "";
            this.showMoreColumns.UseVisualStyleBackColor = false;
            this.showMoreColumns.Click += new System.EventHandler(this.showMoreColumns_Click);
            this.showMoreColumns.CheckedChanged += new System.EventHandler(this.showMoreColumns_CheckedChanged);
            // 
            // copyButton
            // 
            resources.ApplyResources(this.copyButton, "copyButton");
            this.copyButton.BackColor = System.Drawing.Color.White;
            this.copyButton.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.ControlColor;
            this.copyButton.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.Maintenance;
            this.copyButton.Exclusive = false;
            this.copyButton.ForeColor = System.Drawing.Color.Navy;
            this.copyButton.HasError = false;
            this.copyButton.Name = "copyButton";
            this.copyButton.Offline = false;
            this.copyButton.ToolTip = "";
            this.copyButton.UseVisualStyleBackColor = false;
            this.copyButton.Click += new System.EventHandler(this.copyButton_Click);
            // 
            // showOptimizedBtn
            // 
            resources.ApplyResources(this.showOptimizedBtn, "showOptimizedBtn");
            this.showOptimizedBtn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.showOptimizedBtn.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.PanelColor;
            this.showOptimizedBtn.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.Maintenance;
            this.showOptimizedBtn.Exclusive = false;
            this.showOptimizedBtn.ForeColor = System.Drawing.Color.Navy;
            this.showOptimizedBtn.HasError = false;
            this.showOptimizedBtn.Name = "showOptimizedBtn";
            this.showOptimizedBtn.Offline = false;
            this.showOptimizedBtn.ToolTip = "";
            this.showOptimizedBtn.UseVisualStyleBackColor = false;
            this.showOptimizedBtn.Click += new System.EventHandler(this.showOptimizedBtn_Click);
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.panel1.Controls.Add(this.flowButton);
            this.panel1.Controls.Add(this.printButton);
            this.panel1.Name = "panel1";
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            // 
            // flowButton
            // 
            resources.ApplyResources(this.flowButton, "flowButton");
            this.flowButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.flowButton.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.WindowColor;
            this.flowButton.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.Navigator;
            this.flowButton.Exclusive = false;
            this.flowButton.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.flowButton.FlatAppearance.BorderSize = 0;
            this.flowButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(200)))), ((int)(((byte)(222)))));
            this.flowButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.flowButton.ForeColor = System.Drawing.Color.Navy;
            this.flowButton.HasError = false;
            this.flowButton.Name = "flowButton";
            this.flowButton.Offline = false;
            this.flowButton.ToolTip = "";
            this.flowButton.UseVisualStyleBackColor = false;
            this.flowButton.Click += new System.EventHandler(this.flowButton_Click);
            // 
            // printButton
            // 
            resources.ApplyResources(this.printButton, "printButton");
            this.printButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.printButton.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.WindowColor;
            this.printButton.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.Navigator;
            this.printButton.Exclusive = false;
            this.printButton.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.printButton.FlatAppearance.BorderSize = 0;
            this.printButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(200)))), ((int)(((byte)(222)))));
            this.printButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.printButton.ForeColor = System.Drawing.Color.Navy;
            this.printButton.HasError = false;
            this.printButton.Name = "printButton";
            this.printButton.Offline = false;
            this.printButton.ToolTip = "";
            this.printButton.UseVisualStyleBackColor = false;
            this.printButton.Click += new System.EventHandler(this.cb_PrintResults_Click);
            // 
            // clv_Results
            // 
            resources.ApplyResources(this.clv_Results, "clv_Results");
            this.clv_Results.BackColor = System.Drawing.Color.White;
            this.clv_Results.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ch_Dummy,
            this.ch_Length,
            this.ch_RunTime,
            this.ch_PeakCapacity,
            this.ch_FlowRate,
            this.ch_Pressure,
            this.ch_InjectionVolume});
            this.clv_Results.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.ControlColor;
            this.clv_Results.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.Navigator;
            this.clv_Results.DefaultCustomDraw = false;
            this.clv_Results.Exclusive = false;
            this.clv_Results.ForeColor = System.Drawing.Color.Navy;
            this.clv_Results.FullRowSelect = true;
            this.clv_Results.FullyCustomHeader = true;
            this.clv_Results.Groups.AddRange(new System.Windows.Forms.ListViewGroup[] {
            ((System.Windows.Forms.ListViewGroup)(resources.GetObject("clv_Results.Groups"))),
            ((System.Windows.Forms.ListViewGroup)(resources.GetObject("clv_Results.Groups1"))),
            ((System.Windows.Forms.ListViewGroup)(resources.GetObject("clv_Results.Groups2"))),
            ((System.Windows.Forms.ListViewGroup)(resources.GetObject("clv_Results.Groups3"))),
            ((System.Windows.Forms.ListViewGroup)(resources.GetObject("clv_Results.Groups4"))),
            ((System.Windows.Forms.ListViewGroup)(resources.GetObject("clv_Results.Groups5")))});
            this.clv_Results.HeaderHeight = 24;
            this.clv_Results.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.clv_Results.HideSelection = false;
            this.clv_Results.IncreaseHeaderHeight = 12;
            this.clv_Results.MultiSelect = false;
            this.clv_Results.Name = "clv_Results";
            this.clv_Results.Offline = false;
            this.clv_Results.OwnerDraw = true;
            this.clv_Results.ShowScrollBars = true;
            this.clv_Results.UseCompatibleStateImageBehavior = false;
            this.clv_Results.View = System.Windows.Forms.View.Details;
            this.clv_Results.VScrollbar = null;
            this.clv_Results.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.clv_Results_DrawSubItem);
            this.clv_Results.MouseClick += new System.Windows.Forms.MouseEventHandler(this.clv_Results_MouseClick);
            this.clv_Results.MouseUp += new System.Windows.Forms.MouseEventHandler(this.clv_Results_MouseUp);
            this.clv_Results.MouseHover += new System.EventHandler(this.clv_Results_MouseHover);
            this.clv_Results.SelectedIndexChanged += new System.EventHandler(this.clv_Results_SelectedIndexChanged);
            this.clv_Results.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler(this.clv_Results_DrawItem);
            this.clv_Results.ItemMouseHover += new System.Windows.Forms.ListViewItemMouseHoverEventHandler(this.clv_Results_ItemMouseHover);
            // 
            // ch_Dummy
            // 
            resources.ApplyResources(this.ch_Dummy, "ch_Dummy");
            // 
            // ch_Length
            // 
            resources.ApplyResources(this.ch_Length, "ch_Length");
            // 
            // ch_RunTime
            // 
            resources.ApplyResources(this.ch_RunTime, "ch_RunTime");
            // 
            // ch_PeakCapacity
            // 
            resources.ApplyResources(this.ch_PeakCapacity, "ch_PeakCapacity");
            // 
            // ch_FlowRate
            // 
            resources.ApplyResources(this.ch_FlowRate, "ch_FlowRate");
            // 
            // ch_Pressure
            // 
            resources.ApplyResources(this.ch_Pressure, "ch_Pressure");
            // 
            // ch_InjectionVolume
            // 
            resources.ApplyResources(this.ch_InjectionVolume, "ch_InjectionVolume");
            // 
            // runTimeLabel
            // 
            this.runTimeLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.runTimeLabel.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.PanelColor;
            this.runTimeLabel.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.Navigator;
            this.runTimeLabel.DecimalPlaces = -1;
            this.runTimeLabel.Exclusive = false;
            resources.ApplyResources(this.runTimeLabel, "runTimeLabel");
            this.runTimeLabel.ForeColor = System.Drawing.Color.Navy;
            this.runTimeLabel.Name = "runTimeLabel";
            this.runTimeLabel.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.FixedPoint;
            this.runTimeLabel.Offline = false;
            this.runTimeLabel.WordWrap = true;
            // 
            // pressureLabel
            // 
            this.pressureLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.pressureLabel.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.PanelColor;
            this.pressureLabel.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.Navigator;
            this.pressureLabel.DecimalPlaces = -1;
            this.pressureLabel.Exclusive = false;
            resources.ApplyResources(this.pressureLabel, "pressureLabel");
            this.pressureLabel.ForeColor = System.Drawing.Color.Navy;
            this.pressureLabel.Name = "pressureLabel";
            this.pressureLabel.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.FixedPoint;
            this.pressureLabel.Offline = false;
            this.pressureLabel.WordWrap = true;
            // 
            // peakCapacityLabel
            // 
            this.peakCapacityLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.peakCapacityLabel.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.PanelColor;
            this.peakCapacityLabel.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.Navigator;
            this.peakCapacityLabel.DecimalPlaces = -1;
            this.peakCapacityLabel.Exclusive = false;
            resources.ApplyResources(this.peakCapacityLabel, "peakCapacityLabel");
            this.peakCapacityLabel.ForeColor = System.Drawing.Color.Navy;
            this.peakCapacityLabel.Name = "peakCapacityLabel";
            this.peakCapacityLabel.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.FixedPoint;
            this.peakCapacityLabel.Offline = false;
            this.peakCapacityLabel.WordWrap = true;
            // 
            // columnLabel
            // 
            this.columnLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.columnLabel.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.PanelColor;
            this.columnLabel.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.Navigator;
            this.columnLabel.DecimalPlaces = -1;
            this.columnLabel.Exclusive = false;
            resources.ApplyResources(this.columnLabel, "columnLabel");
            this.columnLabel.ForeColor = System.Drawing.Color.Navy;
            this.columnLabel.Name = "columnLabel";
            this.columnLabel.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.FixedPoint;
            this.columnLabel.Offline = false;
            this.columnLabel.WordWrap = true;
            // 
            // flowRateLabel
            // 
            this.flowRateLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.flowRateLabel.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.PanelColor;
            this.flowRateLabel.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.Navigator;
            this.flowRateLabel.DecimalPlaces = -1;
            this.flowRateLabel.Exclusive = false;
            resources.ApplyResources(this.flowRateLabel, "flowRateLabel");
            this.flowRateLabel.ForeColor = System.Drawing.Color.Navy;
            this.flowRateLabel.Name = "flowRateLabel";
            this.flowRateLabel.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.FixedPoint;
            this.flowRateLabel.Offline = false;
            this.flowRateLabel.WordWrap = true;
            // 
            // injectionVolumeLabel
            // 
            this.injectionVolumeLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.injectionVolumeLabel.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.PanelColor;
            this.injectionVolumeLabel.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.Navigator;
            this.injectionVolumeLabel.DecimalPlaces = -1;
            this.injectionVolumeLabel.Exclusive = false;
            resources.ApplyResources(this.injectionVolumeLabel, "injectionVolumeLabel");
            this.injectionVolumeLabel.ForeColor = System.Drawing.Color.Navy;
            this.injectionVolumeLabel.Name = "injectionVolumeLabel";
            this.injectionVolumeLabel.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.FixedPoint;
            this.injectionVolumeLabel.Offline = false;
            this.injectionVolumeLabel.WordWrap = true;
            // 
            // methodAdjustment
            // 
            this.methodAdjustment.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.methodAdjustment.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.PanelColor;
            this.methodAdjustment.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.WritableSchematic;
            this.methodAdjustment.Cursor = System.Windows.Forms.Cursors.Hand;
            this.methodAdjustment.DecimalPlaces = -1;
            this.methodAdjustment.Exclusive = false;
            resources.ApplyResources(this.methodAdjustment, "methodAdjustment");
            this.methodAdjustment.ForeColor = System.Drawing.Color.Blue;
            this.methodAdjustment.Name = "methodAdjustment";
            this.methodAdjustment.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.FixedPoint;
            this.methodAdjustment.Offline = false;
            this.methodAdjustment.WordWrap = false;
            this.methodAdjustment.Click += new System.EventHandler(this.methodAdjustment_Click);
            // 
            // gradientIcon
            // 
            this.gradientIcon.BackgroundImage = global::TalrelorColumnCalculator.Gradient;
            resources.ApplyResources(this.gradientIcon, "gradientIcon");
            this.gradientIcon.Cursor = System.Windows.Forms.Cursors.SizeAll;
            this.gradientIcon.Image = global::TalrelorColumnCalculator.Gradient;
            this.gradientIcon.Name = "gradientIcon";
            this.gradientIcon.TabStop = false;
            this.gradientIcon.MouseLeave += new System.EventHandler(this.gradientIcon_MouseLeave);
            this.gradientIcon.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gradientIcon_MouseDown);
            this.gradientIcon.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gradientIcon_MouseUp);
            this.gradientIcon.MouseEnter += new System.EventHandler(this.gradientIcon_MouseEnter);
            // 
            // gradientCaption
            // 
            this.gradientCaption.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.gradientCaption.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.PanelColor;
            this.gradientCaption.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.CustomFont;
            this.gradientCaption.DecimalPlaces = -1;
            this.gradientCaption.Exclusive = false;
            resources.ApplyResources(this.gradientCaption, "gradientCaption");
            this.gradientCaption.ForeColor = System.Drawing.Color.SlateGray;
            this.gradientCaption.Name = "gradientCaption";
            this.gradientCaption.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.FixedPoint;
            this.gradientCaption.Offline = false;
            this.gradientCaption.WordWrap = false;
            // 
            // cl_GradientLabel
            // 
            this.cl_GradientLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.cl_GradientLabel.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.PanelColor;
            this.cl_GradientLabel.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.ControlPanelStatus;
            this.cl_GradientLabel.DecimalPlaces = -1;
            this.cl_GradientLabel.Exclusive = false;
            resources.ApplyResources(this.cl_GradientLabel, "cl_GradientLabel");
            this.cl_GradientLabel.ForeColor = System.Drawing.Color.Navy;
            this.cl_GradientLabel.Name = "cl_GradientLabel";
            this.cl_GradientLabel.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.FixedPoint;
            this.cl_GradientLabel.Offline = false;
            this.cl_GradientLabel.WordWrap = false;
            // 
            // ggv_Results
            // 
            this.ggv_Results.AllowUserToAddRows = false;
            this.ggv_Results.AllowUserToDeleteRows = false;
            this.ggv_Results.AllowUserToResizeColumns = false;
            this.ggv_Results.AllowUserToResizeRows = false;
            resources.ApplyResources(this.ggv_Results, "ggv_Results");
            this.ggv_Results.AutoGenerateColumns = false;
            this.ggv_Results.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.ggv_Results.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.ggv_Results.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ggv_Results.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Navy;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.ggv_Results.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.ggv_Results.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.ggv_Results.ColumnVolume = 0D;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.ggv_Results.DefaultCellStyle = dataGridViewCellStyle2;
            this.ggv_Results.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.ggv_Results.EnableHeadersVisualStyles = false;
            this.ggv_Results.GradientMode = false;
            this.ggv_Results.GridColor = System.Drawing.Color.SteelBlue;
            this.ggv_Results.isReadOnly = false;
            this.ggv_Results.MultiSelect = false;
            this.ggv_Results.Name = "ggv_Results";
            this.ggv_Results.PercentCEnabled = true;
            this.ggv_Results.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Navy;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.ggv_Results.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.Navy;
            this.ggv_Results.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.ggv_Results.RowTemplate.Height = 23;
            this.ggv_Results.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ggv_Results.ShowCellErrors = false;
            this.ggv_Results.ShowEditingIcon = false;
            this.ggv_Results.VirtualMode = true;
            this.ggv_Results.WatchCellEnter = false;
            this.ggv_Results.ColumnHeadersHeightChanged += new System.EventHandler(this.ggv_Results_ColumnHeadersHeightChanged);
            this.ggv_Results.RowHeadersWidthChanged += new System.EventHandler(this.ggv_Results_RowHeadersWidthChanged);
            // 
            // GradientResultsForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.Controls.Add(this.cp_resultspanel);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GradientResultsForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Load += new System.EventHandler(this.GradientResultsForm_Load);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.GradientResultsForm_MouseUp);
            this.Activated += new System.EventHandler(this.GradientResultsForm_Activated);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.GradientResultsForm_FormClosed);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.GradientResultsForm_MouseDown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.GradientResultsForm_KeyPress);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.GradientResultsForm_FormClosing);
            this.cp_resultspanel.Panel1.ResumeLayout(false);
            this.cp_resultspanel.Panel2.ResumeLayout(false);
            this.cp_resultspanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.showMoreColumns)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.copyButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.showOptimizedBtn)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.flowButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.printButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clv_Results)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.runTimeLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pressureLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.peakCapacityLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.flowRateLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.injectionVolumeLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.methodAdjustment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gradientIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gradientCaption)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cl_GradientLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ggv_Results)).EndInit();
            this.ResumeLayout(false);

        }



        #endregion

        /// <summary>
        /// Container for the tooltip and for every right-click ContextMenuStrip, so Dispose
        /// releases them together with the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Talrelor.DALLENOR.GradientGridView ggv_Results;
        private Talrelor.DALLENOR.ConsoleButton printButton;
        private Talrelor.DALLENOR.ConsoleLabel cl_GradientLabel;
        private Talrelor.DALLENOR.ConsoleLabel injectionVolumeLabel;
        private Talrelor.DALLENOR.ConsoleLabel pressureLabel;
        private Talrelor.DALLENOR.ConsoleLabel flowRateLabel;
        private Talrelor.DALLENOR.ConsoleLabel peakCapacityLabel;
        private Talrelor.DALLENOR.ConsoleLabel runTimeLabel;
        private Talrelor.DALLENOR.ConsoleLabel columnLabel;
        private System.Windows.Forms.SplitContainer cp_resultspanel;
        private Talrelor.DALLENOR.ConsoleListView clv_Results;
        private System.Windows.Forms.ColumnHeader ch_Dummy;
        private System.Windows.Forms.ColumnHeader ch_Length;
        private System.Windows.Forms.ColumnHeader ch_RunTime;
        private System.Windows.Forms.ColumnHeader ch_PeakCapacity;
        private System.Windows.Forms.ColumnHeader ch_FlowRate;
        private System.Windows.Forms.ColumnHeader ch_Pressure;
        private System.Windows.Forms.ColumnHeader ch_InjectionVolume;
        private Talrelor.DALLENOR.ConsoleLabel gradientCaption;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ToolTip toolTip1;
        private Talrelor.DALLENOR.ConsoleCheckBox showOptimizedBtn;
        private System.Windows.Forms.PictureBox gradientIcon;
        private Talrelor.DALLENOR.ConsoleButton copyButton;
        private Talrelor.DALLENOR.ConsoleButton flowButton;
        private Talrelor.DALLENOR.ConsoleCheckBox showMoreColumns;
        private Talrelor.DALLENOR.ConsoleLabel methodAdjustment;


        /// <summary>
        /// Constructor
        /// </summary>
        public GradientResultsForm(MainForm _mf) : base()
        {
            InitializeComponent();
            // The same Cursor object is kept in defaultDragCursor, so the icon can be reset to it
            // after a drag.
            defaultDragCursor = gradientIcon.Cursor = new Cursor(this.GetType(), "Resources.Gradient.cur");

            mf = _mf;
            // Without a MainForm only an empty GradientResults is made. mf is still dereferenced
            // just below, so a real MainForm is needed at run time.
            if (mf != null)
            {
                // Set up checkbox for displaying additional optimized columns
                showMoreColumns.Checked = mf.DisplayAdditionalOptimizedColumns;
                // The extra-columns checkbox only makes sense for UPLC output; its checked state
                // comes from the stored mf setting.
                showMoreColumns.Visible = mf.outputPumpStyle.IsUPLC;

                gradResults = new GradientResultsForm.GradientResults(mf);
                // The list object is shared with mf, so changes made there are seen by later
                // RunCalculations calls.
                columns = mf.AvailableColumns;

                // save composition percentages for methodAdjustment
                pctAcetonitrile = string.Format("{0:0}", mf.calc.InputSolvent.SolventAcetonitrile.CompositionPercentage);
                // The "{0:0}" format rounds to a whole number, e.g. 62.4 becomes "62".
                pctMethanol = string.Format("{0:0}", mf.calc.InputSolvent.SolventMethanol.CompositionPercentage);

                SetGradientSolvents();
                // Set Gradient Compensation columns according to settings
                ggv_Results.Columns["DwellVolumes"].Visible = mf.EnableGradientCompensation;
                // Dwell volume and slope columns follow the gradient compensation setting.
                // Compensate is always hidden below because this grid is read-only output.
                ggv_Results.Columns["Slope"].Visible = mf.EnableGradientCompensation;
                ggv_Results.Columns["Compensate"].Visible = false;
            }
            else
                gradResults = new GradientResults();    // in case of Designer
            // Localized text read once here; mf.ResultsForm is then set so MainForm can reach the
            // open results window.
            limitWarning = Resources.GetString("limit_Exceeded");
            mf.ResultsForm = this;

            // save text fields for dynamic gradient translation and formatting
            clv_Results.Columns[1].Text = columnLabel.Text;
            // Column headers are taken from the hidden labels, so the translated label text also
            // drives the list headers; index 0 is the blank first column.
            clv_Results.Columns[2].Text = runTimeLabel.Text;
            clv_Results.Columns[3].Text = peakCapacityLabel.Text;
            clv_Results.Columns[4].Text = flowRateLabel.Text;
            clv_Results.Columns[5].Text = pressureLabel.Text;
            clv_Results.Columns[6].Text = injectionVolumeLabel.Text;
        }

        /// <summary>
        /// Fills the captions and group headers with the input and output system type, builds the
        /// rows, and fixes the size limits.
        /// </summary>
        private void GradientResultsForm_Load(object sender, EventArgs e)
        {
            // set some labels
            gradientCaption.Text = string.Format(Resources.GetString("lbl_OutputGradient"), (mf.OutputUPLC ? "UPLC" : "HPLC"));
            // Optimized groups exist only for UPLC output, so the toggle is disabled otherwise.
            showOptimizedBtn.Enabled = mf.OutputUPLC;

            this.Text = string.Format(Resources.GetString("Label_GradientResults"), gradResults.ResultsName);

            // Input mode comes from the calculator input mode and output mode from mf.OutputHPLC;
            // each group header gets one of them through its format string.
            string inputmode = mf.CalcInputMode == MainForm.CalculatorInputMode.fromHPLC ? "HPLC" : "UPLC";
            string outputmode = mf.OutputHPLC ? "HPLC" : "UPLC";
            clv_Results.Groups["lvg_Initial"].Header = string.Format(Resources.GetString("Result_Initial"), inputmode);
            clv_Results.Groups["lvg_SGU"].Header = string.Format(Resources.GetString("Result_GradientSGU"), outputmode);
            clv_Results.Groups["lvg_SGH"].Header = string.Format(Resources.GetString("Result_GradientSGH"), outputmode);
            clv_Results.Groups["lvg_SA"].Header = string.Format(Resources.GetString("Result_GradientSA"), outputmode);
            clv_Results.Groups["lvg_MP"].Header = string.Format(Resources.GetString("Result_GradientMP"), outputmode);
            clv_Results.Groups["lvg_CustomFlow"].Header = string.Format(Resources.GetString("Result_GradientCF"), outputmode);

            SetupListView();
            // Width stays at its existing maximum; height may grow up to the primary screen
            // height.
            this.MaximumSize = new Size(this.MaximumSize.Width, Screen.PrimaryScreen.Bounds.Height);
            // The size after layout becomes the minimum, so the dialog can grow but never shrink
            // below its opening size.
            this.MinimumSize = this.Size;

            toolTip1.SetToolTip(clv_Results, Resources.GetString("Tooltip_ViewGradient"));
        }

        /// <summary>
        /// Rebuilds every row from gradResults. It is called again whenever an option changes which
        /// groups or columns are shown.
        /// </summary>
        public void SetupListView()
        {
            // ListView
            clv_Results.Items.Clear();
            // The initial row always comes first, at index 0; later code relies on index 1 being
            // the first result row.
            AddNormalItem(mf.calc.O, clv_Results.Groups["lvg_Initial"]);
            AddNormalItems(gradResults.ScaledUPLCParams, clv_Results.Groups["lvg_SGU"]);
            AddNormalItems(gradResults.ScaledHPLCParams, clv_Results.Groups["lvg_SGH"]);
            // Max-parameter and short-analysis groups are listed only while the optimized toggle
            // is checked.
            if (showOptimizedBtn.Checked)
            {
                AddMPItems(gradResults.MaxParams, clv_Results.Groups["lvg_MP"]);
                AddSAItems(gradResults.ShortParams);
            }

            // set default selection
            if (clv_Results.Items.Count > 1)
            {
                // HideSelection plus a full redraw makes the owner-draw handlers repaint every row
                // with the new selection state.
                clv_Results.HideSelection = true;
                clv_Results.RedrawItems(0, clv_Results.Items.Count - 1, false);
                // Index 1 is the first row after the initial one; this replaces the selection each
                // AddNormalItem made.
                clv_Results.Items[1].Selected = true;
                // Called directly so the gradient grid and labels refresh even if the selection
                // event was not raised.
                clv_Results_SelectedIndexChanged(null, null);
            }
            else
            {   // disable buttons
                // With only the initial row there is no result gradient to change, drag or copy.
                flowButton.Enabled = false;
                gradientIcon.Visible = false;
                copyButton.Enabled = false;
            }

            // resize columns
            for (int i = 0; i < clv_Results.Columns.Count; i++)
                clv_Results.AutoResizeColumn(i, ColumnHeaderAutoResizeStyle.HeaderSize);
        }

        #region Events

        /// <summary>
        /// Rebuilds the list so the optimized groups appear or disappear, then forces a repaint at
        /// once.
        /// </summary>
        private void showOptimizedBtn_Click(object sender, EventArgs e)
        {
            SetupListView();
            clv_Results.Invalidate();
            clv_Results.Update();
        }

        #endregion

        #region Methods

        public bool RunCalculations(Calculations calc)
        {
            return RunCalculations();
        }

        /// <summary>
        /// Roots of a*x^2 + b*x + c = 0. For example a=1, b=1, c=-6 gives discr=25, x1=(-1+5)/2=2
        /// and x2=(-1-5)/2=-3.
        /// </summary>
        static void SolveQuadratic(double a, double b, double c, out double x1, out double x2)
        {
            double discr = b * b - 4 * a * c;
            // With no real roots both outputs are NaN. NaN fails every range test in the caller,
            // so no root is chosen.
            if (discr < 0)
            {
                x1 = double.NaN;
                x2 = double.NaN;
            }
            else
            {
                double sqrt_discr = Math.Sqrt(discr);
                x1 = (-b + sqrt_discr) / (2 * a);
                x2 = (-b - sqrt_discr) / (2 * a);
            }
        }

        /// <summary>
        /// Fills gradResults from mf.calc and returns false when the calculator fails to initialize
        /// or when any step throws. The exception is swallowed, so callers only see the false.
        /// </summary>
        public bool RunCalculations()
        {
            try
            {
                // Fails before any list is touched, so the previous results stay as they were.
                if (!mf.calc.InitializeVariables())
                    return false;
                // Each call starts the result lists afresh.
                gradResults.InitialParams.Clear();
                gradResults.MaxParams.Clear();
                gradResults.ShortParams.Clear();
                gradResults.ScaledHPLCParams.Clear();
                gradResults.ScaledUPLCParams.Clear();
                // The initial row keeps mf.calc.O itself, not a result of this run's scaling.
                gradResults.InitialParams.Add(mf.calc.O);

                ColumnDefinition col;
                // HPLC output scales only the calculator's output column, once per system type.
                // Only the SGU group gets a Tag, so only its right-click menu can list results
                // that are not shown.
                if (mf.OutputHPLC)
                {
                    col = mf.calc.OutputColumn;
                    gradResults.ScaledHPLCParams.Add(mf.calc.ScaledGradientCalc(col, Calculations.SystemType.HPLC));
                    gradResults.ScaledUPLCParams.Add(mf.calc.ScaledGradientCalc(col, Calculations.SystemType.UPLC));
                    clv_Results.Groups["lvg_SGU"].Tag = gradResults.ScaledUPLCParams;
                }
                else
                {
                    // Gradient compensation rewrites the input gradient's times before any column
                    // is scaled, so every scaled result below uses the compensated times.
                    if (mf.EnableGradientCompensation)
                    {
                        // One entry per input grid row except the last row.
                        var entries = new GradientEntry[mf.InputGradient.Rows.Count - 1];
                        for (int i = 0; i < entries.Length; i++)
                            entries[i] = new GradientEntry(mf, mf.InputGradient, i, mf.fromPump);

                        // Row 0 has no earlier row and is never changed; each later row is changed
                        // only when its Compensate cell is checked.
                        for (int row = 1; row < entries.Length; row++)
                        {
                            var entry = entries[row];
                            if ((bool)mf.InputGradient["Compensate", row].Value)
                            {
                                double r1, r2;

                                // solve quadratic
                                SolveQuadratic(GradientEntry.QSMSlopeCoefficient, 1, -entry.SegmentSlopeAlliance, out r1, out r2);
                                // choose root
                                double root = r1;
                                // Takes r1 unless it lies outside [SegmentSlopeAlliance,
                                // SegmentSlope], in which case r2 is tried. The check below leaves
                                // the row unchanged if neither root is in that range.
                                if (root < entry.SegmentSlopeAlliance || root > entry.SegmentSlope)
                                    root = r2;
                                if (root >= entry.SegmentSlopeAlliance && root <= entry.SegmentSlope)
                                {
                                    // The organic change divided by the chosen slope gives the new
                                    // segment length. For example a 30% change at slope 5 per time
                                    // unit gives 6, so the row's time becomes the previous row's
                                    // time plus 6.
                                    double newduration = entry.SegmentDeltaPercentOrganic / root;
                                    entries[row].Time = entries[row - 1].Time + newduration;
                                    entries[row].SegmentDuration = entries[row].Time - entries[row - 1].Time;
                                    entries[row].CalculateSegment(mf.fromPump.ColumnVolume, mf.fromPump.DwellVolume);
                                    // Later rows keep their own segment durations, so each of them
                                    // moves by the same shift.
                                    for (int i = row + 1; i < entries.Length; i++)
                                        entries[i].Time = entries[i - 1].Time + entries[i].SegmentDuration;
                                }
                            }
                        }
                        // The compensated entries replace the calculator's input gradient. Its run
                        // time becomes the last entry's time, and the result is copied into
                        // mf.calc.O's gradient profile.
                        mf.calc.InputGradient.Entries.Clear();
                        foreach (GradientEntry entry in entries)
                            mf.calc.InputGradient.Entries.Add(entry);
                        mf.calc.InputGradient.RunTime = mf.calc.InputGradient.Entries[entries.Length - 1].Time;
                        mf.calc.O.GradientProfile.SetGradientParameters(mf.calc.InputGradient);
                    }
                    // Each column gets a max-parameter result, a short-analysis result built from
                    // that max result, and an HPLC and a UPLC scaled result. These four lists
                    // therefore stay the same length and in the same order.
                    foreach (ColumnDefinition column in columns)
                    {
                        CalcSysParams s = mf.calc.MaxGradientCalc(column);
                        // A new CalcSysParams built from s goes into MaxParams. s itself is then
                        // given a fresh ColumnDefinition and passed to the short-analysis
                        // calculation.
                        gradResults.MaxParams.Add(new CalcSysParams(s));

                        s.Column = new ColumnDefinition(column);
                        gradResults.ShortParams.Add(mf.calc.ShortAnalysisGradientCalc(s));
                        gradResults.ScaledHPLCParams.Add(mf.calc.ScaledGradientCalc(column, Calculations.SystemType.HPLC));
                        gradResults.ScaledUPLCParams.Add(mf.calc.ScaledGradientCalc(column, Calculations.SystemType.UPLC));
                    }

                    // The Tags let the right-click menu find results in each group that are not
                    // currently shown.
                    clv_Results.Groups["lvg_MP"].Tag = gradResults.MaxParams;
                    clv_Results.Groups["lvg_SA"].Tag = gradResults.ShortParams;
                    clv_Results.Groups["lvg_SGH"].Tag = gradResults.ScaledHPLCParams;
                    clv_Results.Groups["lvg_SGU"].Tag = gradResults.ScaledUPLCParams;
                }

                // Pressure captions are rebuilt on every run so they show the current pressure
                // unit; list column 5 shows the same text.
                pressureLabel.Text = string.Format(Resources.GetString("lbl_Pressure"), Calculations.PressureUnitsText(mf.calc.PressureUnits));
                clv_Results.Columns[5].Text = pressureLabel.Text;

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Adds one list cell: exactly 0.0 shows nullString, a negative or NaN value shows the
        /// localized not-a-number text, and any other value shows display. Callers pass 1.0 for the
        /// name cell so it always shows.
        /// </summary>
        void AddSubItem(ListViewItem lvi, double value, string display)
        {
            string nan = Resources.GetString("Not_A_Number");
            if (value == 0.0)
                lvi.SubItems.Add(nullString);
            else if (value < 0.0 || Double.IsNaN(value))
                lvi.SubItems.Add(nan);
            else
                lvi.SubItems.Add(display);
        }

        /// <summary>
        /// Same three-way choice as the overload above, but a 0.0 value keeps the default font
        /// while the other cases use f and the row's colors.
        /// </summary>
        void AddSubItem(ListViewItem lvi, double value, string display, Font f)
        {
            string nan = Resources.GetString("Not_A_Number");
            if (value == 0.0)
                lvi.SubItems.Add(nullString);
            else if (value < 0.0 || Double.IsNaN(value))
                lvi.SubItems.Add(nan, lvi.ForeColor, lvi.BackColor, f);
            else
                lvi.SubItems.Add(display, lvi.ForeColor, lvi.BackColor, f);
        }

        /// <summary>
        /// Adds a row for each max-parameter result whose column is among mf.SelectedColumns,
        /// keeping the list's order.
        /// </summary>
        void AddMPItems(List<CalcSysParams> sp, ListViewGroup lvg)
        {
            double maxpc = 0;
            foreach (CalcSysParams s in sp)
            {
                if (mf.SelectedColumns.Contains(s.Column))
                    if (s.Pc > maxpc)
                        maxpc = s.Pc;
            }

            foreach (CalcSysParams s in sp)
            {
                if (mf.SelectedColumns.Contains(s.Column))
                    AddMPItem(s, lvg);
            }
        }

        /// <summary>
        /// Builds one max-parameter row. The cells follow the header order: name, run time, Pc,
        /// flow, pressure and injection volume.
        /// </summary>
        void AddMPItem(CalcSysParams s, ListViewGroup lvg)
        {
            ListViewItem i = new ListViewItem(lvg);
            // The Name, built from length, diameter and particle size, also serves as the visible
            // column text, and setTable uses it in the gradient title.
            i.Name = string.Format(Resources.GetString("Options_ColumnDefString"),
              s.Column.LengthMM, s.Column.DiameterMM, s.Column.ParticleSizeUM);
            i.UseItemStyleForSubItems = false;

            // 1.0 is a dummy non-zero value so the name cell is never replaced by the zero or
            // not-a-number text.
            AddSubItem(i, 1.0, i.Name);
            AddSubItem(i, s.RunTime, String.Format("{0:0.00}", s.RunTime));
            // The Pc cell is drawn in bold in this group.
            AddSubItem(i, s.Pc, String.Format("{0:0}", s.Pc), new Font(i.Font, FontStyle.Bold));
            // Flow uses the output pump's precision; with precision 3, 0.6 shows as "0.600".
            AddSubItem(i, s.FlowRate, String.Format("{0:N" + mf.toPump.FlowPrecision + "}", s.FlowRate));
            // Pressure is converted with the factor for the current unit and shown as a whole
            // number.
            AddSubItem(i, s.Pressure, String.Format("{0:0}", s.Pressure * Calculations.PressureFactor(mf.calc.PressureUnits)));
            // Injection volume is shown times 1000 with one decimal, so 0.0025 shows as "2.5".
            AddSubItem(i, s.InjectionVolume, String.Format("{0:0.0}", s.InjectionVolume * 1000.0));
            // The Tag is how the selection, drawing, printing and flow handlers find the result
            // behind a row.
            i.Tag = s;
            clv_Results.Items.Add(i);
        }

        /// <summary>
        /// Adds a short-analysis row for each result whose column is among mf.SelectedColumns.
        /// </summary>
        void AddSAItems(List<CalcSysParams> sp)
        {
            double minrt = 1000000;
            foreach (CalcSysParams s in sp)
            {
                if (mf.SelectedColumns.Contains(s.Column))
                    if (s.RunTime < minrt)
                        minrt = s.RunTime;
            }

            foreach (CalcSysParams s in sp)
            {
                if (mf.SelectedColumns.Contains(s.Column))
                    AddSAItem(s);
            }
        }

        /// <summary>
        /// Builds one short-analysis row. It always goes into the lvg_SA group, with the run time
        /// cell in bold.
        /// </summary>
        void AddSAItem(CalcSysParams s)
        {
            ListViewItem i = new ListViewItem(clv_Results.Groups["lvg_SA"]);
            i.Name = string.Format(Resources.GetString("Options_ColumnDefString"),
              s.Column.LengthMM, s.Column.DiameterMM, s.Column.ParticleSizeUM);
            i.UseItemStyleForSubItems = false;

            AddSubItem(i, 1.0, i.Name);
            AddSubItem(i, s.RunTime, String.Format("{0:0.00}", s.RunTime), new Font(i.Font, FontStyle.Bold));
            AddSubItem(i, s.Pc, String.Format("{0:0}", s.Pc));
            AddSubItem(i, s.FlowRate, String.Format("{0:N" + mf.toPump.FlowPrecision + "}", s.FlowRate));
            AddSubItem(i, s.Pressure, String.Format("{0:0}", s.Pressure * Calculations.PressureFactor(mf.calc.PressureUnits)));
            AddSubItem(i, s.InjectionVolume, String.Format("{0:0.0}", s.InjectionVolume * 1000.0));
            i.Tag = s;
            clv_Results.Items.Add(i);
        }

        /// <summary>
        /// HPLC output lists every result; UPLC output lists only the results whose column is among
        /// mf.SelectedColumns.
        /// </summary>
        void AddNormalItems(List<CalcSysParams> sp, ListViewGroup lvg)
        {
            foreach (CalcSysParams s in sp)
            {
                if (mf.OutputHPLC || mf.SelectedColumns.Contains(s.Column))
                    AddNormalItem(s, lvg);
            }
        }

        /// <summary>
        /// Builds one row for the initial, scaled or custom-flow group, then selects it and gives
        /// the list focus. Each call therefore moves the selection to the newest row.
        /// </summary>
        void AddNormalItem(CalcSysParams s, ListViewGroup lvg)
        {
            ListViewItem i = new ListViewItem(lvg);
            i.Name = string.Format(Resources.GetString("Options_ColumnDefString"),
              s.Column.LengthMM, s.Column.DiameterMM, s.Column.ParticleSizeUM);
            i.UseItemStyleForSubItems = false;

            AddSubItem(i, 1.0, i.Name);
            AddSubItem(i, s.RunTime, String.Format("{0:0.00}", s.RunTime));
            AddSubItem(i, s.Pc, String.Format("{0:0}", s.Pc));
            AddSubItem(i, s.FlowRate, String.Format("{0:N" + mf.toPump.FlowPrecision + "}", s.FlowRate));
            AddSubItem(i, s.Pressure, String.Format("{0:0}", s.Pressure * Calculations.PressureFactor(mf.calc.PressureUnits)));
            AddSubItem(i, s.InjectionVolume, String.Format("{0:0.0}", s.InjectionVolume * 1000.0));
            i.Tag = s;
            // With UseItemStyleForSubItems true every cell takes the item's red color, marking an
            // invalid result across the whole row.
            if (s.Invalid)
            {
                i.ForeColor = Color.Red;
                i.UseItemStyleForSubItems = true;
            }
            else
                i.UseItemStyleForSubItems = false;
            clv_Results.Items.Add(i);
            // Selecting the newest row raises the selection handler, which loads that row's
            // gradient.
            clv_Results.SelectedItems.Clear();
            int newestIndex = clv_Results.Items.Count - 1;
            clv_Results.Items[newestIndex].Selected = true;
            clv_Results.Select();

        }

        /// <summary>
        /// Get solvent composition from entry A,B,C,D mapped to the current output solvent mapping
        /// </summary>
        /// <param name="entry">gradient entry</param>
        /// <param name="solvent">A, B, C, or D</param>
        /// <returns>composition relative to solvent</returns>
        private double GetMappedSolventComposition(GradientEntry entry, char solvent)
        {
            var mappings = mf.OutputSolvents;
            // Letters map by position: 'A' is mappings[0], 'B' mappings[1], and so on. A letter
            // past the list's end, such as 'C' with only two mappings, gives 0.
            if (solvent >= 'A' && solvent - 'A' < mappings.Count)
            {
                string name = mappings[solvent - 'A'];
                // Names are compared exactly. Organic is the sum of acetonitrile and methanol; any
                // unknown name falls through to 0.
                if (name == "Methanol")
                    return entry.CompMeth;
                if (name == "Acetonitrile")
                    return entry.CompAce;
                if (name == "Aqueous")
                    return entry.CompAqueous;
                if (name == "Organic")
                    return entry.CompAce + entry.CompMeth;
                if (name == "Other")
                    return entry.CompOther;
            }
            return 0;
        }

        /// <summary>
        /// Loads a gradient into ggv_Results and recomputes its derived segment values. The title
        /// reads SelectedItems[0], so a row must be selected before this is called.
        /// </summary>
        void setTable(GradientParameters gp)
        {
            // The grid is unbound while its table is cleared and refilled, and bound again only if
            // rows were added.
            ggv_Results.DataSource = null;
			ggv_Results.outputSolvents = mf.OutputSolvents;
			cl_GradientLabel.Text = string.Format(Resources.GetString("UPLCGradient_Title"),
				clv_Results.SelectedItems[0].Group.Header, clv_Results.SelectedItems[0].Name);
			ggv_Results.isReadOnly = false;
			// Rows are added to the grid's own GradientRow table and not to the grid rows
			// directly.
			DataTable grt = ggv_Results.GradientDataSet.Tables["GradientRow"];
			grt.Clear();
			foreach (GradientEntry ge in gp.Entries)
			{
				// The composition columns hold each solvent's share as mapped through
				// mf.OutputSolvents, so the grid follows the output solvent assignment.
				object[] row = new object[GradientGridView.MaxColumns];
				row[GradientGridView.TimeColumn] = ge.Time;
				row[GradientGridView.FlowColumn] = ge.FlowRate;
				row[GradientGridView.CompAColumn] = GetMappedSolventComposition(ge, 'A');
				row[GradientGridView.CompBColumn] = GetMappedSolventComposition(ge, 'B');
				row[GradientGridView.CompCColumn] = GetMappedSolventComposition(ge, 'C');
				row[GradientGridView.CompDColumn] = GetMappedSolventComposition(ge, 'D');
				row[GradientGridView.CVColumn] = ge.ColumnVolumes;
				// Curve, dwell, slope and compensate get the same fixed values on every row; only
				// time, flow, compositions and column volumes come from the entry.
				row[GradientGridView.CurveColumn] = 6;
				row[GradientGridView.DwellColumn] = 1.0;
				row[GradientGridView.SlopeColumn] = 2.0;
				row[GradientGridView.CompGrColumn] = true;    // compensate
				grt.Rows.Add(row);
			}
			// Clears any cell selection left from the previous gradient before rebinding.
			foreach (DataGridViewCell c in ggv_Results.SelectedCells)
				c.Selected = false;
			// Marks the new rows as unchanged, so the fresh table has no pending edits.
			grt.AcceptChanges();
			// An empty gradient leaves the grid unbound.
			if (grt.Rows.Count > 0)
			{
				ggv_Results.DataSource = ggv_Results.GradientDataSet;
				ggv_Results.DataMember = "GradientRow";
			}
			// Each row from index 1 on is recalculated from the row before it; row 0 has no
			// earlier row.
			foreach (DataGridViewRow r in ggv_Results.Rows)
			{
				if (r.Index > 0)
					mf.CalculateSegment(ggv_Results, mf.toPump, ggv_Results.Rows[r.Index - 1], r, false);
			}
		}
		
		private void clv_Results_MouseUp(object sender, MouseEventArgs e)
        {
            // A right click on a result row offers its removal and the group's computed columns
            // that are not shown.
            ListViewItem lvi = clv_Results.GetItemAt(e.X, e.Y);
            // Only right clicks on a result row open the menu; the initial row cannot be removed
            // or added.
            if (e.Button != MouseButtons.Right || lvi == null || lvi.Group.Name == "lvg_Initial")
                return;
            lvi.Selected = true;
            lastSelectedGroup = lvi.Group;
            ContextMenuStrip menu = new ContextMenuStrip();
            // Adding the menu to components ties its lifetime to the form, since a new menu is
            // made on every right click.
            components.Add(menu);
            // Removal is offered only while the group has more than one row, so no group can be
            // emptied from the menu.
            menu.Items.Add(Resources.GetString("mnu_RemoveColumn"), null, mi_RemoveColumn_Click).Enabled = lvi.Group.Items.Count > 1;
            // A group without a list in its Tag, such as the custom-flow group, offers no add
            // entries.
            foreach (CalcSysParams s in lvi.Group.Tag as List<CalcSysParams> ?? new List<CalcSysParams>())
            {
                bool shown = false;
                foreach (ListViewItem i in lvi.Group.Items)
                    shown |= i.Tag == s;
                // Tags are compared by reference, so a result counts as shown only if that same
                // object is a row's Tag.
                if (!shown)
                    menu.Items.Add(string.Format(Resources.GetString("mnu_AddColumn"), string.Format(Resources.GetString("Options_ColumnDefString"),
                        s.Column.LengthMM, s.Column.DiameterMM, s.Column.ParticleSizeUM)), null, tsmi_Click).Tag = s;
            }
            menu.Show(clv_Results, e.Location);
        }

        /// <summary>
        /// Puts back the default cursor after any mouse release on the form.
        /// </summary>
        private void GradientResultsForm_MouseUp(object sender, MouseEventArgs e)
        {
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Rebuilds the chosen result in the group last right-clicked, using the Add method that
        /// matches that group's cell styling.
        /// </summary>
        private void tsmi_Click(object sender, EventArgs e)
        {
            if (lastSelectedGroup != null)
            {
                if (lastSelectedGroup.Name == "lvg_SA") AddSAItem((CalcSysParams)((ToolStripMenuItem)sender).Tag);
                if (lastSelectedGroup.Name == "lvg_MP") AddMPItem((CalcSysParams)((ToolStripMenuItem)sender).Tag, lastSelectedGroup);
                if (lastSelectedGroup.Name == "lvg_SGU" || lastSelectedGroup.Name == "lvg_SGH") AddNormalItem((CalcSysParams)((ToolStripMenuItem)sender).Tag, lastSelectedGroup);
            }
        }

        /// <summary>
        /// Checks the selection and group size again, so the last row of a group is never removed.
        /// </summary>
        private void mi_RemoveColumn_Click(object sender, EventArgs e)
        {
            if (clv_Results.SelectedItems.Count > 0 && clv_Results.SelectedItems[0].Group.Items.Count > 1)
                clv_Results.Items.Remove(clv_Results.SelectedItems[0]);
        }

        /// <summary>
        /// Treats the gradient as already holding when its first two entries have exactly the same
        /// organic share (acetonitrile plus methanol). It reads Entries[1], so at least two entries
        /// are needed.
        /// </summary>
        bool HasGradientHold(GradientParameters gp)
        {
            // determine if inserted gradient is a default gradient hold
            double firstOrganic = gp.Entries[0].CompAce + gp.Entries[0].CompMeth;
            double secondOrganic = gp.Entries[1].CompAce + gp.Entries[1].CompMeth;
            return firstOrganic == secondOrganic;
        }

        /// <summary>
        /// Refreshes the gradient panel from the current selection. The panel is shown only for a
        /// single selected row outside the initial group; anything else hides it.
        /// </summary>
        void clv_Results_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool needEntries = true;

            flowButton.Enabled = false;
            ListViewItem lviSel = null;
            if (clv_Results.SelectedItems.Count == 1 && clv_Results.SelectedItems[0].Group != null)
            {
                // Custom flow is offered only for the scaled UPLC group.
                flowButton.Enabled = clv_Results.SelectedItems[0].Group.Name == "lvg_SGU";
                // The initial row cannot be selected; clearing the selection makes it act like an
                // empty selection.
                if (clv_Results.SelectedItems[0].Group.Name == "lvg_Initial")
                {
                    clv_Results.SelectedItems.Clear();
                    needEntries = false;
                }
                else
                    lviSel = clv_Results.SelectedItems[0];
            }
            else
                needEntries = false;
            flowButton.Visible = true;
            if (needEntries)
            {
                GradientParameters gradient = ((CalcSysParams)lviSel.Tag).GradientProfile;

                gradientCaption.Visible = true;
                cl_GradientLabel.Visible = true;
                ggv_Results.Visible = true;
                // setTable reads SelectedItems[0], which at this point is lviSel.
                setTable(gradient);
                // Copy and drag are possible only while the grid has rows.
                copyButton.Enabled = ggv_Results.Rows.Count > 0;
                gradientIcon.Visible = ggv_Results.Rows.Count > 0;

                // show initial hold if needed
                methodAdjustment.Visible = false;
                methodAdjustment.Text = "";
                // The click handler takes its gradient from this Tag, so it always edits the
                // gradient currently shown.
                methodAdjustment.Tag = gradient;
                // A pre-injector delay takes priority. Its text is shown in System font with the
                // default cursor, and because methodAdjustment_Click acts only on a Hand cursor,
                // this text cannot be clicked.
                if (gradient.PreInjectorDelay > 0)
                {
                    methodAdjustment.Visible = true;
                    methodAdjustment.Text = string.Format(Resources.GetString("Result_PreInjectorVolume"),
                        (float)(gradient.PreInjectorDelay * 1000));
                    methodAdjustment.ConsoleFontStyle = FontStyleType.System;
                    methodAdjustment.Cursor = Cursors.Default;
                }
                else if (gradient.GradientHold > 0)
                {
                    // The hold offer appears only if the gradient does not already start with a
                    // hold; volumes are shown times 1000.
                    if (!HasGradientHold(gradient))
                    {
                        methodAdjustment.Visible = true;
                        methodAdjustment.Text = string.Format(Resources.GetString("Result_GradientHold"),
                            (float)(gradient.GradientHold * 1000));
                        methodAdjustment.ConsoleFontStyle = FontStyleType.WritableSchematic;
                        methodAdjustment.Cursor = Cursors.Hand;
                    }
                }
            }
            else
            {
                gradientCaption.Visible = false;
                cl_GradientLabel.Visible = false;
                ggv_Results.Visible = false;
                copyButton.Enabled = false;
                gradientIcon.Visible = false;
                methodAdjustment.Visible = false;
            }

            // redraw the selection for invalid columns
            if (lviSel != null)
            {
                CalcSysParams column = lviSel.Tag as CalcSysParams;
                if (column != null && column.Invalid)
                {
                    // Forces a repaint so the DrawItem and DrawSubItem handlers show the invalid
                    // row's selection in their own colors.
                    clv_Results.HideSelection = true;
                    clv_Results.RedrawItems(0, clv_Results.Items.Count - 1, false);
                }
            }
            ggv_Results.ResizeColumns();
        }

        /// <summary>
        /// Builds a PrintFormatter document with the setup text, then for each list row its values
        /// table and gradient table, and prints it if the print dialog returns OK.
        /// </summary>
        private void cb_PrintResults_Click(object sender, EventArgs e)
        {
            var doc = new PrintFormatter(Resources.GetString("ApplicationTitle"));
            var titleFont = new System.Drawing.Font("Arial", 12, FontStyle.Bold);
            var paragraphFont = new System.Drawing.Font("Arial", 11, FontStyle.Italic);
            var underlineFont = new System.Drawing.Font("Arial", 9, FontStyle.Underline);
            // The margin is passed to each header and to the last organic-mix line.
            const float margin = 15;

            doc.AddText(this.Text, titleFont, margin);

            doc.AddText(string.Format(Resources.GetString("print_MWofSample"), mf.MWRange), paragraphFont);
            doc.AddText(string.Format(Resources.GetString("print_Temperature"), mf.calc.InputSolvent.Temperature), paragraphFont);

            string header = Resources.GetString("Mode_TitleFrom");
            if (mf.inputPumpStyle.IsHPLC) header = string.Format(header, Resources.GetString("print_HPLCHeader"));
            else header = string.Format(header, Resources.GetString("print_UPLCHeader"));
            doc.AddText(margin, header, underlineFont);

            doc.AddText(string.Format(Resources.GetString("print_ColumnParticleSize"), mf.calc.InputColumn.ParticleSizeUM), paragraphFont);
            string dvLabel = Resources.GetString("print_DwellVolume");
            // dwell volume is printed with 3 decimal places
            dvLabel = dvLabel.Replace("{0:0.00}", "{0:0.000}");
            // dvLabel, with the three-decimal format, is reused below for the output pump's dwell
            // volume.
            doc.AddText(string.Format(dvLabel, mf.fromPump.DwellVolume), paragraphFont);

            // Target system and maximum pressure are printed only for UPLC output.
            if (mf.outputPumpStyle.IsUPLC)
            {
                header = Resources.GetString("Mode_TitleTo");
                doc.AddText(margin, string.Format(header, Resources.GetString("print_UPLCHeader")), underlineFont);
                doc.AddText(string.Format(Resources.GetString("print_TargetSystem"), mf.UPLCTarget), paragraphFont);

                double maxP = mf.MaxPressure * Calculations.PressureFactor(mf.calc.PressureUnits);
                // psi uses the integer format resource; the other units use the general one.
                if (mf.PressureUnits == "psi")
                    doc.AddText(string.Format(Resources.GetString("print_MaxPressureInt"), maxP, mf.PressureUnits), paragraphFont);
                else
                    doc.AddText(string.Format(Resources.GetString("print_MaxPressure"), maxP, mf.PressureUnits), paragraphFont);
            }
            else
            {
                header = Resources.GetString("Mode_TitleTo");
                doc.AddText(margin, string.Format(header, Resources.GetString("print_HPLCHeader")), underlineFont);
            }

            doc.AddText(string.Format(Resources.GetString("print_ColumnParticleSize"), mf.calc.OutputColumn.ParticleSizeUM), paragraphFont);
            doc.AddText(string.Format(dvLabel, mf.toPump.DwellVolume), paragraphFont);

            doc.AddText(margin, Resources.GetString("print_OrganicMix"), underlineFont);
            doc.AddText(string.Format(Resources.GetString("print_Acetonitrile"), mf.AcetonitrilePercent), paragraphFont);
            doc.AddText(string.Format(Resources.GetString("print_Methanol"), mf.MethanolPercent), paragraphFont, margin);

            // print Main Gradient Results
            for (int i = 0; i < clv_Results.Items.Count; i++)
            {
                // Each row is printed under its group header, so a group with several rows repeats
                // its header.
                ListViewItem lvi = clv_Results.Items[i];
                doc.AddText(lvi.Group.Header, titleFont);

                // The initial row prints its column name but no method adjustment text.
                if (clv_Results.Items[i].Group.Name == "lvg_Initial" && mf.InputGradient.Rows.Count > 0)
                {
                    doc.AddText(lvi.SubItems[1].Text, paragraphFont);      //column name
                }
                else if (((CalcSysParams)clv_Results.Items[i].Tag).GradientProfile.Entries.Count > 0)
                {
                    // Select print item in listview: this sets methodAdjustment and ggv_Results
                    for (int l = 0; l < clv_Results.Items.Count; l++)
                        clv_Results.Items[l].Selected = (l == i);
                    // methodAdjustment.Text is read after the row was selected above, so it
                    // belongs to this row.
                    doc.AddText(lvi.SubItems[1].Text, paragraphFont);      //column name
                    doc.AddText(methodAdjustment.Text, paragraphFont);      // gradient hold or flush volume
                }

                // One line per value cell: SubItems[0] is blank and SubItems[1] is the name. A
                // six-value row of 7 cells gives 5 lines, one for each caption set below.
                Array printvalues = Array.CreateInstance(typeof(string), (lvi.SubItems.Count - 2), 2);

                // set up the captions
                int cIdx = 0;
                printvalues.SetValue(runTimeLabel.Text, cIdx++, 0);
                printvalues.SetValue(peakCapacityLabel.Text, cIdx++, 0);
                printvalues.SetValue(flowRateLabel.Text, cIdx++, 0);
                printvalues.SetValue(pressureLabel.Text, cIdx++, 0);
                printvalues.SetValue(injectionVolumeLabel.Text, cIdx++, 0);

                // now the values
                cIdx = 0;
                // Values start at SubItems[2], so they line up with the captions.
                for (int j = 2; j < lvi.SubItems.Count; j++)
                {
                    ListViewItem.ListViewSubItem lvsi = lvi.SubItems[j];
                    printvalues.SetValue(lvsi.Text, cIdx++, 1);
                }
                doc.AddTable(printvalues);

                // print the gradient table for this column
                if (clv_Results.Items[i].Group.Name == "lvg_Initial" && mf.InputGradient.Rows.Count > 0)
                {
                    // The initial row prints the main form's input grid with the input pump's
                    // binary setting.
                    AddGradientPrint(doc, mf.InputGradient, mf.inputPumpStyle.IsBinary, mf.EnableGradientCompensation, true);
                }
                else if (((CalcSysParams)clv_Results.Items[i].Tag).GradientProfile.Entries.Count > 0)
                {
                    // Other rows print ggv_Results, which the selection above filled with this
                    // row's gradient.
                    AddGradientPrint(doc, ggv_Results, mf.outputPumpStyle.IsBinary, mf.EnableGradientCompensation, false);
                }
            }
            PrintDialog pd = new PrintDialog();
            DialogResult result = pd.ShowDialog();
            if (result == DialogResult.OK)
            {
                doc.PrinterSettings = pd.PrinterSettings;
                doc.Print();
            }
            // Fonts are released only after the document has been printed or the dialog was
            // dismissed.
            titleFont.Dispose();
            paragraphFont.Dispose();
            underlineFont.Dispose();
        }

        /// <summary>
        /// Turns a gradient grid into a text table for the print document: row 0 holds headers,
        /// each later row holds a grid row's formatted values, and the Compensate flag prints as
        /// "X" or blank.
        /// </summary>
        void AddGradientPrint(PrintFormatter doc, GradientGridView ggv, bool isBinary, bool compGradient, bool isInput)
        {
            int colCount = 7;
            if (compGradient)
            {
                colCount += 3;
                if (isInput) colCount += 1;
            }
            int printCols = colCount;
            if (isBinary) printCols -= 2;
            // The table has one header row plus one row per grid row. The input grid leaves out
            // its last row, so it needs no extra row. The Compensate flag (grid column 10) exists
            // only for input, which is why compensation adds 3 columns and input adds one more.
            // For example, a compensated, non-binary input table has 11 grid columns; column 7 is
            // skipped, so 10 are printed. A binary table keeps column 7.
            Array printvalues = Array.CreateInstance(typeof(string), printCols - (compGradient && !isBinary ? 1 : 0), ggv.Rows.Count + (isInput ? 0 : 1));

            int c = 0;
            int ic = -1;
            // The same skips are applied in the header loop and the value loop, so the columns
            // stay aligned.
            for (int k = 0; k < colCount; k++)
            {
                if (isBinary && (k == GradientGridView.CompCColumn || k == GradientGridView.CompDColumn)) continue;   // skip solvents C and D
                if (!isBinary && k == GradientGridView.CurveColumn) continue;  // skip the curve column
                string s = ggv.Columns[k].HeaderText;   // the column header
                // Headers may carry a newline escape with or without surrounding spaces; each form
                // becomes a plain line break.
                s = s.Replace(" \\n ", "\n");
                s = s.Replace(" \n ", "\n");
                s = s.Replace("\\n", "\n");
                // ic records where the Compensate column lands after skipping, so it can be
                // centered later.
                if (k == GradientGridView.CompGrColumn)
                    ic = c;
                printvalues.SetValue(s, c++, 0);
            }
            // For input, the grid's last row is left out, matching the table size above.
            for (int i = 0; i < ggv.Rows.Count - (isInput ? 1 : 0); i++)
            {
                c = 0;
                for (int k = 0; k < colCount; k++)
                {
                    if (isBinary && (k == GradientGridView.CompCColumn || k == GradientGridView.CompDColumn)) continue;   // skip solvents C and D
                    if (!isBinary && k == GradientGridView.CurveColumn) continue;  // skip the curve column
                    DataGridViewCell dgvc = ggv.Rows[i].Cells[k];
                    // Empty cells are not written and do not advance c, so later values in that
                    // row move one column left.
                    if (dgvc.Value != null)
                    {
                        if (k == GradientGridView.CompGrColumn)
                            printvalues.SetValue(((bool)dgvc.Value) ? "X" : "", c++, (i + 1));
                        else
                            printvalues.SetValue(dgvc.FormattedValue, c++, (i + 1));
                    }
                }
            }

            var t = doc.AddTable(printvalues);
            // ic stays -1 when the table has no Compensate column, so no alignment is changed.
            if (ic > 0)
            {
                t.Columns[ic].HeaderVerticalAlignment = StringAlignment.Center;
                t.Columns[ic].VerticalAlignment = StringAlignment.Center;
            }
        }

        private void ctb_FlowRate_TextChanged(object sender, EventArgs e)
        {
        }

        private void itemCopy_Click(object sender, EventArgs e)
        {
            // Copies the gradient table with false, the same argument the drag copy uses.
            ggv_Results.CopyTable(false);
        }

        /// <summary>
        /// Asks for a new flow rate for the selected result and, if the calculation is valid, adds
        /// it as a custom-flow row.
        /// </summary>
        void ModifyFlow()
        {
            if (clv_Results.SelectedItems.Count > 0)
            {
                // The dialog works on a new CalcSysParams built from the row's Tag, not on the Tag
                // object itself.
                CalcSysParams column = new CalcSysParams((CalcSysParams)clv_Results.SelectedItems[0].Tag);
                FlowChangeDialog f = new FlowChangeDialog();
                f.Precision = mf.toPump.FlowPrecision;
                // HPLC output caps flow by column length, with the prep limit above the analytical
                // length limit; UPLC output uses a single cap.
                if (mf.outputPumpStyle.IsHPLC)
                    f.Maximum = (float)(column.Column.LengthMM > MainForm.MaxAnalyticalColumnLength ? MainForm.PrepMaxFlowRate : MainForm.HPLCMaxFlowRate);
                else
                    f.Maximum = (float)MainForm.UPLCMaxFlowRate;
                f.SetInitialFlow((float)column.FlowRate);
                f.TopMost = true;
                f.ShowDialog();
                float res = f.result;
                // A negative result ends here with nothing calculated or added.
                if (res < 0)
                {
                    return;
                }

                // A result marked invalid is reported with the pressure message and is not added.
                CalcSysParams s = mf.calc.CustomFlowScaledGradientCalc(column, res);
                if (s.Invalid)
                {
                    string msg = Resources.GetString("msg_PressureTooHigh");
                    CalculatorDialog dialog = new CalculatorDialog(msg);
                    dialog.ShowDialog();
                }
                else
                {
                    AddNormalItem(s, clv_Results.Groups["lvg_CustomFlow"]);
                }
            }
        }

        private void modifyFlowToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        #endregion

        /// <summary>
        /// Clears the back-reference and enables and raises the main window again.
        /// </summary>
        private void GradientResultsForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            mf.ResultsForm = null;
            mf.Enabled = true;
            mf.BringToFront();
        }

        private void GradientResultsForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The size is saved before closing so the main form can keep it.
            mf.ResultsFormSize = this.Size;
        }

        /// <summary>
        /// Refits the grid columns each time the dialog is activated, then brings the main window
        /// to the front.
        /// </summary>
        private void GradientResultsForm_Activated(object sender, EventArgs e)
        {
            ggv_Results.ResizeColumns();
            mf.BringToFront();
        }

        /// <summary>
        /// Sets the composition headers and the C and D column visibility from the output solvent
        /// mappings. With fewer than two mappings, the index into mappings throws and the catch
        /// leaves the headers unchanged.
        /// </summary>
        private void SetGradientSolvents()
        {
            try
            {
                var mappings = mf.OutputSolvents;
                // Column C is shown for three or more mappings and D for four or more.
                ggv_Results.Columns[GradientGridView.CompCColumn].Visible = mappings.Count > 2;
                ggv_Results.Columns[GradientGridView.CompDColumn].Visible = mappings.Count > 3;
                // The " \n " inside the header matches one of the forms AddGradientPrint turns
                // into a line break.
                ggv_Results.Columns[GradientGridView.CompAColumn].HeaderText = string.Format("%A \n ({0})", MainForm.LocalSolventName(mappings[0]));
                ggv_Results.Columns[GradientGridView.CompBColumn].HeaderText = string.Format("%B \n ({0})", MainForm.LocalSolventName(mappings[1]));
                if (ggv_Results.Columns[GradientGridView.CompCColumn].Visible)
                    ggv_Results.Columns[GradientGridView.CompCColumn].HeaderText = string.Format("%C \n ({0})", MainForm.LocalSolventName(mappings[2]));
                if (ggv_Results.Columns[GradientGridView.CompDColumn].Visible)
                    ggv_Results.Columns[GradientGridView.CompDColumn].HeaderText = string.Format("%D \n ({0})", MainForm.LocalSolventName(mappings[3]));
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Starts a drag of the gradient table as text. It copies the table, reads its string form
        /// back from the grid's clipboard content, and drags it only if that text is not empty.
        /// </summary>
        private void gradientIcon_MouseDown(object sender, MouseEventArgs e)
        {
            this.gradientIcon.Capture = true;
            ggv_Results.CopyTable(false);
            // The text comes from GetClipboardContent, not from the system clipboard.
            string copiedText = (string)ggv_Results.GetClipboardContent().GetData(DataFormats.StringFormat, true);
            if (string.IsNullOrEmpty(copiedText)) return;
            ggv_Results.DoDragDrop(copiedText, DragDropEffects.Copy);
        }

        private void gradientIcon_MouseEnter(object sender, EventArgs e)
        {
        }

        private void gradientIcon_MouseLeave(object sender, EventArgs e)
        {
        }

        private void GradientResultsForm_MouseDown(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Ends the capture begun in MouseDown and puts back the drag cursor.
        /// </summary>
        private void gradientIcon_MouseUp(object sender, MouseEventArgs e)
        {
            this.gradientIcon.Capture = false;
            this.gradientIcon.Cursor = defaultDragCursor;
        }

        /// <summary>
        /// Copies with true, unlike the drag and itemCopy handlers, which pass false.
        /// </summary>
        private void copyButton_Click(object sender, EventArgs e)
        {
            ggv_Results.CopyTable(true);
        }

        /// <summary>
        /// Centers the drag icon over the grid's top-left header corner, and only if it fits. For
        /// example a 60x40 corner with a 32x32 icon puts it 14 pixels right and 4 pixels down from
        /// the grid's origin.
        /// </summary>
        void PlaceGradientIcon()
        {
            Size iconsize = gradientIcon.Size;
            Size headersize = new Size(ggv_Results.RowHeadersWidth, ggv_Results.ColumnHeadersHeight);
            Point gridpoint = ggv_Results.Location;
            if (headersize.Width >= iconsize.Width && headersize.Height >= iconsize.Height)
                gradientIcon.Location = new Point(gridpoint.X + (headersize.Width - iconsize.Width) / 2,
                    gridpoint.Y + (headersize.Height - iconsize.Height) / 2);
        }

        /// <summary>
        /// Header size changes move the corner the icon sits in, so it is placed again.
        /// </summary>
        private void ggv_Results_ColumnHeadersHeightChanged(object sender, EventArgs e)
        {
            PlaceGradientIcon();
        }

        private void ggv_Results_RowHeadersWidthChanged(object sender, EventArgs e)
        {
            PlaceGradientIcon();
        }

        private void clv_Results_ItemMouseHover(object sender, ListViewItemMouseHoverEventArgs e)
        {
            // The same tooltip text is set again on every hover.
            toolTip1.SetToolTip(clv_Results, Resources.GetString("Tooltip_ViewGradient"));
        }

        private void clv_Results_MouseHover(object sender, EventArgs e)
        {
            toolTip1.SetToolTip(clv_Results, Resources.GetString("Tooltip_ViewGradient"));
        }

        private void clv_Results_MouseClick(object sender, MouseEventArgs e)
        {
        }

        private void panel1_Paint(object sender, PaintEventArgs e)
        {
        }

        /// <summary>
        /// Opens the flow dialog only for a single selected row with a non-negative, non-NaN flow
        /// rate.
        /// </summary>
        private void flowButton_Click(object sender, EventArgs e)
        {
            if (clv_Results.SelectedItems.Count == 1 && clv_Results.SelectedItems[0].Index == clv_Results.SelectedItems[0].Index)
            {
                var col = clv_Results.SelectedItems[0].Tag as CalcSysParams;
                if (col != null && col.FlowRate >= 0.0 && !double.IsNaN(col.FlowRate))
                    ModifyFlow();
            }
        }

        /// <summary>
        /// KeyPreview is on, so Escape closes the dialog whatever control has focus.
        /// </summary>
        private void GradientResultsForm_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Escape)
                this.Close();
        }

        /// <summary>
        /// Owner-drawn rows: a selected row is filled dark blue, or light gray if its result is
        /// invalid. Unselected rows get their background in DrawSubItem.
        /// </summary>
        private void clv_Results_DrawItem(object sender, DrawListViewItemEventArgs e)
        {
            // draw a background for the selected items
            bool selected = (e.State & ListViewItemStates.Selected) != 0;
            if (selected)
            {
                var col = e.Item.Tag as CalcSysParams;
                var b = col == null || !col.Invalid ? Brushes.DarkBlue : Brushes.LightGray;
                e.Graphics.FillRectangle(b, e.Bounds);
            }
        }

        /// <summary>
        /// Unselected cells draw their default background. Invalid results get red text drawn by
        /// hand; all other cells use default drawing in navy.
        /// </summary>
        private void clv_Results_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            bool selected = (e.ItemState & ListViewItemStates.Selected) != 0;
            if (!selected)
                e.DrawBackground();

            // draw red text for invalid columns
            var col = e.Item.Tag as CalcSysParams;
            if (col != null && col.Invalid)
            {
                Rectangle bounds = e.Bounds;
                // Text is shifted by the list's left margin so red text starts near where default
                // drawing starts.
                bounds.X = bounds.X + clv_Results.Margin.Left;
                e.Graphics.DrawString(e.SubItem.Text, clv_Results.Font, Brushes.Red, bounds);
            }
            else
            {
                // Set only on a change, since Mono redraws the list on every set.
                if (e.SubItem.ForeColor != Color.Navy)
                    e.SubItem.ForeColor = Color.Navy;
                // Default drawing paints the text over the background prepared in DrawItem or
                // above.
                e.DrawDefault = true;
            }
        }

        private void showMoreColumns_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Stores the choice in mf and changes mf.SelectedColumns, then rebuilds the list from it.
        /// </summary>
        private void showMoreColumns_Click(object sender, EventArgs e)
        {
            if (showMoreColumns.Checked)
            {
                mf.DisplayAdditionalOptimizedColumns = true;
                // add all other columns matching the particle size
                mf.AddAllOtherMatchingParticleSize(mf.SelectedColumns, mf.toPump);
            }
            else
            {
                mf.DisplayAdditionalOptimizedColumns = false;
                // Unchecking leaves at most one selected column, the one FindUPLCColumn returns
                // for the output pump, or none if it returns null.
                mf.SelectedColumns.Clear();
                ColumnDefinition column = mf.FindUPLCColumn(mf.toPump);
                if (column != null)
                    mf.SelectedColumns.Add(new ColumnDefinition(column));
            }
            // SetupListView reads mf.SelectedColumns, so it runs after the selection has changed.
            SetupListView();
            clv_Results.Invalidate();
            clv_Results.Update();
        }

        /// <summary>
        /// These fields are kept out of serialization of the Serializable form; they are set in the
        /// constructor.
        /// </summary>
        [NonSerialized] private string limitWarning;
        [NonSerialized] private string pctAcetonitrile, pctMethanol;
        [NonSerialized] private MainForm mf;

        /// <summary>
        /// Toggles an initial gradient hold on the displayed gradient. It removes the hold if one
        /// is present, otherwise inserts a copy of the first entry as the hold. Either way it
        /// updates the run time cell and reloads the grid.
        /// </summary>
        private void methodAdjustment_Click(object sender, EventArgs e)
        {
            // A Hand cursor marks the label as clickable; the pre-injector text sets the default
            // cursor, so clicks on it do nothing.
            if (methodAdjustment.Cursor != Cursors.Hand) return;

            GradientParameters gradient = (GradientParameters)methodAdjustment.Tag;
            GradientEntry Initial = gradient.Entries[0];
            // Hold volume divided by the initial flow gives the hold time; for example 0.5 at a
            // flow of 0.25 gives 2.
            double adjustment = gradient.GradientHold / Initial.FlowRate;

            // get selected column
            ListViewItem lviSel = null;
            string sel = null;
            double selV0 = 0;
            // Only a single selected row outside a null group is read here; the later code needs
            // lviSel to be set.
            if (clv_Results.SelectedItems.Count == 1 && clv_Results.SelectedItems[0].Group != null)
            {
                lviSel = clv_Results.SelectedItems[0];
                if (lviSel != null)
                {
                    CalcSysParams column = lviSel.Tag as CalcSysParams;
                    if (column != null)
                    {
                        selV0 = column.Column.V0;
                        sel = lviSel.Group.Name;
                    }
                }
            }

            // The same check that hid or showed the offer decides whether this click removes or
            // inserts the hold.
            if (HasGradientHold(gradient))
            {
                // Removing entry 1 drops the hold, and each later entry moves back by the hold
                // time.
                gradient.Entries.RemoveAt(1);
                for (int i = 1; i < gradient.Entries.Count; i++)
                    gradient.Entries[i].Time -= adjustment;
                methodAdjustment.Text = string.Format(Resources.GetString("Result_GradientHold"),
                    (float)(gradient.GradientHold * 1000));
            }
            else
            {
                // insert gradient hold
                GradientEntry Same = new GradientEntry(Initial);
                // The copy of the first entry keeps its compositions, has zero organic change, and
                // gets the hold time as its duration.
                Same.Time = adjustment;
                Same.SegmentDuration = adjustment;
                Same.SegmentDeltaPercentOrganic = 0;
                Same.CalculateSegment();
                // Insertion at index 1 puts the hold right after the first entry, and each later
                // entry, from index 2, moves forward by the hold time.
                gradient.Entries.Insert(1, Same);
                for (int i = 2; i < gradient.Entries.Count; i++)
                    gradient.Entries[i].Time += adjustment;
                methodAdjustment.Text = string.Format(Resources.GetString("Result_UndoGradientHold"),
                    (float)(gradient.GradientHold * 1000));
            }
            // Marks the gradient as changed, so its derived values are treated as not initialized.
            gradient.Initialized = false;
            // SubItems[2] is the run time cell, so the list shows the new run time at once.
            lviSel.SubItems[2].Text = string.Format("{0:0.00}", gradient.RunTime);
            // Reloads the grid from the edited gradient; setTable reads the still-selected row for
            // its title.
            setTable(gradient);
        }
    }
}
