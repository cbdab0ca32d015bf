/*
 * A user control that edits UPLC column conditions and serves them as doubles through
 * IColumnParameters. Column length, diameter and particle size come from descending-sorted lookup
 * tables in the main form's dataset. Injection volume, maximum pressure and dwell volume are typed
 * into calculator text boxes. Changes mark the main form modified and push length, diameter and
 * particle size into mainForm.calc.InputColumn while in input mode. They also raise OnDataModified
 * and refresh the L/dp ratio and column volume labels. OutputMode and GradientMode choose which
 * inputs are visible, and visibility decides what the getters return and which XML elements are
 * read and written.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace Talrelor.DALLENOR
{
    /// <summary>
    /// This class represents the column parameters for the UPLC System
    /// </summary>
    public partial class UPLCControl : UserControl, IColumnParameters
    {
        /// <summary>
        /// Flow precision used by FlowPrecision while no pump type has been matched by SetPumpType.
        /// </summary>
        private const int defaultFlowPrecision = 2;
        /// <summary>
        /// Composition precision used by CompPrecision while no pump type has been matched.
        /// </summary>
        private const int defaultCompPrecision = 1;
        /// <summary>
        /// Returned by InstrumentDelay whatever pump type is selected.
        /// </summary>
        private const double defaultUplcInstrumentDelay = 125;

        /// <summary>
        /// Set only by the three-argument constructor; every event handler except maxPressure_Leave
        /// dereferences it directly.
        /// </summary>
        private MainForm mainForm;

        /// <summary>
        /// Catalogue of pump definitions that SetPumpType searches.
        /// </summary>
        private UPLCPumpTypes uplcPumpTypes = new UPLCPumpTypes();

        // Mode flags
        private bool _gradientMode = false;
        /// <summary>
        /// In output mode max pressure is shown instead of injection volume, and no OnDataModified
        /// is raised anywhere in this class.
        /// </summary>
        private bool _outputMode = false;

        // Display data fields
        private System.Data.DataSet ds_ColumnInformation;

        // Secondary tables etc
        private System.Data.DataView dv = null;

        //Pump type reference
        public UPLCPump uplcPumpType = null;

        /// <summary>
        /// Invoked as (this, null) after parameter changes, and only while _outputMode is false.
        /// </summary>
        public dataModifiedHandler OnDataModified;

        #region Constructor

        /// <summary>
        /// Builds the designer layout only; mainForm stays null and the dropdowns have no data
        /// source.
        /// </summary>
        public UPLCControl()
        {
            InitializeComponent();
        }

        public UPLCControl(MainForm mf, Point p, IColumnParameters copyFrom)
            : this()
        {
            Location = p;
            // mainForm must be set before the DataSource assignments below, because binding a list
            // can fire SelectedIndexChanged and those handlers use mainForm.
            mainForm = mf;
            SetToolTips();

            ds_ColumnInformation = mainForm.ds_ColumnInformation;

            // The data source is a whole DataSet, so member paths carry the table name as a
            // prefix; the Displayed column supplies the visible text.
            columnLength.DataSource = SortDescending(ds_ColumnInformation, "UPLCColumnLengths");
            columnLength.DisplayMember = "UPLCColumnLengths.Displayed";

            columnDiameter.DataSource = SortDescending(ds_ColumnInformation, "UPLCColumnDiameters");
            columnDiameter.DisplayMember = "UPLCColumnDiameters.Displayed";

            particleSize.DataSource = SortDescending(ds_ColumnInformation, "UPLCParticleSize");
            particleSize.DisplayMember = "UPLCParticleSize.Displayed";

            // Values are copied only from another UPLCControl; a null or different
            // IColumnParameters leaves the defaults, and the lists must already be bound because
            // the setters select items by value.
            UPLCControl src = copyFrom as UPLCControl;
            if (src != null)
            {
                ColumnLength = src.ColumnLength;
                ColumnDiameter = src.ColumnDiameter;
                ParticleSize = src.ParticleSize;
                InjectionVolume = src.InjectionVolume;
                MaxPressure = src.MaxPressure;
            }
        }

        /// <summary>
        /// Computed on each read by the shared HPLCControl routine from this control's current
        /// parameters; nothing is cached.
        /// </summary>
        public double ColumnVolume
        {
            get
            {
                return HPLCControl.CalculateColumnVolume(this);
            }
        }

        #endregion Constructor

        #region Data Source sorting

        /// <summary>
        /// Clone copies only the schema, so the empty table of that name is swapped for a sorted
        /// copy (values 50, 150, 100 become 150, 100, 50). ToTable keeps the table name, which the
        /// member paths need. The sort is set on the source table's DefaultView, so the shared
        /// table's default view stays sorted too.
        /// </summary>
        DataSet SortDescending(DataSet ds, string tableName)
        {
            DataSet nds = ds.Clone();
            nds.Tables.Remove(tableName);
            DataTable dt = ds.Tables[tableName];
            DataView dv = dt.DefaultView;
            dv.Sort = "Value DESC";
            nds.Tables.Add(dv.ToTable());
            return nds;
        }

        #endregion Data Source sorting

        /// <summary>
        /// Each resource format gets the box's minimum as {0} and maximum as {1}, so with the
        /// designer ranges this gives 0.1 to 500 for injection volume and 0 to 5 for dwell volume.
        /// </summary>
        private void SetToolTips()
        {
            injectionVolume.ToolTip = string.Format(
                Resources.GetString("Tag_InjectionVolume"),
                injectionVolume.Minimum,
                injectionVolume.Maximum);

            dwellVolume.ToolTip = string.Format(Resources.GetString("Tag_UPLCDwellVolume"),
                dwellVolume.Minimum,
                dwellVolume.Maximum);
        }

        /// <summary>
        /// Takes the first pump in the catalogue's enumeration order whose solvent kind matches a
        /// binary or quaternary style. With no match it falls back to null, which restores the
        /// default precisions and makes HasPreInjector false.
        /// </summary>
        public void SetPumpType(PumpStyle s)
        {
            foreach (UPLCPump ut in uplcPumpTypes.Values)
            {
                if (ut.solvents == UPLCPump.Solvents.Binary && s.IsBinary
                    || ut.solvents == UPLCPump.Solvents.Quaternary && s.IsQuaternary)
                {
                    uplcPumpType = ut;
                    return;
                }
            }
            uplcPumpType = null;
        }

        #region IColumnParameters Members

        /// <summary>
        /// Write-only; it only changes the units label text and not any stored value.
        /// </summary>
        public string PressureUnits
        {
            set { maxPressureUnits.Text = value; }
        }

        public bool HasPreInjector
        {
            get
            {
                return uplcPumpType != null && uplcPumpType.hasPreInjectorVolume;
            }
        }

        /// <summary>
        /// Sets the allowed pressure range, then shows it rounded inward, so 5000.4 to 14999.7
        /// appears as 5001 to 14999 together with MainForm._PressureUnits.
        /// </summary>
        public void SetPressureToolTip(double min, double max)
        {
            maxPressure.Minimum = (float)min;
            maxPressure.Maximum = (float)max;
            toolTip1.SetToolTip(maxPressure, string.Format(Resources.GetString("Tag_MaxPressure"),
                Math.Ceiling(maxPressure.Minimum), Math.Floor(maxPressure.Maximum), MainForm._PressureUnits));

            dwellVolume.ToolTip = string.Format(Resources.GetString("Tag_UPLCDwellVolume"),
                dwellVolume.Minimum, 
                dwellVolume.Maximum);
        }

        /// <summary>
        /// The pressure reaches the main form only when focus leaves the box, not on each
        /// keystroke; the null check covers a control built with the parameterless constructor.
        /// </summary>
        private void maxPressure_Leave(object sender, EventArgs e)
        {
            if (mainForm != null) mainForm.MaxPressure = maxPressure.Value;
        }

        public double InstrumentDelay
        {
            get { return defaultUplcInstrumentDelay; }
        }
        /// <summary>
        /// Shows or hides the three dwell-volume controls; while false, DwellVolume reads 0 and the
        /// dwell value is neither read from nor written to XML.
        /// </summary>
        public bool GradientMode
        {
            get { return _gradientMode; }
            set 
            {
                _gradientMode = value;
                dwellVolume.Visible = _gradientMode;
                dwellVolumeLabel.Visible = _gradientMode;
                dwellVolumeUnits.Visible = _gradientMode;

                if (!_outputMode && OnDataModified != null) OnDataModified(this, null);
            }
        }

        /// <summary>
        /// Swaps the injection-volume controls for the max-pressure controls, so InjectionVolume
        /// reads 0 in output mode and MaxPressure reads 0 in input mode.
        /// </summary>
        public bool OutputMode 
        {
            get { return _outputMode; }
            set
            {
                _outputMode = value;

                injectionVolume.Visible = !_outputMode;
                injectionVolumeLabel.Visible = !_outputMode;
                injectionVolumeUnits.Visible = !_outputMode;
                maxPressure.Visible = _outputMode;
                maxPressureLabel.Visible = _outputMode;
                maxPressureUnits.Visible = _outputMode;

                // Input Mode only
                if (!_outputMode && OnDataModified != null) OnDataModified(this, null);
            }
        }

        public double ColumnLength
        {
            get
            {
                double value;
                // Parses the displayed item text with DallenorResources.NumericFormat; empty or
                // unparsable text yields 0.
                if (double.TryParse(columnLength.Text, System.Globalization.NumberStyles.Float, DallenorResources.NumericFormat, out value))
                    return value;
                else
                    return 0;
            }
            set
            {
                // Selects the list item whose value equals the given number.
                columnLength.SelectedValue = value;

                if (!_outputMode && OnDataModified != null) OnDataModified(this, null);
            }
        }

        public double ColumnDiameter
        {
            get
            {
                double value;
                if (double.TryParse(columnDiameter.Text, System.Globalization.NumberStyles.Float, DallenorResources.NumericFormat, out value))
                    return value;
                else
                    return 0;
            }
            set
            {
                columnDiameter.SelectedValue = value;

                if (!_outputMode && OnDataModified != null) OnDataModified(this, null);
            }
        }

        public double ParticleSize
        {
            get
            {
                double value;
                if (double.TryParse(particleSize.Text, System.Globalization.NumberStyles.Float, DallenorResources.NumericFormat, out value))
                    return value;
                else
                    return 0;
            }
            set
            {
                particleSize.SelectedValue = value;

                if (!_outputMode && OnDataModified != null) OnDataModified(this, null);
            }
        }

        public double InjectionVolume
        {
            get
            {
                double value;
                // Reads 0 in output mode even if the hidden box still holds text.
                if (!OutputMode
                    && double.TryParse(injectionVolume.Text, System.Globalization.NumberStyles.Float, DallenorResources.NumericFormat, out value))
                    return value;
                else
                    return 0;
            }
            set
            {
                injectionVolume.Value = (float)value;

                if (!_outputMode && OnDataModified != null) OnDataModified(this, null);
            }
        }
        public double MaxPressure
        {
            get
            {
                double value;
                if (OutputMode
                    && double.TryParse(maxPressure.Text, System.Globalization.NumberStyles.Float, DallenorResources.NumericFormat, out value))
                    return value;
                else
                    return 0;
            }
            // Unlike the other setters, this one raises no OnDataModified.
            set
            {
                maxPressure.Value = (float)value;
            }
        }
        public double DwellVolume
        {
            get
            {
                double value;
                if (GradientMode
                    && double.TryParse(dwellVolume.Text, System.Globalization.NumberStyles.Float, DallenorResources.NumericFormat, out value))
                    return value;
                else
                    return 0;
            }
            set
            {
                dwellVolume.Value = (float)value;

                if (!_outputMode && OnDataModified != null) OnDataModified(this, null);
            }
        }

        public int FlowPrecision
        {
            // Taken from the matched pump, or 2 when SetPumpType found none.
            get { return uplcPumpType == null ? defaultFlowPrecision : uplcPumpType.flowPrecision; }
        }
        public int CompPrecision
        {
            get { return uplcPumpType == null ? defaultCompPrecision : uplcPumpType.compPrecision; }
        }

        /// <summary>
        /// property set for printing
        /// </summary>
        public string Title
        {
            set { caption.Text = value; }
        }

        /// <summary>
        /// Converts between the invariant '.' and the local decimal separator. With ',' as
        /// separator, "2,1" becomes "2.1" when invariant is true, and "2.1" becomes "2,1" when it
        /// is false. Every occurrence is replaced, and with '.' as separator the text is returned
        /// unchanged.
        /// </summary>
        private string LocalDecimalString(string s, bool invariant)
        {
            if (DallenorResources.NumericFormat.NumberDecimalSeparator != ".")
            {
                if (invariant)
                    s = s.Replace(DallenorResources.NumericFormat.NumberDecimalSeparator, ".");
                else
                    s = s.Replace(".", DallenorResources.NumericFormat.NumberDecimalSeparator);
            }
            return s;
        }

        /// <summary>
        /// Initialise the UPLC Paramaters page from a XML config file, for persistence
        /// </summary>
        /// <param name="node"></param>
        /// <returns>success</returns>
        public bool SetFromXml(XmlNode node)
        {
            try
            {
                if (node == null)
                {
                    // Without a node, defaults are chosen by position in the descending lists, so
                    // index 3 is the fourth-largest length and index 2 the third-largest diameter
                    // and particle size.
                    columnLength.SelectedIndex = 3;
                    columnDiameter.SelectedIndex = 2;
                    particleSize.SelectedIndex = 2;
                    if (injectionVolume.Visible) injectionVolume.Text = "10";
                    maxPressure.Text = "15000";
                    if (dwellVolume.Visible) dwellVolume.Text = "0";
                }
                else
                {
                    // The XML holds '.' decimals, so text is localised before exact matching. No
                    // match gives -1, which clears the selection. A missing element throws, and
                    // the outer catch then returns false with earlier fields already applied.
                    columnLength.SelectedIndex = columnLength.FindStringExact(LocalDecimalString(node.SelectSingleNode("ColumnLength").InnerText, false));
                    columnDiameter.SelectedIndex = columnDiameter.FindStringExact(LocalDecimalString(node.SelectSingleNode("ColumnDiameter").InnerText, false));
                    particleSize.SelectedIndex = particleSize.FindStringExact(LocalDecimalString(node.SelectSingleNode("ParticleSize").InnerText, false));
                    if (injectionVolume.Visible) injectionVolume.Text = LocalDecimalString(node.SelectSingleNode("InjectionVolume").InnerText, false);
                    // A missing or unparsable MaxPressure leaves 0. Otherwise the stored value is
                    // scaled by _PressureFactor and truncated, so with a factor of 2 a stored 7500
                    // becomes 15000.
                    double pressure = 0;
                    try
                    {
                        pressure = double.Parse(node.SelectSingleNode("MaxPressure").InnerText) * mainForm._PressureFactor;
                    }
                    catch (Exception) { }
                    maxPressure.Text = string.Format("{0}", (int)pressure);
                    // Dwell volume is read only while its box is visible; a missing element keeps
                    // "0", and the box text is set either way.
                    string dwell = "0";
                    try
                    {
                        if (dwellVolume.Visible) dwell = node.SelectSingleNode("DwellVolume").InnerText;
                    }
                    catch (Exception) { }
                    dwellVolume.Text = LocalDecimalString(dwell, false);
                }
                // A single notification is raised after all fields are loaded.
                if (!_outputMode && OnDataModified != null) OnDataModified(this, null);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Write the UPLC Paramaters page to a XML config file, for persistence
        /// </summary>
        /// <param name="xtw"></param>
        /// <returns>success</returns>
        public bool WriteToXml(XmlWriter xtw)
        {
            try
            {
                // Values are written with '.' decimals so that SetFromXml can localise them back.
                // Optional elements depend on Visible, which in WinForms also reads false while
                // this control itself is hidden.
                xtw.WriteStartElement("UPLC");
                xtw.WriteElementString("ColumnLength", LocalDecimalString(columnLength.Text, true));
                xtw.WriteElementString("ColumnDiameter", LocalDecimalString(columnDiameter.Text, true));
                xtw.WriteElementString("ParticleSize", LocalDecimalString(particleSize.Text, true));

                if (injectionVolume.Visible) xtw.WriteElementString("InjectionVolume", LocalDecimalString(injectionVolume.Text, true));

                if (maxPressure.Visible)
                {
                    // The pressure is divided by _PressureFactor and written as a whole number,
                    // the inverse of SetFromXml; with a factor of 2, 15000 is stored as 7500. A
                    // parse failure returns false, possibly with the element left open.
                    double val = double.Parse(maxPressure.Text);
                    xtw.WriteElementString("MaxPressure", string.Format("{0:F0}", val / mainForm._PressureFactor));
                }

                if (dwellVolume.Visible) xtw.WriteElementString("DwellVolume", LocalDecimalString(dwellVolume.Text, true));

                xtw.WriteEndElement();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        #endregion

        /// <summary>
        /// calculate and update the ldp:ratio fromm the current column length and pazrticle size
        /// </summary>
        private void setLdpRatio()
        {
            string strColLength = columnLength.GetItemText(columnLength.SelectedItem);
            string strColParticle = particleSize.GetItemText(particleSize.SelectedItem);
            double columnLengthmm = 0;
            double columnParticleUm = 0;

            if (double.TryParse(strColLength, System.Globalization.NumberStyles.Float, DallenorResources.NumericFormat, out columnLengthmm) &&
                double.TryParse(strColParticle, System.Globalization.NumberStyles.Float, DallenorResources.NumericFormat, out columnParticleUm))
            {
                if (columnParticleUm > 0)
                {
                    // The ratio is length over particle size times 1000, so 100 and 1.7 give about
                    // 58823.5; a particle size of 0 or unparsable text clears the label.
                    double ldp = columnLengthmm / columnParticleUm * 1000;
                    ldpRatio.Text = string.Format(Resources.GetString("lbl_LDP_Ratio"), ldp);
                }
                else ldpRatio.Text = "";
            }
            else ldpRatio.Text = "";

            // If the text is wider than the label, the style switches once to a regular custom
            // font; nothing switches it back afterwards.
            if (ldpRatio.PreferredWidth > ldpRatio.Width)
            {
                ldpRatio.ConsoleFontStyle = FontStyleType.CustomFont;
                ldpRatio.Font = new Font(ldpRatio.Font, FontStyle.Regular);
            }
        }

        /// <summary>
        /// calculate and update the column volume fromm the current column length and diameter
        /// </summary>
        private void setColumnVolume()
        {
            string strColLength = columnLength.GetItemText(columnLength.SelectedItem);
            string strColDiam = columnDiameter.GetItemText(columnDiameter.SelectedItem);
            double columnLengthmm = 0;
            double columnDiammm = 0;

            if (double.TryParse(strColLength, System.Globalization.NumberStyles.Float, DallenorResources.NumericFormat, out columnLengthmm) &&
                double.TryParse(strColDiam, System.Globalization.NumberStyles.Float, DallenorResources.NumericFormat, out columnDiammm))
            {
                // Writes the parsed values back through the setters, which re-select by value and
                // raise OnDataModified before the volume is computed.
                ColumnDiameter = columnDiammm;
                ColumnLength = columnLengthmm;
                double volume = ColumnVolume;
                if (volume > 0) 
                    columnVolume.Text = string.Format(Resources.GetString("lbl_Column_Volume"), volume);
                else
                    columnVolume.Text = "";
            }
            else columnVolume.Text = "";

            if (columnVolume.PreferredWidth > columnVolume.Width)
            {
                columnVolume.ConsoleFontStyle = FontStyleType.CustomFont;
                columnVolume.Font = new Font(columnVolume.Font, FontStyle.Regular);
            }
        }

        private void columnLength_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The ratio is refreshed first and the volume last. In input mode the length goes to
            // the calculator divided by 10, so 100 becomes 10.
            setLdpRatio();
            mainForm.IsModified = true;
            if (!OutputMode) mainForm.calc.InputColumn.Length = ColumnLength / 10d;

            if (!_outputMode && OnDataModified != null) OnDataModified(this, null);
            setColumnVolume();
        }

        private void columnDiameter_SelectedIndexChanged(object sender, EventArgs e)
        {
            mainForm.IsModified = true;
            // The diameter is passed divided by 10, so 2.1 becomes 0.21. The L/dp ratio is not
            // refreshed here because it does not depend on diameter.
            if (!OutputMode) mainForm.calc.InputColumn.ID = ColumnDiameter / 10d;

            if (!_outputMode && OnDataModified != null) OnDataModified(this, null);
            setColumnVolume();
        }

        private void injectionVolume_TextChanged(object sender, EventArgs e)
        {
            mainForm.IsModified = true;
            if (!_outputMode && OnDataModified != null) OnDataModified(this, null);
        }

        private void maxPressure_TextChanged(object sender, EventArgs e)
        {
            // Only marks the form modified; the value itself reaches the main form in
            // maxPressure_Leave.
            mainForm.IsModified = true;
        }

        private void dwellVolume_TextChanged(object sender, EventArgs e)
        {
            mainForm.IsModified = true;
            if (!_outputMode && OnDataModified != null) OnDataModified(this, null);
        }

        private void uplc_ParticleSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            setLdpRatio();
            mainForm.IsModified = true;
            // The particle size is passed divided by 10000, so 1.7 becomes 0.00017.
            if (!OutputMode) mainForm.calc.InputColumn.ParticleSize = ParticleSize / 10000d;

            if (!_outputMode && OnDataModified != null) OnDataModified(this, null);
            setColumnVolume();
        }
    }
}
