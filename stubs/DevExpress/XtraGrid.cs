// A stand-in for DevExpress, written for this project: the data grid that src/ calls, shown by a
// plain DataGridView. A row handle is a row's position in the shown (sorted, filtered) DataView.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid
{
    public class GridControl : Panel, ISupportInitialize
    {
        internal readonly DataGridView Grid = new DataGridView();
        internal readonly TextBox FindBox = new TextBox();
        private DataTable table;
        private BaseView mainView;

        public GridControl()
        {
            Grid.Dock = DockStyle.Fill;
            Grid.AutoGenerateColumns = false;
            Grid.AllowUserToAddRows = false;
            Grid.AllowUserToDeleteRows = false;
            FindBox.Dock = DockStyle.Top;
            FindBox.Visible = false;
            Controls.Add(Grid);
            Controls.Add(FindBox);
        }

        public LookAndFeelSettings LookAndFeel { get; } = new LookAndFeelSettings();

        public List<BaseView> ViewCollection { get; } = new List<BaseView>();

        public BaseView MainView
        {
            get { return mainView; }
            set
            {
                mainView = value;
                ((GridView)value).GridControl = this;
            }
        }

        public object DataSource
        {
            get { return table; }
            set
            {
                // This stub takes only a DataTable and throws InvalidCastException on anything
                // else. It also fails when MainView is unset. DevExpress GridControl binds lists
                // and other IList or IListSource data as well, and has a main view of its own.
                table = (DataTable)value;
                ((GridView)mainView).Bind(table);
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

namespace DevExpress.XtraGrid.Views.Base
{
    public abstract class BaseView : Component
    {
    }

    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

    public class CellValueChangedEventArgs : EventArgs
    {
        public CellValueChangedEventArgs(int rowHandle, GridColumn column, object value)
        {
            RowHandle = rowHandle;
            Column = column;
            Value = value;
        }

        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object Value { get; }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class GridColumn
    {
        internal readonly DataGridViewTextBoxColumn Column = new DataGridViewTextBoxColumn();
        private readonly GridView view;
        private int groupIndex = -1;

        internal GridColumn(GridView view, string fieldName)
        {
            this.view = view;
            Column.DataPropertyName = fieldName;
            Column.HeaderText = fieldName;
            Column.Name = fieldName;
        }

        public string FieldName
        {
            get { return Column.DataPropertyName; }
        }

        public int Width
        {
            get { return Column.Width; }
            set { Column.Width = value; }
        }

        /// <summary>
        /// Grouping is shown as sorting: the rows of each group stand together.
        /// </summary>
        public int GroupIndex
        {
            get { return groupIndex; }
            set
            {
                groupIndex = value;
                // Any column's GroupIndex replaces the one sort, and a negative value on any
                // column clears it, whichever column set it. DevExpress can group by several
                // columns at once and shows group rows. This stub never makes group rows, so
                // GridHitInfo.InGroupRow stays false.
                view.Sort(value < 0 ? "" : "[" + FieldName + "]");
            }
        }

        public void BestFit()
        {
            Column.DataGridView.AutoResizeColumn(Column.Index, DataGridViewAutoSizeColumnMode.AllCells);
        }
    }

    public class GridColumnCollection
    {
        private readonly List<GridColumn> list = new List<GridColumn>();
        private readonly DataGridView grid;

        internal GridColumnCollection(DataGridView grid)
        {
            this.grid = grid;
        }

        public int Count
        {
            get { return list.Count; }
        }

        public GridColumn this[int index]
        {
            get { return list[index]; }
        }

        public GridColumn this[string fieldName]
        {
            get { return list.Find(c => c.FieldName == fieldName); }
        }

        public void Clear()
        {
            list.Clear();
            grid.Columns.Clear();
        }

        internal void Add(GridColumn column)
        {
            list.Add(column);
            grid.Columns.Add(column.Column);
        }
    }
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public class GridHitInfo
    {
        public bool InGroupRow { get; internal set; }
        public bool InColumnPanel { get; internal set; }
        public int RowHandle { get; internal set; }
        public GridColumn Column { get; internal set; }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum GridMultiSelectMode
    {
        RowSelect,
        CellSelect
    }

    /// <summary>
    /// In this stub these appearances are only stored and change nothing on screen, as with
    /// LookAndFeel and the behavior, edit form and view options. DevExpress applies them to the
    /// grid.
    /// </summary>
    public class GridViewAppearances
    {
        public readonly AppearanceObject ColumnFilterButton = new AppearanceObject(),
            ColumnFilterButtonActive = new AppearanceObject(), CustomizationFormHint = new AppearanceObject(),
            DetailTip = new AppearanceObject(), Empty = new AppearanceObject(), EvenRow = new AppearanceObject(),
            FilterCloseButton = new AppearanceObject(), FilterPanel = new AppearanceObject(),
            FixedLine = new AppearanceObject(), FocusedCell = new AppearanceObject(), FocusedRow = new AppearanceObject(),
            FooterPanel = new AppearanceObject(), GroupButton = new AppearanceObject(), GroupFooter = new AppearanceObject(),
            GroupPanel = new AppearanceObject(), GroupRow = new AppearanceObject(), HeaderPanel = new AppearanceObject(),
            HideSelectionRow = new AppearanceObject(), HorzLine = new AppearanceObject(), OddRow = new AppearanceObject(),
            Preview = new AppearanceObject(), Row = new AppearanceObject(), RowSeparator = new AppearanceObject(),
            SelectedRow = new AppearanceObject(), TopNewRow = new AppearanceObject(), VertLine = new AppearanceObject(),
            ViewCaption = new AppearanceObject(), Lines = new AppearanceObject();
    }

    public class GridOptionsBehavior
    {
        public bool AutoExpandAllGroups { get; set; }
        public bool CopyToClipboardWithColumnHeaders { get; set; }
    }

    public class GridOptionsEditForm
    {
        public DefaultBoolean ShowOnDoubleClick { get; set; }
    }

    public class GridOptionsSelection
    {
        public bool MultiSelect { get; set; }
        public GridMultiSelectMode MultiSelectMode { get; set; }
    }

    public class GridOptionsView
    {
        public bool ColumnAutoWidth { get; set; }
        public bool ShowGroupPanel { get; set; }
    }

    public class GridView : BaseView, ISupportInitialize
    {
        private GridControl gridControl;
        private DataView view;
        private string sort = "";
        private bool writing;

        public string Name { get; set; }
        public string GroupPanelText { get; set; }
        public GridViewAppearances Appearance { get; } = new GridViewAppearances();
        public GridViewAppearances AppearancePrint { get; } = new GridViewAppearances();
        public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();
        public GridOptionsEditForm OptionsEditForm { get; } = new GridOptionsEditForm();
        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public GridColumnCollection Columns { get; private set; }

        public event MouseEventHandler MouseUp;
        public event MouseEventHandler MouseWheel;
        public event CellValueChangedEventHandler CellValueChanged;

        public GridControl GridControl
        {
            get { return gridControl; }
            set
            {
                if (gridControl == value)
                {
                    return;
                }
                gridControl = value;
                DataGridView grid = value.Grid;
                Columns = new GridColumnCollection(grid);
                // 鼠标坐标换算成 GridControl 自身的坐标
                grid.MouseUp += (s, e) => MouseUp?.Invoke(this, ToControl(e));
                grid.MouseWheel += (s, e) => MouseWheel?.Invoke(this, ToControl(e));
                grid.CellValueChanged += Grid_CellValueChanged;
                // 右键只开菜单：先提交正在编辑的单元格，也不开始编辑，菜单改动的行才不被旧值覆盖
                grid.MouseDown += (s, e) =>
                {
                    if (e.Button == MouseButtons.Right)
                    {
                        grid.EndEdit();
                    }
                };
                grid.CellBeginEdit += (s, e) => e.Cancel = Control.MouseButtons == MouseButtons.Right;
                value.FindBox.TextChanged += (s, e) => Find();
            }
        }

        public int RowCount
        {
            get { return view == null ? 0 : view.Count; }
        }

        public int FocusedRowHandle
        {
            get { return Grid.CurrentCell == null ? -1 : Grid.CurrentCell.RowIndex; }
            set
            {
                if (!IsRow(value) || Grid.ColumnCount == 0)
                {
                    Grid.CurrentCell = null;
                }
                else if (Grid.CurrentCell == null || Grid.CurrentCell.RowIndex != value)
                {
                    Grid.CurrentCell = Grid[Grid.CurrentCell == null ? 0 : Grid.CurrentCell.ColumnIndex, value];
                }
            }
        }

        public GridColumn FocusedColumn
        {
            get { return Grid.CurrentCell == null ? null : Columns[Grid.CurrentCell.ColumnIndex]; }
            set
            {
                if (value == null)
                {
                    Grid.CurrentCell = null;
                }
                else if (Grid.CurrentCell != null && Grid.CurrentCell.ColumnIndex != value.Column.Index)
                {
                    Grid.CurrentCell = Grid[value.Column.Index, Grid.CurrentCell.RowIndex];
                }
            }
        }

        public object FocusedValue
        {
            get { return GetRowCellValue(FocusedRowHandle, FocusedColumn); }
        }

        public int SelectedRowsCount
        {
            get { return GetSelectedRows().Length; }
        }

        private DataGridView Grid
        {
            get { return gridControl.Grid; }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        public object GetRowCellValue(int rowHandle, string fieldName)
        {
            return IsRow(rowHandle) && view.Table.Columns.Contains(fieldName) ? view[rowHandle][fieldName] : null;
        }

        public object GetRowCellValue(int rowHandle, GridColumn column)
        {
            return column == null ? null : GetRowCellValue(rowHandle, column.FieldName);
        }

        public DataRow GetDataRow(int rowHandle)
        {
            return IsRow(rowHandle) ? view[rowHandle].Row : null;
        }

        public string GetRowCellDisplayText(int rowHandle, GridColumn column)
        {
            // Display text here is the raw value passed through Convert.ToString, with no column
            // format or editor applied as DevExpress would apply them.
            return Convert.ToString(GetRowCellValue(rowHandle, column));
        }

        public string GetFocusedDisplayText()
        {
            return GetRowCellDisplayText(FocusedRowHandle, FocusedColumn);
        }

        public void SetRowCellValue(int rowHandle, GridColumn column, object value)
        {
            if (column != null)
            {
                SetRowCellValue(rowHandle, column.FieldName, value);
            }
        }

        public void SetRowCellValue(int rowHandle, string fieldName, object value)
        {
            if (!IsRow(rowHandle) || !view.Table.Columns.Contains(fieldName))
            {
                return;
            }
            writing = true;
            view[rowHandle].Row[fieldName] = value ?? DBNull.Value;
            writing = false;
            CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(rowHandle, Columns[fieldName], value));
        }

        /// <summary>
        /// Rows that hold a selected cell, in ascending order.
        /// </summary>
        public int[] GetSelectedRows()
        {
            return Grid.SelectedCells.Cast<DataGridViewCell>().Select(c => c.RowIndex).Distinct().OrderBy(i => i).ToArray();
        }

        public void DeleteRow(int rowHandle)
        {
            if (IsRow(rowHandle))
            {
                view.Table.Rows.Remove(view[rowHandle].Row);
            }
        }

        public void ShowFindPanel()
        {
            gridControl.FindBox.Visible = true;
            gridControl.FindBox.Focus();
        }

        public void MovePrev()
        {
            FocusedRowHandle = Math.Max(0, FocusedRowHandle - 1);
        }

        public void MoveNext()
        {
            FocusedRowHandle = Math.Min(RowCount - 1, FocusedRowHandle + 1);
        }

        public GridHitInfo CalcHitInfo(Point pt)
        {
            DataGridView.HitTestInfo hit = Grid.HitTest(pt.X - Grid.Left, pt.Y - Grid.Top);
            GridHitInfo info = new GridHitInfo();
            info.InColumnPanel = hit.Type == DataGridViewHitTestType.ColumnHeader;
            info.RowHandle = hit.RowIndex;
            info.Column = hit.ColumnIndex >= 0 && hit.ColumnIndex < Columns.Count ? Columns[hit.ColumnIndex] : null;
            return info;
        }

        /// <summary>
        /// Shows the table; without columns they are made from the table's, in its order.
        /// </summary>
        internal void Bind(DataTable table)
        {
            // The selection options are read only here, when data is bound, so changing them
            // afterwards has no effect in this stub. DevExpress applies them at once.
            Grid.MultiSelect = OptionsSelection.MultiSelect;
            Grid.SelectionMode = OptionsSelection.MultiSelectMode == GridMultiSelectMode.RowSelect
                ? DataGridViewSelectionMode.FullRowSelect : DataGridViewSelectionMode.CellSelect;
            if (Columns.Count == 0)
            {
                sort = "";
                foreach (DataColumn column in table.Columns)
                {
                    Columns.Add(new GridColumn(this, column.ColumnName));
                }
            }
            view = new DataView(table);
            Grid.DataSource = view;
            Sort(sort);
            Find();
        }

        internal void Sort(string fieldName)
        {
            sort = fieldName;
            if (view != null)
            {
                view.Sort = sort;
            }
        }

        private bool IsRow(int rowHandle)
        {
            return view != null && rowHandle >= 0 && rowHandle < view.Count;
        }

        private MouseEventArgs ToControl(MouseEventArgs e)
        {
            return new MouseEventArgs(e.Button, e.Clicks, e.X + Grid.Left, e.Y + Grid.Top, e.Delta);
        }

        private void Grid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (writing || !IsRow(e.RowIndex))
            {
                return;
            }
            // 用户在表格里改的值立即提交到行
            view[e.RowIndex].EndEdit();
            GridColumn column = Columns[e.ColumnIndex];
            CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(e.RowIndex, column, GetRowCellValue(e.RowIndex, column)));
        }

        /// <summary>
        /// Keeps only the rows that hold the find text in some cell.
        /// </summary>
        private void Find()
        {
            if (view == null)
            {
                return;
            }
            string pattern = "";
            foreach (char ch in gridControl.FindBox.Text)
            {
                pattern += "*%[]".IndexOf(ch) >= 0 ? "[" + ch + "]" : ch == '\'' ? "''" : ch.ToString();
            }
            view.RowFilter = pattern == "" ? "" : string.Join(" OR ", view.Table.Columns.Cast<DataColumn>()
                .Select(c => "Convert([" + c.ColumnName + "], 'System.String') LIKE '%" + pattern + "%'"));
        }
    }
}
