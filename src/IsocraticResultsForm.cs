/*
 * Shows the results of an isocratic method transfer and lets the user explore them.
 * RunCalculations asks mf.calc for one set of parameters per candidate column and stores them in
 * the lists of isoResults. OnLoad and SetupListView then turn those lists into grouped,
 * owner-drawn rows of clv_Results, filtered by mf.SelectedColumns. Selecting a row rebuilds
 * ggv_Results as a two-row isocratic gradient. The flow button adds recalculated custom-flow rows,
 * and the print button walks every row into a PrintFormatter document. RunCalculations must run
 * before the form loads, because OnLoad only displays what the lists already hold.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Talrelor.DALLENOR.Printing;

namespace Talrelor.DALLENOR
{
    public partial class IsocraticResultsForm : Form
    {
        #region Members

        /// <summary>
        /// Container disposed by the designer's Dispose; clv_Results_MouseUp also adds each context
        /// menu it creates, so those menus are disposed with the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Result lists filled by RunCalculations and read by SetupListView; its ResultsName
        /// appears in the window title set in OnLoad.
        /// </summary>
        public IsocraticResults isoResults = null;
        private ConsoleListView clv_resultcopy = new ConsoleListView();
        /// <summary>
        /// Candidate columns for the UPLC branch of RunCalculations; the constructor replaces this
        /// empty list with mf.AvailableColumns when a MainForm is given.
        /// </summary>
        private List<ColumnDefinition> columns = new List<ColumnDefinition>();
        /// <summary>
        /// Placeholder text for a zero or non-positive value in a result cell.
        /// </summary>
        private string nullString = "-----";
        private ListViewGroup lastSelectedGroup = null;
        /// <summary>
        /// Owning main form; only the constructor tests it for null, and every other handler
        /// dereferences it, so loading, calculating and printing need a non-null MainForm.
        /// </summary>
        private MainForm mf;
        #endregion

        /// <summary>
        /// Holds one list per result category. In UPLC output each list gets one entry per
        /// candidate column, in the same order as the columns. In HPLC output only three lists are
        /// filled, with a single entry each.
        /// </summary>
        public class IsocraticResults
        {
            private MainForm mf;
            /// <summary>
            /// Default name comes from the "filename_Untitled" resource until a caller sets
            /// ResultsName.
            /// </summary>
            private string _ResultsName = Resources.GetString("filename_Untitled");
            /// <summary>
            /// Receives exactly one entry, mf.calc.O, on each successful RunCalculations.
            /// </summary>
            public List<CalcSysParams> InitialParams = new List<CalcSysParams>();
            public List<CalcSysParams> ScaledParamsWithPart = new List<CalcSysParams>();
            public List<CalcSysParams> ScaledParamsWithoutPart = new List<CalcSysParams>();
            public List<CalcSysParams> MaxParams = new List<CalcSysParams>();
            public List<CalcSysParams> EqualParams = new List<CalcSysParams>();
            public List<CalcSysParams> ShortParams = new List<CalcSysParams>();

            #region Constructors
            public IsocraticResults() { }
            public IsocraticResults(MainForm _mf) { mf = _mf; }
            #endregion

            #region Properties

            public string ResultsName
            {
                get { return _ResultsName; }
                set { _ResultsName = value; }
            }

            #endregion
        }

        /// <summary>
        /// InitializeComponent must run first, since every later step reads or writes
        /// designer-created controls.
        /// </summary>
        public IsocraticResultsForm(MainForm _mf)
        {
            InitializeComponent();

            mf = _mf;
            if (mf != null)
            {
                // The "more columns" checkbox mirrors the main form's setting and is shown only
                // when the output pump is UPLC.
                showMoreColumns.Checked = mf.DisplayAdditionalOptimizedColumns;
                showMoreColumns.Visible = mf.outputPumpStyle.IsUPLC;
                isoResults = new IsocraticResults(mf);
                columns = mf.AvailableColumns;
                // Sets the solvent headers and the visibility of the C/D columns in the gradient
                // grid before any table is shown.
                SetGradientSolvents();
            }
            else
                isoResults = new IsocraticResults();

            // These three grid columns stay hidden, although setTable still writes dwell and slope
            // values into their data.
            ggv_Results.Columns["DwellVolumes"].Visible = false;
            ggv_Results.Columns["Slope"].Visible = false;
            ggv_Results.Columns["Compensate"].Visible = false;

            // Shown by AddECItem in place of a pressure that exceeds the scaled maximum.
            limitWarning = Resources.GetString("limit_Exceeded");

            // The hidden-text labels act as the localized source of the list headers; column 0
            // (ch_Dummy) keeps its resource text. The same labels are reused as row captions when
            // printing.
            clv_Results.Columns[1].Text = columnLabel.Text;
            clv_Results.Columns[2].Text = runTimeLabel.Text;
            clv_Results.Columns[3].Text = platesLabel.Text;
            clv_Results.Columns[4].Text = flowRateLabel.Text;
            clv_Results.Columns[5].Text = pressureLabel.Text;
            clv_Results.Columns[6].Text = injectionVolumeLabel.Text;
            // Registers this form with the main form; FormClosed sets the reference back to null.
            if (mf != null)
                mf.ResultsForm = this;
        }

        /// <summary>
        /// returns true if the calculation was successfull.
        /// if the calculation throws an exception returns false.
        /// </summary>
        /// <param name="calc"></param>
        public bool RunCalculations(Calculations calc) { return RunCalculations(); }
        /// <summary>
        /// A false return from InitializeISOVariables exits before the lists are cleared, so the
        /// previous results stay intact. Any exception thrown later returns false and can leave the
        /// lists partly filled.
        /// </summary>
        public bool RunCalculations()
        {
            try
            {
                if (!mf.calc.InitializeISOVariables())
                    return false;
                // Each call starts the result lists afresh.
                isoResults.InitialParams.Clear();
                isoResults.ScaledParamsWithPart.Clear();
                isoResults.ScaledParamsWithoutPart.Clear();
                isoResults.MaxParams.Clear();
                isoResults.EqualParams.Clear();
                isoResults.ShortParams.Clear();
                isoResults.InitialParams.Add(mf.calc.O);

                // UPLC output runs five calculations per candidate column, so with three columns
                // each of the five lists holds three entries at matching indexes.
                if (mf.OutputUPLC)
                {
                    foreach (ColumnDefinition c in columns)
                    {
                        isoResults.MaxParams.Add(mf.calc.MaximumPlatesCondition(c));
                        isoResults.ScaledParamsWithPart.Add(mf.calc.ScaledIsoCalc(c, Calculations.SystemType.UPLC));
                        isoResults.ScaledParamsWithoutPart.Add(mf.calc.ScaledIsoCalc(c, Calculations.SystemType.HPLC));
                        isoResults.EqualParams.Add(mf.calc.EqualPlatesCondition(c));
                        isoResults.ShortParams.Add(mf.calc.ShortestAnalysisTime(c));
                    }

                    // Each group's Tag references the list whose entries its rows are built from.
                    clv_Results.Groups["lvg_SU"].Tag = isoResults.ScaledParamsWithPart;
                    clv_Results.Groups["lvg_SH"].Tag = isoResults.ScaledParamsWithoutPart;
                    clv_Results.Groups["lvg_ME"].Tag = isoResults.MaxParams;
                    clv_Results.Groups["lvg_EE"].Tag = isoResults.EqualParams;
                    clv_Results.Groups["lvg_SA"].Tag = isoResults.ShortParams;
                }
                else
                {
                    // HPLC output computes only for mf.calc.OutputColumn; MaxParams and
                    // ShortParams stay empty. The optimized checkbox is disabled for this case in
                    // the Load handler.
                    ColumnDefinition c = mf.calc.OutputColumn;
                    isoResults.ScaledParamsWithPart.Add(mf.calc.ScaledIsoCalc(c, Calculations.SystemType.UPLC));
                    clv_Results.Groups["lvg_SU"].Tag = isoResults.ScaledParamsWithPart;
                    isoResults.ScaledParamsWithoutPart.Add(mf.calc.ScaledIsoCalc(c, Calculations.SystemType.HPLC));
                    clv_Results.Groups["lvg_SH"].Tag = isoResults.ScaledParamsWithoutPart;
                    isoResults.EqualParams.Add(mf.calc.EqualPlatesCondition(c));
                    clv_Results.Groups["lvg_EE"].Tag = isoResults.EqualParams;
                }

                // Pressure text depends on the current unit, so the label is rebuilt on every run.
                // List column 5 is refreshed to match, and printing reuses the same label.
                pressureLabel.Text = string.Format(
                    Resources.GetString("lbl_Pressure"),
                    Calculations.PressureUnitsText(mf.calc.PressureUnits));
                clv_Results.Columns[5].Text = pressureLabel.Text;
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// SetupListView runs before base.OnLoad. The Load handler, which base.OnLoad raises,
        /// therefore sets the group headers after the rows already exist.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            this.Text = string.Format(Resources.GetString("Label_IsocraticResults"), isoResults.ResultsName);
            SetupListView();
            base.OnLoad(e);
            MaximizeBox = false;

            int total = 0;
            for (int i = 0; i < clv_Results.Items.Count; i++)
                total += clv_Results.Items[i].Bounds.Height;

            // See CCSR 95:00313.  Because the height of the results form is a fixed parameter set
            // in the designer, the text at the bottom of the results form could get cut off.
            // Using MaximumSize allows the form to resize based on the contents in the listview
            MaximumSize = new Size(Width, 1000);
            // See CCSR 95:00425, set the MinimumSize here so the user can still resize the form
            MinimumSize = Size;
        }

        /// <summary>
        /// Rebuilds every row from isoResults on load, on the optimized toggle and on the
        /// more-columns click. Rows added by ModifyFlow are not stored in isoResults, so a rebuild
        /// drops them; rows removed through the context menu come back.
        /// </summary>
        private void SetupListView()
        {
            clv_Results.Items.Clear();

            // The initial row is built from mf.calc.O directly, so the list always has exactly one
            // row in lvg_Initial.
            AddNormalItem(mf.calc.O, clv_Results.Groups["lvg_Initial"]);//initial HPLC conditions
            AddNormalItems(isoResults.ScaledParamsWithPart, clv_Results.Groups["lvg_SU"]);//scaled isocratic with particle
            AddNormalItems(isoResults.ScaledParamsWithoutPart, clv_Results.Groups["lvg_SH"]);//scaled isocratic without particle
            // Optimized groups are added only while the checkbox is checked, in the order equal
            // plates, maximum plates, shortest time.
            if (showOptimizedBtn.Checked)
            {
                AddECItems(isoResults.EqualParams);
                AddMPItems(isoResults.MaxParams);
                AddSAItems(isoResults.ShortParams);
            }

            // More than one row means at least one result beyond the initial row. Index 1 is the
            // first row added after it, normally the first scaled-with-particle row. Calling the
            // handler directly fills the gradient grid for that row.
            if (clv_Results.Items.Count > 1)
            {
                clv_Results.HideSelection = true;
                clv_Results.RedrawItems(0, clv_Results.Items.Count - 1, false);
                clv_Results.Items[1].Selected = true;
                clv_Results_SelectedIndexChanged(null, null);
            }
            else
            {
                // With only the initial row there is nothing to show in the grid, copy or
                // recalculate.
                flowButton.Enabled = false;
                this.gradientIcon.Visible = false;
                this.copyButton.Enabled = false;
            }

            // Each column is sized to its header text, not to its cell contents.
            for (int i = 0; i < clv_Results.Columns.Count; i++)
                clv_Results.AutoResizeColumn(i, ColumnHeaderAutoResizeStyle.HeaderSize);
        }

        /// <summary>
        /// Toggling the optimized checkbox rebuilds the list; the results are not recalculated.
        /// </summary>
        private void showOptimizedBtn_Click(object sender, EventArgs e)
        {
            SetupListView();
        }

        /// <summary>
        /// Format a value for the results table with proper precision
        /// </summary>
        /// <param name="lvi">List view item in which to add a the subitem to</param>
        /// <param name="value">0 - off scale, less than 0 or NaN - invalid value, else the display text is shown</param>
        private void AddSubItem(ListViewItem lvi, double value, string display)
        {
            String naN = Resources.GetString("Not_A_Number");

            // Callers pass 1 as the value for the name cell so it always shows. Example: RunTime 0
            // gives "-----", RunTime -2.1 gives the Not_A_Number text, and RunTime 3.456 with
            // "{0:0.00}" gives "3.46".
            if (value == 0) 
            { //assume all 0's are off scale high or low
                lvi.SubItems.Add(nullString);
            }
            else if (value < 0 || double.IsNaN(value))//negative or nan means N/A
            {
                lvi.SubItems.Add(naN);
            }
            else
            {
                lvi.SubItems.Add(display);
            }
        }
        /// <summary>
        /// Same rules as the plain overload, except the given font and the item's colours apply to
        /// valid and NaN cells; a zero cell is added without them.
        /// </summary>
        private void AddSubItem(ListViewItem lvi, double value, string display, Font f)
        {
            String naN = Resources.GetString("Not_A_Number");

            if (value == 0)
            { //assume all 0's are off scale high or low
                lvi.SubItems.Add(nullString);
            }
            else if (value < 0 || double.IsNaN(value))//negative or nan means N/A
            {
                lvi.SubItems.Add(naN, lvi.ForeColor, lvi.BackColor, f);
            }
            else
            {
                lvi.SubItems.Add(display, lvi.ForeColor, lvi.BackColor, f);
            }
        }

        private void AddMPItems(List<CalcSysParams> sp)
        {
            // First pass: the largest plate count among the selected columns. Second pass: every
            // selected column, plus unselected ones that beat that maximum when
            // DisplayAdditionalOptimizedColumns is set. With no selected column, maxp stays 0 and
            // any positive plate count qualifies.
            double maxp = 0.0;
            foreach (CalcSysParams csp in sp)
            {
                if (mf.SelectedColumns.Contains(csp.Column))
                {   // first find the largest
                    if (csp.Plates > maxp) maxp = csp.Plates;
                }
            }
            // Example: selected columns with 8000 and 12000 plates give maxp 12000. When
            // DisplayAdditionalOptimizedColumns is set, an unselected column with 15000 plates is
            // listed and one with 10000 is not.
            foreach (CalcSysParams csp in sp)
            {
                if (mf.SelectedColumns.Contains(csp.Column))
                {
                    AddMPItem(csp);
                }
                else if (mf.DisplayAdditionalOptimizedColumns && csp.Plates > maxp)
                {
                    AddMPItem(csp);
                }
            }
        }

        /// <summary>
        /// Builds one row of the maximum-plates group. The plate count is bold because it is the
        /// quantity this group maximizes.
        /// </summary>
        private void AddMPItem(CalcSysParams s)
        {
            ListViewItem lvi = new ListViewItem(clv_Results.Groups["lvg_ME"]);
            // The row name, built from length, diameter and particle size, is both the item's Name
            // and its first visible cell. setTable uses it in the grid caption.
            lvi.Name = string.Format(Resources.GetString("Options_ColumnDefString"),
                s.Column.LengthMM, s.Column.DiameterMM, s.Column.ParticleSizeUM);
            lvi.UseItemStyleForSubItems = false;
            AddSubItem(lvi, 1, lvi.Name);
            AddSubItem(lvi, s.RunTime, string.Format("{0:0.00}", s.RunTime));
            AddSubItem(lvi, s.Plates, string.Format("{0:0}", s.Plates), new Font(lvi.Font, FontStyle.Bold));
            // The interpolated string builds the format itself. For example, a FlowPrecision of 3
            // gives "{0:N3}", so a flow of 0.6 shows as "0.600".
            AddSubItem(lvi, s.FlowRate, string.Format($"{{0:N{mf.toPump.FlowPrecision}}}", s.FlowRate));
            // Pressure is stored in one unit and converted by PressureFactor for display.
            // Injection volume is multiplied by 1000, so 0.0025 shows as "2.5".
            AddSubItem(lvi, s.Pressure, string.Format("{0:0}", s.Pressure * Calculations.PressureFactor(mf.calc.PressureUnits)));
            AddSubItem(lvi, s.InjectionVolume, string.Format("{0:0.0}", s.InjectionVolume * 1000));
            lvi.Tag = s;
            clv_Results.Items.Add(lvi);
        }
        private void AddSAItems(List<CalcSysParams> sp)
        {
            // The starting value of 1000000 means that, with no selected column, any run time
            // below it counts as shorter when DisplayAdditionalOptimizedColumns is set.
            double minrt = 1000000;
            foreach (CalcSysParams csp in sp)
            {
                if (mf.SelectedColumns.Contains(csp.Column))
                {   // first find the shortest
                    if (csp.RunTime < minrt) minrt = csp.RunTime;
                }
            }
            // Example: selected run times 3.2 and 4.5 give minrt 3.2. An unselected column at 2.8
            // is added only when additional columns are enabled.
            foreach (CalcSysParams csp in sp)
            {
                if (mf.SelectedColumns.Contains(csp.Column))
                {
                    AddSAItem(csp);
                }
                else if (mf.DisplayAdditionalOptimizedColumns && csp.RunTime < minrt)
                {
                    AddSAItem(csp);
                }
            }
        }
        /// <summary>
        /// Builds one row of the shortest-analysis group; the run time is bold because it is the
        /// quantity this group minimizes.
        /// </summary>
        private void AddSAItem(CalcSysParams s)
        {
            ListViewItem lvi = new ListViewItem(clv_Results.Groups["lvg_SA"]);
            lvi.Name = string.Format(Resources.GetString("Options_ColumnDefString"),
                s.Column.LengthMM, s.Column.DiameterMM, s.Column.ParticleSizeUM);
            lvi.UseItemStyleForSubItems = false;
            AddSubItem(lvi, 1, lvi.Name);
            AddSubItem(lvi, s.RunTime, string.Format("{0:0.00}", s.RunTime), new Font(lvi.Font, FontStyle.Bold));
            AddSubItem(lvi, s.Plates, string.Format("{0:0}", s.Plates));
            AddSubItem(lvi, s.FlowRate, string.Format($"{{0:N{mf.toPump.FlowPrecision}}}", s.FlowRate));
            AddSubItem(lvi, s.Pressure, string.Format("{0:0}", s.Pressure * Calculations.PressureFactor(mf.calc.PressureUnits)));
            AddSubItem(lvi, s.InjectionVolume, string.Format("{0:0.0}", s.InjectionVolume * 1000));
            lvi.Tag = s;
            clv_Results.Items.Add(lvi);
        }

        /// <summary>
        /// Unlike the plate and time groups, equal-plate rows never add unselected columns.
        /// </summary>
        private void AddECItems(List<CalcSysParams> sp)
        {
            foreach (CalcSysParams csp in sp)
            {
                if (mf.SelectedColumns.Contains(csp.Column))
                    AddECItem(csp);
            }
        }
        /// <summary>
        /// Formats its cells directly instead of through AddSubItem, so every non-positive value,
        /// negative ones included, shows "-----" rather than the Not_A_Number text.
        /// </summary>
        private void AddECItem(CalcSysParams s)
        {
            ListViewItem lvi = new ListViewItem(clv_Results.Groups["lvg_EE"]);
            lvi.UseItemStyleForSubItems = false;
            string name = string.Format(Resources.GetString("Options_ColumnDefString"),
                s.Column.LengthMM, s.Column.DiameterMM,
                s.Column.ParticleSizeUM);
            lvi.Name = name;
            lvi.SubItems.Add(name);
            if (s.RunTime <= 0) lvi.SubItems.Add(nullString);
            else lvi.SubItems.Add(string.Format("{0:0.00}", s.RunTime));
            if (s.Plates <= 0) lvi.SubItems.Add(nullString);
            else lvi.SubItems.Add(string.Format("{0:0}", s.Plates));
            if (s.FlowRate <= 0) lvi.SubItems.Add(nullString);
            else lvi.SubItems.Add(string.Format($"{{0:N{mf.toPump.FlowPrecision}}}", s.FlowRate));
            // The limit check compares the raw pressure with GetScaledMaxPressure for this row's
            // flow, before the unit conversion applied for display.
            if (s.Pressure <= 0) lvi.SubItems.Add(nullString);
            else if (s.Pressure > mf.calc.GetScaledMaxPressure(s.FlowRate))
                lvi.SubItems.Add(limitWarning);
            else lvi.SubItems.Add(string.Format("{0:0}", s.Pressure * Calculations.PressureFactor(mf.calc.PressureUnits)));
            if (s.InjectionVolume <= 0) lvi.SubItems.Add(nullString);
            else lvi.SubItems.Add(string.Format("{0:0.0}", s.InjectionVolume * 1000));
            lvi.Tag = s;
            clv_Results.Items.Add(lvi);
        }

        /// <summary>
        /// HPLC output lists every entry; otherwise only entries whose column is in
        /// mf.SelectedColumns appear.
        /// </summary>
        private void AddNormalItems(List<CalcSysParams> sp, ListViewGroup lvg)
        {
            foreach (CalcSysParams csp in sp)
            {
                if (mf.OutputHPLC || mf.SelectedColumns.Contains(csp.Column))
                    AddNormalItem(csp, lvg);
            }
        }

        /// <summary>
        /// Shared row builder for the initial, scaled and custom-flow groups; the group comes from
        /// the caller.
        /// </summary>
        private void AddNormalItem(CalcSysParams s, ListViewGroup lvg)
        {
            ListViewItem lvi = new ListViewItem(lvg);
            lvi.Name = string.Format(Resources.GetString("Options_ColumnDefString"),
                s.Column.LengthMM, s.Column.DiameterMM, s.Column.ParticleSizeUM);
            lvi.UseItemStyleForSubItems = false;
            AddSubItem(lvi, 1, lvi.Name);
            AddSubItem(lvi, s.RunTime, string.Format("{0:0.00}", s.RunTime));
            AddSubItem(lvi, s.Plates, string.Format("{0:0}", s.Plates));
            AddSubItem(lvi, s.FlowRate, string.Format($"{{0:N{mf.toPump.FlowPrecision}}}", s.FlowRate));
            AddSubItem(lvi, s.Pressure, string.Format("{0:0}", s.Pressure * Calculations.PressureFactor(mf.calc.PressureUnits)));
            AddSubItem(lvi, s.InjectionVolume, string.Format("{0:0.0}", s.InjectionVolume * 1000));
            lvi.Tag = s;
            // An invalid row switches to the item style, so every cell takes the red fore colour.
            // The draw handlers also render it specially.
            if (s.Invalid)
            {
                lvi.ForeColor = Color.Red;
                lvi.UseItemStyleForSubItems = true;
            }
            else
                lvi.UseItemStyleForSubItems = false;
            clv_Results.Items.Add(lvi);
        }

        private void clv_Results_MouseUp(object sender, MouseEventArgs e)
        {
            // A right click on a result row offers its removal.
            ListViewItem lvi = clv_Results.GetItemAt(e.X, e.Y);
            // Only right clicks on a result row open the menu; the initial row can't be removed.
            if (e.Button != MouseButtons.Right || lvi == null || lvi.Group.Name == "lvg_Initial")
                return;
            lvi.Selected = true;
            ContextMenuStrip menu = new ContextMenuStrip();
            // Adding the menu to components ties its disposal to the form.
            components.Add(menu);
            // The entry is disabled on a group's last row, so every group keeps at least one row.
            menu.Items.Add(Resources.GetString("mnu_RemoveColumn"), null, mi_RemoveColumn_Click).Enabled = lvi.Group.Items.Count > 1;
            menu.Show(clv_Results, e.Location);
        }

        private void tsmi_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Repeats the more-than-one-row check because the selection can change while the menu is
        /// open.
        /// </summary>
        private void mi_RemoveColumn_Click(object sender, EventArgs e)
        {
            if (clv_Results.SelectedItems.Count > 0 && clv_Results.SelectedItems[0].Group.Items.Count > 1)
                clv_Results.Items.Remove(clv_Results.SelectedItems[0]);
        }

        /// <summary>
        /// Builds the printout in this order: title, sample and solvent settings, input and output
        /// system headers, then one block per list row. For UPLC output it adds the target system
        /// and maximum pressure, using the integer resource format for psi. The fonts are disposed
        /// whether or not the user prints.
        /// </summary>
        private void btn_IsoPrintResults_Click(object sender, EventArgs e)
        {
            PrintFormatter pd = new PrintFormatter(Resources.GetString("ApplicationTitle"));
            Font resultsTitleFont = new Font("Arial", 12, FontStyle.Bold);
            Font preText = new Font("Arial", 11, FontStyle.Italic);
            Font preTextHeader = new Font("Arial", 9, FontStyle.Underline);
            float spacing = 15;

            pd.AddText(Text, resultsTitleFont, spacing);
            pd.AddText(string.Format(Resources.GetString("print_MWofSample"),
                mf.MWRange), preText);
            pd.AddText(string.Format(Resources.GetString("print_Temperature"),
                mf.calc.InputSolvent.Temperature), preText);
            pd.AddText(string.Format(Resources.GetString("print_RetentionFactor"),
                mf.calc.Input_k), preText);

            string headerFormat = Resources.GetString("Mode_TitleFrom");
            if(mf.inputPumpStyle.IsHPLC)
                headerFormat = string.Format(headerFormat, Resources.GetString("print_HPLCHeader"));
            else
                headerFormat = string.Format(headerFormat, Resources.GetString("print_UPLCHeader"));
            pd.AddText(spacing, headerFormat, preTextHeader);
            pd.AddText(string.Format(Resources.GetString("print_ColumnParticleSize"),
                mf.calc.InputColumn.ParticleSizeUM), preText);

            headerFormat = Resources.GetString("Mode_TitleTo");
            if (mf.outputPumpStyle.IsUPLC)
            {
                pd.AddText(spacing, string.Format(headerFormat, Resources.GetString("print_UPLCHeader")), preTextHeader);
                pd.AddText(string.Format(Resources.GetString("print_TargetSystem"), mf.UPLCTarget), preText);
                double pres = mf.MaxPressure * Calculations.PressureFactor(mf.calc.PressureUnits);
                if(mf.PressureUnits == "psi")
                    pd.AddText(string.Format(Resources.GetString("print_MaxPressureInt"), pres, mf.PressureUnits), preText);
                else
                    pd.AddText(string.Format(Resources.GetString("print_MaxPressure"), pres, mf.PressureUnits), preText);
            }
            else
            {
                pd.AddText(spacing, string.Format(headerFormat, Resources.GetString("print_HPLCHeader")), preTextHeader);
            }
            pd.AddText(string.Format(Resources.GetString("print_ColumnParticleSize"), mf.calc.OutputColumn.ParticleSizeUM), preText);

            pd.AddText(spacing, Resources.GetString("print_OrganicMix"), preTextHeader);
            pd.AddText(string.Format(Resources.GetString("print_Acetonitrile"), mf.AcetonitrilePercent), preText);
            pd.AddText(string.Format(Resources.GetString("print_Methanol"), mf.MethanolPercent), preText, spacing);

            for (int i = 0; i < clv_Results.Items.Count; i++)
            {
                ListViewItem lvi = clv_Results.Items[i];

                pd.AddText(lvi.Group.Header, resultsTitleFont);

                // The initial row's name is printed only when an input gradient exists; other rows
                // are printed only with a positive flow. Every row's Tag is a CalcSysParams, the
                // initial row's being mf.calc.O.
                if (clv_Results.Items[i].Group.Name == "lvg_Initial" && mf.InputGradient.Rows.Count > 0)
                    pd.AddText(lvi.SubItems[1].Text, preText);
                else if (((CalcSysParams)clv_Results.Items[i].Tag).FlowRate > 0)
                {
                    pd.AddText(lvi.SubItems[1].Text, preText);
                }

                // A row has one empty first cell, the name cell and five values, so Count - 2 = 5.
                // This gives a 5×2 table with captions in column 0 and values in column 1.
                Array data = Array.CreateInstance(typeof(string), lvi.SubItems.Count - 2, 2);
                int col = 0;
                data.SetValue(runTimeLabel.Text, col++, 0);
                data.SetValue(platesLabel.Text, col++, 0);
                data.SetValue(flowRateLabel.Text, col++, 0);
                data.SetValue(pressureLabel.Text, col++, 0);
                data.SetValue(injectionVolumeLabel.Text, col++, 0);
                col = 0;
                for (int j = 2; j < lvi.SubItems.Count; j++)
                {
                    ListViewItem.ListViewSubItem lvsi = lvi.SubItems[j];
                    data.SetValue(lvsi.Text, col++, 1);
                }
                pd.AddTable(data);

                if (clv_Results.Items[i].Group.Name == "lvg_Initial" && mf.InputGradient.Rows.Count > 0)
                    AddGradientPrint(pd, mf.InputGradient, mf.inputPumpStyle.IsBinary, true);
                else if (((CalcSysParams)clv_Results.Items[i].Tag).FlowRate > 0)
                {
                    // Selecting only this row raises SelectedIndexChanged, which rebuilds
                    // ggv_Results for it before AddGradientPrint reads the grid. The last printed
                    // row stays selected afterwards.
                    for (int j = 0; j < clv_Results.Items.Count; j++)
                        clv_Results.Items[j].Selected = j == i;
                    AddGradientPrint(pd, ggv_Results, mf.outputPumpStyle.IsBinary, false);
                }
            }

            PrintDialog printDialog = new PrintDialog();
            DialogResult result = printDialog.ShowDialog();
            if (result == DialogResult.OK)
            {
                pd.PrinterSettings = printDialog.PrinterSettings;
                pd.Print();
            }
            resultsTitleFont.Dispose();
            preText.Dispose();
            preTextHeader.Dispose();
        }

        /// <summary>
        /// Copies grid columns 0 through CVColumn into a table whose row 0 holds the headers and
        /// whose rows 1..n hold the cells. Binary pumps drop the C and D composition columns; other
        /// pumps drop the curve column.
        /// </summary>
        private void AddGradientPrint(PrintFormatter doc, GradientGridView ggv, bool isBinary, bool isInput)
        {
            int numCols = GradientGridView.CVColumn + 1;
            int printCols = numCols;
            if(isBinary)
                printCols -= 2; 

            Array data = Array.CreateInstance(typeof(string), printCols, ggv.Rows.Count + 1);

            int dataCol = 0;
            for (int col = 0; col < numCols; col++)
            {
                if (isBinary && (col == GradientGridView.CompCColumn || col == GradientGridView.CompDColumn))
                    continue;
                if (!isBinary && col == GradientGridView.CurveColumn)
                    continue;
                string data0 = ggv.Columns[col].HeaderText;
                // Header texts such as "%A \n (x)" from SetGradientSolvents become "%A\n(x)"; an
                // escaped backslash-n is turned into a real line break as well.
                data0 = data0.Replace(" \\n ", "\n");
                data0 = data0.Replace(" \n ", "\n");
                data0 = data0.Replace("\\n", "\n");
                
                data.SetValue(data0, dataCol++, 0);
            }

            for (int i = 0; i < ggv.Rows.Count; i++)
            {
                dataCol = 0;
                for (int j = 0; j < numCols; j++)
                {
                    if (isBinary && (j == GradientGridView.CompCColumn || j == GradientGridView.CompDColumn))
                        continue;
                    if (!isBinary && j == GradientGridView.CurveColumn)
                        continue;
                    DataGridViewCell dgvc = ggv.Rows[i].Cells[j];
                    // A null cell is skipped without advancing dataCol, so the next value in that
                    // row takes its slot.
                    if (dgvc.Value != null)
                        data.SetValue(dgvc.FormattedValue, dataCol++, i + 1);
                }
            }

            doc.AddTable(data);
        }

        /// <summary>
        /// Undoes the registration made in the constructor and re-enables the main form.
        /// </summary>
        private void IsocraticResultsForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            mf.ResultsForm = null;
            mf.Enabled = true;
            mf.BringToFront();
        }

        private void IsocraticResultsForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stores the size while the form still exists, for the main form to reuse.
            mf.ResultsFormSize = this.Size;
        }

        private void IsocraticResultsForm_Activated(object sender, EventArgs e)
        {
            mf.BringToFront();
        }

        private void IsocraticResultsForm_Load(object sender, EventArgs e)
        {
            // Optimized groups exist only for UPLC output, as RunCalculations fills them only
            // there.
            showOptimizedBtn.Enabled = mf.OutputUPLC;
            gradientCaption.Text = string.Format(Resources.GetString("lbl_OutputInitialConditions"), mf.OutputUPLC ? "UPLC" : "HPLC");

            #region Results Table
            // Group headers name the input and output systems, so they are set on every load
            // instead of in the designer.
            string inputSys = mf.CalcInputMode == MainForm.CalculatorInputMode.fromHPLC ? "HPLC" : "UPLC";
            string outputSys = mf.OutputHPLC ? "HPLC" : "UPLC";
            clv_Results.Groups["lvg_Initial"].Header = string.Format(Resources.GetString("Result_Initial"), inputSys);
            clv_Results.Groups["lvg_SU"].Header = string.Format(Resources.GetString("Result_IsocraticSU"), outputSys);
            clv_Results.Groups["lvg_SH"].Header = string.Format(Resources.GetString("Result_IsocraticSH"), outputSys);
            clv_Results.Groups["lvg_EE"].Header = string.Format(Resources.GetString("Result_IsocraticEE"), outputSys);
            clv_Results.Groups["lvg_SA"].Header = string.Format(Resources.GetString("Result_IsocraticSA"), outputSys);
            clv_Results.Groups["lvg_ME"].Header = string.Format(Resources.GetString("Result_IsocraticME"), outputSys);
            clv_Results.Groups["lvg_CustomFlow"].Header = string.Format(Resources.GetString("Result_GradientCF"), outputSys);
            #endregion Results Table
        }

        /// <summary>
        /// Shows the gradient grid for a single selected result row. A negative flow rate counts as
        /// no result, and the grid and copy button are hidden.
        /// </summary>
        private void clv_Results_SelectedIndexChanged(object sender, EventArgs e)
        {
            CalcSysParams gp = null;

            flowButton.Enabled = false;
            ListViewItem lvi = null;
            if (clv_Results.SelectedItems.Count == 1 && clv_Results.SelectedItems[0].Group != null)
            {
                // Only scaled-with-particle rows can be recalculated at a custom flow.
                flowButton.Enabled = (clv_Results.SelectedItems[0].Group.Name == "lvg_SU");
                if (clv_Results.SelectedItems[0].Group.Name == "lvg_Initial")
                {
                    // Clearing the selection raises this handler again with nothing selected,
                    // which hides the grid, so the initial row never stays selected.
                    clv_Results.SelectedItems.Clear();
                    gp = null;
                }
                else
                {
                    lvi = clv_Results.SelectedItems[0];
                    gp = (CalcSysParams)lvi.Tag;
                    if (gp.FlowRate < 0) gp = null;
                }
            }

            if (gp != null)
            {
                gradientCaption.Visible = true;
                cl_GradientLabel.Visible = true;
                ggv_Results.Visible = true;
                // setTable reads the group header and name from the selected item, so it relies on
                // the selection still being present.
                setTable(ggv_Results, (CalcSysParams)clv_Results.SelectedItems[0].Tag);
                copyButton.Enabled = true;
            }
            else
            {
                gradientCaption.Visible = false;
                cl_GradientLabel.Visible = false;
                ggv_Results.Visible = false;
                copyButton.Enabled = false;
            }

            // force repaint of selectedItems
            if (lvi != null)
            {
                CalcSysParams s = lvi.Tag as CalcSysParams;
                if (s != null && s.Invalid)
                {
                    // Invalid rows get their gray selection from the owner-draw handlers, so the
                    // whole list is redrawn to show it at once.
                    clv_Results.HideSelection = true;
                    clv_Results.RedrawItems(0, clv_Results.Items.Count - 1, false);
                }
            }
            ggv_Results.ResizeColumns();
        }

        /// <summary>
        /// Maps a gradient channel letter to the output solvent at the same position ('A' is index
        /// 0) and returns that solvent's percentage from the input composition. Example: aqueous
        /// 60, methanol 30, acetonitrile 0 give "Organic" 30 and "Other" 10. An unknown name or a
        /// letter beyond the list gives 0.
        /// </summary>
        private double GetMappedIsocraticComposition(char solvent)
        {
            List<String> outputSolvents = mf.OutputSolvents;
            int solventIndex = solvent - 'A';

            if (solventIndex >= 0 && solventIndex < outputSolvents.Count)
            {
                string s = outputSolvents[solventIndex];
                if (s == "Methanol") return mf.calc.InputSolvent.SolventMethanol.CompositionPercentage;
                else if (s == "Acetonitrile") return mf.calc.InputSolvent.SolventAcetonitrile.CompositionPercentage;
                else if (s == "Aqueous") return mf.calc.InputSolvent.DefaultSolvent.CompositionPercentage;
                else if (s == "Organic") return mf.calc.InputSolvent.SolventMethanol.CompositionPercentage + mf.calc.InputSolvent.SolventAcetonitrile.CompositionPercentage;
                else if (s == "Other")
                {
                    return 100.0 - mf.calc.InputSolvent.DefaultSolvent.CompositionPercentage - mf.calc.InputSolvent.SolventMethanol.CompositionPercentage - mf.calc.InputSolvent.SolventAcetonitrile.CompositionPercentage;
                }
            }
            return 0;
        }

        private void setTable(GradientGridView ggv, CalcSysParams gp)
        {
            // Detaching the data source first keeps the grid from reacting while the bound table
            // is cleared and refilled.
            ggv_Results.DataSource = null;
            ggv_Results.outputSolvents = mf.OutputSolvents;
            cl_GradientLabel.Text = string.Format(Resources.GetString("UPLCGradient_Title"), clv_Results.SelectedItems[0].Group.Header, clv_Results.SelectedItems[0].Name);
            ggv_Results.isReadOnly = false;
            DataTable dt = ggv_Results.GradientDataSet.Tables["GradientRow"];
            dt.Clear();
            // A zero flow leaves the table empty and unbound even though the grid is visible.
            if(gp.FlowRate > 0.0)
            {
                // Both rows hold the same composition, at time 0 and at the run time; an isocratic
                // run is shown as a flat two-point gradient with curve 6.
                object[] nr = new object[GradientGridView.MaxColumns];
                nr[GradientGridView.TimeColumn] = 0;
                nr[GradientGridView.FlowColumn] = gp.FlowRate;
                nr[GradientGridView.CompAColumn] = GetMappedIsocraticComposition('A');
                nr[GradientGridView.CompBColumn] = GetMappedIsocraticComposition('B');
                nr[GradientGridView.CompCColumn] = GetMappedIsocraticComposition('C');
                nr[GradientGridView.CompDColumn] = GetMappedIsocraticComposition('D');
                nr[GradientGridView.CVColumn] = 0;
                nr[GradientGridView.CurveColumn] = 6;
                nr[GradientGridView.DwellColumn] = 0;
                nr[GradientGridView.SlopeColumn] = 0;
                nr[GradientGridView.CompGrColumn] = true;
                dt.Rows.Add(nr);

                nr = new object[GradientGridView.MaxColumns];
                nr[GradientGridView.TimeColumn] = gp.RunTime;
                nr[GradientGridView.FlowColumn] = gp.FlowRate;
                nr[GradientGridView.CompAColumn] = GetMappedIsocraticComposition('A');
                nr[GradientGridView.CompBColumn] = GetMappedIsocraticComposition('B');
                nr[GradientGridView.CompCColumn] = GetMappedIsocraticComposition('C');
                nr[GradientGridView.CompDColumn] = GetMappedIsocraticComposition('D');
                // Column volumes at the end equal flow × run time / V0. Example: 0.5 × 4 / 0.4 =
                // 5.
                nr[GradientGridView.CVColumn] = gp.FlowRate * gp.RunTime / gp.Column.V0;
                nr[GradientGridView.CurveColumn] = 6;
                nr[GradientGridView.DwellColumn] = 0;
                nr[GradientGridView.SlopeColumn] = 0;
                nr[GradientGridView.CompGrColumn] = true;
                dt.Rows.Add(nr);
                foreach (DataGridViewCell cell in ggv.SelectedCells)
                    cell.Selected = false;
                // AcceptChanges marks the new rows as unchanged before the grid is bound again.
                dt.AcceptChanges();
            }
            if (dt.Rows.Count > 0)
            {
                ggv_Results.DataSource = ggv_Results.GradientDataSet;
                ggv_Results.DataMember = "GradientRow";
            }
        }

        /// <summary>
        /// Sets the grid's composition headers to the localized names of the output solvents. C and
        /// D are shown only when a third or fourth solvent exists. Any exception, such as a list
        /// with fewer than two solvents, is swallowed, and the remaining headers keep their
        /// designer text.
        /// </summary>
        private void SetGradientSolvents()
        {
            try
            {
                List<string> solvents = mf.OutputSolvents;

                ggv_Results.Columns[GradientGridView.CompCColumn].Visible = solvents.Count > 2;
                ggv_Results.Columns[GradientGridView.CompDColumn].Visible = solvents.Count > 3;

                ggv_Results.Columns[GradientGridView.CompAColumn].HeaderText = string.Format("%A \n ({0})", MainForm.LocalSolventName(solvents[0]));
                ggv_Results.Columns[GradientGridView.CompBColumn].HeaderText = string.Format("%B \n ({0})", MainForm.LocalSolventName(solvents[1]));
                if (ggv_Results.Columns[GradientGridView.CompCColumn].Visible)
                    ggv_Results.Columns[GradientGridView.CompCColumn].HeaderText = string.Format("%C \n ({0})", MainForm.LocalSolventName(solvents[2]));
                if (ggv_Results.Columns[GradientGridView.CompDColumn].Visible)
                    ggv_Results.Columns[GradientGridView.CompDColumn].HeaderText = string.Format("%D \n ({0})", MainForm.LocalSolventName(solvents[3]));
            }
            catch (Exception) { }
        }

        private void flowButton_Click(object sender, EventArgs e)
        {
            if (clv_Results.SelectedItems.Count == 1
                && clv_Results.SelectedItems[0].Index == clv_Results.SelectedItems[0].Index)
            {
                CalcSysParams s = clv_Results.SelectedItems[0].Tag as CalcSysParams;
                // Only a row with a real, non-negative flow can be recalculated.
                if (s != null && s.FlowRate >= 0 && !double.IsNaN(s.FlowRate))
                    ModifyFlow();//item is a sys parameter based row
            }
        }

        private void copyButton_Click(object sender, EventArgs e)
        {
            ggv_Results.CopyTable(true);
        }

        /// <summary>
        /// Pressing on the form background copies the grid and starts a drag of its text, so the
        /// table can be dropped into another program.
        /// </summary>
        private void IsocraticResultsForm_MouseDown(object sender, MouseEventArgs e)
        {
            ggv_Results.CopyTable(false);
            String stringData = (String)ggv_Results.GetClipboardContent().GetData(DataFormats.StringFormat, true);
            if (!String.IsNullOrEmpty(stringData))
            {
                ggv_Results.DoDragDrop(stringData, DragDropEffects.Copy);
            }
        }

        /// <summary>
        /// Recalculates the selected row at a user-chosen flow. The dialog's maximum depends on the
        /// output pump: HPLC uses the prep limit for columns longer than MaxAnalyticalColumnLength
        /// and the analytical limit otherwise.
        /// </summary>
        private void ModifyFlow()
        {
            if (clv_Results.SelectedItems.Count > 0)
            {
                // Works on a copy built with the CalcSysParams constructor rather than on the
                // selected row's Tag.
                CalcSysParams csp = new CalcSysParams((CalcSysParams)clv_Results.SelectedItems[0].Tag);
                FlowChangeDialog fcd = new FlowChangeDialog();
                fcd.Precision = mf.toPump.FlowPrecision;
                if(mf.outputPumpStyle.IsHPLC)
                    fcd.Maximum = (float)(csp.Column.LengthMM > MainForm.MaxAnalyticalColumnLength ? MainForm.PrepMaxFlowRate : MainForm.HPLCMaxFlowRate);
                else
                    fcd.Maximum = (float)MainForm.UPLCMaxFlowRate;
                fcd.SetInitialFlow((float)csp.FlowRate);
                fcd.TopMost = true;
                fcd.ShowDialog();

                float flowResult = fcd.result;
                // Any negative result returns without adding a row.
                if (flowResult < 0)
                {
                    return;
                }

                // A result marked invalid is reported with the pressure message instead of being
                // listed. A valid one is added to the custom-flow group only, not to isoResults.
                CalcSysParams s = mf.calc.ScaledIsoCalc(csp.Column, flowResult);
                if (s.Invalid)
                {
                    string errorMessage = Resources.GetString("msg_PressureTooHigh");
                    CalculatorDialog d = new CalculatorDialog(errorMessage);
                    d.ShowDialog();
                }
                else
                {
                    AddNormalItem(s, clv_Results.Groups["lvg_CustomFlow"]);
                }
            }
        }

        private void IsocraticResultsForm_KeyPress(object sender, KeyPressEventArgs e)
        {
            // KeyPreview, set in the designer, lets the form see Escape even when a child control
            // has focus.
            if (e.KeyChar == (char)Keys.Escape)
                this.Close();
        }

        /// <summary>
        /// DrawListViewItem is called when the OwnerDraw property is true before the
        /// text or icon for the item is drawn, even if FullRowSelect is enabled.If the
        /// mouse is not over the item or the item is not selected, the ItemState property
        /// value for the item is set to None. If the mouse is over the item or the item
        /// is selected, ItemState is set to some combination of Focused and Selected.
        /// The value of this property does not reflect the state of the item.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void clv_Results_DrawItem(object sender, DrawListViewItemEventArgs e)
        {
            // Paints only the selection background: light gray for invalid rows and dark blue
            // otherwise. The text is drawn by DrawSubItem.
            bool selected = (e.State & ListViewItemStates.Selected) != 0;
            if (selected)
            {
                CalcSysParams param = e.Item.Tag as CalcSysParams;
                Brush backgroundBrush = (param != null && param.Invalid) ? Brushes.LightGray : Brushes.DarkBlue;
                e.Graphics.FillRectangle(backgroundBrush, e.Bounds);
            }
        }

        /// <summary>
        /// DrawSubItem is called when the OwnerDraw property is true before the text for
        /// the subitem is drawn, even if FullRowSelect is enabled. Typically, subitems
        /// are drawn in the same state as the parent item; however, ItemState does not
        /// reflect the actual ListViewItemStates settings. If the mouse is not over the
        /// subitem or the item is not selected, the ItemState property value for the
        /// subitem is set to None. If the mouse is over the subitem or the item is
        /// selected, ItemState is set to some combination of Focused and Selected.
        /// </summary>
        private void clv_Results_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            // Unselected cells get the normal background; selected cells keep the fill painted by
            // DrawItem.
            bool selected = (e.ItemState & ListViewItemStates.Selected) != 0;
            if (!selected)
                e.DrawBackground();
            
            CalcSysParams param = e.Item.Tag as CalcSysParams;
            if (param != null && param.Invalid)
            {
                // Invalid rows are drawn by hand in red, shifted by the list's left margin,
                // because default drawing would not keep the red on the selection fill.
                Rectangle rect = e.Bounds;
                rect.X += clv_Results.Margin.Left;
                e.Graphics.DrawString(e.SubItem.Text, clv_Results.Font, Brushes.Red, rect);
            }
            else
            {
                // Navy is set before DrawDefault so the default drawing uses it; set only on a
                // change, since Mono redraws the list on every set.
                if (e.SubItem.ForeColor != Color.Navy)
                    e.SubItem.ForeColor = Color.Navy;
                e.DrawDefault = true;
            }
        }

        /// <summary>
        /// Set once in the constructor from the "limit_Exceeded" resource.
        /// </summary>
        private string limitWarning;

        private void showMoreColumns_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Checking adds the other columns that match the particle size to the selection;
        /// unchecking reduces the selection to a copy of the pump's UPLC column, if one is found.
        /// The list is then rebuilt without recalculating, so only columns already present in
        /// isoResults can appear.
        /// </summary>
        private void showMoreColumns_Click(object sender, EventArgs e)
        {
            if (showMoreColumns.Checked)
            {
                mf.DisplayAdditionalOptimizedColumns = true;
                mf.AddAllOtherMatchingParticleSize(mf.SelectedColumns, mf.toPump);
            }
            else
            {
                mf.DisplayAdditionalOptimizedColumns = false;
                mf.SelectedColumns.Clear();
                ColumnDefinition upc = mf.FindUPLCColumn(mf.toPump);
                if (upc != null)
                    mf.SelectedColumns.Add(new ColumnDefinition(upc));
            }
            SetupListView();
        }

}
}
