namespace Talrelor.DALLENOR
{
    partial class MainForm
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.mi_File = new System.Windows.Forms.ToolStripMenuItem();
            this.mi_New = new System.Windows.Forms.ToolStripMenuItem();
            this.mi_Open = new System.Windows.Forms.ToolStripMenuItem();
            this.mi_Save = new System.Windows.Forms.ToolStripMenuItem();
            this.mi_SaveAs = new System.Windows.Forms.ToolStripMenuItem();
            this.mi_Exit = new System.Windows.Forms.ToolStripMenuItem();
            this.mi_Options = new System.Windows.Forms.ToolStripMenuItem();
            this.mi_PressureUnits = new System.Windows.Forms.ToolStripMenuItem();
            this.mi_bar = new System.Windows.Forms.ToolStripMenuItem();
            this.mi_kPa = new System.Windows.Forms.ToolStripMenuItem();
            this.mi_psi = new System.Windows.Forms.ToolStripMenuItem();
            this.mi_GradientCompensation = new System.Windows.Forms.ToolStripMenuItem();
            this.sep_Recent = new System.Windows.Forms.ToolStripSeparator();
            this.gb_Input = new System.Windows.Forms.GroupBox();
            this.rb_InputHPLC = new System.Windows.Forms.RadioButton();
            this.rb_InputUPLC = new System.Windows.Forms.RadioButton();
            this.lbl_InputPump = new System.Windows.Forms.Label();
            this.cb_InputPump = new System.Windows.Forms.ComboBox();
            this.gb_Output = new System.Windows.Forms.GroupBox();
            this.rb_OutputHPLC = new System.Windows.Forms.RadioButton();
            this.rb_OutputUPLC = new System.Windows.Forms.RadioButton();
            this.rb_OutputScale = new System.Windows.Forms.RadioButton();
            this.lbl_OutputPump = new System.Windows.Forms.Label();
            this.cb_OutputPump = new System.Windows.Forms.ComboBox();
            this.gb_Method = new System.Windows.Forms.GroupBox();
            this.rb_Isocratic = new System.Windows.Forms.RadioButton();
            this.rb_Gradient = new System.Windows.Forms.RadioButton();
            this.gb_Conditions = new System.Windows.Forms.GroupBox();
            this.lbl_Temperature = new System.Windows.Forms.Label();
            this.ctb_Temperature = new Talrelor.DALLENOR.CalculatorTextBox();
            this.lbl_MW = new System.Windows.Forms.Label();
            this.cb_MW = new System.Windows.Forms.ComboBox();
            this.lbl_k = new System.Windows.Forms.Label();
            this.ctb_k = new Talrelor.DALLENOR.CalculatorTextBox();
            this.gb_Gradient = new System.Windows.Forms.GroupBox();
            this.lbl_InputLines = new System.Windows.Forms.Label();
            this.lbl_OutputLines = new System.Windows.Forms.Label();
            this.lbl_SolventA = new System.Windows.Forms.Label();
            this.cb_SolventA = new System.Windows.Forms.ComboBox();
            this.lbl_OutSolventA = new System.Windows.Forms.Label();
            this.cb_OutSolventA = new System.Windows.Forms.ComboBox();
            this.lbl_SolventB = new System.Windows.Forms.Label();
            this.cb_SolventB = new System.Windows.Forms.ComboBox();
            this.lbl_OutSolventB = new System.Windows.Forms.Label();
            this.cb_OutSolventB = new System.Windows.Forms.ComboBox();
            this.lbl_SolventC = new System.Windows.Forms.Label();
            this.cb_SolventC = new System.Windows.Forms.ComboBox();
            this.lbl_OutSolventC = new System.Windows.Forms.Label();
            this.cb_OutSolventC = new System.Windows.Forms.ComboBox();
            this.lbl_SolventD = new System.Windows.Forms.Label();
            this.cb_SolventD = new System.Windows.Forms.ComboBox();
            this.lbl_OutSolventD = new System.Windows.Forms.Label();
            this.cb_OutSolventD = new System.Windows.Forms.ComboBox();
            this.InputGradient = new Talrelor.DALLENOR.GradientGridView();
            this.btn_Calculate = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.menuStrip1.SuspendLayout();
            this.gb_Input.SuspendLayout();
            this.gb_Output.SuspendLayout();
            this.gb_Method.SuspendLayout();
            this.gb_Conditions.SuspendLayout();
            this.gb_Gradient.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ctb_Temperature)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctb_k)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.InputGradient)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mi_File,
            this.mi_Options});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(672, 24);
            this.menuStrip1.TabIndex = 0;
            // 
            // mi_File
            // 
            this.mi_File.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mi_New,
            this.mi_Open,
            this.mi_Save,
            this.mi_SaveAs,
            this.sep_Recent,
            this.mi_Exit});
            this.mi_File.Name = "mi_File";
            this.mi_File.Text = "&File";
            // 
            // mi_New
            // 
            this.mi_New.Name = "mi_New";
            this.mi_New.Text = "&New";
            this.mi_New.Click += new System.EventHandler(this.mi_New_Click);
            // 
            // mi_Open
            // 
            this.mi_Open.Name = "mi_Open";
            this.mi_Open.Text = "&Open...";
            this.mi_Open.Click += new System.EventHandler(this.mi_Open_Click);
            // 
            // mi_Save
            // 
            this.mi_Save.Name = "mi_Save";
            this.mi_Save.Text = "&Save";
            this.mi_Save.Click += new System.EventHandler(this.mi_Save_Click);
            // 
            // mi_SaveAs
            // 
            this.mi_SaveAs.Name = "mi_SaveAs";
            this.mi_SaveAs.Text = "Save &As...";
            this.mi_SaveAs.Click += new System.EventHandler(this.mi_SaveAs_Click);
            // 
            // mi_Exit
            // 
            this.mi_Exit.Name = "mi_Exit";
            this.mi_Exit.Text = "E&xit";
            this.mi_Exit.Click += new System.EventHandler(this.mi_Exit_Click);
            // 
            // mi_Options
            // 
            this.mi_Options.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mi_PressureUnits,
            this.mi_GradientCompensation});
            this.mi_Options.Name = "mi_Options";
            this.mi_Options.Text = "&Options";
            // 
            // mi_PressureUnits
            // 
            this.mi_PressureUnits.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mi_bar,
            this.mi_kPa,
            this.mi_psi});
            this.mi_PressureUnits.Name = "mi_PressureUnits";
            this.mi_PressureUnits.Text = "&Pressure units";
            // 
            // mi_bar
            // 
            this.mi_bar.Name = "mi_bar";
            this.mi_bar.Text = "bar";
            this.mi_bar.Click += new System.EventHandler(this.mi_bar_Click);
            // 
            // mi_kPa
            // 
            this.mi_kPa.Name = "mi_kPa";
            this.mi_kPa.Text = "kPa";
            this.mi_kPa.Click += new System.EventHandler(this.mi_kPa_Click);
            // 
            // mi_psi
            // 
            this.mi_psi.Name = "mi_psi";
            this.mi_psi.Text = "psi";
            this.mi_psi.Click += new System.EventHandler(this.mi_psi_Click);
            // 
            // mi_GradientCompensation
            // 
            this.mi_GradientCompensation.Name = "mi_GradientCompensation";
            this.mi_GradientCompensation.Text = "&Gradient compensation";
            this.mi_GradientCompensation.Click += new System.EventHandler(this.mi_GradientCompensation_Click);
            // 
            // sep_Recent
            // 
            this.sep_Recent.Name = "sep_Recent";
            // 
            // gb_Input
            // 
            this.gb_Input.Controls.Add(this.rb_InputHPLC);
            this.gb_Input.Controls.Add(this.rb_InputUPLC);
            this.gb_Input.Controls.Add(this.lbl_InputPump);
            this.gb_Input.Controls.Add(this.cb_InputPump);
            this.gb_Input.Location = new System.Drawing.Point(12, 30);
            this.gb_Input.Name = "gb_Input";
            this.gb_Input.Size = new System.Drawing.Size(200, 78);
            this.gb_Input.TabIndex = 1;
            this.gb_Input.Text = "Input system";
            // 
            // rb_InputHPLC
            // 
            this.rb_InputHPLC.Location = new System.Drawing.Point(10, 20);
            this.rb_InputHPLC.Name = "rb_InputHPLC";
            this.rb_InputHPLC.Size = new System.Drawing.Size(64, 20);
            this.rb_InputHPLC.TabIndex = 1;
            this.rb_InputHPLC.Text = "HPLC";
            this.rb_InputHPLC.CheckedChanged += new System.EventHandler(this.InputMode_Changed);
            // 
            // rb_InputUPLC
            // 
            this.rb_InputUPLC.Location = new System.Drawing.Point(80, 20);
            this.rb_InputUPLC.Name = "rb_InputUPLC";
            this.rb_InputUPLC.Size = new System.Drawing.Size(64, 20);
            this.rb_InputUPLC.TabIndex = 2;
            this.rb_InputUPLC.Text = "UPLC";
            this.rb_InputUPLC.CheckedChanged += new System.EventHandler(this.InputMode_Changed);
            // 
            // lbl_InputPump
            // 
            this.lbl_InputPump.Location = new System.Drawing.Point(8, 50);
            this.lbl_InputPump.Name = "lbl_InputPump";
            this.lbl_InputPump.Size = new System.Drawing.Size(48, 16);
            this.lbl_InputPump.TabIndex = 3;
            this.lbl_InputPump.Text = "Pump:";
            // 
            // cb_InputPump
            // 
            this.cb_InputPump.Items.AddRange(new object[] {
            "Binary",
            "Quaternary"});
            this.cb_InputPump.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_InputPump.Location = new System.Drawing.Point(60, 47);
            this.cb_InputPump.Name = "cb_InputPump";
            this.cb_InputPump.Size = new System.Drawing.Size(128, 21);
            this.cb_InputPump.TabIndex = 4;
            this.cb_InputPump.SelectedIndexChanged += new System.EventHandler(this.InputPump_Changed);
            // 
            // gb_Output
            // 
            this.gb_Output.Controls.Add(this.rb_OutputHPLC);
            this.gb_Output.Controls.Add(this.rb_OutputUPLC);
            this.gb_Output.Controls.Add(this.rb_OutputScale);
            this.gb_Output.Controls.Add(this.lbl_OutputPump);
            this.gb_Output.Controls.Add(this.cb_OutputPump);
            this.gb_Output.Location = new System.Drawing.Point(218, 30);
            this.gb_Output.Name = "gb_Output";
            this.gb_Output.Size = new System.Drawing.Size(300, 78);
            this.gb_Output.TabIndex = 2;
            this.gb_Output.Text = "Output system";
            // 
            // rb_OutputHPLC
            // 
            this.rb_OutputHPLC.Location = new System.Drawing.Point(10, 20);
            this.rb_OutputHPLC.Name = "rb_OutputHPLC";
            this.rb_OutputHPLC.Size = new System.Drawing.Size(64, 20);
            this.rb_OutputHPLC.TabIndex = 1;
            this.rb_OutputHPLC.Text = "HPLC";
            this.rb_OutputHPLC.CheckedChanged += new System.EventHandler(this.OutputMode_Changed);
            // 
            // rb_OutputUPLC
            // 
            this.rb_OutputUPLC.Location = new System.Drawing.Point(76, 20);
            this.rb_OutputUPLC.Name = "rb_OutputUPLC";
            this.rb_OutputUPLC.Size = new System.Drawing.Size(64, 20);
            this.rb_OutputUPLC.TabIndex = 2;
            this.rb_OutputUPLC.Text = "UPLC";
            this.rb_OutputUPLC.CheckedChanged += new System.EventHandler(this.OutputMode_Changed);
            // 
            // rb_OutputScale
            // 
            this.rb_OutputScale.Location = new System.Drawing.Point(142, 20);
            this.rb_OutputScale.Name = "rb_OutputScale";
            this.rb_OutputScale.Size = new System.Drawing.Size(152, 20);
            this.rb_OutputScale.TabIndex = 3;
            this.rb_OutputScale.Text = "Other HPLC column";
            this.rb_OutputScale.CheckedChanged += new System.EventHandler(this.OutputMode_Changed);
            // 
            // lbl_OutputPump
            // 
            this.lbl_OutputPump.Location = new System.Drawing.Point(8, 50);
            this.lbl_OutputPump.Name = "lbl_OutputPump";
            this.lbl_OutputPump.Size = new System.Drawing.Size(48, 16);
            this.lbl_OutputPump.TabIndex = 4;
            this.lbl_OutputPump.Text = "Pump:";
            // 
            // cb_OutputPump
            // 
            this.cb_OutputPump.Items.AddRange(new object[] {
            "Binary",
            "Quaternary"});
            this.cb_OutputPump.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_OutputPump.Location = new System.Drawing.Point(60, 47);
            this.cb_OutputPump.Name = "cb_OutputPump";
            this.cb_OutputPump.Size = new System.Drawing.Size(128, 21);
            this.cb_OutputPump.TabIndex = 5;
            this.cb_OutputPump.SelectedIndexChanged += new System.EventHandler(this.OutputPump_Changed);
            // 
            // gb_Method
            // 
            this.gb_Method.Controls.Add(this.rb_Isocratic);
            this.gb_Method.Controls.Add(this.rb_Gradient);
            this.gb_Method.Location = new System.Drawing.Point(524, 30);
            this.gb_Method.Name = "gb_Method";
            this.gb_Method.Size = new System.Drawing.Size(136, 78);
            this.gb_Method.TabIndex = 3;
            this.gb_Method.Text = "Method";
            // 
            // rb_Isocratic
            // 
            this.rb_Isocratic.Location = new System.Drawing.Point(10, 20);
            this.rb_Isocratic.Name = "rb_Isocratic";
            this.rb_Isocratic.Size = new System.Drawing.Size(110, 20);
            this.rb_Isocratic.TabIndex = 1;
            this.rb_Isocratic.Text = "Isocratic";
            this.rb_Isocratic.CheckedChanged += new System.EventHandler(this.Method_Changed);
            // 
            // rb_Gradient
            // 
            this.rb_Gradient.Location = new System.Drawing.Point(10, 46);
            this.rb_Gradient.Name = "rb_Gradient";
            this.rb_Gradient.Size = new System.Drawing.Size(110, 20);
            this.rb_Gradient.TabIndex = 2;
            this.rb_Gradient.Text = "Gradient";
            this.rb_Gradient.CheckedChanged += new System.EventHandler(this.Method_Changed);
            // 
            // gb_Conditions
            // 
            this.gb_Conditions.Controls.Add(this.lbl_Temperature);
            this.gb_Conditions.Controls.Add(this.ctb_Temperature);
            this.gb_Conditions.Controls.Add(this.lbl_MW);
            this.gb_Conditions.Controls.Add(this.cb_MW);
            this.gb_Conditions.Controls.Add(this.lbl_k);
            this.gb_Conditions.Controls.Add(this.ctb_k);
            this.gb_Conditions.Location = new System.Drawing.Point(12, 358);
            this.gb_Conditions.Name = "gb_Conditions";
            this.gb_Conditions.Size = new System.Drawing.Size(648, 52);
            this.gb_Conditions.TabIndex = 4;
            this.gb_Conditions.Text = "Conditions";
            // 
            // lbl_Temperature
            // 
            this.lbl_Temperature.Location = new System.Drawing.Point(8, 24);
            this.lbl_Temperature.Name = "lbl_Temperature";
            this.lbl_Temperature.Size = new System.Drawing.Size(120, 16);
            this.lbl_Temperature.TabIndex = 1;
            this.lbl_Temperature.Text = "Temperature (C):";
            // 
            // ctb_Temperature
            // 
            this.ctb_Temperature.BackColor = System.Drawing.Color.White;
            this.ctb_Temperature.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.ControlColor;
            this.ctb_Temperature.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.ColumnData;
            this.ctb_Temperature.DecimalPlaces = 0;
            this.ctb_Temperature.Location = new System.Drawing.Point(130, 21);
            this.ctb_Temperature.Maximum = 90F;
            this.ctb_Temperature.Minimum = 20F;
            this.ctb_Temperature.Name = "ctb_Temperature";
            this.ctb_Temperature.Size = new System.Drawing.Size(64, 20);
            this.ctb_Temperature.TabIndex = 2;
            this.ctb_Temperature.Value = 30F;
            this.ctb_Temperature.TextChanged += new System.EventHandler(this.Entry_Changed);
            // 
            // lbl_MW
            // 
            this.lbl_MW.Location = new System.Drawing.Point(214, 24);
            this.lbl_MW.Name = "lbl_MW";
            this.lbl_MW.Size = new System.Drawing.Size(124, 16);
            this.lbl_MW.TabIndex = 3;
            this.lbl_MW.Text = "Sample mol. weight:";
            // 
            // cb_MW
            // 
            this.cb_MW.Items.AddRange(new object[] {
            "100",
            "200",
            "300",
            "500",
            "1000",
            "2000"});
            this.cb_MW.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_MW.Location = new System.Drawing.Point(340, 21);
            this.cb_MW.Name = "cb_MW";
            this.cb_MW.Size = new System.Drawing.Size(80, 21);
            this.cb_MW.TabIndex = 4;
            this.cb_MW.SelectedIndexChanged += new System.EventHandler(this.Entry_Changed);
            // 
            // lbl_k
            // 
            this.lbl_k.Location = new System.Drawing.Point(440, 24);
            this.lbl_k.Name = "lbl_k";
            this.lbl_k.Size = new System.Drawing.Size(128, 16);
            this.lbl_k.TabIndex = 5;
            this.lbl_k.Text = "Retention factor (k):";
            // 
            // ctb_k
            // 
            this.ctb_k.BackColor = System.Drawing.Color.White;
            this.ctb_k.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.ControlColor;
            this.ctb_k.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.ColumnData;
            this.ctb_k.DecimalPlaces = 1;
            this.ctb_k.Location = new System.Drawing.Point(570, 21);
            this.ctb_k.Maximum = 100F;
            this.ctb_k.Minimum = 0F;
            this.ctb_k.Name = "ctb_k";
            this.ctb_k.Size = new System.Drawing.Size(64, 20);
            this.ctb_k.TabIndex = 6;
            this.ctb_k.Value = 5F;
            this.ctb_k.TextChanged += new System.EventHandler(this.Entry_Changed);
            // 
            // gb_Gradient
            // 
            this.gb_Gradient.Controls.Add(this.lbl_InputLines);
            this.gb_Gradient.Controls.Add(this.lbl_OutputLines);
            this.gb_Gradient.Controls.Add(this.lbl_SolventA);
            this.gb_Gradient.Controls.Add(this.cb_SolventA);
            this.gb_Gradient.Controls.Add(this.lbl_OutSolventA);
            this.gb_Gradient.Controls.Add(this.cb_OutSolventA);
            this.gb_Gradient.Controls.Add(this.lbl_SolventB);
            this.gb_Gradient.Controls.Add(this.cb_SolventB);
            this.gb_Gradient.Controls.Add(this.lbl_OutSolventB);
            this.gb_Gradient.Controls.Add(this.cb_OutSolventB);
            this.gb_Gradient.Controls.Add(this.lbl_SolventC);
            this.gb_Gradient.Controls.Add(this.cb_SolventC);
            this.gb_Gradient.Controls.Add(this.lbl_OutSolventC);
            this.gb_Gradient.Controls.Add(this.cb_OutSolventC);
            this.gb_Gradient.Controls.Add(this.lbl_SolventD);
            this.gb_Gradient.Controls.Add(this.cb_SolventD);
            this.gb_Gradient.Controls.Add(this.lbl_OutSolventD);
            this.gb_Gradient.Controls.Add(this.cb_OutSolventD);
            this.gb_Gradient.Controls.Add(this.InputGradient);
            this.gb_Gradient.Location = new System.Drawing.Point(12, 416);
            this.gb_Gradient.Name = "gb_Gradient";
            this.gb_Gradient.Size = new System.Drawing.Size(648, 262);
            this.gb_Gradient.TabIndex = 6;
            this.gb_Gradient.Text = "Mobile phase";
            // 
            // lbl_InputLines
            // 
            this.lbl_InputLines.Location = new System.Drawing.Point(8, 24);
            this.lbl_InputLines.Name = "lbl_InputLines";
            this.lbl_InputLines.Size = new System.Drawing.Size(92, 16);
            this.lbl_InputLines.TabIndex = 1;
            this.lbl_InputLines.Text = "Input lines:";
            // 
            // lbl_OutputLines
            // 
            this.lbl_OutputLines.Location = new System.Drawing.Point(8, 52);
            this.lbl_OutputLines.Name = "lbl_OutputLines";
            this.lbl_OutputLines.Size = new System.Drawing.Size(92, 16);
            this.lbl_OutputLines.TabIndex = 2;
            this.lbl_OutputLines.Text = "Output lines:";
            // 
            // lbl_SolventA
            // 
            this.lbl_SolventA.Location = new System.Drawing.Point(104, 24);
            this.lbl_SolventA.Name = "lbl_SolventA";
            this.lbl_SolventA.Size = new System.Drawing.Size(16, 16);
            this.lbl_SolventA.TabIndex = 3;
            this.lbl_SolventA.Text = "A";
            // 
            // cb_SolventA
            // 
            this.cb_SolventA.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_SolventA.Location = new System.Drawing.Point(122, 21);
            this.cb_SolventA.Name = "cb_SolventA";
            this.cb_SolventA.Size = new System.Drawing.Size(108, 21);
            this.cb_SolventA.TabIndex = 4;
            this.cb_SolventA.SelectedIndexChanged += new System.EventHandler(this.InputSolvent_Changed);
            // 
            // lbl_OutSolventA
            // 
            this.lbl_OutSolventA.Location = new System.Drawing.Point(104, 52);
            this.lbl_OutSolventA.Name = "lbl_OutSolventA";
            this.lbl_OutSolventA.Size = new System.Drawing.Size(16, 16);
            this.lbl_OutSolventA.TabIndex = 5;
            this.lbl_OutSolventA.Text = "A";
            // 
            // cb_OutSolventA
            // 
            this.cb_OutSolventA.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_OutSolventA.Location = new System.Drawing.Point(122, 49);
            this.cb_OutSolventA.Name = "cb_OutSolventA";
            this.cb_OutSolventA.Size = new System.Drawing.Size(108, 21);
            this.cb_OutSolventA.TabIndex = 6;
            this.cb_OutSolventA.SelectedIndexChanged += new System.EventHandler(this.Entry_Changed);
            // 
            // lbl_SolventB
            // 
            this.lbl_SolventB.Location = new System.Drawing.Point(240, 24);
            this.lbl_SolventB.Name = "lbl_SolventB";
            this.lbl_SolventB.Size = new System.Drawing.Size(16, 16);
            this.lbl_SolventB.TabIndex = 7;
            this.lbl_SolventB.Text = "B";
            // 
            // cb_SolventB
            // 
            this.cb_SolventB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_SolventB.Location = new System.Drawing.Point(258, 21);
            this.cb_SolventB.Name = "cb_SolventB";
            this.cb_SolventB.Size = new System.Drawing.Size(108, 21);
            this.cb_SolventB.TabIndex = 8;
            this.cb_SolventB.SelectedIndexChanged += new System.EventHandler(this.InputSolvent_Changed);
            // 
            // lbl_OutSolventB
            // 
            this.lbl_OutSolventB.Location = new System.Drawing.Point(240, 52);
            this.lbl_OutSolventB.Name = "lbl_OutSolventB";
            this.lbl_OutSolventB.Size = new System.Drawing.Size(16, 16);
            this.lbl_OutSolventB.TabIndex = 9;
            this.lbl_OutSolventB.Text = "B";
            // 
            // cb_OutSolventB
            // 
            this.cb_OutSolventB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_OutSolventB.Location = new System.Drawing.Point(258, 49);
            this.cb_OutSolventB.Name = "cb_OutSolventB";
            this.cb_OutSolventB.Size = new System.Drawing.Size(108, 21);
            this.cb_OutSolventB.TabIndex = 10;
            this.cb_OutSolventB.SelectedIndexChanged += new System.EventHandler(this.Entry_Changed);
            // 
            // lbl_SolventC
            // 
            this.lbl_SolventC.Location = new System.Drawing.Point(376, 24);
            this.lbl_SolventC.Name = "lbl_SolventC";
            this.lbl_SolventC.Size = new System.Drawing.Size(16, 16);
            this.lbl_SolventC.TabIndex = 11;
            this.lbl_SolventC.Text = "C";
            // 
            // cb_SolventC
            // 
            this.cb_SolventC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_SolventC.Location = new System.Drawing.Point(394, 21);
            this.cb_SolventC.Name = "cb_SolventC";
            this.cb_SolventC.Size = new System.Drawing.Size(108, 21);
            this.cb_SolventC.TabIndex = 12;
            this.cb_SolventC.SelectedIndexChanged += new System.EventHandler(this.InputSolvent_Changed);
            // 
            // lbl_OutSolventC
            // 
            this.lbl_OutSolventC.Location = new System.Drawing.Point(376, 52);
            this.lbl_OutSolventC.Name = "lbl_OutSolventC";
            this.lbl_OutSolventC.Size = new System.Drawing.Size(16, 16);
            this.lbl_OutSolventC.TabIndex = 13;
            this.lbl_OutSolventC.Text = "C";
            // 
            // cb_OutSolventC
            // 
            this.cb_OutSolventC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_OutSolventC.Location = new System.Drawing.Point(394, 49);
            this.cb_OutSolventC.Name = "cb_OutSolventC";
            this.cb_OutSolventC.Size = new System.Drawing.Size(108, 21);
            this.cb_OutSolventC.TabIndex = 14;
            this.cb_OutSolventC.SelectedIndexChanged += new System.EventHandler(this.Entry_Changed);
            // 
            // lbl_SolventD
            // 
            this.lbl_SolventD.Location = new System.Drawing.Point(512, 24);
            this.lbl_SolventD.Name = "lbl_SolventD";
            this.lbl_SolventD.Size = new System.Drawing.Size(16, 16);
            this.lbl_SolventD.TabIndex = 15;
            this.lbl_SolventD.Text = "D";
            // 
            // cb_SolventD
            // 
            this.cb_SolventD.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_SolventD.Location = new System.Drawing.Point(530, 21);
            this.cb_SolventD.Name = "cb_SolventD";
            this.cb_SolventD.Size = new System.Drawing.Size(108, 21);
            this.cb_SolventD.TabIndex = 16;
            this.cb_SolventD.SelectedIndexChanged += new System.EventHandler(this.InputSolvent_Changed);
            // 
            // lbl_OutSolventD
            // 
            this.lbl_OutSolventD.Location = new System.Drawing.Point(512, 52);
            this.lbl_OutSolventD.Name = "lbl_OutSolventD";
            this.lbl_OutSolventD.Size = new System.Drawing.Size(16, 16);
            this.lbl_OutSolventD.TabIndex = 17;
            this.lbl_OutSolventD.Text = "D";
            // 
            // cb_OutSolventD
            // 
            this.cb_OutSolventD.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_OutSolventD.Location = new System.Drawing.Point(530, 49);
            this.cb_OutSolventD.Name = "cb_OutSolventD";
            this.cb_OutSolventD.Size = new System.Drawing.Size(108, 21);
            this.cb_OutSolventD.TabIndex = 18;
            this.cb_OutSolventD.SelectedIndexChanged += new System.EventHandler(this.Entry_Changed);
            // 
            // InputGradient
            // 
            this.InputGradient.Location = new System.Drawing.Point(8, 78);
            this.InputGradient.Name = "InputGradient";
            this.InputGradient.Size = new System.Drawing.Size(632, 176);
            this.InputGradient.TabIndex = 19;
            // 
            // btn_Calculate
            // 
            this.btn_Calculate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Calculate.Location = new System.Drawing.Point(560, 686);
            this.btn_Calculate.Name = "btn_Calculate";
            this.btn_Calculate.Size = new System.Drawing.Size(100, 28);
            this.btn_Calculate.TabIndex = 7;
            this.btn_Calculate.Text = "&Calculate";
            this.btn_Calculate.Click += new System.EventHandler(this.btn_Calculate_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "Method files (*.xml)|*.xml|All files (*.*)|*.*";
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.DefaultExt = "xml";
            this.saveFileDialog1.Filter = "Method files (*.xml)|*.xml|All files (*.*)|*.*";
            // 
            // MainForm
            // 
            this.ClientSize = new System.Drawing.Size(672, 722);
            this.Controls.Add(this.gb_Input);
            this.Controls.Add(this.gb_Output);
            this.Controls.Add(this.gb_Method);
            this.Controls.Add(this.gb_Conditions);
            this.Controls.Add(this.gb_Gradient);
            this.Controls.Add(this.btn_Calculate);
            this.Controls.Add(this.menuStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ctb_Temperature)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctb_k)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.InputGradient)).EndInit();
            this.gb_Input.ResumeLayout(false);
            this.gb_Input.PerformLayout();
            this.gb_Output.ResumeLayout(false);
            this.gb_Output.PerformLayout();
            this.gb_Method.ResumeLayout(false);
            this.gb_Method.PerformLayout();
            this.gb_Conditions.ResumeLayout(false);
            this.gb_Conditions.PerformLayout();
            this.gb_Gradient.ResumeLayout(false);
            this.gb_Gradient.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem mi_File;
        private System.Windows.Forms.ToolStripMenuItem mi_New;
        private System.Windows.Forms.ToolStripMenuItem mi_Open;
        private System.Windows.Forms.ToolStripMenuItem mi_Save;
        private System.Windows.Forms.ToolStripMenuItem mi_SaveAs;
        private System.Windows.Forms.ToolStripMenuItem mi_Exit;
        private System.Windows.Forms.ToolStripMenuItem mi_Options;
        private System.Windows.Forms.ToolStripMenuItem mi_PressureUnits;
        private System.Windows.Forms.ToolStripMenuItem mi_bar;
        private System.Windows.Forms.ToolStripMenuItem mi_kPa;
        private System.Windows.Forms.ToolStripMenuItem mi_psi;
        private System.Windows.Forms.ToolStripMenuItem mi_GradientCompensation;
        private System.Windows.Forms.ToolStripSeparator sep_Recent;
        private System.Windows.Forms.GroupBox gb_Input;
        private System.Windows.Forms.RadioButton rb_InputHPLC;
        private System.Windows.Forms.RadioButton rb_InputUPLC;
        private System.Windows.Forms.Label lbl_InputPump;
        private System.Windows.Forms.ComboBox cb_InputPump;
        private System.Windows.Forms.GroupBox gb_Output;
        private System.Windows.Forms.RadioButton rb_OutputHPLC;
        private System.Windows.Forms.RadioButton rb_OutputUPLC;
        private System.Windows.Forms.RadioButton rb_OutputScale;
        private System.Windows.Forms.Label lbl_OutputPump;
        private System.Windows.Forms.ComboBox cb_OutputPump;
        private System.Windows.Forms.GroupBox gb_Method;
        private System.Windows.Forms.RadioButton rb_Isocratic;
        private System.Windows.Forms.RadioButton rb_Gradient;
        private System.Windows.Forms.GroupBox gb_Conditions;
        private System.Windows.Forms.Label lbl_Temperature;
        private Talrelor.DALLENOR.CalculatorTextBox ctb_Temperature;
        private System.Windows.Forms.Label lbl_MW;
        private System.Windows.Forms.ComboBox cb_MW;
        private System.Windows.Forms.Label lbl_k;
        private Talrelor.DALLENOR.CalculatorTextBox ctb_k;
        private System.Windows.Forms.GroupBox gb_Gradient;
        private System.Windows.Forms.Label lbl_InputLines;
        private System.Windows.Forms.Label lbl_OutputLines;
        private System.Windows.Forms.Label lbl_SolventA;
        private System.Windows.Forms.ComboBox cb_SolventA;
        private System.Windows.Forms.Label lbl_OutSolventA;
        private System.Windows.Forms.ComboBox cb_OutSolventA;
        private System.Windows.Forms.Label lbl_SolventB;
        private System.Windows.Forms.ComboBox cb_SolventB;
        private System.Windows.Forms.Label lbl_OutSolventB;
        private System.Windows.Forms.ComboBox cb_OutSolventB;
        private System.Windows.Forms.Label lbl_SolventC;
        private System.Windows.Forms.ComboBox cb_SolventC;
        private System.Windows.Forms.Label lbl_OutSolventC;
        private System.Windows.Forms.ComboBox cb_OutSolventC;
        private System.Windows.Forms.Label lbl_SolventD;
        private System.Windows.Forms.ComboBox cb_SolventD;
        private System.Windows.Forms.Label lbl_OutSolventD;
        private System.Windows.Forms.ComboBox cb_OutSolventD;
        public Talrelor.DALLENOR.GradientGridView InputGradient;
        private System.Windows.Forms.Button btn_Calculate;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
    }
}
