/*
 * Edits a gradient table: a DataGridView whose rows hold time, flow, four composition percentages
 * and derived columns, stored in a DataTable inside the DataSet that InitializeComponent builds.
 * Cell events carry each edit through the control: CellEnter locks cells, CellValidating rejects
 * bad numbers and marks the cell in error, and CellEndEdit clears that mark, autocompletes the
 * compositions, computes column volumes, fills empty cells from the row above and raises
 * OnTimeModified and OnDataModified. CellFormatting gives each cell one of the cell styles built
 * in the constructor, chosen by whether it may be edited. Copy writes an XML fragment or
 * tab-delimited text to the clipboard; paste reads either back into the table, unbinding the grid
 * while it refills. The fields cellInError, errorTooltip, duplicatetimes and badcomposition link
 * validation to the mouse handlers that show the error tooltip.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using Talrelor.DALLENOR.Configuration;
using System.Xml;
using Talrelor.DALLENOR.Printing;
using System.Globalization;

namespace Talrelor.DALLENOR
{
    /// <summary>
    /// The default GradientGridView.
    /// </summary>
    [Designer(typeof(GradientControlDesigner)),
    ]
    public class GradientGridView : DataGridView, ISupportInitialize
    {
        #region Members

        /// <summary>
        /// Column indexes shared by grid cells, DataRow indexers and the object[] rows built in the
        /// constructor, PasteTable and ResetGradient; they must follow the order of the columns
        /// added in InitializeComponent, Time first and Compensate last.
        /// </summary>
        public const Int32 TimeColumn = 0;
        public const Int32 FlowColumn = 1;
        public const Int32 CompAColumn = 2;
        public const Int32 CompBColumn = 3;
        public const Int32 CompCColumn = 4;
        public const Int32 CompDColumn = 5;
        public const Int32 CVColumn = 6;
        public const Int32 CurveColumn = 7;
        public const Int32 DwellColumn = 8;
        public const Int32 SlopeColumn = 9;
        public const Int32 CompGrColumn = 10;
        /// <summary>
        /// Column count, used to size every object[] row passed to DataTable.Rows.Add.
        /// </summary>
        public const Int32 MaxColumns = 11;
        /// <summary>
        /// Cell currently marked in error as (column, row); (-2, -2) means none, a value no event
        /// index takes, since headers report -1.
        /// </summary>
        private Point cellInError = new Point(-2, -2);
        /// <summary>
        /// Holds the grid's AutoSizeRowsMode while a cell is in error: validation switches the grid
        /// to None and CellEndEdit restores this value.
        /// </summary>
        private DataGridViewAutoSizeRowsMode autoSizeRowsMode = DataGridViewAutoSizeRowsMode.None;
        /// <summary>
        /// Created on the first rejected cell in CellValidating, then disposed and set back to null
        /// when CellEndEdit clears the error.
        /// </summary>
        private ToolTip errorTooltip = null;

        // Private data
        private bool _timeAutoIncrement = true;
        /// <summary>
        /// Divisor for the ColumnVolumes column; at 0 or below CellEndEdit skips the calculation.
        /// </summary>
        private double _columnVolume = 0;
        /// <summary>
        /// Replaced in the constructor; every other style below is cloned from it, so they all
        /// share its font and base colors.
        /// </summary>
        DataGridViewCellStyle enabledDefaultCellStyle = new DataGridViewCellStyle();
        /// <summary>
        /// Stays null until SetReadonlyCellStyleColor runs; while null, CellFormatting gives
        /// non-editable cells the disabled styles instead.
        /// </summary>
        DataGridViewCellStyle readonlyCellStyle;
        DataGridViewCellStyle disabledDefaultCellStyle;
        DataGridViewCellStyle enabledDefaultFlowCellStyle;
        DataGridViewCellStyle readonlyDefaultFlowCellStyle;
        DataGridViewCellStyle disabledDefaultFlowCellStyle;
        DataGridViewCellStyle enabledDefaultCompositionCellStyle;
        DataGridViewCellStyle disabledDefaultCompositionCellStyle;
        /// <summary>
        /// Centered style that CellFormatting gives every Compensate checkbox cell.
        /// </summary>
        DataGridViewCellStyle checkboxDefaultCellStyle;

        /// <summary>
        /// Applied to every column through the SortMode property; NotSortable keeps grid row order
        /// equal to table row order, which TableNewRow relies on when it reads the row above.
        /// </summary>
        private DataGridViewColumnSortMode _sortMode = DataGridViewColumnSortMode.NotSortable;
        /// <summary>
        /// Set by CellValidating and read by CellMouseMove to choose the error tooltip text; both
        /// are reset each time an edited cell is validated.
        /// </summary>
        private bool duplicatetimes = false;
        private bool badcomposition = false;
        /// <summary>
        /// Gate for CellEnter, CellEndEdit and HideUnusedCheckboxes; while false, none of the
        /// locking, autocompletion or column volume work runs.
        /// </summary>
        private bool watchCellEnter = false;
        /// <summary>
        /// Key whose key-down ProcessKeyEventArgs already handled as Ctrl+C or Ctrl+V, so that its
        /// key-up is consumed; Keys.None when nothing is pending.
        /// </summary>
        private Keys clipboardKey = Keys.None;

        /// <summary>
        /// Solvent names written under Solvents by getGradientXml; it needs at least 2 entries for
        /// a binary table and 4 otherwise, because that method indexes them directly.
        /// </summary>
        public List<string> outputSolvents = new List<string>();
        /// <summary>
        /// Upper limit for Flow cells in CellValidating; a value equal to it passes, a larger one
        /// is rejected.
        /// </summary>
        private double _MaxFlow = 2;

        // Where the control actually stores its data
        private DataTable gradientDataTable;
        /// <summary>
        /// The eleven data columns, in the same order as the index constants, named Time, Flow,
        /// CompositionA to CompositionD, ColumnVolumes, Curve, DwellVolumes, Slope and Compensate;
        /// none allows DBNull.
        /// </summary>
        private DataColumn dataColumn1;
        private DataColumn dataColumn2;
        private DataColumn dataColumn3;
        private DataColumn dataColumn4;
        private DataColumn dataColumn5;
        private DataColumn dataColumn6;
        private DataColumn dataColumn7;
        private DataColumn dataColumn8;
        private DataColumn dataColumn9;
        private DataColumn dataColumn10;
        private DataColumn dataColumn11;
        public double PercentAcetonitrile=0.0;
        public double PercentMethanol=0.0;
        private bool _gradientMode = false;
        private bool _readonlyFlag = false; // false signifies RW
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem tsmi_Copy;
        private DataSet gradientDataSet;
        private DataGridViewTextBoxColumn Time;
        private DataGridViewTextBoxColumn Flow;
        private DataGridViewTextBoxColumn CompositionA;
        private DataGridViewTextBoxColumn CompositionB;
        private DataGridViewTextBoxColumn CompositionC;
        private DataGridViewTextBoxColumn CompositionD;
        private DataGridViewTextBoxColumn ColumnVolumes;
        private DataGridViewTextBoxColumn Curve;
        private DataGridViewTextBoxColumn DwellVolumes;
        private DataGridViewTextBoxColumn Slope;
        private DataGridViewCheckBoxColumn Compensate;
        private string lastClipBoardString = string.Empty;
        private int lastClipBoardDataObjectHash = -1;
        private System.ComponentModel.IContainer components = null;

        #endregion Members

        #region Events

        /// <summary>
        /// Signature of OnTimeModified, whose arguments carry one time value.
        /// </summary>
        public delegate void timeModifiedHandler(object sender, timeModifiedEventArgs e);
        public class timeModifiedEventArgs : EventArgs
        {
            /// <summary>
            /// The Time cell value at the end of a Time edit, or the previous row's time plus one
            /// when RowsAdded raises the event.
            /// </summary>
            public readonly double newTime = 0;

            public timeModifiedEventArgs(double t)
            {
                newTime = t;
            }
        };

        // Events
        public timeModifiedHandler OnTimeModified = null;
        /// <summary>
        /// Plain delegate field rather than an event; CellEndEdit calls it with null arguments
        /// after each edit it handles.
        /// </summary>
        public dataModifiedHandler OnDataModified = null;

        #endregion Events

        #region Construction, Initialization

        /// <summary>
        /// InitializeComponent must run first, because the styles read DefaultCellStyle.Font and
        /// the rest uses gradientDataTable and the columns that it creates.
        /// </summary>
        public GradientGridView()
        {
            // Build the designer layout first, then the cell styles.
            this.InitializeComponent();

            // Default display precision: "F2" for flow and "F1" for composition, so a flow of 1.5
            // shows as "1.50" and a composition of 33.33 as "33.3"; SetPrecision can change both
            // later.
            Int32 flowPrecision = 2;
            Int32 compPrecision = 1;

            enabledDefaultCellStyle = new DataGridViewCellStyle();
            // Mono does not fall back to the grid's font when a default cell style has none.
            enabledDefaultCellStyle.Font = DefaultCellStyle.Font;
            enabledDefaultCellStyle.ForeColor = Color.Navy;
            enabledDefaultCellStyle.SelectionForeColor = Color.White;
            enabledDefaultCellStyle.SelectionBackColor = Color.Navy;

            // The copy constructor carries over the font and colors; only the Format differs
            // between the flow and composition clones.
            enabledDefaultFlowCellStyle = new DataGridViewCellStyle(enabledDefaultCellStyle);
            enabledDefaultCompositionCellStyle = new DataGridViewCellStyle(enabledDefaultCellStyle);

            enabledDefaultFlowCellStyle.Format = string.Format("F{0}", flowPrecision);
            enabledDefaultCompositionCellStyle.Format = string.Format("F{0}", compPrecision);

            readonlyDefaultFlowCellStyle = new DataGridViewCellStyle(enabledDefaultCellStyle);
            readonlyDefaultFlowCellStyle.Format = string.Format("F{0}", flowPrecision);

            // Grey text, with a white selection that keeps the same grey, so a selected disabled
            // cell looks the same as an unselected one.
            disabledDefaultCellStyle = new DataGridViewCellStyle(enabledDefaultCellStyle);
            disabledDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            disabledDefaultCellStyle.ForeColor = Color.FromArgb(127, 127, 127);  //gray
            disabledDefaultCellStyle.SelectionForeColor = disabledDefaultCellStyle.ForeColor;
            disabledDefaultCellStyle.SelectionBackColor = Color.White;

            disabledDefaultFlowCellStyle = new DataGridViewCellStyle(disabledDefaultCellStyle);
            disabledDefaultCompositionCellStyle = new DataGridViewCellStyle(disabledDefaultCellStyle);
            disabledDefaultFlowCellStyle.Format = string.Format("F{0}", flowPrecision);
            disabledDefaultCompositionCellStyle.Format = string.Format("F{0}", compPrecision);

            checkboxDefaultCellStyle = new DataGridViewCellStyle(enabledDefaultCellStyle);
            checkboxDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            // SortMode is set once the columns exist, so the setter reaches all eleven of them.
            gradientDataTable.Rows.Clear();
            SortMode = DataGridViewColumnSortMode.NotSortable;

            // One starting row: time 0, flow 1, A 100, B to D 0, column volumes 0, Curve 6 as an
            // int to match its int column, dwell and slope 0 and Compensate false. The TableNewRow
            // handler is attached only after this row exists.
            this.gradientDataTable.Rows.Add(new Object[MaxColumns] { 0.00, 1.00, 100.00, 0.00, 0.00, 0.00, 0.00, 6,0,0,false });
            this.gradientDataTable.TableNewRow += new DataTableNewRowEventHandler(this.gradientDataTable_TableNewRow);
        }

        #endregion Construction, Initialization

        #region Public Methods
        // Properties

        // Maximum allowed flow, set by the host.
        public double MaxFlow
        {
            // Write-only; the value is read only by the Flow check in CellValidating.
            set
            {
                _MaxFlow = value;
            }
        }

        /// <summary>
        /// Changes Format on the existing style objects, so any cell already given one of them by
        /// CellFormatting shows the new precision on its next paint; getGradientXml and CopyTable
        /// also read these Formats. For example, SetPrecision(3, 0) shows a flow of 1.5 as "1.500"
        /// and a composition of 33.3 as "33".
        /// </summary>
        public void SetPrecision(Int32 flowPrecision, Int32 compPrecision)
        {
            enabledDefaultFlowCellStyle.Format = string.Format("F{0}", flowPrecision);
            enabledDefaultCompositionCellStyle.Format = string.Format("F{0}", compPrecision);
            readonlyDefaultFlowCellStyle.Format = string.Format("F{0}", flowPrecision);
            disabledDefaultFlowCellStyle.Format = string.Format("F{0}", flowPrecision);
            disabledDefaultCompositionCellStyle.Format = string.Format("F{0}", compPrecision);
        }

        /// <summary>
        /// Bound to the visibility of column C; IsBinary reads the same visibility, so hiding C
        /// also puts autocompletion, validation and copying into binary mode.
        /// </summary>
        [Category("Gradient Options"), DefaultValue(false),
        ]
        public bool PercentCEnabled
        {
            get
            {
                return CompositionC.Visible;
            }
            set
            {
                CompositionC.Visible = value;
            }
        }

        /// <summary>
        /// Bound to the visibility of column D only; binary mode depends on column C alone.
        /// </summary>
        [Category("Gradient Options"), DefaultValue(false),
        ]
        public bool PercentDEnabled
        {
            get
            {
                return CompositionD.Visible;
            }
            set
            {
                CompositionD.Visible = value;
            }
        }

        /// <summary>
        /// When true, TableNewRow gives each new row the time of the row above plus one.
        /// </summary>
        [Category("Gradient Options"), DefaultValue(true),
        ]
        public bool TimeAutoIncrement
        {
            get
            {
                return this._timeAutoIncrement;
            }

            set
            {
                this._timeAutoIncrement = value;
            }
        }

        [Category("Gradient Options"),
        DefaultValue(DataGridViewColumnSortMode.NotSortable),
        ]
        public DataGridViewColumnSortMode SortMode
        {
            get
            {
                return this._sortMode;
            }

            set
            {
                // Applied to the columns present now; a column added later keeps its own SortMode.
                this._sortMode = value;
                foreach (DataGridViewColumn c in this.Columns)
                {
                    c.SortMode = this._sortMode;
                }
            }
        }

        private bool IsBinary
        {
            get
            {
                // Only column C's visibility decides this: with C hidden the table is treated as
                // A/B only, whatever column D shows.
                return ! base.Columns[CompCColumn].Visible;
            }
        }

        public double ColumnVolume
        {
            get
            {
                return this._columnVolume;
            }

            set
            {
                this._columnVolume = value;
            }
        }

        /// <summary>
        /// Also read by CellFormatting, which greys out Flow below the first row while this is
        /// true.
        /// </summary>
        public bool GradientMode
        {
            get
            {
                return this._gradientMode;
            }

            set
            {
                this._gradientMode = value;
                if (value)
                {
                    // Exceptions from the AllowUserToAddRows setter are ignored, so the mode flag
                    // is stored even when the grid refuses the change.
                    try
                    {
                        this.AllowUserToAddRows = true;
                    }
                    catch (Exception)
                    {
                    }
                }
                else
                {
                    try
                    {
                        this.AllowUserToAddRows = false;
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Only CellFormatting reads this flag, giving every cell a non-editable style; it does not
        /// set the grid's own ReadOnly property.
        /// </summary>
        public bool isReadOnly
        {
            get
            {
                return _readonlyFlag;
            }

            set
            {
                _readonlyFlag = value;
            }
        }

        #region ISupportInitialize Members

        void ISupportInitialize.BeginInit()
        {
            // Stops the binding from adding columns beyond the eleven designed ones.
            this.AutoGenerateColumns = false;
        }

        void ISupportInitialize.EndInit()
        {
        }

        #endregion

        /// <summary>
        /// Hidden from designer serialization, so the designer does not write the columns out;
        /// InitializeComponent already adds them.
        /// </summary>
        [Browsable(false), 
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new DataGridViewColumnCollection Columns
        {
            get
            {
                return base.Columns;
            }
        }

        /// <summary>
        /// A row index at or past Rows.Count counts as null. Only a null reference counts: a DBNull
        /// value returns false here.
        /// </summary>
        public bool IsNullValue(int rowIndex, string columnName)
        {
            if (rowIndex < this.Rows.Count)
                return Rows[rowIndex].Cells[columnName].Value == null;
            else
                return true;
        }

        // Same check, by column index
        public bool IsNullValue(int rowIndex, Int32 columnIndex)
        {
            if (rowIndex < this.Rows.Count)
                return Rows[rowIndex].Cells[columnIndex].Value == null;
            else
                return true;
        }

// Events
        
		private void GradientGridView_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
		{
			// The first row gets no extra work here; CellEnter makes its Time cell read-only when
			// the user enters it.
			if (Rows.Count == 1)
			{
				//first cell with zero time will be made read-only in CellEnter
			}
            else
			{
				// An added row starts with an editable Time cell.
				Rows[e.RowIndex].Cells["Time"].ReadOnly = false;
				// if the new line has a column volume, launch OnTimeModified

				if (!IsNullValue(e.RowIndex,"ColumnVolumes"))
				{
					// The event is raised with the new row's time plus one, so a row added with
					// Time 5 reports 6.
					double lastTime = (double) Rows[e.RowIndex].Cells["Time"].Value;
					timeModifiedEventArgs t = new timeModifiedEventArgs(lastTime + 1.00);

					if (OnTimeModified != null) 
						OnTimeModified(this, t);
				}
			}

		    // Heights are set on every row, not only the added ones, each time rows are added.
		    foreach (DataGridViewRow r in Rows)
				r.Height = 26; // need to do this for each new row
			
			// Header numbers and checkbox locks depend on row positions, so both are redone after
			// each add.
			RenumberRows();
			HideUnusedCheckboxes();
		}

		/// <summary>
		/// Writes 1-based numbers into the row headers, so the first row shows "1"; it runs after
		/// rows are added or removed.
		/// </summary>
		private void RenumberRows()
		{
			foreach(DataGridViewRow row in Rows)
			{
				row.HeaderCell.Value = (row.Index + 1).ToString();
			}
		}

         //This makes the unavailable cells inaccessible by the mouse.
        //CellEnter handles the keyboard.
        public void HideUnusedCheckboxes()
        {
            //Don't do this in designer, or else all cells are unclickable
            if (WatchCellEnter && Columns[CompGrColumn].Visible)
            {
                // Row 0 and the last row lose their Compensate checkbox; the last row is locked
                // whether or not it is the new row, and CellPainting hides the box of every
                // read-only Compensate cell.
                int lastRowIndex = Rows.Count - 1;
                foreach (DataGridViewRow row in Rows)
                {
                    // make unavailable if new row or initial row
                    row.Cells[CompGrColumn].ReadOnly = ((row.Index == 0) || (row.Index >= lastRowIndex));
                }
            }
        }


		/// <summary>
		/// Sets each column to the width of the longest word of its header, measured in bold, plus
		/// a 10-pixel margin, and widens it for any wider cell text; the full header text is put
		/// back at the end. It returns at once when there are no rows or the first Time cell is
		/// null.
		/// </summary>
		public void ResizeColumns()
        {
            if (IsNullValue(0, TimeColumn))
                return;
            // Column auto sizing is turned off so that the widths set below stay as set.
            AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;

			// Each header is cut to its longest space-separated word while measuring; a header
			// "Time (min)" measures as "(min)", 5 characters against 4, and a tie keeps the
			// earlier word because the test is strictly greater.
			string[] oldHeadings = new string[Columns.Count];
			for (int i=0;i<Columns.Count;i++) 
			{
                oldHeadings[i] = Columns[i].HeaderText;
				string[] headings = oldHeadings[i].Split(' ');
				if (headings.Length > 0)
				{
					Columns[i].HeaderText = headings[0];
					for (int j=1;j<headings.Length;j++)
						if (headings[j].Length > Columns[i].HeaderText.Length)
							Columns[i].HeaderText = headings[j];
				}
			}

			Graphics g = this.CreateGraphics();
			// This is a fixed 10-pixel margin.
			int padding = 10;
			//set each column width to the length of the Column header
			for (int i=0;i<Columns.Count;i++)
			{
				// A bold copy of the grid font, made for each column and disposed once that column
				// is measured.
				Font columnHeaderFont = new Font(this.DefaultCellStyle.Font, FontStyle.Bold);
				Size s = TextRenderer.MeasureText(Columns[i].HeaderText, columnHeaderFont);
				Columns[i].Width = s.Width + padding;

				//then check each rows cells to see if its length is
				//larger than the header and if so set the column
				//size to that value
				for (int j=0; j<Rows.Count; j++)
				{
					//Skip null-valued cells
					if (Rows[j].Cells[i].FormattedValue is string)
					{
						// Only string formatted values are measured, so the checkbox column's
						// boolean values are skipped.
						string t = (string)Rows[j].Cells[i].FormattedValue;
						if (t.Length > 0)
						{
							if (t[0] == '-')   // negative numbers look wider than positive numbers in F12
								t = "--" + t;  // insert something wider than a minus sign

							// Cell text is measured in the bold header font as well, which gives a
							// width no smaller than plain text would.
							Size r = TextRenderer.MeasureText(t, columnHeaderFont);
							int width = r.Width + padding;
							if (width > Columns[i].Width)
								Columns[i].Width = width;
						}
					}
				}
				columnHeaderFont.Dispose();
			}
			g.Dispose();

			//put the "full" header text back in the column header
			for (int i=0;i<Columns.Count;i++)
				Columns[i].HeaderText = oldHeadings[i];

        }

		// Handler for dataset new row event.  This allows auto incrementing time.
        private void gradientDataTable_TableNewRow(object sender, DataTableNewRowEventArgs e)
        {
			// If the selected cell is not the first row, then we calculate auto increment or availability
			if (SelectedCells.Count > 0 && SelectedCells[0].RowIndex > 0)
			{
				// The flow carries down from the row above; the table's default would give 0
				e.Row[FlowColumn] = e.Row.Table.Rows[SelectedCells[0].RowIndex - 1][FlowColumn];
				// The selected cell's row is taken as the new row's position; OnUserAddedRow
				// selects a cell of the new row before adding, so the row at that index minus one
				// is the previous row. With a row above at time 4.5, the new row gets 5.5. Nothing
				// is set when the selection is row 0 or empty, so the table defaults apply.
				if (this.TimeAutoIncrement)
				{
					int rowIndex = SelectedCells[0].RowIndex;
					double timeValue = (double)e.Row.Table.Rows[rowIndex - 1][TimeColumn];
					e.Row[TimeColumn] = timeValue + 1;
				}
			}
        }

        // Mono's bound grid, moving onto the row that its AddNew made, takes the row it left for
        // the new row once more and adds a second one. The row goes into the table here instead,
        // from the selected new row as TableNewRow expects, and becomes the current row.
        protected override void OnUserAddedRow(DataGridViewRowEventArgs e)
        {
            // The base method is not called, so the UserAddedRow event is not raised. The current
            // column is kept, one cell of the new row is selected for TableNewRow, and a row from
            // table.NewRow() is added to the DataSource table, which must be a DataSet holding the
            // DataMember table. The added row now sits just above the new row, so index minus one
            // makes it current.
            int column = CurrentCellAddress.X;
            ClearSelection();
            e.Row.Cells[column].Selected = true;
            DataTable table = ((DataSet)DataSource).Tables[DataMember];
            table.Rows.Add(table.NewRow());
            CurrentCell = this[column, e.Row.Index - 1];
        }

        //Validate and also cause colors to display correctly (editing mode)
		private void GradientGridView_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // Compensate checkboxes are never validated.
            if (e.ColumnIndex == GradientGridView.CompGrColumn) // don't validate checkbox cells
                return;

			// Mono never reports the cell dirty; it validates only an edited cell.
			if (IsCurrentCellDirty || IsCurrentCellInEditMode)
            { 
			// Gathers every reason to reject the value; the error marking below runs only when it
			// is set or the value is negative.
			bool cancelFlag = false;
			duplicatetimes = false;
			badcomposition = false;
            
            // Parsed with the control's numeric format; text that fails becomes an empty string
            // and -1, so "abc" is rejected as if it were empty.
            string vs = e.FormattedValue.ToString();
            double v = 0.0;
            try { 
                    v = double.Parse(vs, DallenorResources.NumericFormat); 
            } catch (Exception) { 
                    vs = "";
                    v = -1.0;
            }

    		if (string.IsNullOrEmpty(vs))
    			cancelFlag = true;
    		else
    		{
                //Begin Check duplicate times if a time cell
                if (e.ColumnIndex == GradientGridView.TimeColumn)
                {
                    // Only rows from index 2 onward are compared, and only with the row directly
                    // above, so row 1 is never compared with the initial row 0.
                    if (e.RowIndex > 1)
                    {
                        if (!IsNullValue(e.RowIndex - 1, e.ColumnIndex))
                        {
                            //test to 1/1000 minute accuracy
                            if (Math.Floor(v * 1000) ==
                                Math.Floor(((double)Rows[e.RowIndex - 1].Cells[e.ColumnIndex].Value) * 1000))
                            {
                                // Times are compared by Floor(value * 1000): 2.0004 and 2.0 both
                                // give 2000 and clash, while 2.5 and 2.0 do not.
                                cancelFlag = true;
                                duplicatetimes = true;  //won't auto-clear
                            }
                        }
                    } //End Check duplicate times if a time cell
                }
                // check flow smaller than max flow
                if( e.ColumnIndex == GradientGridView.FlowColumn )
                {
                    // With the limit at 2, entering 2.5 is rejected and the Flow column's tooltip
                    // text becomes the cell's error; exactly 2 passes.
                    if( v > _MaxFlow )
                    {
                        cancelFlag = true;
                        e.Cancel = true;
                        Rows[e.RowIndex].Cells[e.ColumnIndex].ErrorText = Columns[GradientGridView.FlowColumn].ToolTipText;
                    }
                }
                //Check body composition if composition cell
                if (e.ColumnIndex == GradientGridView.CompAColumn ||
					e.ColumnIndex == GradientGridView.CompBColumn ||
                    e.ColumnIndex == GradientGridView.CompCColumn)
                    //v is new value entered by user (which will be in cell)
                    if (v < 0.0 || v > 100.0)
                        cancelFlag = true;

				// Coarse check for a normal setting of composition.  
				// This allows values of single precompositions.
				if (!IsBinary && e.ColumnIndex >= GradientGridView.CompBColumn && e.ColumnIndex <= GradientGridView.CompDColumn)
				{
					// The total is kept in tenths of a percent, so the limit of 1000 means 100.0%.
					// The edited value counts unrounded and the stored ones rounded down to
					// tenths. In ReservoirA mode only B, C and D are added: with B 50 and C 40,
					// entering D 20 gives 500 + 400 + 200 = 1100 and is rejected.
					double t=0;
					if ( AutoComplete.AutoCompleteMode == 
                            AutoComplete.AutoCompleteComposition.ReservoirA )
					{  // for RA autocompose mode only check decimal 

                        for (int i = GradientGridView.CompBColumn;
                            i <= GradientGridView.CompDColumn; i++)
                        {
                            if (i == e.ColumnIndex)
                                t += v * 10;
                            else if (!IsNullValue(e.RowIndex, i))
                                t += Math.Floor((double)Rows[e.RowIndex].Cells[i].Value * 10);
                        }
 
					 }
					else if (!IsNullValue(e.RowIndex, GradientGridView.CompAColumn))
					{
                        // Outside ReservoirA, A and the columns from B up to the edited one are
                        // added: with A 60 and B 30, entering C 15 gives 600 + 300 + 150 = 1050
                        // and is rejected. Columns after the edited one are not counted, and with
                        // A null the total stays 0.
                        t = Math.Floor((double)Rows[e.RowIndex].Cells[GradientGridView.CompAColumn].Value * 10);
                        for (int i = GradientGridView.CompBColumn;
                            i <= e.ColumnIndex; i++)
						{
							if (i == e.ColumnIndex)
								t += v * 10;
							else if(!IsNullValue(e.RowIndex, i))
								t += Math.Floor((double)Rows[e.RowIndex].Cells[i].Value * 10);
						}
					} 

					if (t > 1000)
					{
						cancelFlag = true;
						badcomposition = true;
					}
				}

				if( cancelFlag || v < 0.0 )
                {
                    if( badcomposition )
                        DallenorMessageBox.Show( Resources.GetString("msg_InvalidGradient"),
                                        Resources.GetString("ApplicationTitle"),
                                        MessageBoxButtons.OK, DallenorMessageBox.MessageType.Error );

					// The current row sizing is saved only when it is not already None, so the
					// value CellEndEdit restores is never overwritten by None.
					if (this.AutoSizeRowsMode != DataGridViewAutoSizeRowsMode.None)
						this.autoSizeRowsMode = this.AutoSizeRowsMode;
					this.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.None;
					DataGridViewCell cell = this[e.ColumnIndex,e.RowIndex];
                    // Any non-empty text marks the cell as in error; CellMouseMove replaces it
                    // with the message actually shown.
                    cell.ErrorText = "ERROR TEXT PLACEHOLDER";
					if (cell.Tag == null)
					{
						// The cell's own padding is saved in Tag once, and 18 pixels of right
						// padding leave room for the error icon that CellPainting draws 18 pixels
						// to the right.
						cell.Tag = cell.Style.Padding;
						cell.Style.Padding = new Padding(0,0,18,0);
                        cellInError = new System.Drawing.Point(e.ColumnIndex, e.RowIndex);
					}

					// The tooltip is created once and reused until CellEndEdit disposes it.
					if (errorTooltip == null)
					{
						errorTooltip = new ToolTip();
						errorTooltip.Active = true;
						errorTooltip.InitialDelay = 100;
						errorTooltip.ReshowDelay = 300;
					}
					// Cancelling keeps the focus in the rejected cell; while the parent is being
					// disposed the edit is let go so teardown is not held by it.
					if (!this.Parent.Disposing)
						e.Cancel = true;
					else
						e.Cancel = false;
				}
			}
			}
		}

		// OnPaint handler for cells.  This allows us to show an exclamation mark in the
        // cell if it has an error associated with it.
        private void GradientGridView_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Hide the checkbox of read-only Compensate cells
            if (e.ColumnIndex == GradientGridView.CompGrColumn &&
                e.RowIndex >= 0 && this[e.ColumnIndex,e.RowIndex].ReadOnly)
            {
                // Painting only the background hides the checkbox of the read-only Compensate
                // cells that HideUnusedCheckboxes sets.
                e.PaintBackground(e.ClipBounds, true);
                e.Handled = true;
            }

			// Check that the cell has an error set for it.
			if (IsCurrentCellDirty && (!string.IsNullOrEmpty(e.ErrorText)))
			{
				// Paint the cell without its error icon
				e.Paint(e.ClipBounds, DataGridViewPaintParts.Background |
							DataGridViewPaintParts.Border |
							DataGridViewPaintParts.ContentBackground |
							DataGridViewPaintParts.ContentForeground |
							DataGridViewPaintParts.Focus |
							DataGridViewPaintParts.SelectionBackground);

				// The container confines the 18-pixel shift to the error icon alone; closing it
				// restores the earlier transform.
				System.Drawing.Drawing2D.GraphicsContainer container = e.Graphics.BeginContainer();
				e.Graphics.TranslateTransform(18, 0);
				e.Paint(e.ClipBounds, DataGridViewPaintParts.ErrorIcon);
				e.Graphics.EndContainer(container);

				// Prevent Windows from drawing the cell.
				e.Handled = true;
			}
        }

		// Editing complete -> Check for auto completion of composition and
        // calculate column volumes
        private void GradientGridView_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Nothing below runs until the host sets WatchCellEnter to true.
            if (!this.watchCellEnter)
                return;

			DataGridViewCell cell = null;
			try 
			{
				//Remove the error messages placed on a bad cell, which may have been repaired.
				cell = this[e.ColumnIndex, e.RowIndex];
				if (cell != null)
				{
                    // The error mark is removed as soon as any edit of the cell ends, since
                    // CellValidating has already let the new value through.
                    if (cell.ErrorText != String.Empty)
					{
						cell.ErrorText = String.Empty;
                        cellInError = new Point(-2, -2);
						// A cell with no saved padding is given zero padding.
						if (cell.Tag == null)
							cell.Tag = new Padding(0, 0, 0, 0);
						cell.Style.Padding = (Padding)cell.Tag;
						cell.Tag = null;
						if (errorTooltip != null)
						{
							errorTooltip.Active = false;
							errorTooltip.Hide(this);
							errorTooltip.Dispose();
							errorTooltip = null;
						}
						// Restores the row sizing saved by CellValidating, which is None unless a
						// different mode was saved.
						this.AutoSizeRowsMode = this.autoSizeRowsMode;
					}
				}

                // Read once so every branch below uses the same mode.
                AutoComplete.AutoCompleteComposition fillMode = AutoComplete.AutoCompleteMode;

                // Autocomplete
                if (!IsNullValue(e.RowIndex, 
                        "CompositionA") && !IsNullValue(e.RowIndex, 
                        "CompositionB") && !IsNullValue(e.RowIndex, 
                        "CompositionC") && !IsNullValue(e.RowIndex, "CompositionD"))
                {
                    // All four values are read before any cell is changed, so each result below
                    // uses the values as they stood after the edit.
                    double valA = (Double)Rows[e.RowIndex].Cells["CompositionA"].Value;
                    double valB = (Double)Rows[e.RowIndex].Cells["CompositionB"].Value;
                    double valC = (Double)Rows[e.RowIndex].Cells["CompositionC"].Value;
                    double valD = (Double)Rows[e.RowIndex].Cells["CompositionD"].Value;
					double value;
                    //sets complementary composition cells
                    if (Columns[e.ColumnIndex].Name == "CompositionA")
                    {
                            // In binary mode B is the complement of A: A 70 sets B to 30.
                            if (IsBinary)
                                Rows[e.RowIndex].Cells["CompositionB"].Value = 100 - valA;
                            else if ((fillMode == AutoComplete.AutoCompleteComposition.ReservoirA))
                            {
                                // only calculate A if B,C,D are edited
                            }
                            else if (fillMode != AutoComplete.AutoCompleteComposition.None)
                            {
                                // Don't allow setting B wrongly
                                value = 100 - valA;
                                // Outside ReservoirA, editing A sets B to the remainder and clears
                                // C and D, so A 70 gives B 30, C 0 and D 0; a negative remainder
                                // changes nothing.
                                if( value >= 0.0 )
                                {
                                    Rows[e.RowIndex].Cells["CompositionB"].Value = value;
                                    Rows[e.RowIndex].Cells["CompositionC"].Value = 0.00; //reset to 0 if over 100
                                    Rows[e.RowIndex].Cells["CompositionD"].Value = 0.00; //reset to 0 if over 100
                                }
                            }
                    }
                    else if (Columns[e.ColumnIndex].Name == "CompositionB")
                    {
                        // A binary B edit sets A to the complement, so B 40 gives A 60.
                        if (IsBinary)
                            Rows[e.RowIndex].Cells["CompositionA"].Value = 100.00 - valB;
                        else
                        {
                            if ((fillMode == AutoComplete.AutoCompleteComposition.ReservoirA))
							{
								// In ReservoirA mode A takes what B, C and D leave, never below 0:
								// B 40, C 30 and D 10 give A 20, and a total over 100 gives A 0.
								value = (100 - valB - valC - valD);  //  calc A
								Rows[e.RowIndex].Cells["CompositionA"].Value = (value >= 0.0) ? value : 0.0;
							}
                            else if (fillMode != AutoComplete.AutoCompleteComposition.None)
                            {
                                // Outside ReservoirA, C takes the remainder of A and B and D is
                                // cleared: A 50 and B 30 give C 20 and D 0.
                                value = 100 - valA - valB;
                                if( value >= 0.0 )
                                {
                                    Rows[e.RowIndex].Cells["CompositionC"].Value = value;
                                    Rows[e.RowIndex].Cells["CompositionD"].Value = 0.00;
                                }
                            }
                        }
                    }
                    else if (Columns[e.ColumnIndex].Name == "CompositionC")
                    {
                        if ((fillMode == AutoComplete.AutoCompleteComposition.ReservoirA))
                        {
							value = (100 - valB - valC - valD);  //  calc A
							Rows[e.RowIndex].Cells["CompositionA"].Value = (value >= 0.0) ? value : 0.0;
                        }
                        else if (fillMode != AutoComplete.AutoCompleteComposition.None)
                        {
                            // D takes what A, B and C leave, but only when that remainder is not
                            // negative: A 50, B 30 and C 15 give D 5.
                            value = 100 - valA - valB - valC;
                            if( value >= 0.0 )
                                Rows[e.RowIndex].Cells["CompositionD"].Value = value;
                        }
                    }
                    else if (Columns[e.ColumnIndex].Name == "CompositionD")
                    {
                        if ((fillMode == AutoComplete.AutoCompleteComposition.ReservoirA))
						{
							value = (100 - valB - valC - valD);  //  calc A
							Rows[e.RowIndex].Cells["CompositionA"].Value = (value >= 0.0) ? value : 0.0;
                        }
                    }
                }

                // Calculate column volumes
                if (ColumnVolume > 0 &&
                    !IsNullValue(e.RowIndex, "Time") && !IsNullValue(e.RowIndex, "Flow"))
                {
                    //Volume
                    double volume = (double)Rows[e.RowIndex].Cells["Time"].Value *
                                    (double)Rows[e.RowIndex].Cells["Flow"].Value;
                    //Column Volume
                    double columnVolumes = volume / ColumnVolume;

                    // Column volumes are Time times Flow divided by ColumnVolume: time 10, flow
                    // 1.5 and a column volume of 3 give 5. Only the edited row is recomputed, and
                    // a result of 0 or below is stored as 0.
                    if (columnVolumes > 0)
                        Rows[e.RowIndex].Cells["ColumnVolumes"].Value = columnVolumes;
                    else
                        Rows[e.RowIndex].Cells["ColumnVolumes"].Value = 0.0;
                }

				// if a cell is null, make it the same as the cell above
				// except for the edited column.
				for (int j=0; j<Columns.Count;j++)
				{
					// Every DBNull cell other than the edited one is copied from the row above;
					// this is done only from row index 2 onward, so row 1 is never filled.
					if (j != e.ColumnIndex)
					{
						if (Rows[e.RowIndex].Cells[j].Value == System.DBNull.Value && e.RowIndex > 1)
							Rows[e.RowIndex].Cells[j].Value = Rows[e.RowIndex-1].Cells[j].Value;
					}
				}

                // if this is the time column, and not null, launch OnTimeModified
                if (e.ColumnIndex == GradientGridView.TimeColumn && !IsNullValue(e.RowIndex, "Time"))
                {
                    // The Time cell holds a double here, so the edited time can be reported as it
                    // stands.
                    timeModifiedEventArgs t =
                        new timeModifiedEventArgs((Double)Rows[e.RowIndex].Cells["Time"].Value);

                    if (OnTimeModified != null)
                        OnTimeModified(this, t);
                }

				// Widths are refit after every handled edit, as the edit can lengthen a cell's
				// text.
				ResizeColumns();

                // notify listeners of the change
                if (OnDataModified != null)
                    OnDataModified(this, null);
            }
            catch (Exception ex) //we only got an exception and nothing specific
            {
                // An exception skips whatever steps remain, including the OnDataModified notice,
                // and is only logged.
                TraceLog.WriteException(ex, "Error in GradientGridView.CellEndEdit");
            }
        }

        /// <summary>
        ///  Placeholder for updating solvent labels; does nothing.
        /// </summary>
        public void UpdateSolventComposition()
        {
        }

        // Show error tool, if we hove over a cell in error.
        private void GradientGridView_CellMouseMove(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Only the cell recorded by CellValidating shows a tooltip, and only while it still
            // has error text.
            if (cellInError.X == e.ColumnIndex && cellInError.Y == e.RowIndex)
            {
                DataGridViewCell cell = this[e.ColumnIndex, e.RowIndex];
                if (cell.ErrorText != string.Empty)
                {
                    errorTooltip.Active = true;
					// The column's tooltip text is the default message; duplicate times in the
					// Time column and an over-full total in A to C replace it with their own
					// messages.
					cell.ErrorText = Columns[e.ColumnIndex].ToolTipText;
                    if (cell.ColumnIndex == GradientGridView.TimeColumn && duplicatetimes)
                        cell.ErrorText = Resources.GetString("msg_Duplicate_Times");
                    if ((cell.ColumnIndex == GradientGridView.CompAColumn ||
                        cell.ColumnIndex == GradientGridView.CompBColumn ||
                        cell.ColumnIndex == GradientGridView.CompCColumn) && badcomposition)
                        cell.ErrorText = Resources.GetString("Tag_TotalComposition");

                    // The position is built in the parent's coordinates, starting from the
                    // control's Location. For an error at column 2 and row 1, with location (10,
                    // 10), 40-pixel row headers, 60-pixel columns, 26-pixel rows and a 30-pixel
                    // header: x = 10 + 40 + 60 + 60 = 170 and y = 10 + 26 + 30 + 26 + 26 = 118.
                    int x = this.Location.X + RowHeadersWidth;
                    int y = this.Location.Y + Rows[0].Height + ColumnHeadersHeight;

					//column width calc
                    int a = 0;
                    while (a < cellInError.X)
                        x += Columns[a++].Width;
                    a = 0;

					//row height calc
                    while (a <= cellInError.Y)  //Y is the cell in error RowIndex
                        y += Rows[a++].Height;

                    // Shown for 3000 ms, in the parent's coordinates.
                    errorTooltip.Show(cell.ErrorText, 
                            this.Parent, x, y, 3000);
                }
            }
        }

        private void GradientGridView_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        { }

		// Mouse leaving the cell-> Hide error tool if over bad cell.
        private void GradientGridView_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            // The tooltip is hidden and deactivated only when the pointer leaves the recorded
            // error cell while it is active.
            if (cellInError.X == e.ColumnIndex && cellInError.Y == e.RowIndex)
            {
                if (errorTooltip.Active)
                {
                    errorTooltip.Hide(this);
                    errorTooltip.Active = false;
                }
            }
        }

        // Under Mono a text cell takes Ctrl+letter into its editor, and the letter's key-up comes
        // after Ctrl's: Ctrl+C and Ctrl+V reach the KeyUp handler as they are pressed.
        protected override bool ProcessKeyEventArgs(ref Message m)
        {
            // A message with code 0x100 for C or V, with Ctrl alone held and no cell editing, runs
            // the KeyUp handler at once and is consumed, so the text cell never gets the key. The
            // message with code 0x101 for that same key is then consumed and clears clipboardKey,
            // so the real KeyUp cannot copy or paste a second time.
            Keys key = (Keys)m.WParam.ToInt32();
            if (m.Msg == 0x100 && !IsCurrentCellInEditMode && ModifierKeys == Keys.Control && (key == Keys.C || key == Keys.V))
            {
                clipboardKey = key;
                GradientGridView_KeyUp(this, new KeyEventArgs(key | Keys.Control));
                return true;
            }
            if (m.Msg == 0x101 && key == clipboardKey)
            {
                clipboardKey = Keys.None;
                return true;
            }
            return base.ProcessKeyEventArgs(ref m);
        }

        // Do copy and paste of the cell values
        private void GradientGridView_KeyUp(object sender, KeyEventArgs e)
        {
            // Ctrl+C copies as XML and Ctrl+V pastes; the counts and flags that PasteTable returns
            // are not used here.
            if (e.Control == true)
            {
                if (e.KeyCode == Keys.C)
                {
                    CopyTable(false);
                }

                if (e.KeyCode == Keys.V)
                {
					int solventCount = 0;
					bool isUPLC = false;
					bool isGradient = false;

                    PasteTable(false, ref solventCount, ref isUPLC, ref isGradient);
                }
            }
        }

        private void tsmi_Copy_Click(object sender, EventArgs e)
        {
            // The context menu copies the same XML as Ctrl+C.
            CopyTable(false);
        }

        private void XmlValidateHandler(Object sender, System.Xml.Schema.ValidationEventArgs e)
        {
        }

        // The gradient portion of the text
        private string getGradientTabbedText()
        {
            StringBuilder sb = new StringBuilder();

            sb.AppendFormat("{0}\t", Columns[0].HeaderText);
            sb.AppendFormat("{0}\t", Columns[1].HeaderText);
            sb.AppendFormat("{0}\t", Columns[2].HeaderText);
            sb.AppendFormat("{0}\t", Columns[3].HeaderText);
            sb.AppendFormat("{0}\t", Columns[4].HeaderText);
            sb.AppendFormat("{0}\t", Columns[5].HeaderText);
            sb.AppendFormat("{0}\t", Columns[6].HeaderText);
            sb.AppendFormat("{0}\t\n", Resources.GetString("curve"));

            foreach (DataGridViewRow row in this.Rows)
            {
                if (!isReadOnly)
                    if (row.Index == this.Rows.Count - 1)
                        continue;
                DataGridViewCellCollection cells = row.Cells;
                sb.AppendFormat("{0}\t", cells["Time"].Value.ToString());
                sb.AppendFormat("{0}\t", cells["Flow"].Value.ToString());
                sb.AppendFormat("{0}\t", cells["CompositionA"].Value.ToString());
                sb.AppendFormat("{0}\t", cells["CompositionB"].Value.ToString());
                sb.AppendFormat("{0}\t", cells["CompositionC"].Value.ToString());
                sb.AppendFormat("{0}\t", cells["CompositionD"].Value.ToString());
                sb.AppendFormat("{0}\t", cells["ColumnVolumes"].Value.ToString());
                sb.AppendFormat("{0}\t\n", "6");
            }

            return sb.ToString();
        }

		/// <summary>
		/// The grid's clipboard content is the same XML text that getGradientXml builds, offered
		/// only in the string format.
		/// </summary>
		public override DataObject GetClipboardContent()
		{
			DataObject retval = new DataObject();
			retval.SetData(DataFormats.StringFormat, getGradientXml());
			return retval;
		}
		
        /// <summary>
        /// Builds the XML fragment that PasteTable reads back: a Gradient element with a solvents
        /// attribute of 2 or 4, a Solvents list naming reservoirs A, B and so on from
        /// outputSolvents, and a Table of Row elements. Each Row has Time, FlowRate, A and B, plus
        /// C and D when not binary, and a Curve always written as 6 whatever the cell holds.
        /// </summary>
        private string getGradientXml()
        {
            StringBuilder sb = new StringBuilder();
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.ConformanceLevel = System.Xml.ConformanceLevel.Fragment;
            settings.OmitXmlDeclaration = true;
            settings.Indent = true;
            XmlWriter w = XmlWriter.Create(sb, settings);
            w.WriteStartElement("Gradient");
            w.WriteAttributeString("solvents", IsBinary ? "2" : "4");

            w.WriteStartElement("Solvents");
            for (int s=0; s < (IsBinary?2:4); s++)
                w.WriteElementString(string.Format("{0}",(char)('A'+s)), outputSolvents[s]);
            w.WriteEndElement(); //Solvents

            w.WriteStartElement("Table");
            // The flow and composition Formats come from the current precision, so the copied
            // numbers match what the grid shows.
            string flowFmt = enabledDefaultFlowCellStyle.Format;
            string compFmt = enabledDefaultCompositionCellStyle.Format;
            // Every cell read below must hold a double, since the values are cast directly.
            for (int r = 0; r < Rows.Count; r++)
            {
                // The empty new row of an editable table holds no values.
                if (Rows[r].IsNewRow)
                    continue;
                w.WriteStartElement("Row");
                // Numbers use the invariant culture: with the default precision, time 1.5, flow 1
                // and A 95 become "1.50", "1.00" and "95.0" in any locale.
                w.WriteElementString("Time", ((double)Rows[r].Cells["Time"].Value).ToString("F2",
                    System.Globalization.NumberFormatInfo.InvariantInfo));
                w.WriteElementString("FlowRate", ((double)Rows[r].Cells["Flow"].Value).ToString(flowFmt,
                    System.Globalization.NumberFormatInfo.InvariantInfo));

                w.WriteElementString("A", ((double)Rows[r].Cells["CompositionA"].Value).ToString(compFmt,
                    System.Globalization.NumberFormatInfo.InvariantInfo));
                w.WriteElementString("B", ((double)Rows[r].Cells["CompositionB"].Value).ToString(compFmt,
                    System.Globalization.NumberFormatInfo.InvariantInfo));
                if (!IsBinary)
                {
                    w.WriteElementString("C", ((double)Rows[r].Cells["CompositionC"].Value).ToString(compFmt,
                        System.Globalization.NumberFormatInfo.InvariantInfo));
                    w.WriteElementString("D", ((double)Rows[r].Cells["CompositionD"].Value).ToString(compFmt,
                        System.Globalization.NumberFormatInfo.InvariantInfo));
                }

				w.WriteElementString("Curve", "6");
				
				w.WriteEndElement(); //Row
            }
            w.WriteEndElement(); //Table
            w.WriteEndElement(); //Gradient

            // The writer is flushed and closed before the builder is read, so the closing elements
            // are included.
            w.Flush();
            w.Close();

            return sb.ToString();
        }

        /// <summary>
        /// Not supported; always returns false.
        /// </summary>
        /// <returns></returns>
        public bool IsValidClipBoardGradientTable()
        {
            return false;
        }

        /// <summary>
        /// Paste gradient table values from clipboard to the grid control
        /// </summary>
        public bool PasteTable(bool checkOnly, ref int solventCount,  
			ref bool isUPLC, ref bool isGradient) 
        {
			// With checkOnly true the clipboard is parsed and checked without touching the grid,
			// and none of the error messages is shown. The out values report the solvent count (0
			// when neither a solvents attribute nor a D element appears), whether the uplc
			// attribute reads "true", and whether there is more than one row. False comes back
			// when the clipboard holds no string, the text parses neither as XML nor as lines, no
			// Row is found, a row fails to parse, or, when importing, a row's total is not 100.
			bool retval = true;
			solventCount = 0;
			isUPLC = false;
			isGradient = false;
			
            // Get the data object from the clipboard
            DataObject data = (DataObject) Clipboard.GetDataObject();
				
            // Now we're going to load the result, and use an XPath query
            // against the document to verify a gradient table.
            // If we cannot load it as an xml document then
            // we assume the data was a flat tabbed value.
            XmlDocument gradientTable = new XmlDocument();
            // With a null resolver no external resource named in the pasted text is fetched while
            // loading.
            gradientTable.XmlResolver = null;
            object objXmlData = data.GetData(DataFormats.StringFormat);

            if (objXmlData == null)
                return false;

            string strXmlData = objXmlData.ToString();
            try 	
            {
                // XML is tried first; when it fails, the catch rebuilds the text as a
                // Gradient/Table fragment, one Row for each line of text.
                gradientTable.LoadXml(strXmlData);
            }
            catch (Exception) 
            {
                //Rip the table into rows
                //Then into fields delimited by tabs
                StringBuilder sb = new StringBuilder();
                XmlWriterSettings settings = new XmlWriterSettings();
                settings.ConformanceLevel = System.Xml.ConformanceLevel.Fragment;
                settings.OmitXmlDeclaration = true;
                settings.Indent = true;
                XmlWriter w = XmlWriter.Create(sb, settings);
                w.WriteStartElement("Gradient");
                w.WriteStartElement("Table");
                System.IO.TextReader reader = new System.IO.StringReader(strXmlData);
                string rw = reader.ReadLine();
                while (rw != null)
                {
                    // A line with tabs is split on them, and its numbers, as the tab-delimited copy
                    // writes them in this culture, get the invariant decimal point; a line of
                    // comma-separated values is split on the commas.
                    string[] cells = rw.IndexOf('\t') >= 0 ? rw.Replace(NumberFormatInfo.CurrentInfo.NumberDecimalSeparator, ".").Split('\t') : rw.Split(','); 
					// Fields go, in order, to Time, FlowRate, A, B and then C and D when present;
					// fields past the sixth are dropped. The line "0,1.0,95,5" becomes a Row with
					// Time 0, FlowRate 1.0, A 95 and B 5. Only tab-split lines get their decimal
					// separator changed, so "1,50" in a comma culture becomes "1.50".
					if (cells.Length >= 4) //ignore header and malformed lines
					{
                        w.WriteStartElement("Row");
                        w.WriteElementString("Time", cells[0]);
                        w.WriteElementString("FlowRate", cells[1]);
                        w.WriteElementString("A", cells[2]);
                        w.WriteElementString("B", cells[3]);
                        if (cells.Length > 4)
                            w.WriteElementString("C", cells[4]);
					    if (cells.Length > 5)
						    w.WriteElementString("D", cells[5]);
					    w.WriteEndElement(); //Row
					}
                    rw = reader.ReadLine();
                }
                w.WriteEndElement(); //Table
                w.WriteEndElement(); //Gradient

                w.Flush();
                w.Close();

                // The rebuilt fragment is loaded again; if even that fails the paste ends with
                // false.
                strXmlData = sb.ToString();
                try {
					gradientTable.LoadXml(strXmlData);
				} catch (Exception) { 
					
					if(!checkOnly)
						DallenorMessageBox.Show( Resources.GetString( "Paste_InvalidDataFormat"), 
                                            Resources.GetString("ApplicationTitle"),
                                            MessageBoxButtons.OK, 
                                            DallenorMessageBox.MessageType.Error );
                    return retval = false;
				}
            }

			//If no solvents attribute, by default we get 2 solvents with A and B %'s
			XmlNode solventsNode = gradientTable.SelectSingleNode("//Gradient/@solvents");
            // A solvents attribute wins; without it a D element in any row means 4, and otherwise
            // the count stays 0. Tab text from CopyTable carries no attribute, so a quaternary
            // copy counts 4 and a binary one 0.
            if (solventsNode != null)
                solventCount = int.Parse(solventsNode.InnerText);
            else 
			{
				//4 solvents if have a "D" child in Row
				XmlNode DChild = gradientTable.SelectSingleNode("//Row/D");
				if (DChild != null)
					solventCount = 4;
			}

            //Is the GM [configured for] UPLC
            XmlNode uplcNode = gradientTable.SelectSingleNode("//Gradient/@uplc");
            // Compared case-insensitively, so "True" and "TRUE" both count; getGradientXml never
            // writes this attribute.
            if (uplcNode != null)
                isUPLC = uplcNode.InnerText.ToUpper() == "TRUE";

			//Look for solvent tags A,B,C,D in the Solvents node.
			//If not there, assume water, acetonitrile, methanol, other order
            bool badSolvents = false;
			// Position of each solvent in the source's A, B, C, D order, or -1 when absent; the
			// grid takes water into A, acetonitrile into B, methanol into C and anything else into
			// D.
			int waterIndex = -1;
			int methIndex = -1;
			int ACNIndex = -1;
			int uncategorizedIndex = -1;

			//xpath://Solvents
			XmlNode solventsHeader = gradientTable.SelectSingleNode("//Solvents");
			string[] solventArray = new string[solventCount];
			
			if (solventsHeader != null)
			{
				// Names are read for A, B and so on up to the count; the first missing one stops
				// the loop, and the null it leaves in the array marks the solvents as bad.
				for (int i=0; i < solventCount; i++)
				{
					//get reservoir ID
					string reservoirID = Convert.ToString((char) ('A' + i));
					XmlNode solventNode = solventsHeader[reservoirID];
					//if it exists
					if (solventNode != null)
						//add solvent
						solventArray[i] = solventNode.InnerText;
					else
					{
						break;
					}
				}
			}
			else
			{
				badSolvents=true;
			}

			foreach (string s in solventArray)
				if (s == null)
				{
					badSolvents = true;
					break;
				}

			if (!badSolvents)
			{
				for (int i = 0; i < solventCount; i++)
				{
					// Names match "water", "acetonitrile" and "methanol" regardless of case; any
					// other name is uncategorized, the last such one winning. Solvents A =
					// Methanol and B = Water give water index 1 and methanol index 0, so grid A
					// reads element B and grid C reads element A, while grid B and D get 0.
					string temp = solventArray[i].ToLower();
					if (temp == "water")
						waterIndex = i;
					else if (temp == "acetonitrile")
						ACNIndex = i;
					else if (temp == "methanol")
						methIndex = i;
					else
						uncategorizedIndex = i;
				}
				// Water plus at least one organic solvent is required; otherwise the default order
				// is used.
				if (waterIndex < 0 || (ACNIndex < 0 && methIndex < 0))
					badSolvents = true;
			}
			
			if (badSolvents)
			{
				// The default order is the identity: grid A to D read elements A to D.
				waterIndex = 0;
				ACNIndex = 1;
				methIndex = 2;
				uncategorizedIndex = 3;
			}

            //Error if no data in table!
            XmlNodeList rowNodes = gradientTable.SelectNodes("//Table/Row");
            if (rowNodes == null || rowNodes.Count < 1)
            {
                if (!checkOnly)
                    DallenorMessageBox.Show( Resources.GetString( "Paste_NoData"),
                                            Resources.GetString("ApplicationTitle"),
                                            MessageBoxButtons.OK, 
                                            DallenorMessageBox.MessageType.Error );
                return retval=false;
            }
			
			// A single row counts as an isocratic table; two or more rows count as a gradient.
			isGradient = rowNodes.Count > 1;
			DataTable dataTable=null;
			// The grid is unbound, without its new row, while its table is refilled: under Mono a
			// bound grid misses rows loaded into an emptied table.
			object source = DataSource;
			string member = DataMember;
			bool addRows = AllowUserToAddRows;
			if (!checkOnly)
			{
				AllowUserToAddRows = false;
				DataSource = null;
                // Clear out the dataset in the grid control
                this.gradientDataSet.Clear();

                // Get access to the datatable, since we're going to do
                // a bunch of operations on it.
				dataTable = ((DataSet)source).
					Tables[member];
				// The table is taken from the saved data source, which must be a DataSet holding
				// the DataMember table, and emptied before loading.
				dataTable.Clear();

				// Tell the datatable to accept the data in a batch mode
				// This prevents notifications from being fired while we're
				// importing the data.
				dataTable.BeginLoadData();
            }

			// Element name that each grid column reads: water index 1 makes grid A read "B". A
			// negative index yields a name that is never used, as the checks below fall back to 0.
			string indexA = string.Format("{0}",(char) ('A' + waterIndex));
			string indexB = string.Format("{0}",(char) ('A' + ACNIndex));
			string indexC = string.Format("{0}",(char) ('A' + methIndex));
			string indexD = string.Format("{0}",(char) ('A' + uncategorizedIndex));

            double time=0.00;
            foreach (XmlNode rz in rowNodes)
            {
                try
                {
                    // Every slot is overwritten below; the array fixes the row length and the
                    // value types.
                    Object[] values = new Object[MaxColumns] { 0.00, 1.00, 99.00, 1.00, 0.00, 0.00, 0.00, 0.00, 0, 0, false };
					
                    //Read the data from the nodes
					if (!double.TryParse(rz.SelectSingleNode("Time").InnerText, 
								            NumberStyles.Float,
								            NumberFormatInfo.InvariantInfo,
								            out time))
						time = 0;
					// A missing or unreadable Time becomes 0, while a missing or unreadable
					// FlowRate throws and ends the import through the catch.
					values[TimeColumn] = time;

					XmlNode flow = rz.SelectSingleNode("FlowRate");
					values[FlowColumn] = double.Parse(flow.InnerText, NumberFormatInfo.InvariantInfo);
					
					//Put the appropriate solvent where it belongs
					if (waterIndex >= 0)
					{
						XmlNode A = rz.SelectSingleNode(indexA);
						if (A != null)
							values[CompAColumn] = double.Parse(A.InnerText, 
                                                NumberFormatInfo.InvariantInfo );
						else
							values[CompAColumn] = 0.00;
					}
					else
						values[CompAColumn] = 0.00;

					if (ACNIndex >= 0)
					{
						XmlNode B = rz.SelectSingleNode(indexB);
						if (B != null)
							values[CompBColumn] = double.Parse(B.InnerText,
                                                 NumberFormatInfo.InvariantInfo);
						else
							values[CompBColumn] = 0.00;
					}
					else
						values[CompBColumn] = 0.00;

					if (methIndex >= 0)
					{
						XmlNode C = rz.SelectSingleNode(indexC);
						if (C != null)
							values[CompCColumn] = double.Parse(C.InnerText,
								                                 NumberFormatInfo.InvariantInfo);
						else
							values[CompCColumn] = 0.00;
					}
					else
						values[CompCColumn] = 0.00;

					if (uncategorizedIndex >= 0)
					{
						XmlNode D = rz.SelectSingleNode(indexD);
						if (D != null)
							values[CompDColumn] = double.Parse(D.InnerText,
								                                 NumberFormatInfo.InvariantInfo);
						else
							values[CompDColumn] = 0.00;
					}
					else
						values[CompDColumn] = 0.00;

					// The derived columns are reset rather than imported; column volumes are not
					// recomputed here.
					values[CVColumn] = 0.00; //ColumnVolumes
					values[CurveColumn] = 6; //Curve
					values[DwellColumn] = 0.00;
					values[SlopeColumn] = 0.00;
					values[CompGrColumn] = false;
					
					if (!checkOnly)
					{
						// The total is truncated to an int before comparing, so 100.4 passes and
						// 99.95 fails. Only the first failing row shows the message, and every
						// row, failing or not, is still added.
						double value = (double) values[CompAColumn]
									+ (double) values[CompBColumn]
									+ (double) values[CompCColumn]
									+ (double) values[CompDColumn];
						if(!((int) value == 100) && retval)
						{
							DallenorMessageBox.Show( Resources.GetString( "msg_InvalidGradient" ),
													Resources.GetString("ApplicationTitle"),
													MessageBoxButtons.OK, DallenorMessageBox.MessageType.Error );
							retval = false;
						}

                        // Now we import into the table - we use Rows.Add instead of gradientDataTable
                        //in order to access the Control's table
						dataTable.Rows.Add(values);
						// Accepting each row as it is added leaves every imported row unchanged.
						dataTable.AcceptChanges();
					}
                }
                catch (Exception)
                {
					
					// Rows added before the failing one stay in the table, and the loop stops.
					if(!checkOnly)
						DallenorMessageBox.Show( Resources.GetString("Paste_InvalidDataFormat"), 
							Resources.GetString("ApplicationTitle"),
							MessageBoxButtons.OK, 
							DallenorMessageBox.MessageType.Error );
					retval = false;
					break;
                }
            }

			// In check-only mode nothing was unbound, so there is nothing to restore; otherwise
			// the batch load ends, the grid is rebound and the new row comes back.
			if (!checkOnly)
			{
				foreach (DataGridViewCell c in this.SelectedCells)
				    c.Selected = false;

				dataTable.EndLoadData();
				DataSource = source;
				DataMember = member;
				AllowUserToAddRows = addRows;
			}
			return retval;

        }

        /// <summary>
        /// Copy gradient table values to the clipboard.
        /// Used for several controls.
        /// </summary>
        public void CopyTable(bool asTabDelimited)
        {
            // The tab-delimited copy walks the data table rather than the grid, so the grid's new
            // row never appears. Time uses "F2" and the rest the current precision, in the current
            // culture, which PasteTable's tab branch turns back to a '.' separator. A binary row
            // gives four fields, such as "1.50\t1.00\t95.0\t5.0", and a quaternary row six.
            if (asTabDelimited)
            {
                string tableText = "";
                // Document the name of the datatable we're using.
                DataTable dataTable = GradientDataSet.Tables["GradientRow"];

                // Walk through each row and add it to the data string.
				string flowFmt = enabledDefaultFlowCellStyle.Format;
				string compFmt = enabledDefaultCompositionCellStyle.Format;
                foreach (DataRow row in dataTable.Rows)
                {
					string time = ((double)row["Time"]).ToString("F2");
					string flow = ((double)row["Flow"]).ToString(flowFmt);
					string c1 = ((double)row["CompositionA"]).ToString(compFmt);
					string c2 = ((double)row["CompositionB"]).ToString(compFmt);
					string c3 = ((double)row["CompositionC"]).ToString(compFmt);
					string c4 = ((double)row["CompositionD"]).ToString(compFmt);
					string rowString;
					if(IsBinary)
						rowString = string.Format("{0}\t{1}\t{2}\t{3}\n", time, flow, c1, c2);
					else 
						rowString = string.Format("{0}\t{1}\t{2}\t{3}\t{4}\t{5}\n", time, flow, c1, c2, c3, c4);

					tableText += rowString;
                }

                // As text, the copy carries no solvent names; PasteTable then maps the columns in
                // the default order.
                Clipboard.SetText(tableText);
            }
            else
                Clipboard.SetDataObject(GetClipboardContent(), true);
        }

		private void GradientGridView_EnabledChanged(object sender, EventArgs e)
		{
			// Only the grid's default style is swapped; cells given their own Style by
			// CellFormatting keep it.
			if (this.Enabled)
			{
				this.DefaultCellStyle = enabledDefaultCellStyle;
			}
			else
			{
				this.DefaultCellStyle = disabledDefaultCellStyle;
			}
		}

		public void ResetGradient()
		{
			// The first row's flow and A, B and C survive the reset while D goes back to 0; an
			// empty table yields flow 1 and A 100. The result is a single row at time 0.
			double flow = 1.00;
			double compositionA = 100.00;
			double compositionB = 0.00;
			double compositionC = 0.00;
			DataTable dataTable = GradientDataSet.Tables["GradientRow"];
			if (dataTable.Rows.Count > 0)
			{
				flow = (double) dataTable.Rows[0]["Flow"];
				compositionA = (double) dataTable.Rows[0]["CompositionA"];
				compositionB = (double) dataTable.Rows[0]["CompositionB"];
				compositionC = (double) dataTable.Rows[0]["CompositionC"];
			}
			// Both calls empty the same designer-built table, which the data set contains.
			this.gradientDataSet.Clear();
			dataTable.Clear();
			dataTable.Rows.Add(new object[MaxColumns] {0.00, flow, compositionA, compositionB, 
							   compositionC, 0.00, 0.00, 6, 0.00, 0.00, false});
		}
		
		public bool WatchCellEnter
		{
			// The host sets this to true once the control is in use; while it is false the grid
			// edits cells with none of the extra rules.
			get
			{
				return watchCellEnter;
			}
            set
            {
                watchCellEnter = value;
            }
		}
		private void GradientGridView_CellEnter(object sender, DataGridViewCellEventArgs e)
		{
            // Locks are set on entry and never lifted here; only RowsAdded unlocks the Time cell
            // of a new row.
            if ( watchCellEnter && !this.ReadOnly )
            {
                int row = e.RowIndex;
                int col = e.ColumnIndex;
                switch (col)
                {
                    case GradientGridView.TimeColumn:
                        // The first row's time is the fixed starting point and cannot be edited.
                        if( row == 0)
                            this.Rows[row].Cells[col].ReadOnly = true;
                        break;
                    case GradientGridView.CompAColumn:
                        // A is locked in quaternary ReservoirA mode because its value is computed
                        // from B, C and D; a binary A stays editable, as CellFormatting shows it.
                        Rows[row].Cells[col].ReadOnly = !IsBinary &&
                            AutoComplete.AutoCompleteMode ==
                            AutoComplete.AutoCompleteComposition.ReservoirA ? true : false;
                        break;
                    // Column volumes, dwell volumes and slope are derived, so they are never typed
                    // in.
                    case GradientGridView.CVColumn:
                    case GradientGridView.DwellColumn:
                    case GradientGridView.SlopeColumn:
                        Rows[row].Cells[col].ReadOnly = true;
                        break;
                    default:
                        break;
                }
            }
		}

        /// <summary>
        /// Called when the grid needs a cell formatted
        /// to a specific style.
        /// </summary>
		private void GradientGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Every numeric column is formatted with the control's number format; the Compensate
            // column just gets the centered checkbox style and returns.
            if (e.ColumnIndex < GradientGridView.CompGrColumn)
                e.CellStyle.FormatProvider = DallenorResources.NumericFormat;
            else  //  The checkbox cells are simpler than the numerics. 
            {
                Rows[e.RowIndex].Cells[GradientGridView.CompGrColumn].Style = checkboxDefaultCellStyle;
                return;
            }

            //Correct for Initial Condition row
            if (e.ColumnIndex == GradientGridView.TimeColumn && 
                e.RowIndex == 0)
            {
                // The first row shows the resource text for the initial conditions instead of its
                // time, and its column volume, curve, dwell and slope cells show "--"; the stored
                // values stay as they are.
                e.Value = Resources.GetString("grad_Initial");
            }

			if (e.ColumnIndex >= GradientGridView.CVColumn && e.ColumnIndex < GradientGridView.CompGrColumn
				&& e.RowIndex == 0)
				e.Value = "--";
            
			// Non-editable means the isReadOnly flag is set, the first Time cell, the
			// ColumnVolumes cell in any row (the && binds before the ||), or Flow below row 0 in
			// gradient mode.
			bool isEnabled = true;
			if (_readonlyFlag)
				isEnabled=false;

			// don't allow editing of the initial time or CV
			if (e.RowIndex == 0 && e.ColumnIndex == GradientGridView.TimeColumn 
                || e.ColumnIndex == GradientGridView.CVColumn)
				isEnabled=false;

            // in gradient mode the flow is only editable in the first row
            if(GradientMode)
                if (e.ColumnIndex == GradientGridView.FlowColumn && e.RowIndex > 0)
                    isEnabled = false;

			if (!isEnabled)
			{
				// After SetReadonlyCellStyleColor, non-editable cells use the read-only style,
				// with the flow variant for Flow; until then they use the grey disabled styles.
				if (readonlyCellStyle != null)
				{
					if (e.ColumnIndex == GradientGridView.FlowColumn)
						Rows[e.RowIndex].Cells[e.ColumnIndex].Style = readonlyDefaultFlowCellStyle;
					else if (e.ColumnIndex >= GradientGridView.CompAColumn 
                        && e.ColumnIndex <= GradientGridView.CompDColumn)
						Rows[e.RowIndex].Cells[e.ColumnIndex].Style = readonlyCellStyle;
					else
						Rows[e.RowIndex].Cells[e.ColumnIndex].Style = readonlyCellStyle;
				}
				else
				{
					if (e.ColumnIndex == GradientGridView.FlowColumn)
						Rows[e.RowIndex].Cells[e.ColumnIndex].Style = disabledDefaultFlowCellStyle;
					else if (e.ColumnIndex >= GradientGridView.CompAColumn 
                        && e.ColumnIndex <= GradientGridView.CompDColumn)
						Rows[e.RowIndex].Cells[e.ColumnIndex].Style = disabledDefaultCompositionCellStyle;
					else
						Rows[e.RowIndex].Cells[e.ColumnIndex].Style = disabledDefaultCellStyle;
				}
			}
			else // enabled and editable
			{
                // Among editable cells, A uses the disabled composition style when the table is
                // not binary and the mode is ReservoirA, matching the lock that CellEnter places;
                // B to D and Flow use their enabled styles.
                AutoComplete.AutoCompleteComposition fillMode = AutoComplete.AutoCompleteMode;
				if (e.ColumnIndex == GradientGridView.FlowColumn)
					Rows[e.RowIndex].Cells[e.ColumnIndex].Style = enabledDefaultFlowCellStyle;
				else if (e.ColumnIndex == GradientGridView.CompAColumn)
					Rows[e.RowIndex].Cells[e.ColumnIndex].Style =  
                        !((IsBinary) || fillMode != 
                            AutoComplete.AutoCompleteComposition.ReservoirA)
									? disabledDefaultCompositionCellStyle
					     			: enabledDefaultCompositionCellStyle;
				else if (e.ColumnIndex >= GradientGridView.CompBColumn && 
					e.ColumnIndex <= GradientGridView.CompDColumn)
					Rows[e.RowIndex].Cells[e.ColumnIndex].Style = enabledDefaultCompositionCellStyle;
				else
					Rows[e.RowIndex].Cells[e.ColumnIndex].Style = enabledDefaultCellStyle;
			}

		}

		public void SetReadonlyCellStyleColor(Color c)
		{
			// Built from the enabled style, with the given text color and a grey-on-white
			// selection; once it exists CellFormatting uses it for non-editable cells.
			readonlyCellStyle = new DataGridViewCellStyle(enabledDefaultCellStyle);
			readonlyCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
			readonlyCellStyle.ForeColor = c;
			readonlyCellStyle.SelectionForeColor = disabledDefaultCellStyle.ForeColor;
			readonlyCellStyle.SelectionBackColor = Color.White;
		}

		private void GradientGridView_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
		{
		}

		private void GradientGridView_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
		{
		}

		private void GradientGridView_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
		{
			// Header numbers shift when rows are removed.
			RenumberRows();
		}

		private void GradientGridView_RowValidated(object sender, DataGridViewCellEventArgs e)
		{
			RenumberRows();
		}

		private void GradientGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{ 
            try
            {
                // Each value is normalized once it changes: text in columns 0 to 9 becomes a
                // double, so with a '.' separator "1.25" gives 1.25, and text that does not parse
                // gives 0. Compensate becomes a bool.
                if(!ReadOnly && e.RowIndex >= 0 && e.ColumnIndex >= 0 )
                {
                    if( e.ColumnIndex >= GradientGridView.TimeColumn && 
					    e.ColumnIndex < GradientGridView.CompGrColumn)
                    {
                        // Read all values as numbers to make sure the edit cells always show a valid value
                        string val = (string)Rows[e.RowIndex].Cells[e.ColumnIndex].EditedFormattedValue;
                        double dVal;				
                        if (!double.TryParse(val, NumberStyles.Number, 
                                                    DallenorResources.NumericFormat, out dVal))
                            dVal = 0;

                        // Set only on a change: Mono raises CellValueChanged on every set.
                        if (!dVal.Equals(Rows[e.RowIndex].Cells[e.ColumnIndex].Value))
                            Rows[e.RowIndex].Cells[e.ColumnIndex].Value = dVal;
                    }
                    else if (e.ColumnIndex == GradientGridView.CompGrColumn)
                    {
                        // Read the checkbox state as a boolean
                        bool val = (bool)Rows[e.RowIndex].Cells[e.ColumnIndex].EditedFormattedValue;
                        // Stored only when different, like the numeric branch, so setting the
                        // value does not start another round of changes.
                        if (!val.Equals(Rows[e.RowIndex].Cells[e.ColumnIndex].Value))
                            Rows[e.RowIndex].Cells[e.ColumnIndex].Value = val;
                    }
                }
            }
            catch (Exception)
            { 
            }
		}

		private void GradientGridView_ColumnAdded(object sender, DataGridViewColumnEventArgs e)
		{
		}

		private void GradientGridView_ColumnRemoved(object sender, DataGridViewColumnEventArgs e)
		{
		}

		private void GradientGridView_DataSourceChanged(object sender, EventArgs e)
		{
		}

		public System.Data.DataSet GradientDataSet
		{
			get 
			{
				// The designer-built data set; ResetGradient and CopyTable read its "GradientRow"
				// table.
				return gradientDataSet;
			}
		}

		private void GradientGridView_VisibleChanged(object sender, EventArgs e)
		{
		}

        protected override void OnPaint(PaintEventArgs e)
        {
            try
            {
                // An exception from base painting is swallowed, so that paint pass simply ends
                // there.
                base.OnPaint(e); //<-DataGridView.OnPaint can throw here
            }
            catch (Exception)
            {
            }
        }

		#endregion Public Methods

		#region Disposal

		protected override void Dispose(bool disposing)
		{
			// The container holds the context menu created in InitializeComponent; the base call
			// disposes the grid itself.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion Disposal

        /// <summary>
        /// Create the default GradientGridView display.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Talrelor.DALLENOR.GradientGridView));
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle9 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle10 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle11 = new DataGridViewCellStyle();
            this.gradientDataSet = new System.Data.DataSet();
            this.gradientDataTable = new System.Data.DataTable();
            this.dataColumn1 = new System.Data.DataColumn();
            this.dataColumn2 = new System.Data.DataColumn();
            this.dataColumn3 = new System.Data.DataColumn();
            this.dataColumn4 = new System.Data.DataColumn();
            this.dataColumn5 = new System.Data.DataColumn();
            this.dataColumn6 = new System.Data.DataColumn();
            this.dataColumn7 = new System.Data.DataColumn();
            this.dataColumn8 = new System.Data.DataColumn();
            this.dataColumn9 = new System.Data.DataColumn();
            this.dataColumn10 = new System.Data.DataColumn();
            this.dataColumn11 = new System.Data.DataColumn();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmi_Copy = new System.Windows.Forms.ToolStripMenuItem();
            this.Time = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Flow = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CompositionA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CompositionB = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CompositionC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CompositionD = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnVolumes = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Curve = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DwellVolumes = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Slope = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Compensate = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.gradientDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gradientDataTable)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // gradientDataSet
            // 
            this.gradientDataSet.DataSetName = "GradientTable";
            this.gradientDataSet.Tables.AddRange(new System.Data.DataTable[] {
            this.gradientDataTable});
            // 
            // gradientDataTable
            // 
            this.gradientDataTable.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn1,
            this.dataColumn2,
            this.dataColumn3,
            this.dataColumn4,
            this.dataColumn5,
            this.dataColumn6,
            this.dataColumn7,
            this.dataColumn8,
            this.dataColumn9,
            this.dataColumn10,
            this.dataColumn11});
            this.gradientDataTable.TableName = "GradientRow";
            // 
            // dataColumn1
            // 
            this.dataColumn1.AllowDBNull = false;
            this.dataColumn1.Caption = "Time (min)";
            this.dataColumn1.ColumnName = "Time";
            this.dataColumn1.DataType = typeof(double);
            this.dataColumn1.DefaultValue = 0;
            // 
            // dataColumn2
            // 
            this.dataColumn2.AllowDBNull = false;
            this.dataColumn2.Caption = "Flow (mL/min)";
            this.dataColumn2.ColumnName = "Flow";
            this.dataColumn2.DataType = typeof(double);
            this.dataColumn2.DefaultValue = 0;
            // 
            // dataColumn3
            // 
            this.dataColumn3.AllowDBNull = false;
            this.dataColumn3.Caption = "%A";
            this.dataColumn3.ColumnName = "CompositionA";
            this.dataColumn3.DataType = typeof(double);
            this.dataColumn3.DefaultValue = 100;
            // 
            // dataColumn4
            // 
            this.dataColumn4.AllowDBNull = false;
            this.dataColumn4.Caption = "%B";
            this.dataColumn4.ColumnName = "CompositionB";
            this.dataColumn4.DataType = typeof(double);
            this.dataColumn4.DefaultValue = 0;
            // 
            // dataColumn5
            // 
            this.dataColumn5.AllowDBNull = false;
            this.dataColumn5.Caption = "%C";
            this.dataColumn5.ColumnName = "CompositionC";
            this.dataColumn5.DataType = typeof(double);
            this.dataColumn5.DefaultValue = 0;
            // 
            // dataColumn6
            // 
            this.dataColumn6.AllowDBNull = false;
            this.dataColumn6.Caption = "%D";
            this.dataColumn6.ColumnName = "CompositionD";
            this.dataColumn6.DataType = typeof(double);
            this.dataColumn6.DefaultValue = 0;
            // 
            // dataColumn7
            // 
            this.dataColumn7.AllowDBNull = false;
            this.dataColumn7.Caption = "Column Volumes";
            this.dataColumn7.ColumnName = "ColumnVolumes";
            this.dataColumn7.DataType = typeof(double);
            this.dataColumn7.DefaultValue = 0;
            // 
            // dataColumn8
            // 
            this.dataColumn8.AllowDBNull = false;
            this.dataColumn8.Caption = "Curve";
            this.dataColumn8.ColumnName = "Curve";
            this.dataColumn8.DataType = typeof(int);
            this.dataColumn8.DefaultValue = 6;
            // 
            // dataColumn9
            // 
            this.dataColumn9.AllowDBNull = false;
            this.dataColumn9.Caption = "Dwell Volumes";
            this.dataColumn9.ColumnName = "DwellVolumes";
            this.dataColumn9.DataType = typeof(double);
            this.dataColumn9.DefaultValue = 0;
            // 
            // dataColumn10
            // 
            this.dataColumn10.AllowDBNull = false;
            this.dataColumn10.Caption = "Slope";
            this.dataColumn10.ColumnName = "Slope";
            this.dataColumn10.DataType = typeof(double);
            this.dataColumn10.DefaultValue = 0;
            // 
            // dataColumn11
            // 
            this.dataColumn11.AllowDBNull = false;
            this.dataColumn11.Caption = "Compensate";
            this.dataColumn11.ColumnName = "Compensate";
            this.dataColumn11.DataType = typeof(bool);
            this.dataColumn11.DefaultValue = false;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmi_Copy});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            // 
            // tsmi_Copy
            // 
            resources.ApplyResources(this.tsmi_Copy, "tsmi_Copy");
            this.tsmi_Copy.Name = "tsmi_Copy";
            this.tsmi_Copy.Click += new System.EventHandler(this.tsmi_Copy_Click);
            // 
            // Time
            // 
            this.Time.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Time.DataPropertyName = "Time";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.Format = "N2";
            dataGridViewCellStyle1.NullValue = null;
            this.Time.DefaultCellStyle = dataGridViewCellStyle1;
            this.Time.FillWeight = 10F;
            resources.ApplyResources(this.Time, "Time");
            this.Time.Name = "Time";
            this.Time.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // Flow
            // 
            this.Flow.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Flow.DataPropertyName = "Flow";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.Format = "N2";
            this.Flow.DefaultCellStyle = dataGridViewCellStyle2;
            this.Flow.FillWeight = 10F;
            resources.ApplyResources(this.Flow, "Flow");
            this.Flow.Name = "Flow";
            this.Flow.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // CompositionA
            // 
            this.CompositionA.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.CompositionA.DataPropertyName = "CompositionA";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.Format = "N1";
            this.CompositionA.DefaultCellStyle = dataGridViewCellStyle3;
            this.CompositionA.FillWeight = 10F;
            resources.ApplyResources(this.CompositionA, "CompositionA");
            this.CompositionA.Name = "CompositionA";
            this.CompositionA.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // CompositionB
            // 
            this.CompositionB.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.CompositionB.DataPropertyName = "CompositionB";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.Format = "N1";
            this.CompositionB.DefaultCellStyle = dataGridViewCellStyle4;
            this.CompositionB.FillWeight = 10F;
            resources.ApplyResources(this.CompositionB, "CompositionB");
            this.CompositionB.Name = "CompositionB";
            this.CompositionB.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // CompositionC
            // 
            this.CompositionC.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.CompositionC.DataPropertyName = "CompositionC";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.Format = "N1";
            dataGridViewCellStyle5.NullValue = null;
            this.CompositionC.DefaultCellStyle = dataGridViewCellStyle5;
            this.CompositionC.FillWeight = 10F;
            resources.ApplyResources(this.CompositionC, "CompositionC");
            this.CompositionC.Name = "CompositionC";
            this.CompositionC.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // CompositionD
            // 
            this.CompositionD.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.CompositionD.DataPropertyName = "CompositionD";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.Format = "N1";
            this.CompositionD.DefaultCellStyle = dataGridViewCellStyle6;
            this.CompositionD.FillWeight = 10F;
            resources.ApplyResources(this.CompositionD, "CompositionD");
            this.CompositionD.Name = "CompositionD";
            this.CompositionD.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // ColumnVolumes
            // 
            this.ColumnVolumes.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ColumnVolumes.DataPropertyName = "ColumnVolumes";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle7.Format = "N2";
            this.ColumnVolumes.DefaultCellStyle = dataGridViewCellStyle7;
            this.ColumnVolumes.FillWeight = 10F;
            resources.ApplyResources(this.ColumnVolumes, "ColumnVolumes");
            this.ColumnVolumes.Name = "ColumnVolumes";
            this.ColumnVolumes.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // Curve
            // 
            this.Curve.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Curve.DataPropertyName = "Curve";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle8.Format = "N0";
            dataGridViewCellStyle8.NullValue = null;
            this.Curve.DefaultCellStyle = dataGridViewCellStyle8;
            this.Curve.FillWeight = 10F;
            resources.ApplyResources(this.Curve, "Curve");
            this.Curve.Name = "Curve";
            this.Curve.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // DwellVolumes
            // 
            this.DwellVolumes.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.DwellVolumes.DataPropertyName = "DwellVolumes";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle9.Format = "N2";
            this.DwellVolumes.DefaultCellStyle = dataGridViewCellStyle9;
            this.DwellVolumes.FillWeight = 10F;
            resources.ApplyResources(this.DwellVolumes, "DwellVolumes");
            this.DwellVolumes.Name = "DwellVolumes";
            this.DwellVolumes.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // Slope
            // 
            this.Slope.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Slope.DataPropertyName = "Slope";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle10.Format = "N4";
            dataGridViewCellStyle10.NullValue = null;
            this.Slope.DefaultCellStyle = dataGridViewCellStyle10;
            this.Slope.FillWeight = 10F;
            resources.ApplyResources(this.Slope, "Slope");
            this.Slope.Name = "Slope";
            this.Slope.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // Compensate
            // 
            this.Compensate.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Compensate.DataPropertyName = "Compensate";
            this.Compensate.FalseValue = "false";
            this.Compensate.FillWeight = 10F;
            resources.ApplyResources(this.Compensate, "Compensate");
            this.Compensate.IndeterminateValue = "-1";
            this.Compensate.Name = "Compensate";
            this.Compensate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Compensate.TrueValue = "true";
            // 
            // GradientGridView
            // 
            this.AllowUserToResizeColumns = false;
            this.AllowUserToResizeRows = false;
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle11.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle11.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle11.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle11.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle11.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle11;
            this.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Time,
            this.Flow,
            this.CompositionA,
            this.CompositionB,
            this.CompositionC,
            this.CompositionD,
            this.ColumnVolumes,
            this.Curve,
            this.DwellVolumes,
            this.Slope,
            this.Compensate});
            this.ContextMenuStrip = this.contextMenuStrip1;
            this.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.ShowCellErrors = false;
            this.ShowEditingIcon = false;
            this.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.GradientGridView_CellValueChanged);
            this.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.GradientGridView_CellMouseLeave);
            this.CellMouseMove += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.GradientGridView_CellMouseMove);
            this.EnabledChanged += new System.EventHandler(this.GradientGridView_EnabledChanged);
            this.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.GradientGridView_CellFormatting);
            this.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.GradientGridView_CellValidating);
            this.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.GradientGridView_RowsAdded);
            this.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.GradientGridView_CellMouseEnter);
            this.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.GradientGridView_CellEndEdit);
            this.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.GradientGridView_CellPainting);
            this.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.GradientGridView_CellEnter);
            this.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.GradientGridView_DataBindingComplete);
            this.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.GradientGridView_RowsRemoved);
            this.DataSourceChanged += new System.EventHandler(this.GradientGridView_DataSourceChanged);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.GradientGridView_KeyUp);
            this.VisibleChanged += new System.EventHandler(this.GradientGridView_VisibleChanged);
            this.ColumnAdded += new System.Windows.Forms.DataGridViewColumnEventHandler(this.GradientGridView_ColumnAdded);
            this.ColumnRemoved += new System.Windows.Forms.DataGridViewColumnEventHandler(this.GradientGridView_ColumnRemoved);
            ((System.ComponentModel.ISupportInitialize)(this.gradientDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gradientDataTable)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }
	}                                                         
}
