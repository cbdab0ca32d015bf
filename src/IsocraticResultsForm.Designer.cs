namespace Talrelor.DALLENOR
{
    partial class IsocraticResultsForm
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IsocraticResultsForm));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.btn_IsoPrintResults = new ConsoleButton();
            this.clv_Results = new ConsoleListView();
            this.ch_Dummy = new System.Windows.Forms.ColumnHeader();
            this.ch_Length = new System.Windows.Forms.ColumnHeader();
            this.ch_RunTime = new System.Windows.Forms.ColumnHeader();
            this.ch_Plates = new System.Windows.Forms.ColumnHeader();
            this.ch_FlowRate = new System.Windows.Forms.ColumnHeader();
            this.ch_Pressure = new System.Windows.Forms.ColumnHeader();
            this.ch_InjectionVolume = new System.Windows.Forms.ColumnHeader();
            this.injectionVolumeLabel = new ConsoleLabel();
            this.pressureLabel = new ConsoleLabel();
            this.flowRateLabel = new ConsoleLabel();
            this.platesLabel = new ConsoleLabel();
            this.runTimeLabel = new ConsoleLabel();
            this.columnLabel = new ConsoleLabel();
            this.cp_resultspanel = new System.Windows.Forms.SplitContainer();
            this.showMoreColumns = new ConsoleCheckBox();
            this.copyButton = new ConsoleButton();
            this.showOptimizedBtn = new ConsoleCheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.flowButton = new ConsoleButton();
            this.gradientIcon = new System.Windows.Forms.PictureBox();
            this.cl_GradientLabel = new ConsoleLabel();
            this.gradientCaption = new ConsoleLabel();
            this.ggv_Results = new GradientGridView();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.btn_IsoPrintResults)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clv_Results)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.injectionVolumeLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pressureLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.flowRateLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.platesLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.runTimeLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnLabel)).BeginInit();
            this.cp_resultspanel.Panel1.SuspendLayout();
            this.cp_resultspanel.Panel2.SuspendLayout();
            this.cp_resultspanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.showMoreColumns)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.copyButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.showOptimizedBtn)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.flowButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gradientIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cl_GradientLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gradientCaption)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ggv_Results)).BeginInit();
            this.SuspendLayout();
            // 
            // btn_IsoPrintResults
            // 
            this.btn_IsoPrintResults.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            resources.ApplyResources(this.btn_IsoPrintResults, "btn_IsoPrintResults");
            this.btn_IsoPrintResults.ConsoleBackStyle = BackgroundStyleType.WindowColor;
            this.btn_IsoPrintResults.ConsoleFontStyle = FontStyleType.Navigator;
            this.btn_IsoPrintResults.Exclusive = false;
            this.btn_IsoPrintResults.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.btn_IsoPrintResults.FlatAppearance.BorderSize = 0;
            this.btn_IsoPrintResults.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(200)))), ((int)(((byte)(222)))));
            this.btn_IsoPrintResults.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.btn_IsoPrintResults.ForeColor = System.Drawing.Color.Navy;
            this.btn_IsoPrintResults.HasError = false;
            this.btn_IsoPrintResults.Name = "btn_IsoPrintResults";
            this.btn_IsoPrintResults.Offline = false;
            this.btn_IsoPrintResults.ToolTip = "";
            this.btn_IsoPrintResults.UseVisualStyleBackColor = false;
            this.btn_IsoPrintResults.Click += new System.EventHandler(this.btn_IsoPrintResults_Click);
            // 
            // clv_Results
            // 
            resources.ApplyResources(this.clv_Results, "clv_Results");
            this.clv_Results.BackColor = System.Drawing.Color.White;
            this.clv_Results.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ch_Dummy,
            this.ch_Length,
            this.ch_RunTime,
            this.ch_Plates,
            this.ch_FlowRate,
            this.ch_Pressure,
            this.ch_InjectionVolume});
            this.clv_Results.ConsoleBackStyle = BackgroundStyleType.ControlColor;
            this.clv_Results.ConsoleFontStyle = FontStyleType.Navigator;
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
            ((System.Windows.Forms.ListViewGroup)(resources.GetObject("clv_Results.Groups5"))),
            ((System.Windows.Forms.ListViewGroup)(resources.GetObject("clv_Results.Groups6")))});
            this.clv_Results.HeaderHeight = 24;
            this.clv_Results.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.clv_Results.HideSelection = false;
            this.clv_Results.IncreaseHeaderHeight = 0;
            this.clv_Results.MultiSelect = false;
            this.clv_Results.Name = "clv_Results";
            this.clv_Results.Offline = false;
            this.clv_Results.OwnerDraw = true;
            this.clv_Results.ShowScrollBars = true;
            this.toolTip1.SetToolTip(this.clv_Results, resources.GetString("clv_Results.ToolTip"));
            this.clv_Results.ToolTip = "Click on a row to view the corresponding isocratic composition and column volumes";
            this.clv_Results.UseCompatibleStateImageBehavior = false;
            this.clv_Results.View = System.Windows.Forms.View.Details;
            this.clv_Results.VScrollbar = null;
            this.clv_Results.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.clv_Results_DrawSubItem);
            this.clv_Results.MouseUp += new System.Windows.Forms.MouseEventHandler(this.clv_Results_MouseUp);
            this.clv_Results.SelectedIndexChanged += new System.EventHandler(this.clv_Results_SelectedIndexChanged);
            this.clv_Results.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler(this.clv_Results_DrawItem);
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
            // ch_Plates
            // 
            resources.ApplyResources(this.ch_Plates, "ch_Plates");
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
            // injectionVolumeLabel
            // 
            this.injectionVolumeLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.injectionVolumeLabel.ConsoleBackStyle = BackgroundStyleType.PanelColor;
            this.injectionVolumeLabel.ConsoleFontStyle = FontStyleType.Navigator;
            this.injectionVolumeLabel.DecimalPlaces = -1;
            this.injectionVolumeLabel.Exclusive = false;
            resources.ApplyResources(this.injectionVolumeLabel, "injectionVolumeLabel");
            this.injectionVolumeLabel.ForeColor = System.Drawing.Color.Navy;
            this.injectionVolumeLabel.Name = "injectionVolumeLabel";
            this.injectionVolumeLabel.NumericFormat = ConsoleLabel.NumericFormatEnum.FixedPoint;
            this.injectionVolumeLabel.Offline = false;
            this.injectionVolumeLabel.WordWrap = true;
            // 
            // pressureLabel
            // 
            this.pressureLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.pressureLabel.ConsoleBackStyle = BackgroundStyleType.PanelColor;
            this.pressureLabel.ConsoleFontStyle = FontStyleType.Navigator;
            this.pressureLabel.DecimalPlaces = -1;
            this.pressureLabel.Exclusive = false;
            resources.ApplyResources(this.pressureLabel, "pressureLabel");
            this.pressureLabel.ForeColor = System.Drawing.Color.Navy;
            this.pressureLabel.Name = "pressureLabel";
            this.pressureLabel.NumericFormat = ConsoleLabel.NumericFormatEnum.FixedPoint;
            this.pressureLabel.Offline = false;
            this.pressureLabel.WordWrap = true;
            // 
            // flowRateLabel
            // 
            this.flowRateLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.flowRateLabel.ConsoleBackStyle = BackgroundStyleType.PanelColor;
            this.flowRateLabel.ConsoleFontStyle = FontStyleType.Navigator;
            this.flowRateLabel.DecimalPlaces = -1;
            this.flowRateLabel.Exclusive = false;
            resources.ApplyResources(this.flowRateLabel, "flowRateLabel");
            this.flowRateLabel.ForeColor = System.Drawing.Color.Navy;
            this.flowRateLabel.Name = "flowRateLabel";
            this.flowRateLabel.NumericFormat = ConsoleLabel.NumericFormatEnum.FixedPoint;
            this.flowRateLabel.Offline = false;
            this.flowRateLabel.WordWrap = true;
            // 
            // platesLabel
            // 
            this.platesLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.platesLabel.ConsoleBackStyle = BackgroundStyleType.PanelColor;
            this.platesLabel.ConsoleFontStyle = FontStyleType.Navigator;
            this.platesLabel.DecimalPlaces = -1;
            this.platesLabel.Exclusive = false;
            resources.ApplyResources(this.platesLabel, "platesLabel");
            this.platesLabel.ForeColor = System.Drawing.Color.Navy;
            this.platesLabel.Name = "platesLabel";
            this.platesLabel.NumericFormat = ConsoleLabel.NumericFormatEnum.FixedPoint;
            this.platesLabel.Offline = false;
            this.platesLabel.WordWrap = true;
            // 
            // runTimeLabel
            // 
            this.runTimeLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.runTimeLabel.ConsoleBackStyle = BackgroundStyleType.PanelColor;
            this.runTimeLabel.ConsoleFontStyle = FontStyleType.Navigator;
            this.runTimeLabel.DecimalPlaces = -1;
            this.runTimeLabel.Exclusive = false;
            resources.ApplyResources(this.runTimeLabel, "runTimeLabel");
            this.runTimeLabel.ForeColor = System.Drawing.Color.Navy;
            this.runTimeLabel.Name = "runTimeLabel";
            this.runTimeLabel.NumericFormat = ConsoleLabel.NumericFormatEnum.FixedPoint;
            this.runTimeLabel.Offline = false;
            this.runTimeLabel.WordWrap = true;
            // 
            // columnLabel
            // 
            this.columnLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.columnLabel.ConsoleBackStyle = BackgroundStyleType.PanelColor;
            this.columnLabel.ConsoleFontStyle = FontStyleType.Navigator;
            this.columnLabel.DecimalPlaces = -1;
            this.columnLabel.Exclusive = false;
            resources.ApplyResources(this.columnLabel, "columnLabel");
            this.columnLabel.ForeColor = System.Drawing.Color.Navy;
            this.columnLabel.Name = "columnLabel";
            this.columnLabel.NumericFormat = ConsoleLabel.NumericFormatEnum.FixedPoint;
            this.columnLabel.Offline = false;
            this.columnLabel.WordWrap = true;
            // 
            // cp_resultspanel
            // 
            resources.ApplyResources(this.cp_resultspanel, "cp_resultspanel");
            this.cp_resultspanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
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
            this.cp_resultspanel.Panel1.Controls.Add(this.injectionVolumeLabel);
            this.cp_resultspanel.Panel1.Controls.Add(this.platesLabel);
            this.cp_resultspanel.Panel1.Controls.Add(this.columnLabel);
            this.cp_resultspanel.Panel1.Controls.Add(this.runTimeLabel);
            this.cp_resultspanel.Panel1.Controls.Add(this.pressureLabel);
            this.cp_resultspanel.Panel1.Controls.Add(this.flowRateLabel);
            // 
            // cp_resultspanel.Panel2
            // 
            this.cp_resultspanel.Panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.cp_resultspanel.Panel2.Controls.Add(this.gradientIcon);
            this.cp_resultspanel.Panel2.Controls.Add(this.cl_GradientLabel);
            this.cp_resultspanel.Panel2.Controls.Add(this.gradientCaption);
            this.cp_resultspanel.Panel2.Controls.Add(this.ggv_Results);
            // 
            // showMoreColumns
            // 
            resources.ApplyResources(this.showMoreColumns, "showMoreColumns");
            this.showMoreColumns.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.showMoreColumns.ConsoleBackStyle = BackgroundStyleType.PanelColor;
            this.showMoreColumns.ConsoleFontStyle = FontStyleType.Maintenance;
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
            this.copyButton.ConsoleBackStyle = BackgroundStyleType.ControlColor;
            this.copyButton.ConsoleFontStyle = FontStyleType.Maintenance;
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
            this.showOptimizedBtn.ConsoleBackStyle = BackgroundStyleType.PanelColor;
            this.showOptimizedBtn.ConsoleFontStyle = FontStyleType.Maintenance;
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
            this.panel1.Controls.Add(this.btn_IsoPrintResults);
            this.panel1.Name = "panel1";
            // 
            // flowButton
            // 
            resources.ApplyResources(this.flowButton, "flowButton");
            this.flowButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.flowButton.ConsoleBackStyle = BackgroundStyleType.WindowColor;
            this.flowButton.ConsoleFontStyle = FontStyleType.Navigator;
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
            // gradientIcon
            // 
            this.gradientIcon.BackgroundImage = TalrelorColumnCalculator.Gradient;
            resources.ApplyResources(this.gradientIcon, "gradientIcon");
            this.gradientIcon.Cursor = System.Windows.Forms.Cursors.SizeAll;
            this.gradientIcon.Image = TalrelorColumnCalculator.Gradient;
            this.gradientIcon.Name = "gradientIcon";
            this.gradientIcon.TabStop = false;
            // 
            // cl_GradientLabel
            // 
            this.cl_GradientLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.cl_GradientLabel.ConsoleBackStyle = BackgroundStyleType.PanelColor;
            this.cl_GradientLabel.ConsoleFontStyle = FontStyleType.ControlPanelStatus;
            this.cl_GradientLabel.DecimalPlaces = -1;
            this.cl_GradientLabel.Exclusive = false;
            resources.ApplyResources(this.cl_GradientLabel, "cl_GradientLabel");
            this.cl_GradientLabel.ForeColor = System.Drawing.Color.Navy;
            this.cl_GradientLabel.Name = "cl_GradientLabel";
            this.cl_GradientLabel.NumericFormat = ConsoleLabel.NumericFormatEnum.FixedPoint;
            this.cl_GradientLabel.Offline = false;
            this.cl_GradientLabel.WordWrap = false;
            // 
            // gradientCaption
            // 
            this.gradientCaption.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.gradientCaption.ConsoleBackStyle = BackgroundStyleType.PanelColor;
            this.gradientCaption.ConsoleFontStyle = FontStyleType.CustomFont;
            this.gradientCaption.DecimalPlaces = -1;
            this.gradientCaption.Exclusive = false;
            resources.ApplyResources(this.gradientCaption, "gradientCaption");
            this.gradientCaption.ForeColor = System.Drawing.Color.SlateGray;
            this.gradientCaption.Name = "gradientCaption";
            this.gradientCaption.NumericFormat = ConsoleLabel.NumericFormatEnum.FixedPoint;
            this.gradientCaption.Offline = false;
            this.gradientCaption.WordWrap = false;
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
            this.ggv_Results.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedHeaders;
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
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
            // 
            // IsocraticResultsForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.Controls.Add(this.cp_resultspanel);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "IsocraticResultsForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Load += new System.EventHandler(this.IsocraticResultsForm_Load);
            this.Activated += new System.EventHandler(this.IsocraticResultsForm_Activated);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.IsocraticResultsForm_FormClosed);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.IsocraticResultsForm_MouseDown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.IsocraticResultsForm_KeyPress);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.IsocraticResultsForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.btn_IsoPrintResults)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clv_Results)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.injectionVolumeLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pressureLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.flowRateLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.platesLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.runTimeLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnLabel)).EndInit();
            this.cp_resultspanel.Panel1.ResumeLayout(false);
            this.cp_resultspanel.Panel2.ResumeLayout(false);
            this.cp_resultspanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.showMoreColumns)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.copyButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.showOptimizedBtn)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.flowButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gradientIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cl_GradientLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gradientCaption)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ggv_Results)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private ConsoleButton btn_IsoPrintResults;
        private ConsoleLabel columnLabel;
        private ConsoleLabel injectionVolumeLabel;
        private ConsoleLabel pressureLabel;
        private ConsoleLabel flowRateLabel;
        private ConsoleLabel platesLabel;
        private ConsoleLabel runTimeLabel;
        private ConsoleListView clv_Results;
        private System.Windows.Forms.ColumnHeader ch_Dummy;
        private System.Windows.Forms.ColumnHeader ch_Length;
        private System.Windows.Forms.ColumnHeader ch_RunTime;
        private System.Windows.Forms.ColumnHeader ch_Plates;
        private System.Windows.Forms.ColumnHeader ch_FlowRate;
        private System.Windows.Forms.ColumnHeader ch_Pressure;
        private System.Windows.Forms.ColumnHeader ch_InjectionVolume;
        private System.Windows.Forms.SplitContainer cp_resultspanel;
        private GradientGridView ggv_Results;
        private ConsoleLabel gradientCaption;
        private System.Windows.Forms.Panel panel1;
        private ConsoleButton btn_GrdPrintResults;
        private ConsoleLabel cl_GradientLabel;
        private System.Windows.Forms.ToolTip toolTip1;
        private ConsoleCheckBox showOptimizedBtn;
        private ConsoleButton flowButton;
        private System.Windows.Forms.PictureBox gradientIcon;
        private ConsoleButton copyButton;
        private ConsoleCheckBox showMoreColumns;
    }
}
