using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Talrelor.DALLENOR
{
    /// <summary>
    /// This 'trimmed' gradient consists of a series of GradientEntries and the calculated gradient parameters.
    /// </summary>
    public class GradientParameters
    {
        #region Class Data
        
        // used to determine if a recalc is needed due to changes in list of gradient entries
        private bool initialized = false;                   // when false, force RunTime recalc
        private List<GradientEntry> oldEntries = new List<GradientEntry>();
        // elements of the list are used to create a segment of a gradient profile
        protected List<GradientEntry> _Entries = new List<GradientEntry>();

        
        // fields within this list are updated using CalculateRunTime() when a change is made to gradient parameters
        private double _InitialCompositionOrganic = -1.0;   // starting mobile phase composition, organic component
        private double _EndCompositionOrganic = -1.0;       // ending mobile phase composition, organic component
        private double _RunTime = 0.0;                      // minimum allowable time to run this gradient
        private double _InitialHold = 0.0;                  // time before the gradient begins
        private int _StartLine = 0;                         // index of the first line in the gradient that is not a flat slope
        private int _EndLine = 0;                           // index of the first line that flattens after the gradient ends
        
        // pre/post gradient timing
        private double _PreInjectorDelay = 0.0;
        private double _GradientHold = 0.0;
        #endregion Class Data

        #region Class Constructors

        /// <summary>
        /// Default constructor. 
        /// </summary>
        public GradientParameters()
        {
            // nothing to do, class members already initialized
        }

        /// <summary>
        /// Copy constructor. After creating the gradient, copy its contents to another Gradient.
        /// </summary>
        /// <param name="gp"></param>
        public GradientParameters(GradientParameters gp)
        {
            SetGradientParameters(gp);
        }

        /// <summary>
        /// This method copies the contents of one gradient to another.
        /// </summary>
        /// <param name="gp"></param>
        public void SetGradientParameters(GradientParameters gp)
        {
            // Only the list is copied, so both gradients share the same GradientEntry instances.
            _Entries = new List<GradientEntry>(gp.Entries);
            // The getters used here can trigger a recalc on gp before the values are copied.
            // InitialHold, StartLine and EndLine are not copied, so this instance is marked to
            // recalculate them on its first read.
            _InitialCompositionOrganic = gp.InitialCompositionOrganic;
            _EndCompositionOrganic = gp.EndCompositionOrganic;
            _RunTime = gp.RunTime;
            _PreInjectorDelay = gp.PreInjectorDelay;
            _GradientHold = gp.GradientHold;
            initialized = false;
        }
        #endregion Class Constructors

        #region Properties

        /// <summary>
        /// This property determines if gradient recalculation is needed.
        /// If initialized is false, a recalc is needed; if true, a recalc may be needed.
        /// </summary>
        public bool Initialized { get { return initialized; } set { initialized = value; } }
        /// <summary>
        /// The list of gradient entries that comprise a gradient; changes to this list can lead to recalcs.
        /// </summary>
        public List<GradientEntry> Entries { get { return _Entries; } set { _Entries = value; } }
        /// <summary>
        /// The initial composition of organic component of the mobile phase; makes a recalc if gradient has been marked for recalc.
        /// </summary>
        public double InitialCompositionOrganic
        {
            // Reading this property while not initialized runs CalculateRunTime, which sorts
            // Entries and overwrites StartLine, EndLine, InitialHold, RunTime and both
            // compositions.
            get { if (!initialized) CalculateRunTime(); return _InitialCompositionOrganic; }
            set { _InitialCompositionOrganic = value; }
        }
        
        public double EndCompositionOrganic
        {
            get { if (!initialized) CalculateRunTime(); return _EndCompositionOrganic; }
            set { _EndCompositionOrganic = value; }
        }
        /// <summary>
        /// Returns a fraction, not a percent. For example, 5% to 95% organic gives (95 - 5) / 100 =
        /// 0.9. It can be negative for a falling ramp.
        /// </summary>
        public double DeltaComposition { get { return (EndCompositionOrganic - InitialCompositionOrganic) / 100.0; } }
        public double RunTime
        {
            // Recalc is forced when the list behind Entries has been replaced, or when it differs
            // in count or content from the snapshot taken by the last recalc. Contains uses
            // GradientEntry's default reference equality, so an entry edited in place is not
            // detected here.
            get { if (initialized && oldEntries.GetHashCode() != _Entries.GetHashCode()) { if (oldEntries.Count == _Entries.Count) { foreach (GradientEntry ge in oldEntries) { if (!_Entries.Contains(ge)) { initialized = false; break; } } } else { initialized = false; } } if (!initialized) CalculateRunTime(); return _RunTime; }
            set { _RunTime = value; }
        }
        public double InitialHold { get { return _InitialHold; } set { _InitialHold = value; } }
        public int StartLine { get { return _StartLine; } set { _StartLine = value; } }
        public int EndLine { get { return _EndLine; } set { _EndLine = value; } }

        // pre/post gradient timing
        public double PreInjectorDelay { get { return _PreInjectorDelay; } set { _PreInjectorDelay = value; } }
        public double GradientHold { get { return _GradientHold; } set { _GradientHold = value; } }

        #endregion Properties

        #region Methods
        /// <summary>
        /// This is the class worker that scans the gradient profile in order to determine
        /// minimum possible gradient run time. This is used to help provide user a hint about the
        /// shortest time possible for the run.
        /// </summary>
        private bool CalculateRunTime()
        {
            // RunTime is the time needed for the gradient profile to return to initial conditions
            // Note a complication: if the profile terminates without returning to initial conditions
            // And results in a wash (column cleaning) gradient, we need to work our way back to the 
            // initial conditions in order to calculate RunTime.
            initialized = false;                            // gets set to true if the gradient is found properly formed, below
            oldEntries = new List<GradientEntry>(_Entries);  // the entries this calculation is made from

            // we need at least two lines to have a segment
            if (Entries.Count <= 1) return false;
            // make sure we are sorted by time before proceeding
            Entries.Sort();

            // initialize the indicators
            InitialCompositionOrganic = -1.0;
            // Organic composition is always taken as acetonitrile plus methanol. CompOther never
            // counts toward it.
            GradientEntry lastGE = Entries[0];
            _InitialCompositionOrganic = lastGE.CompAce + lastGE.CompMeth;
            _EndCompositionOrganic = _InitialCompositionOrganic;

            // start and end of the gradient have not been found yet
            bool isStartOfGradient = false;
            bool isEndOfGradient = false;

            // a flat first segment gives the initial hold
            GradientEntry thisGE = Entries[1];
            double dblThisOrganic = thisGE.CompAce + thisGE.CompMeth;
            double dblLastOrganic = lastGE.CompAce + lastGE.CompMeth;
            // Exact equality is used here, while the scan below treats changes within 0.1% as
            // flat. A tiny first-step drift therefore gives no initial hold.
            if (dblThisOrganic == dblLastOrganic)
            {
                _InitialHold = thisGE.Time;
            }
            else
                _InitialHold = 0.0;

            // start assuming the gradient starts at line zero
            _StartLine = 0;

            // stake out the line in the list where the gradient 'peak' starts and ends
            int minIdx = -1;
            int maxIdx = -1;
            bool increaseOrganic = true;                    // true if slope will continue to increase
            
            // Entries.Count is at least 2 at this point, so Entries[1] above is in range.
            int i = 1;  // start from the second gradient entry
            for (; i < Entries.Count; i++)
            {
                thisGE = Entries[i];
                dblThisOrganic = thisGE.CompAce + thisGE.CompMeth;
                dblLastOrganic = lastGE.CompAce + lastGE.CompMeth;

                // A flat segment seen before any ramp moves the start candidate forward. The ramp
                // start becomes the last flat line before organic first changes.
                if (!isStartOfGradient && dblThisOrganic == dblLastOrganic)
                {
                    _StartLine = i;
                    _EndLine = i;
                }
                else if (dblThisOrganic - dblLastOrganic > 0.1 || dblThisOrganic - dblLastOrganic < -0.1)
                {
                    // remember composition changes direction of increase, this is needed
                    // for intermediate max values, gradients ending higher than the peak max
                    if (!isEndOfGradient)
                    {
                        increaseOrganic = (dblThisOrganic > dblLastOrganic);
                    }
                    else
                    {
                        // because we are in the end of gradient section and the composition
                        // shifts direction, we have exit the search to save time
                        if (increaseOrganic != (dblThisOrganic > dblLastOrganic)) break;
                    }
                    
                    if (!isStartOfGradient)
                    {
                        // When the very first step already ramps, the start is the previous line,
                        // which is line 0.
                        _StartLine = i - 1;
                        isStartOfGradient = true;
                    }
                    _EndCompositionOrganic = dblThisOrganic;
                    _EndLine = i;
                    isEndOfGradient = true;
                    
                    // indication of max and min values in the gradient (below)
                    if (minIdx == -1)
                        minIdx = i - 1;
                    // maxIdx tracks the last ramping line, not the line holding the largest value.
                    // The loop below searches minIdx..maxIdx for the actual extreme.
                    maxIdx = i;
                }
                else if (isEndOfGradient)
                {
                    // The first flat segment after a ramp marks its end. Later ramps are not
                    // examined.
                    break;
                }

                // next gradient profile segment
                lastGE = thisGE;
            }

            // at this point, the list has been crawled and we have an end of the
            // gradient profile, but did we find a gradient ramp? check this now
            // by determining if we found an end of gradient.
            if (!isEndOfGradient) return false;
            
            // Calculate the total run time first, no matter what happens next:
            _RunTime = Entries[Entries.Count - 1].Time;
            // and if the gradient max is higher than the profile end,
            // set the ending composition organic composition value
            if (minIdx != -1 && maxIdx > minIdx)
            {
                i = minIdx + 1;
                for (; i <= maxIdx; i++)
                {
                    double tempOrganic = Entries[i].CompAce + Entries[i].CompMeth;
                    // For a rising ramp the end composition becomes the highest organic value in
                    // the ramp. For a falling ramp it becomes the lowest.
                    if (increaseOrganic && tempOrganic > _EndCompositionOrganic)
                        _EndCompositionOrganic = tempOrganic;
                    else if (!increaseOrganic && tempOrganic < _EndCompositionOrganic)
                        _EndCompositionOrganic = tempOrganic;
                }
            }
            
            // check for the impossible
            if (StartLine == EndLine)
            {
                // Returning false leaves initialized false, so every later read of the composition
                // properties or RunTime repeats this calculation.
                return false;
            }
            
            // passed the above tests, this is a valid gradient
            initialized = true;
            return true;
        }
        #endregion Methods
    }   // class GradientParameters

    /// <summary>
    /// This class holds a gradient profile step, including the physical parameters 
    /// shown in the UPLC Columns Calculator program.
    /// </summary>
    public class GradientEntry : IComparable<GradientEntry>
    {
        #region Class Data

        // references constants for delivered performance as function of programmed gradient slope
        // see the calculator documentation: 
        // Observations and Insights into Gradient Delivery on DALLENOR UPLC Systems
        // Application Note 720002278EN
        public const double AllianceSlopeCoefficient = -0.00118;
        public const double QSMSlopeCoefficient = -0.000335;

        // the public/private decision must avoid needless changes, which would require
        // a massive search and modify of code within and beyond this file
        private double _Time = 0.0;
        private double _FlowRate = 0.0;                     // system property
        private double _CompositionA = 100.0;
        private double _CompositionB = 0.0;
        private double _CompositionC = 0.0;
        private double _CompositionD = 0.0;
        private double _SegmentDuration = 0.0;              // relevant deltaTime between this and lastEntry
        private double _SegmentDeltaPercentOrganic = 0.0;   // percent organic delta (not stored in grid)
        private double _SegmentVolume = 0.0;                // calculated volume flushed during the segment, relative to column
        private double _SystemColumnVolume = 0.0;           // only needed if CalculateSegment(...) is to be called, below
        private double _SystemDwellVolume = 0.0;            // only needed if CalculateSegment(...) is to be called, below
        private double _ColumnVolumes = 0.0;                // SegmentDuration in terms of time for the combined volume of the column, column enclosure flow cells
        private double _DwellVolumes = 0.0;                 // SegmentDuration in terms of time for the TDV
        private double _SegmentSlope = 0.0;                 // delta % organic/time; the gradient [main] programmed slope
        private bool _CompensateSegment = false;            // true when this segment should be compensated
        #endregion Class Data

        #region Class Constructors

        /// <summary>
        /// The default constructor.
        /// </summary>
        public GradientEntry() { }

        /// <summary>
        /// The copy-constructor.
        /// </summary>
        /// <param name="ge">The gradient entry.</param>
        public GradientEntry(GradientEntry ge)
        {
            // directly update to avoid a transient recalculation on _CompensateSegment assignment
            _Time = ge.Time;
            // CompensateSegment is set again by CalculateSegment, from the copied segment.
            _FlowRate = ge.FlowRate;
            _SegmentDuration = ge.SegmentDuration;
            _SegmentDeltaPercentOrganic = ge.SegmentDeltaPercentOrganic;
            _CompositionA = ge.CompAqueous;
            _CompositionB = ge.CompAce;
            _CompositionC = ge.CompMeth;
            _CompositionD = ge.CompOther;
            _CompensateSegment = ge.CompensateSegment;
            // avoid a separate call to CalculateSegment()
            CalculateSegment(ge._SystemColumnVolume, ge._SystemDwellVolume);
        }

        /// <summary>
        /// An instance constructor reading a row of the gradient grid.
        /// </summary>
        /// <param name="mf"></param>
        /// <param name="ggv"></param>
        /// <param name="rowIndex"></param>
        /// <param name="col"></param>
        public GradientEntry(MainForm mf, GradientGridView ggv, int rowIndex, IColumnParameters col)
        {
            // read these readily visible parameters first
            DataGridViewRow ggvRow = ggv.Rows[rowIndex];
            _Time = (double)ggvRow.Cells["Time"].Value;
            _FlowRate = (double)ggvRow.Cells["Flow"].Value;
            _CompositionA = (double)ggvRow.Cells["CompositionA"].Value;
            _CompositionB = (double)ggvRow.Cells["CompositionB"].Value;
            _CompositionC = (double)ggvRow.Cells["CompositionC"].Value;
            _CompositionD = (double)ggvRow.Cells["CompositionD"].Value;

            // calculated compositions are read from the calculator grid
            // to preserve consistency with formulas if they ever change (which they have)
            CompAqueous = (double)ggv[mf.idAqueous, rowIndex].Value;
            CompAce = (double)ggv[mf.idAcetonitrile, rowIndex].Value;
            CompMeth = (double)ggv[mf.idMethanol, rowIndex].Value;
            CompOther = (double)ggv[mf.idOther, rowIndex].Value;

            // then calculate what we can here and in CalculateSegment();
            // the data that differs before each row have to be collected before calling that method.
            if (rowIndex > 0)
            {
                // get percentages while preserving the same precision as the grid
                double tempAce = (double)ggv[mf.idAcetonitrile, rowIndex - 1].Value;
                double tempMeth = (double)ggv[mf.idMethanol, rowIndex - 1].Value;
                DataGridViewRow prevRow = ggv.Rows[rowIndex - 1];
                _SegmentDuration = _Time - (double)prevRow.Cells["Time"].Value;
                // The delta is the current row's organic minus the previous row's organic. It is
                // read from the calculated grid columns so it keeps the grid's precision.
                _SegmentDeltaPercentOrganic = CompAce + CompMeth - tempAce - tempMeth;
            }
            else
                _SegmentDuration = 0.0;
            // This grid value is immediately replaced by CalculateSegment's ShouldCompensate
            // result.
            _CompensateSegment = (bool)ggvRow.Cells["Compensate"].Value;
            // update the system volume and dwell
            CalculateSegment(col.ColumnVolume, col.DwellVolume);
        }
        #endregion Class Constructors

        #region Properties
        public double Time { get { return _Time; } set { _Time = value; } }
        public double FlowRate { get { return _FlowRate; } set { _FlowRate = value; } }
        public double CompAqueous { get { return _CompositionA; } set { _CompositionA = value; } }
        public double CompAce { get { return _CompositionB; } set { _CompositionB = value; } }
        public double CompMeth { get { return _CompositionC; } set { _CompositionC = value; } }
        public double CompOther { get { return _CompositionD; } set { _CompositionD = value; } }
        public double SegmentDuration { get { return _SegmentDuration; } set { _SegmentDuration = value; } }
        public double SegmentDeltaPercentOrganic { get { return _SegmentDeltaPercentOrganic; } set { _SegmentDeltaPercentOrganic = value; } }
        public double SegmentVolume { get { return _SegmentVolume; } }

        // these return data relevant to the system as determined in CalculateSegment,
        // which may prove useful elsewhere but are not normally in need of modification.
        public double SystemColumnVolume { get { return _SystemColumnVolume; } }
        public double SystemDwellVolume { get { return _SystemDwellVolume; } }

        // distance expressed respectively in terms of flushed column volumes and system dwell volumes, read-only.
        public double ColumnVolumes { get { return _ColumnVolumes; } }
        public double DwellVolumes { get { return _DwellVolumes; } }

        // the programmed slope for the above percentage [organic] change over the stated time
         public double SegmentSlope { get { return _SegmentSlope; } }

        // the delivered gradient slope, expressed as %slope / minute
        // constants AllianceSlopeCoefficient and QSMSlopeCoefficient are from a published
        // study on the relationship of programmed and delivered gradient slope on Alliance
        // and implementations for Quaternary Solvent Managers (various non-obsolete systems)
        public double SegmentSlopeAlliance { get { return DeliveredGradientSlope(_SegmentSlope, AllianceSlopeCoefficient); } }
        public double SegmentSlopeQSM { get { return DeliveredGradientSlope(_SegmentSlope, QSMSlopeCoefficient); } }
        /// <summary>
        /// This utility is using researched constants to predict the delivered gradient slope given
        /// the programmed (input method) gradient slope and system argument
        /// </summary>
        public static double DeliveredGradientSlope(double programmedGradientSlope, double slopeCoefficient) 
        { 
            // The delivered slope is a quadratic correction of the programmed slope. For example,
            // a programmed 10 %/min with the Alliance coefficient gives 10 - 0.00118 * 100 = 9.882
            // %/min.
            return programmedGradientSlope + slopeCoefficient * Math.Pow(programmedGradientSlope, 2.0); 
        }

        /// <summary>
        /// This property controls whether pumps adjust mobile phase composition for this time point to account for dwell delay.
        /// </summary>
        public bool CompensateSegment { get { return _CompensateSegment; } set { _CompensateSegment = value; } }
        #endregion Properties

        #region Methods

        /// <summary>
        /// Calculate the segment volume, DwellVolumes and ColumnVolumes.
        /// </summary>
        public void CalculateSegment()
        {
            CalculateSegment(_SystemColumnVolume, _SystemDwellVolume);
        }

        /// <summary>
        /// Calculate the segment volume, DwellVolumes and ColumnVolumes, given column and dwell volume.
        /// </summary>
        /// <param name="columnVolume"></param>
        /// <param name="dwellVolume"></param>
        public void CalculateSegment(double columnVolume, double dwellVolume)
        {
            _SystemColumnVolume = columnVolume;
            _SystemDwellVolume = dwellVolume;
            // Volume is flow times duration. For example, 0.5 mL/min over 4 min gives 2 mL.
            _SegmentVolume = _FlowRate * _SegmentDuration;
            // A zero column or dwell volume, or a zero duration on the first row, yields Infinity
            // or NaN rather than an exception. With NaN, ShouldCompensate returns false.
            _ColumnVolumes = _SegmentVolume / _SystemColumnVolume;
            // DwellVolumes counts how many system dwell volumes the segment flushes. For example,
            // 2 mL through a 0.4 mL dwell gives 5.
            _DwellVolumes = _SegmentVolume / _SystemDwellVolume;
            // this is the programmed slope; the delivered slope is given by DeliveredGradientSlope()
            _SegmentSlope = _SegmentDeltaPercentOrganic / _SegmentDuration;
            // re-evaluate this now
            _CompensateSegment = this.ShouldCompensate();
        }

        /// <summary>
        /// Return true if the segment slope and dwell volumes meet the criteria to warrant automatic compensation support.
        /// </summary>
        /// <returns></returns>
        public bool ShouldCompensate()
        {
            return ShouldCompensate(SegmentSlope, DwellVolumes);
        }

        public static bool ShouldCompensate(double slope, double dwellVolumes)
        {
            // these are decent defaults, not the only value. However, limits must be in place to prevent
            // compensation of zero-delta segment "slopes". Otherwise, compensation goes a little crazy.
            return slope > 0.05 && slope < 100.0 && dwellVolumes >= 2.0;
        }

        /// <summary>
        /// This method does not consider the gradient entry composition for comparison, but
        /// such a decision is properly for gradient classes by either using a Gradient Entry update
        /// derivative class, or Gradient Parameters, which references a list of GradientEntry class instances.
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public int CompareTo(GradientEntry other)
        {
            // Entries are ordered by Time alone. Equal times compare as 0, and List.Sort is not
            // stable, so the order of such entries is not guaranteed.
            if (Time < other.Time) return -1;
            else if (Time > other.Time) return 1;
            else return 0;
        }
        #endregion Methods
    }   // class GradientEntry
}   // namespace
