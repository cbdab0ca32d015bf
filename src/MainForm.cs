/*
 * Holds a chromatography method and turns it into results: the input and output column panels, the
 * gradient table, solvents, temperature, molecular weight and retention factor are gathered here
 * and handed to a Calculations object and to a gradient or isocratic results window, which each
 * get this form. Mode radios and pump combos raise events that call SetInputMode or SetOutputMode,
 * which swap panels through PlacePanel only when the panel kind changes. Pressure limits are kept
 * in one base unit and scaled by the current unit factor for display. Methods are saved and opened
 * as XML, and a short recent-file list is kept in the user's application data folder.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;

namespace Talrelor.DALLENOR
{
    /// <summary>
    /// The main window: the input and output systems and columns, the method conditions, and the
    /// Calculate button that opens the results.
    /// </summary>
    public partial class MainForm : Form, IMRUClient
    {
        /// <summary>
        /// Member names are written to method files with ToString and read back with Enum.Parse, so
        /// renaming a member stops older files from opening.
        /// </summary>
        public enum CalculatorInputMode
        {
            fromHPLC,
            fromUPLC
        }
        /// <summary>
        /// toScale moves the method to another HPLC column, preparative ones too.
        /// </summary>
        public enum CalculatorOutputMode
        {
            /// <summary>
            /// Only toUPLC gets a UPLC panel; toHPLC and toScale share the HPLC panel, and
            /// OutputUPLC is true only for toUPLC.
            /// </summary>
            toHPLC,
            toUPLC,
            toScale
        }

        public const string INSTRUMENTS_FILENAME = "Instruments.xml";
        /// <summary>
        /// Longest analytical HPLC column (mm); longer ones are preparative and may run up to 300 mL/min.
        /// </summary>
        public const double MaxAnalyticalColumnLength = 300;
        /// <summary>
        /// Flow caps, in the same units as PrepMaxFlowRate: 2.0 bounds UPLC input gradients and
        /// UPLC output, 5.0 bounds HPLC input and analytical HPLC output.
        /// </summary>
        public const double UPLCMaxFlowRate = 2.0;
        public const double HPLCMaxFlowRate = 5.0;
        public const double PrepMaxFlowRate = 300.0;
        // UPLC pressure range of the output system, in psi as the panel's designer range
        private const double UPLCMinPressurePsi = 5000;
        /// <summary>
        /// The upper limit becomes maxPressure whenever a UPLC output panel is placed; the lower
        /// one is used only for the panel's tooltip range.
        /// </summary>
        private const double UPLCMaxPressurePsi = 15000;
        /// <summary>
        /// Becomes maxPressure whenever an HPLC output panel is placed, for toHPLC and toScale
        /// alike.
        /// </summary>
        private const double HPLCMaxPressurePsi = 5000;
        /// <summary>
        /// AddRecentFile trims the list to this length; a longer list read from disk is shown whole
        /// until the next file is added.
        /// </summary>
        private const int MaxRecentFiles = 4;
        /// <summary>
        /// The combo boxes are filled in this order, so a box's SelectedIndex indexes this array;
        /// output boxes have Organic at index 3 and Other at 4, input boxes Other at 3.
        /// </summary>
        private static readonly string[] InputSolventIds = { "Aqueous", "Acetonitrile", "Methanol", "Other" };
        private static readonly string[] OutputSolventIds = { "Aqueous", "Acetonitrile", "Methanol", "Organic", "Other" };
        /// <summary>
        /// Composition column of each pump line, A to D, in the same order as the solvent boxes.
        /// </summary>
        private static readonly string[] CompositionColumns = { "CompositionA", "CompositionB", "CompositionC", "CompositionD" };

        /// <summary>
        /// Static, so every instance sees the unit text last set by ShowPressureUnits.
        /// </summary>
        public static string _PressureUnits = "";
        /// <summary>
        /// Multiplies maxPressure into the displayed unit; the MaxPressure setter divides by it to
        /// go back.
        /// </summary>
        public double _PressureFactor = 1.0;
        public string PressureUnits = "";

        /// <summary>
        /// Created after InitializeComponent; the change handlers return while it is null, so
        /// control setup in the designer places no panels.
        /// </summary>
        public Calculations calc;
        /// <summary>
        /// Filled from an embedded resource; AvailableColumns reads its UPLCColumnLengths,
        /// UPLCColumnDiameters and UPLCParticleSize tables.
        /// </summary>
        public DataSet ds_ColumnInformation = new DataSet();
        /// <summary>
        /// Set by every edit handler and cleared only by SetDocument, after a new, opened or saved
        /// document.
        /// </summary>
        public bool IsModified = false;
        public CalculatorInputMode CalcInputMode = CalculatorInputMode.fromHPLC;
        public CalculatorOutputMode CalcOutputMode = CalculatorOutputMode.toUPLC;
        public PumpStyle inputPumpStyle = new PumpStyle(PumpStyle._PumpStyle.HPLCBinary);
        public PumpStyle outputPumpStyle = new PumpStyle(PumpStyle._PumpStyle.UPLCBinary);
        /// <summary>
        /// Null until the first mode event runs PlacePanel; replaced, and the old panel disposed,
        /// when the panel kind changes.
        /// </summary>
        public IColumnParameters fromPump;
        public IColumnParameters toPump;
        /// <summary>
        /// When true, Calculate adds every UPLC column whose particle size matches the output
        /// column.
        /// </summary>
        public bool DisplayAdditionalOptimizedColumns = false;
        public bool EnableGradientCompensation = false;
        /// <summary>
        /// Cleared and rebuilt on every Calculate.
        /// </summary>
        public List<ColumnDefinition> SelectedColumns = new List<ColumnDefinition>();
        public Form ResultsForm;
        /// <summary>
        /// Size.Empty leaves the results window at its own size.
        /// </summary>
        public Size ResultsFormSize = Size.Empty;

        /// <summary>
        /// Held in the base unit: displayed value divided by _PressureFactor.
        /// </summary>
        private double maxPressure;
        private string fileName = null;
        /// <summary>
        /// Held from the command line until OnShown opens it.
        /// </summary>
        private string startFile = null;
        private List<string> recentFiles = new List<string>();
        /// <summary>
        /// Screen positions where the input and output panels are placed.
        /// </summary>
        private readonly Point fromLocation = new Point(12, 112);
        private readonly Point toLocation = new Point(352, 112);

        public MainForm(string[] args)
        {
            InitializeComponent();
            UtilitiesResources.Initialize(Assembly.GetExecutingAssembly());

            // The column data and its schema are embedded beside the code
            using (Stream s = typeof(MainForm).Assembly.GetManifestResourceStream(typeof(MainForm), "ColumnInformation.xml"))
                ds_ColumnInformation.ReadXml(s);

            // Calculations must exist before SetDefaults, since the radio and combo events it
            // triggers return while calc is null.
            calc = new Calculations(this);
            // The event is static, so the handler is removed again in MainForm_Disposed; otherwise
            // the static event would keep this form reachable.
            Calculations.PressureChanged += new EventHandler(Calculations_PressureChanged);
            Disposed += new EventHandler(MainForm_Disposed);
            InputGradient.DataSource = InputGradient.GradientDataSet;
            InputGradient.DataMember = "GradientRow";
            // Edits in the gradient table mark the document modified and may recompute segment
            // cells.
            InputGradient.OnDataModified = new dataModifiedHandler(InputGradient_OnDataModified);
            InputGradient.WatchCellEnter = true;

            // Every box gets the full list, even the C and D boxes that a binary pump hides, so
            // indices stay aligned with the id arrays.
            foreach (string id in InputSolventIds)
                foreach (ComboBox cb in InputSolventBoxes)
                    cb.Items.Add(LocalSolventName(id));
            foreach (string id in OutputSolventIds)
                foreach (ComboBox cb in OutputSolventBoxes)
                    cb.Items.Add(LocalSolventName(id));

            // Loaded before SetDefaults; SetDocument(null) adds nothing to the list.
            LoadRecentFiles();
            // Sets the radios and combos, whose events now place both panels, then resets their
            // values.
            SetDefaults();
            // args[0] is the program itself; a method file may follow it
            if (args != null && args.Length > 1)
                startFile = args[1];
        }

        /// <summary>
        /// The panels read only the boxes they show, so the file named at start opens once the
        /// window shows.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // A file that fails to open shows a message and leaves the defaults in place.
            if (startFile != null)
                OpenFile(startFile);
        }

        #region Modes and panels

        public bool OutputUPLC
        {
            // False for toHPLC and toScale.
            get { return CalcOutputMode == CalculatorOutputMode.toUPLC; }
        }

        public bool OutputHPLC
        {
            get { return !OutputUPLC; }
        }

        private bool GradientMethod
        {
            get { return rb_Gradient.Checked; }
        }

        /// <summary>
        /// Places the input panel for the chosen system; a panel of the same kind stays and keeps
        /// its values.
        /// </summary>
        private void SetInputMode(CalculatorInputMode mode, bool quaternary)
        {
            // Mode and pump style are stored before the panel is placed, since later steps read
            // inputPumpStyle.
            CalcInputMode = mode;
            bool uplc = (mode == CalculatorInputMode.fromUPLC);
            inputPumpStyle = StyleOf(uplc, quaternary);
            IColumnParameters old = fromPump;
            // Returns the same panel when the kind is unchanged, so switching only between binary
            // and quaternary keeps its values.
            fromPump = PlacePanel(fromPump, uplc, fromLocation, false);
            // Only a newly placed panel gets 10 uL; a kept panel keeps its injection volume.
            if (fromPump != old)
                fromPump.InjectionVolume = 10;
            fromPump.Title = Resources.GetString(uplc ? "lbl_InputUPLC" : "lbl_InputHPLC");
            // Only a UPLC panel picks an instrument; an HPLC panel is left as it is.
            SetPumpType(fromPump, inputPumpStyle);
            // Columns C and D of the table can be edited only for a quaternary pump.
            InputGradient.PercentCEnabled = quaternary;
            InputGradient.PercentDEnabled = quaternary;
            InputGradient.SetPrecision(fromPump.FlowPrecision, fromPump.CompPrecision);
            // The table caps flow at 2.0 for UPLC input and 5.0 for HPLC input.
            InputGradient.MaxFlow = uplc ? UPLCMaxFlowRate : HPLCMaxFlowRate;
            // The table needs the column volume to fill its column-volume cells.
            InputGradient.ColumnVolume = fromPump.ColumnVolume;
            cb_SolventC.Visible = cb_SolventD.Visible = lbl_SolventC.Visible = lbl_SolventD.Visible = quaternary;
            // Hands the table two solvents for a binary pump, four for a quaternary one.
            SetInputSolvents();
        }

        /// <summary>
        /// Places the output panel: a UPLC panel for UPLC, an HPLC panel for HPLC and for another
        /// HPLC column (toScale).
        /// </summary>
        private void SetOutputMode(CalculatorOutputMode mode, bool quaternary)
        {
            CalcOutputMode = mode;
            bool uplc = (mode == CalculatorOutputMode.toUPLC);
            outputPumpStyle = StyleOf(uplc, quaternary);
            IColumnParameters old = toPump;
            toPump = PlacePanel(toPump, uplc, toLocation, true);
            // Reset only when a panel of the other kind is placed; going from toHPLC to toScale
            // keeps the HPLC panel and its current limit. Example: UPLC gives 15000 divided by the
            // psi factor, stored in the base unit.
            if (toPump != old)
                maxPressure = (uplc ? UPLCMaxPressurePsi : HPLCMaxPressurePsi) / Calculations.PressureFactor(Calculations.PressureUnit.psi);
            // Re-applied so that the HPLC panel hides its dwell volume for toScale
            toPump.GradientMode = GradientMethod;
            // toScale shares the HPLC panel but gets its own title.
            toPump.Title = Resources.GetString(mode == CalculatorOutputMode.toUPLC ? "lbl_OutputUPLC"
                : mode == CalculatorOutputMode.toScale ? "lbl_OutputScale" : "lbl_OutputHPLC");
            SetPumpType(toPump, outputPumpStyle);
            // Pushes units, tooltip range and limit to a UPLC output panel.
            ShowPressureUnits();
            cb_OutSolventC.Visible = cb_OutSolventD.Visible = lbl_OutSolventC.Visible = lbl_OutSolventD.Visible = quaternary;
        }

        private static PumpStyle StyleOf(bool uplc, bool quaternary)
        {
            // Four combinations: system kind by uplc, two or four lines by quaternary.
            return new PumpStyle(uplc
                ? (quaternary ? PumpStyle._PumpStyle.UPLCQuaternary : PumpStyle._PumpStyle.UPLCBinary)
                : (quaternary ? PumpStyle._PumpStyle.HPLCQuaternary : PumpStyle._PumpStyle.HPLCBinary));
        }

        /// <summary>
        /// A panel of the other kind takes the old one's place, with its defaults.
        /// </summary>
        private IColumnParameters PlacePanel(IColumnParameters old, bool uplc, Point location, bool output)
        {
            // A UPLC panel is kept for uplc and an HPLC panel for not-uplc; any other pairing
            // makes a new panel.
            if (old != null && (old is UPLCControl) == uplc)
                return old;
            IColumnParameters pump = uplc ? (IColumnParameters)new UPLCControl(this, location, old) : new HPLCControl(this, location, old);
            // The old panel leaves the form's controls and is disposed; callers must use the
            // returned panel from here on.
            ReplacePanel(old as Control, (Control)pump);
            pump.OutputMode = output;
            pump.GradientMode = GradientMethod;
            pump.SetFromXml(null);
            // Hooked last, so setting defaults above does not mark the document modified through
            // this handler.
            HookPanel(pump);
            return pump;
        }

        /// <summary>
        /// A UPLC panel takes the instrument of the pump style, with its dwell volume.
        /// </summary>
        private static void SetPumpType(IColumnParameters pump, PumpStyle style)
        {
            UPLCControl u = pump as UPLCControl;
            if (u == null)
                return;
            u.SetPumpType(style);
            // Dwell volume comes from the instrument only when the panel found one for the style.
            if (u.uplcPumpType != null)
                u.DwellVolume = u.uplcPumpType.dwellVolume;
        }

        private void ReplacePanel(Control old, Control panel)
        {
            // Layout is suspended so the removal and addition lay out once.
            SuspendLayout();
            if (old != null)
            {
                Controls.Remove(old);
                old.Dispose();
            }
            Controls.Add(panel);
            ResumeLayout();
        }

        private void HookPanel(IColumnParameters pump)
        {
            dataModifiedHandler h = new dataModifiedHandler(Panel_OnDataModified);
            // PlacePanel makes only HPLCControl and UPLCControl, so anything else is taken as a
            // UPLCControl.
            if (pump is HPLCControl)
                ((HPLCControl)pump).OnDataModified = h;
            else
                ((UPLCControl)pump).OnDataModified = h;
        }

        private void Panel_OnDataModified(object sender, EventArgs e)
        {
            IsModified = true;
            // Panel edits can change the column volume, so the table gets the new one.
            if (fromPump != null)
                InputGradient.ColumnVolume = fromPump.ColumnVolume;
        }

        private void InputGradient_OnDataModified(object sender, EventArgs e)
        {
            IsModified = true;
            // Segment cells are recomputed only while compensation is shown.
            if (EnableGradientCompensation)
                UpdateInputSegments();
        }

        /// <summary>
        /// Puts the rows in place of the table's; the new ones go in before the old ones go out,
        /// since the bound grid misses a row added to an emptied table.
        /// </summary>
        private void SetGradientRows(List<object[]> rows)
        {
            DataTable t = InputGradient.GradientDataSet.Tables["GradientRow"];
            // Example: a table of 3 rows given 1 new row grows to 4, then three removals at index
            // 0 leave only the new row.
            int old = t.Rows.Count;
            foreach (object[] r in rows)
                t.Rows.Add(r);
            for (int i = 0; i < old; i++)
                t.Rows.RemoveAt(0);
        }

        /// <summary>
        /// An isocratic method is the table's initial row, with the retention factor.
        /// </summary>
        private void SetMethod(bool gradient)
        {
            // The retention factor box shows only for an isocratic method.
            lbl_k.Visible = ctb_k.Visible = !gradient;
            // The table loses its new row first: under Mono the bound grid with a new row misses
            // the row that ResetGradient adds to the emptied table.
            InputGradient.GradientMode = gradient;
            // An isocratic method drops all gradient rows back to the initial one.
            if (!gradient)
                InputGradient.ResetGradient();
            // Null checks, since the method can change before a panel has been placed.
            if (fromPump != null) fromPump.GradientMode = gradient;
            if (toPump != null) toPump.GradientMode = gradient;
            IsModified = true;
        }

        private void ShowCompensation()
        {
            mi_GradientCompensation.Checked = EnableGradientCompensation;
            // The three compensation columns show only while compensation is on.
            InputGradient.Columns["DwellVolumes"].Visible = EnableGradientCompensation;
            InputGradient.Columns["Slope"].Visible = EnableGradientCompensation;
            InputGradient.Columns["Compensate"].Visible = EnableGradientCompensation;
            if (EnableGradientCompensation)
                UpdateInputSegments();
        }

        private void UpdateInputSegments()
        {
            // Starts at the second row, since each segment ends on a row and begins on the one
            // before; the empty new row has no values to read.
            for (int i = 1; i < InputGradient.Rows.Count; i++)
                if (!InputGradient.Rows[i].IsNewRow)
                    CalculateSegment(InputGradient, fromPump, InputGradient.Rows[i - 1], InputGradient.Rows[i], true);
        }

        #endregion Modes and panels

        #region Pressure

        /// <summary>
        /// The output system's pressure limit in bar; the UPLC panel hands it over in the units shown.
        /// </summary>
        public double MaxPressure
        {
            // Example in psi: the panel hands over 15000, stored as 15000 / factor, and
            // ShowPressureUnits multiplies by the factor to show 15000 again.
            get { return maxPressure; }
            set { maxPressure = value / _PressureFactor; }
        }

        public double MaxFlowRate
        {
            get
            {
                // Reads calc.OutputColumn, so it follows the column last copied in by
                // LoadVariables. Example: 250 mm gives 5.0; 350 mm, above 300, gives 300.
                if (OutputUPLC)
                    return UPLCMaxFlowRate;
                return calc.OutputColumn.LengthMM > MaxAnalyticalColumnLength ? PrepMaxFlowRate : HPLCMaxFlowRate;
            }
        }

        /// <summary>
        /// The envelope keeps the full pressure up to the maximum flow.
        /// </summary>
        public double LoMaxPressure
        {
            // No pressure derating: the low-flow limit equals the full limit.
            get { return MaxPressure; }
        }

        public double LoMaxFlowRate
        {
            get { return MaxFlowRate; }
        }

        public string UPLCTarget
        {
            get
            {
                UPLCControl u = toPump as UPLCControl;
                // Falls back to the pump style's text for an HPLC output panel or when no
                // instrument was found.
                return (u != null && u.uplcPumpType != null) ? u.uplcPumpType.id : outputPumpStyle.ToString();
            }
        }

        private void SetPressureUnits(Calculations.PressureUnit pu)
        {
            // Its PressureChanged event shows the new units
            calc.PressureUnits = pu;
        }

        private void Calculations_PressureChanged(object sender, EventArgs e)
        {
            // Fired on any unit change, also when SetDefaults or OpenFile set calc.PressureUnits.
            ShowPressureUnits();
        }

        private void MainForm_Disposed(object sender, EventArgs e)
        {
            // A new delegate for the same method and target removes the one added in the
            // constructor.
            Calculations.PressureChanged -= new EventHandler(Calculations_PressureChanged);
        }

        private void ShowPressureUnits()
        {
            Calculations.PressureUnit pu = calc.PressureUnits;
            // The factor and text are kept on the form for the MaxPressure setter and other
            // readers.
            _PressureFactor = Calculations.PressureFactor(pu);
            PressureUnits = _PressureUnits = Calculations.PressureUnitsText(pu);
            mi_bar.Checked = (pu == Calculations.PressureUnit.bar);
            mi_kPa.Checked = (pu == Calculations.PressureUnit.kPa);
            mi_psi.Checked = (pu == Calculations.PressureUnit.psi);
            UPLCControl u = toPump as UPLCControl;
            if (u != null)
            {
                double psi = Calculations.PressureFactor(Calculations.PressureUnit.psi);
                u.PressureUnits = PressureUnits;
                // Each psi bound goes to the base unit, then to the shown unit: 5000 and 15000 psi
                // appear as 5000 and 15000 when psi is chosen.
                u.SetPressureToolTip(UPLCMinPressurePsi / psi * _PressureFactor, UPLCMaxPressurePsi / psi * _PressureFactor);
                u.MaxPressure = maxPressure * _PressureFactor;
            }
        }

        #endregion Pressure

        #region Solvents

        public static string LocalSolventName(string solventId)
        {
            // Resource key is the id with a prefix, so each id in the solvent arrays needs its own
            // resource string.
            return Resources.GetString("solvent_" + solventId);
        }

        private ComboBox[] InputSolventBoxes
        {
            // A new array on every read, ordered A to D like CompositionColumns.
            get { return new ComboBox[] { cb_SolventA, cb_SolventB, cb_SolventC, cb_SolventD }; }
        }

        private ComboBox[] OutputSolventBoxes
        {
            get { return new ComboBox[] { cb_OutSolventA, cb_OutSolventB, cb_OutSolventC, cb_OutSolventD }; }
        }

        private List<string> InputSolvents
        {
            get { return SelectedSolvents(InputSolventBoxes, InputSolventIds, inputPumpStyle); }
        }

        public List<string> OutputSolvents
        {
            get { return SelectedSolvents(OutputSolventBoxes, OutputSolventIds, outputPumpStyle); }
        }

        /// <summary>
        /// The solvent of each line the pump uses: A and B, or A to D.
        /// </summary>
        private static List<string> SelectedSolvents(ComboBox[] boxes, string[] ids, PumpStyle pump)
        {
            List<string> l = new List<string>();
            // A binary pump reports lines A and B only.
            int lines = pump.IsBinary ? 2 : 4;
            for (int i = 0; i < lines; i++)
                l.Add(ids[Math.Max(0, boxes[i].SelectedIndex)]);
            return l;
        }

        /// <summary>
        /// The composition column of the first input line that holds the solvent; a solvent on no
        /// line reads from a line that the pump does not use, which holds 0.
        /// </summary>
        private string SolventColumn(string solventId)
        {
            List<string> lines = InputSolvents;
            // The first line holding the solvent wins when two lines hold it.
            int i = lines.IndexOf(solventId);
            if (i < 0)
                i = (lines.Count < CompositionColumns.Length) ? lines.Count : CompositionColumns.Length - 1;
            return CompositionColumns[i];
        }

        public string idAqueous { get { return SolventColumn("Aqueous"); } }
        public string idAcetonitrile { get { return SolventColumn("Acetonitrile"); } }
        public string idMethanol { get { return SolventColumn("Methanol"); } }
        public string idOther { get { return SolventColumn("Other"); } }

        private void SetInputSolvents()
        {
            InputGradient.outputSolvents = InputSolvents;
        }

        public string AcetonitrilePercent
        {
            // Formatted to one decimal with the program's numeric format.
            get { return calc.InputSolvent.SolventAcetonitrile.CompositionPercentage.ToString("0.0", DallenorResources.NumericFormat); }
        }

        public string MethanolPercent
        {
            get { return calc.InputSolvent.SolventMethanol.CompositionPercentage.ToString("0.0", DallenorResources.NumericFormat); }
        }

        public string MWRange
        {
            // The combo's text; the parsers below read it as an invariant number and throw on
            // anything else.
            get { return cb_MW.Text; }
        }

        #endregion Solvents

        #region Calculation

        /// <summary>
        /// Puts the composition of the table's initial row into the calculation; the organic
        /// shares come off the aqueous solvent.
        /// </summary>
        public void ReadSolvents()
        {
            // Commits a cell still being edited, so the initial row read next is current.
            InputGradient.EndEdit();
            GradientEntry initial = new GradientEntry(this, InputGradient, 0, fromPump);
            // A new composition each time discards what an earlier calculation left in
            // calc.InputSolvent.
            SolventComposition sc = new SolventComposition();
            sc.ChangeComposition(sc.SolventAcetonitrile.Name, initial.CompAce);
            sc.ChangeComposition(sc.SolventMethanol.Name, initial.CompMeth);
            calc.InputSolvent = sc;
        }

        /// <summary>
        /// A gradient entry for each row of the input table but its empty new row; the solvents
        /// are read first, since the last calculation left its time-averaged shares in them.
        /// </summary>
        public void ReadGradient()
        {
            // Solvents first, from the initial row, then the table's rows replace the
            // calculation's entries.
            ReadSolvents();
            calc.InputGradient.Entries.Clear();
            for (int i = 0; i < InputGradient.Rows.Count; i++)
                if (!InputGradient.Rows[i].IsNewRow)
                    calc.InputGradient.Entries.Add(new GradientEntry(this, InputGradient, i, fromPump));
        }

        /// <summary>
        /// Copies the window's entries into the calculation; false when one cannot be used.
        /// </summary>
        public bool LoadVariables()
        {
            try
            {
                // A molecular weight that is no number throws and ends in false.
                double mw = double.Parse(MWRange, NumberFormatInfo.InvariantInfo);
                // Columns go to the calculation in cm
                calc.InputColumn = new ColumnDefinition(fromPump.ColumnLength / 10, fromPump.ColumnDiameter / 10, fromPump.ParticleSize / 10000, mw);
                // Length and diameter go from mm to cm, particle size from micrometres to cm: 2.1
                // mm gives 0.21, 1.7 gives 0.00017.
                calc.OutputColumn = new ColumnDefinition(toPump.ColumnLength / 10, toPump.ColumnDiameter / 10, toPump.ParticleSize / 10000, mw);
                // The panels hold uL, the calculation mL
                calc.InputInjectionVolume = fromPump.InjectionVolume / 1000;
                calc.InputSolvent.Temperature = ctb_Temperature.Value;
                calc.Input_k = ctb_k.Value;
                // Flow of the initial row; an empty cell fails the cast and ends in false.
                calc.InputFlowRate = (double)InputGradient["Flow", 0].Value;
                // Any zero or negative dimension, or zero flow, refuses the calculation.
                return calc.InputColumn.Length > 0 && calc.InputColumn.ID > 0 && calc.InputColumn.ParticleSize > 0
                    && calc.OutputColumn.Length > 0 && calc.OutputColumn.ID > 0 && calc.OutputColumn.ParticleSize > 0
                    && calc.InputFlowRate > 0;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Fills the row's column volumes, dwell volumes, slope and, when asked, compensation cells
        /// from the segment that ends on it.
        /// </summary>
        public void CalculateSegment(GradientGridView grid, IColumnParameters pump, DataGridViewRow previousRow, DataGridViewRow row, bool updateCompensate)
        {
            List<string> solvents = grid.outputSolvents;
            GradientEntry ge = new GradientEntry();
            ge.FlowRate = (double)row.Cells["Flow"].Value;
            // Example: previous row at time 0 with 40 % organic, this row at 10 with 90 % gives a
            // 10 unit segment rising by 50.
            ge.SegmentDuration = (double)row.Cells["Time"].Value - (double)previousRow.Cells["Time"].Value;
            ge.SegmentDeltaPercentOrganic = Organic(row, solvents) - Organic(previousRow, solvents);
            // Column and dwell volumes come from the panel passed in, so input and output grids
            // each use their own.
            ge.CalculateSegment(pump.ColumnVolume, pump.DwellVolume);
            row.Cells["ColumnVolumes"].Value = ge.ColumnVolumes;
            row.Cells["DwellVolumes"].Value = ge.DwellVolumes;
            row.Cells["Slope"].Value = ge.SegmentSlope;
            // Compensate is overwritten only when asked; UpdateInputSegments asks.
            if (updateCompensate)
                row.Cells["Compensate"].Value = ge.CompensateSegment;
        }

        private static double Organic(DataGridViewRow row, List<string> solvents)
        {
            double organic = 0;
            // Only Acetonitrile, Methanol and Organic lines count; Aqueous and Other do not.
            // Example: lines Aqueous and Acetonitrile with B at 40 give 40.
            for (int i = 0; i < solvents.Count && i < CompositionColumns.Length; i++)
                if (solvents[i] == "Acetonitrile" || solvents[i] == "Methanol" || solvents[i] == "Organic")
                    organic += (double)row.Cells[CompositionColumns[i]].Value;
            return organic;
        }

        /// <summary>
        /// Every UPLC column of the column data, for the sample's molecular weight.
        /// </summary>
        public List<ColumnDefinition> AvailableColumns
        {
            get
            {
                double mw = double.Parse(MWRange, NumberFormatInfo.InvariantInfo);
                List<ColumnDefinition> columns = new List<ColumnDefinition>();
                // Every length, diameter and particle size combination: 3 lengths, 2 diameters and
                // 2 sizes give 12 columns, converted to cm as in LoadVariables.
                foreach (DataRow l in ds_ColumnInformation.Tables["UPLCColumnLengths"].Rows)
                    foreach (DataRow d in ds_ColumnInformation.Tables["UPLCColumnDiameters"].Rows)
                        foreach (DataRow p in ds_ColumnInformation.Tables["UPLCParticleSize"].Rows)
                            columns.Add(new ColumnDefinition((double)l["Value"] / 10, (double)d["Value"] / 10, (double)p["Value"] / 10000, mw));
                return columns;
            }
        }

        public ColumnDefinition FindUPLCColumn(IColumnParameters pump)
        {
            // Matched through ColumnDefinition.Equals; null when no table column equals the output
            // panel's.
            ColumnDefinition wanted = new ColumnDefinition(pump.ColumnLength / 10, pump.ColumnDiameter / 10, pump.ParticleSize / 10000,
                double.Parse(MWRange, NumberFormatInfo.InvariantInfo));
            foreach (ColumnDefinition c in AvailableColumns)
                if (c.Equals(wanted))
                    return c;
            return null;
        }

        public void AddAllOtherMatchingParticleSize(List<ColumnDefinition> list, IColumnParameters pump)
        {
            // Exact double comparison of particle sizes; columns already in the list are not added
            // twice.
            double particle = pump.ParticleSize / 10000;
            foreach (ColumnDefinition c in AvailableColumns)
                if (c.ParticleSize == particle && !list.Contains(c))
                    list.Add(c);
        }

        private void btn_Calculate_Click(object sender, EventArgs e)
        {
            // Only visible boxes are validated, matching HasRefusedEntry.
            ValidateChildren(ValidationConstraints.Visible);
            if (HasRefusedEntry(this))
            {
                new CalculatorDialog(Resources.GetString("msg_CalculationFailed")).ShowDialog(this);
                return;
            }
            SelectedColumns.Clear();
            // An output column outside the UPLC tables adds nothing, and the calculation still
            // runs.
            ColumnDefinition column = FindUPLCColumn(toPump);
            if (column != null)
                SelectedColumns.Add(column);
            if (DisplayAdditionalOptimizedColumns)
                AddAllOtherMatchingParticleSize(SelectedColumns, toPump);

            Form results;
            bool ok;
            if (GradientMethod)
            {
                GradientResultsForm g = new GradientResultsForm(this);
                g.gradResults.ResultsName = DocumentName;
                // The results window runs its calculation before it is shown.
                ok = g.RunCalculations();
                results = g;
            }
            else
            {
                IsocraticResultsForm i = new IsocraticResultsForm(this);
                i.isoResults.ResultsName = DocumentName;
                ok = i.RunCalculations();
                results = i;
            }
            // A failed calculation disposes the window and shows the message.
            if (!ok)
            {
                ResultsForm = null;
                results.Dispose();
                new CalculatorDialog(Resources.GetString("msg_CalculationFailed")).ShowDialog(this);
                return;
            }
            if (ResultsFormSize != Size.Empty)
                results.Size = ResultsFormSize;
            // The main window takes no input while the results window is open.
            Enabled = false;
            results.Show();
        }

        /// <summary>
        /// Whether a box shown in the control holds an entry that it refused and emptied.
        /// </summary>
        private static bool HasRefusedEntry(Control parent)
        {
            // Recurses only into visible controls, so boxes inside a hidden container are never
            // checked.
            foreach (Control c in parent.Controls)
                if (c.Visible && ((c is CalculatorTextBox && ((CalculatorTextBox)c).HasError) || HasRefusedEntry(c)))
                    return true;
            return false;
        }

        #endregion Calculation

        #region Documents

        private string DocumentName
        {
            // Only the file's name, without folder, for titles and result names.
            get { return fileName == null ? Resources.GetString("filename_Untitled") : Path.GetFileName(fileName); }
        }

        private void ShowTitle()
        {
            Text = string.Format("{0} - {1}", Resources.GetString("ApplicationTitle"), DocumentName);
        }

        /// <summary>
        /// The window's defaults: HPLC binary input, UPLC binary output, isocratic.
        /// </summary>
        private void SetDefaults()
        {
            // The radio and pump events place the panels and the method
            calc.PressureUnits = Calculations.PressureUnit.psi;
            // The pump combos are set before the radios, so the mode events read the binary
            // choice.
            cb_InputPump.SelectedIndex = 0;
            cb_OutputPump.SelectedIndex = 0;
            // If a radio is already checked no event fires and the panels stay, so their values
            // are reset explicitly below.
            rb_InputHPLC.Checked = true;
            rb_OutputUPLC.Checked = true;
            rb_Isocratic.Checked = true;
            fromPump.SetFromXml(null);
            // Same default injection volume as a newly placed input panel.
            fromPump.InjectionVolume = 10;
            toPump.SetFromXml(null);
            ctb_Temperature.Value = 30;
            cb_MW.SelectedIndex = 2;
            ctb_k.Value = 5;
            for (int i = 0; i < 4; i++)
            {
                // Input lines A to D get Aqueous, Acetonitrile, Methanol and Other.
                InputSolventBoxes[i].SelectedIndex = Math.Min(i, InputSolventIds.Length - 1);
                // Output lines A to C match the input; D gets index 4, Other, skipping Organic.
                OutputSolventBoxes[i].SelectedIndex = i == 3 ? 4 : i;
            }
            List<object[]> rows = new List<object[]>();
            // One row, in the table's column order and MaxColumns long, replaces the whole table.
            rows.Add(new object[GradientGridView.MaxColumns] { 0.00, 1.00, 60.00, 40.00, 0.00, 0.00, 0.00, 6, 0.00, 0.00, false });
            SetGradientRows(rows);
            EnableGradientCompensation = false;
            ShowCompensation();
            ShowPressureUnits();
            // Last, since the events above set IsModified; this clears it.
            SetDocument(null);
        }

        /// <summary>
        /// The window now holds the named file (null for a new method), unchanged.
        /// </summary>
        private void SetDocument(string name)
        {
            fileName = name;
            // A new method is not added to the recent files.
            if (name != null)
                AddRecentFile(name);
            ShowTitle();
            // Cleared last, after everything that may set it.
            IsModified = false;
        }

        /// <summary>
        /// Asks to save unsaved changes; false when the user cancels.
        /// </summary>
        private bool SaveChangesAllowed()
        {
            if (!IsModified)
                return true;
            SaveChangesDialog d = new SaveChangesDialog();
            d.ShowDialog(this);
            switch (d.result)
            {
                case SaveChangesDialog.dialogResult.save:
                    // The outcome of the save decides: a cancelled or failed save stops the
                    // caller.
                    return Save(false);
                case SaveChangesDialog.dialogResult.nosave:
                    return true;
                default:
                    // Cancel or a closed dialog stops the caller.
                    return false;
            }
        }

        private bool Save(bool askName)
        {
            string name = fileName;
            // An untitled document always asks for a name.
            if (askName || name == null)
            {
                saveFileDialog1.FileName = DocumentName;
                // Cancelling returns false, which keeps the window open or the current method in
                // place.
                if (saveFileDialog1.ShowDialog(this) != DialogResult.OK)
                    return false;
                name = saveFileDialog1.FileName;
            }
            if (!SaveFile(name))
            {
                MessageBox.Show(this, string.Format(Resources.GetString("msg_FileNotSaved"), name), Resources.GetString("ApplicationTitle"),
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Writes the window's settings, the two column panels and the gradient rows.
        /// </summary>
        public bool SaveFile(string name)
        {
            try
            {
                XmlWriterSettings ws = new XmlWriterSettings();
                ws.Indent = true;
                // Creating the writer replaces an existing file.
                using (XmlWriter w = XmlWriter.Create(name, ws))
                {
                    w.WriteStartElement("Method");
                    w.WriteStartElement("Settings");
                    w.WriteElementString("InputSystem", CalcInputMode.ToString());
                    w.WriteElementString("InputPump", inputPumpStyle.IsBinary ? "Binary" : "Quaternary");
                    w.WriteElementString("OutputSystem", CalcOutputMode.ToString());
                    w.WriteElementString("OutputPump", outputPumpStyle.IsBinary ? "Binary" : "Quaternary");
                    w.WriteElementString("Gradient", GradientMethod ? "true" : "false");
                    w.WriteElementString("Temperature", ctb_Temperature.InvariantText);
                    w.WriteElementString("MW", MWRange);
                    w.WriteElementString("k", ctb_k.InvariantText);
                    w.WriteElementString("PressureUnits", calc.PressureUnits.ToString());
                    // Round-trip format in invariant culture, so opening restores the exact double
                    // in the base unit.
                    w.WriteElementString("MaxPressure", maxPressure.ToString("R", NumberFormatInfo.InvariantInfo));
                    w.WriteElementString("GradientCompensation", EnableGradientCompensation ? "true" : "false");
                    // All four lines are written even for a binary pump; opening reads each name's
                    // elements in order.
                    for (int i = 0; i < 4; i++)
                    {
                        w.WriteElementString("InputSolvent", InputSolventIds[Math.Max(0, InputSolventBoxes[i].SelectedIndex)]);
                        w.WriteElementString("OutputSolvent", OutputSolventIds[Math.Max(0, OutputSolventBoxes[i].SelectedIndex)]);
                    }
                    w.WriteEndElement();
                    w.WriteStartElement("Input");
                    // A panel that cannot write ends with false; the document name and modified
                    // state stay as they were.
                    if (!fromPump.WriteToXml(w)) return false;
                    w.WriteEndElement();
                    w.WriteStartElement("Output");
                    if (!toPump.WriteToXml(w)) return false;
                    w.WriteEndElement();
                    w.WriteStartElement("Table");
                    foreach (DataRow r in InputGradient.GradientDataSet.Tables["GradientRow"].Rows)
                    {
                        // A deleted row's values cannot be read, so it is skipped.
                        if (r.RowState == DataRowState.Deleted) continue;
                        w.WriteStartElement("Row");
                        for (int c = 0; c < GradientGridView.MaxColumns; c++)
                            w.WriteElementString(r.Table.Columns[c].ColumnName, Convert.ToString(r[c], NumberFormatInfo.InvariantInfo));
                        w.WriteEndElement();
                    }
                    w.WriteEndElement();
                    w.WriteEndElement();
                }
            }
            catch (Exception ex)
            {
                TraceLog.WriteException(ex);
                return false;
            }
            // Only after the writer is closed does the window take the new name.
            SetDocument(name);
            return true;
        }

        /// <summary>
        /// Reads a saved method back into the window; a file that is not one leaves the window as it was.
        /// </summary>
        public bool OpenFile(string name)
        {
            XmlDocument doc = new XmlDocument();
            // No external resources are resolved while loading.
            doc.XmlResolver = null;
            try
            {
                doc.Load(name);
                XmlNode settings = doc.SelectSingleNode("/Method/Settings");
                XmlNode input = doc.SelectSingleNode("/Method/Input/*");
                XmlNode output = doc.SelectSingleNode("/Method/Output/*");
                XmlNode table = doc.SelectSingleNode("/Method/Table");
                // A file without these is no method; it is refused before the window changes
                if (settings == null || input == null || output == null || table == null)
                    throw new XmlException(name + " holds no method");
                // Settings are parsed into locals first, so a bad system name throws before any
                // radio changes; a missing element throws as a null access.
                CalculatorInputMode im = (CalculatorInputMode)Enum.Parse(typeof(CalculatorInputMode), settings["InputSystem"].InnerText);
                CalculatorOutputMode om = (CalculatorOutputMode)Enum.Parse(typeof(CalculatorOutputMode), settings["OutputSystem"].InnerText);
                bool inQuaternary = settings["InputPump"].InnerText == "Quaternary";
                bool outQuaternary = settings["OutputPump"].InnerText == "Quaternary";
                bool gradient = bool.Parse(settings["Gradient"].InnerText);
                calc.PressureUnits = (Calculations.PressureUnit)Enum.Parse(typeof(Calculations.PressureUnit), settings["PressureUnits"].InnerText);

                // Their events place the panels and the method, as a user's choice does
                rb_Gradient.Checked = gradient;
                rb_Isocratic.Checked = !gradient;
                cb_InputPump.SelectedIndex = inQuaternary ? 1 : 0;
                cb_OutputPump.SelectedIndex = outQuaternary ? 1 : 0;
                // Both radios of a pair are set; the handlers ignore the one becoming unchecked.
                rb_InputHPLC.Checked = im == CalculatorInputMode.fromHPLC;
                rb_InputUPLC.Checked = im == CalculatorInputMode.fromUPLC;
                rb_OutputHPLC.Checked = om == CalculatorOutputMode.toHPLC;
                rb_OutputUPLC.Checked = om == CalculatorOutputMode.toUPLC;
                rb_OutputScale.Checked = om == CalculatorOutputMode.toScale;
                // Panel values are read only after their panels are placed.
                fromPump.SetFromXml(input);
                toPump.SetFromXml(output);
                // Read after the panels, since placing a new output panel resets the limit.
                maxPressure = double.Parse(settings["MaxPressure"].InnerText, NumberFormatInfo.InvariantInfo);

                ctb_Temperature.InvariantText = settings["Temperature"].InnerText;
                // A value not in the list gives -1, leaving no selection.
                cb_MW.SelectedIndex = cb_MW.FindStringExact(settings["MW"].InnerText);
                ctb_k.InvariantText = settings["k"].InnerText;
                XmlNodeList ins = settings.SelectNodes("InputSolvent"), outs = settings.SelectNodes("OutputSolvent");
                for (int i = 0; i < 4 && i < ins.Count && i < outs.Count; i++)
                {
                    // An unknown id gives -1, which SelectedSolvents then reads as the first id.
                    InputSolventBoxes[i].SelectedIndex = Array.IndexOf(InputSolventIds, ins[i].InnerText);
                    OutputSolventBoxes[i].SelectedIndex = Array.IndexOf(OutputSolventIds, outs[i].InnerText);
                }

                DataColumnCollection columns = InputGradient.GradientDataSet.Tables["GradientRow"].Columns;
                List<object[]> rows = new List<object[]>();
                foreach (XmlNode r in table.SelectNodes("Row"))
                {
                    object[] values = new object[columns.Count];
                    for (int c = 0; c < columns.Count; c++)
                        values[c] = Convert.ChangeType(r[columns[c].ColumnName].InnerText, columns[c].DataType, NumberFormatInfo.InvariantInfo);
                    rows.Add(values);
                }
                SetGradientRows(rows);
                EnableGradientCompensation = bool.Parse(settings["GradientCompensation"].InnerText);
                ShowCompensation();
                // Pushes the limit just read to a UPLC output panel.
                ShowPressureUnits();
            }
            catch (Exception ex)
            {
                TraceLog.WriteException(ex);
                MessageBox.Show(this, string.Format(Resources.GetString("msg_FileNotOpened"), name), Resources.GetString("ApplicationTitle"),
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            // Reached only on success, which also adds the file to the recent list.
            SetDocument(name);
            return true;
        }

        public void OpenMRUFile(string fileName)
        {
            // The user may cancel at the save prompt, leaving the current method.
            if (SaveChangesAllowed())
                OpenFile(fileName);
        }

        private string RecentFilesPath
        {
            get { return Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Dallenor"), "RecentFiles.txt"); }
        }

        private void LoadRecentFiles()
        {
            try
            {
                // A missing or unreadable file leaves the list empty; errors are only logged.
                if (File.Exists(RecentFilesPath))
                    recentFiles = new List<string>(File.ReadAllLines(RecentFilesPath));
            }
            catch (Exception ex)
            {
                TraceLog.WriteException(ex);
            }
            ShowRecentFiles();
        }

        private void AddRecentFile(string name)
        {
            // Full paths, so the same file reached by two relative names shows once.
            name = Path.GetFullPath(name);
            recentFiles.Remove(name);
            // The newest file goes first; a reopened one moves up.
            recentFiles.Insert(0, name);
            if (recentFiles.Count > MaxRecentFiles)
                recentFiles.RemoveRange(MaxRecentFiles, recentFiles.Count - MaxRecentFiles);
            try
            {
                // Creates the folder on first use; an existing folder is left alone.
                Directory.CreateDirectory(Path.GetDirectoryName(RecentFilesPath));
                File.WriteAllLines(RecentFilesPath, recentFiles.ToArray());
            }
            catch (Exception ex)
            {
                TraceLog.WriteException(ex);
            }
            ShowRecentFiles();
        }

        private void ShowRecentFiles()
        {
            // Removes everything between sep_Recent and mi_Exit, the old entries and their
            // separator, so mi_Exit must follow sep_Recent in the menu.
            while (mi_File.DropDownItems[mi_File.DropDownItems.IndexOf(sep_Recent) + 1] != mi_Exit)
                mi_File.DropDownItems.RemoveAt(mi_File.DropDownItems.IndexOf(sep_Recent) + 1);
            int index = mi_File.DropDownItems.IndexOf(mi_Exit);
            for (int i = 0; i < recentFiles.Count; i++)
            {
                // The ampersand makes the number the access key: two files show as 1 and 2, then a
                // separator, then Exit.
                ToolStripMenuItem item = new ToolStripMenuItem(string.Format("&{0} {1}", i + 1, recentFiles[i]));
                item.Tag = recentFiles[i];
                item.Click += new EventHandler(mi_Recent_Click);
                mi_File.DropDownItems.Insert(index++, item);
            }
            if (recentFiles.Count > 0)
                mi_File.DropDownItems.Insert(index, new ToolStripSeparator());
        }

        private void mi_Recent_Click(object sender, EventArgs e)
        {
            // The Tag holds the full path set in ShowRecentFiles.
            OpenMRUFile((string)((ToolStripMenuItem)sender).Tag);
        }

        #endregion Documents

        #region Window events

        private void mi_New_Click(object sender, EventArgs e)
        {
            if (SaveChangesAllowed())
                SetDefaults();
        }

        private void mi_Open_Click(object sender, EventArgs e)
        {
            if (SaveChangesAllowed() && openFileDialog1.ShowDialog(this) == DialogResult.OK)
                OpenFile(openFileDialog1.FileName);
        }

        private void mi_Save_Click(object sender, EventArgs e)
        {
            Save(false);
        }

        private void mi_SaveAs_Click(object sender, EventArgs e)
        {
            Save(true);
        }

        private void mi_Exit_Click(object sender, EventArgs e)
        {
            // Closing raises FormClosing, which asks about unsaved changes.
            Close();
        }

        /// <summary>
        /// Under Mono a window that is enabled again has no keyboard focus, and a click on its
        /// active control does not give it back: the active control takes it again.
        /// </summary>
        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            if (Enabled && ActiveControl != null)
                ActiveControl.Focus();
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancelling or a failed save keeps the window open.
            e.Cancel = !SaveChangesAllowed();
        }

        private void mi_bar_Click(object sender, EventArgs e)
        {
            SetPressureUnits(Calculations.PressureUnit.bar);
        }

        private void mi_kPa_Click(object sender, EventArgs e)
        {
            SetPressureUnits(Calculations.PressureUnit.kPa);
        }

        private void mi_psi_Click(object sender, EventArgs e)
        {
            SetPressureUnits(Calculations.PressureUnit.psi);
        }

        private void mi_GradientCompensation_Click(object sender, EventArgs e)
        {
            // The table columns follow the new setting, and the choice is saved with the method.
            EnableGradientCompensation = !EnableGradientCompensation;
            ShowCompensation();
            IsModified = true;
        }

        private void InputMode_Changed(object sender, EventArgs e)
        {
            // Each radio pair raises two events; only the newly checked radio acts, and nothing
            // runs before calc exists.
            if (calc == null || !((RadioButton)sender).Checked) return;
            SetInputMode(rb_InputUPLC.Checked ? CalculatorInputMode.fromUPLC : CalculatorInputMode.fromHPLC, cb_InputPump.SelectedIndex == 1);
            IsModified = true;
        }

        private void OutputMode_Changed(object sender, EventArgs e)
        {
            if (calc == null || !((RadioButton)sender).Checked) return;
            // Third radio: toScale keeps the HPLC panel under its own title.
            SetOutputMode(rb_OutputUPLC.Checked ? CalculatorOutputMode.toUPLC
                : rb_OutputScale.Checked ? CalculatorOutputMode.toScale : CalculatorOutputMode.toHPLC, cb_OutputPump.SelectedIndex == 1);
            IsModified = true;
        }

        private void InputPump_Changed(object sender, EventArgs e)
        {
            if (calc == null) return;
            // Keeps the system and changes only the pump style, so the panel of the same kind
            // stays.
            SetInputMode(CalcInputMode, cb_InputPump.SelectedIndex == 1);
            IsModified = true;
        }

        private void OutputPump_Changed(object sender, EventArgs e)
        {
            if (calc == null) return;
            SetOutputMode(CalcOutputMode, cb_OutputPump.SelectedIndex == 1);
            IsModified = true;
        }

        private void Method_Changed(object sender, EventArgs e)
        {
            // SetMethod marks the document modified itself.
            if (calc == null || !((RadioButton)sender).Checked) return;
            SetMethod(rb_Gradient.Checked);
        }

        private void InputSolvent_Changed(object sender, EventArgs e)
        {
            // The table's solvent list changes, which changes which lines count as organic.
            SetInputSolvents();
            IsModified = true;
        }

        private void Entry_Changed(object sender, EventArgs e)
        {
            IsModified = true;
        }

        #endregion Window events
    }
}
