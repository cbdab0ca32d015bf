// Stand-in for the missing outside console-control library: only the members this program calls.
namespace Talrelor.DALLENOR
{
	using System.ComponentModel;
	using System.Data;
	using System.Windows.Forms;

	/// <summary>
	/// Shows a control's ToolTip text through a ToolTip component made on first use.
	/// </summary>
	internal static class ConsoleToolTip
	{
		internal static ToolTip Set(Control control, ToolTip toolTip, string text)
		{
			if (toolTip == null)
			{
				if (string.IsNullOrEmpty(text))
					return null;
				toolTip = new ToolTip();
				control.Disposed += delegate { toolTip.Dispose(); };
			}
			toolTip.SetToolTip(control, text);
			return toolTip;
		}
	}

	public class ConsoleForm : Form, ISupportInitialize
	{
		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}
	}

	public class ConsoleLabel : Label, IConsoleControl, ISupportInitialize
	{
		public enum NumericFormatEnum
		{
			FixedPoint
		}

		private BackgroundStyleType consoleBackStyle = BackgroundStyleType.ColorNotSet;
		private FontStyleType consoleFontStyle = FontStyleType.FontNotSet;

		public BackgroundStyleType ConsoleBackStyle
		{
			get
			{
				return consoleBackStyle;
			}
			set
			{
				consoleBackStyle = value;
				this.BackColor = ConsoleStyles.GetColor(consoleBackStyle);
			}
		}

		public FontStyleType ConsoleFontStyle
		{
			get
			{
				return consoleFontStyle;
			}
			set
			{
				consoleFontStyle = value;
				ConsoleStyles.ApplyFont(this, consoleFontStyle);
			}
		}

		public int DecimalPlaces { get; set; }
		public bool Exclusive { get; set; }
		public NumericFormatEnum NumericFormat { get; set; }
		public bool Offline { get; set; }
		public bool WordWrap { get; set; }

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}
	}

	public class ConsoleButton : Button, IConsoleControl, ISupportInitialize
	{
		private BackgroundStyleType consoleBackStyle = BackgroundStyleType.ColorNotSet;
		private FontStyleType consoleFontStyle = FontStyleType.FontNotSet;
		private string toolTipText = "";
		private ToolTip toolTip;

		public BackgroundStyleType ConsoleBackStyle
		{
			get
			{
				return consoleBackStyle;
			}
			set
			{
				consoleBackStyle = value;
				this.BackColor = ConsoleStyles.GetColor(consoleBackStyle);
			}
		}

		public FontStyleType ConsoleFontStyle
		{
			get
			{
				return consoleFontStyle;
			}
			set
			{
				consoleFontStyle = value;
				ConsoleStyles.ApplyFont(this, consoleFontStyle);
			}
		}

		public bool Exclusive { get; set; }
		public bool HasError { get; set; }
		public bool Offline { get; set; }

		public string ToolTip
		{
			get
			{
				return toolTipText;
			}
			set
			{
				toolTipText = value;
				toolTip = ConsoleToolTip.Set(this, toolTip, value);
			}
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}
	}

	public class ConsoleCheckBox : CheckBox, IConsoleControl, ISupportInitialize
	{
		private BackgroundStyleType consoleBackStyle = BackgroundStyleType.ColorNotSet;
		private FontStyleType consoleFontStyle = FontStyleType.FontNotSet;
		private string toolTipText = "";
		private ToolTip toolTip;

		public BackgroundStyleType ConsoleBackStyle
		{
			get
			{
				return consoleBackStyle;
			}
			set
			{
				consoleBackStyle = value;
				this.BackColor = ConsoleStyles.GetColor(consoleBackStyle);
			}
		}

		public FontStyleType ConsoleFontStyle
		{
			get
			{
				return consoleFontStyle;
			}
			set
			{
				consoleFontStyle = value;
				ConsoleStyles.ApplyFont(this, consoleFontStyle);
			}
		}

		public bool Exclusive { get; set; }
		public bool HasError { get; set; }
		public bool Offline { get; set; }

		public string ToolTip
		{
			get
			{
				return toolTipText;
			}
			set
			{
				toolTipText = value;
				toolTip = ConsoleToolTip.Set(this, toolTip, value);
			}
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}
	}

	public class ConsoleDropdown : ComboBox, IConsoleControl, ISupportInitialize
	{
		private BackgroundStyleType consoleBackStyle = BackgroundStyleType.ColorNotSet;
		private FontStyleType consoleFontStyle = FontStyleType.FontNotSet;
		private string toolTipText = "";
		private ToolTip toolTip;

		/// <summary>
		/// No item gives empty text, as on Windows; Mono's ListControl throws for it.
		/// </summary>
		public new string GetItemText(object item)
		{
			return item == null ? "" : base.GetItemText(item);
		}

		private object dataSource;
		private string displayMember = "";
		private string valueMember = "";

		/// <summary>
		/// A data set with "Table.Field" members is bound through the table that the display
		/// member names; Mono binds the data set itself and shows no field.
		/// </summary>
		public new object DataSource
		{
			get { return dataSource; }
			set { dataSource = value; Bind(); }
		}

		public new string DisplayMember
		{
			get { return displayMember; }
			set { displayMember = value; Bind(); }
		}

		public new string ValueMember
		{
			get { return valueMember; }
			set { valueMember = value; Bind(); }
		}

		private void Bind()
		{
			DataSet ds = dataSource as DataSet;
			int dot = displayMember.IndexOf('.');
			if (ds == null || dot < 0 || !ds.Tables.Contains(displayMember.Substring(0, dot)))
			{
				base.DataSource = dataSource;
				base.DisplayMember = displayMember;
				base.ValueMember = valueMember;
				return;
			}
			DataTable table = ds.Tables[displayMember.Substring(0, dot)];
			// When the value member names no column of the table, ValueMember is left empty and no
			// error is raised, whereas ComboBox throws an ArgumentException for a value member it
			// cannot bind.
			string field = valueMember.Substring(valueMember.IndexOf('.') + 1);
			if (base.DataSource != table)
			{
				base.DataSource = null;
				base.DisplayMember = displayMember.Substring(dot + 1);
				base.ValueMember = table.Columns.Contains(field) ? field : "";
				base.DataSource = table;
			}
			else
			{
				base.DisplayMember = displayMember.Substring(dot + 1);
				base.ValueMember = table.Columns.Contains(field) ? field : "";
			}
		}

		private bool keepPosition;

		/// <summary>
		/// A cleared selection, a value not in the list, leaves the bound list's position as on
		/// Windows; Mono moves it to -1, which the list makes its first item, and selects that.
		/// </summary>
		protected override void OnSelectedIndexChanged(System.EventArgs e)
		{
			bool keep = keepPosition;
			keepPosition = SelectedIndex < 0 && FormattingEnabled;
			base.OnSelectedIndexChanged(e);
			keepPosition = keep;
		}

		protected override bool AllowSelection
		{
			get { return !keepPosition && base.AllowSelection; }
		}

		public BackgroundStyleType ConsoleBackStyle
		{
			get
			{
				return consoleBackStyle;
			}
			set
			{
				consoleBackStyle = value;
				this.BackColor = ConsoleStyles.GetColor(consoleBackStyle);
			}
		}

		public FontStyleType ConsoleFontStyle
		{
			get
			{
				return consoleFontStyle;
			}
			set
			{
				consoleFontStyle = value;
				ConsoleStyles.ApplyFont(this, consoleFontStyle);
			}
		}

		public bool Exclusive { get; set; }
		public bool HasError { get; set; }
		public ImageList Images { get; set; }
		public bool Offline { get; set; }

		public string ToolTip
		{
			get
			{
				return toolTipText;
			}
			set
			{
				toolTipText = value;
				toolTip = ConsoleToolTip.Set(this, toolTip, value);
			}
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}
	}

	public class ConsolePanel : Panel, IConsoleControl, ISupportInitialize
	{
		private BackgroundStyleType consoleBackStyle = BackgroundStyleType.ColorNotSet;
		private FontStyleType consoleFontStyle = FontStyleType.FontNotSet;

		public BackgroundStyleType ConsoleBackStyle
		{
			get
			{
				return consoleBackStyle;
			}
			set
			{
				consoleBackStyle = value;
				this.BackColor = ConsoleStyles.GetColor(consoleBackStyle);
			}
		}

		public FontStyleType ConsoleFontStyle
		{
			get
			{
				return consoleFontStyle;
			}
			set
			{
				consoleFontStyle = value;
				ConsoleStyles.ApplyFont(this, consoleFontStyle);
			}
		}

		public bool Exclusive { get; set; }
		public bool Offline { get; set; }
		public bool RoundedCorners { get; set; }

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}
	}

	public class ConsoleListView : ListView, IConsoleControl, ISupportInitialize
	{
		private BackgroundStyleType consoleBackStyle = BackgroundStyleType.ColorNotSet;
		private FontStyleType consoleFontStyle = FontStyleType.FontNotSet;
		private string toolTipText = "";
		private ToolTip toolTip;

		public BackgroundStyleType ConsoleBackStyle
		{
			get
			{
				return consoleBackStyle;
			}
			set
			{
				consoleBackStyle = value;
				this.BackColor = ConsoleStyles.GetColor(consoleBackStyle);
			}
		}

		public FontStyleType ConsoleFontStyle
		{
			get
			{
				return consoleFontStyle;
			}
			set
			{
				consoleFontStyle = value;
				ConsoleStyles.ApplyFont(this, consoleFontStyle);
			}
		}

		private GroupCollection groups;

		/// <summary>
		/// Mono gives a ListViewGroup read back from a .resx no item collection, and
		/// ListView.Groups.AddRange throws on it; the groups are added as new copies instead.
		/// </summary>
		public new GroupCollection Groups
		{
			get { return groups ?? (groups = new GroupCollection(this)); }
		}

		public class GroupCollection
		{
			private readonly ListView owner;

			internal GroupCollection(ListView owner)
			{
				this.owner = owner;
			}

			public ListViewGroup this[string key]
			{
				get { return owner.Groups[key]; }
			}

			public void AddRange(ListViewGroup[] groups)
			{
				foreach (ListViewGroup g in groups)
				{
					// Only the header, alignment, name and tag are copied, so items already in a
					// group are not carried over, whereas ListView.Groups.AddRange adds the given
					// groups themselves with their items.
					ListViewGroup copy = new ListViewGroup(g.Header, g.HeaderAlignment);
					copy.Name = g.Name;
					copy.Tag = g.Tag;
					owner.Groups.Add(copy);
				}
			}
		}

		/// <summary>
		/// Headers are drawn as usual unless a handler draws them itself.
		/// </summary>
		protected override void OnDrawColumnHeader(DrawListViewColumnHeaderEventArgs e)
		{
			// Handlers see DrawDefault already true here, whereas ListView passes it as false; it
			// only matters when OwnerDraw is set.
			e.DrawDefault = true;
			base.OnDrawColumnHeader(e);
		}

		public bool DefaultCustomDraw { get; set; }
		public bool Exclusive { get; set; }
		public bool FullyCustomHeader { get; set; }
		public int HeaderHeight { get; set; }
		public int IncreaseHeaderHeight { get; set; }
		public bool Offline { get; set; }
		public bool ShowScrollBars { get; set; }
		public VScrollBar VScrollbar { get; set; }

		public string ToolTip
		{
			get
			{
				return toolTipText;
			}
			set
			{
				toolTipText = value;
				toolTip = ConsoleToolTip.Set(this, toolTip, value);
			}
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}
	}
}
