/*
 * Main window of an editor for the XML tables in a game MOD folder, built on DevExpress grids.
 * Form_Load reads the table models and checks the ModPath and GamePath settings in the
 * executable's .config file. Clicking a side-menu element whose text equals a model's Name loads
 * that table into the upper grid. A left click on a cell opens its value in the lower pane: a
 * sub-grid if the column is listed in the model's Ele rows, otherwise a memo box. Edits in either
 * one are written back into the upper grid through currentColumn, son and the onChange flag.
 * Saving hands the upper grid back to DataGridController.update.
 */
using System;
using System.IO;
using System.Xml;
using System.Drawing;
using System.Diagnostics;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.Generic;
using System.Data;

using DevExpress.XtraBars;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

using JyGame;
using JyGame.Model;
using JyGame.Controller;

using JY_X_Editor.Model;
using JY_X_Editor.Controller;

namespace JY_X_Editor
{
    /// <summary>
    /// Every handler reads shared per-table state (currentName, key, son, currentColumn), so a cell
    /// click must come after a side-menu click for that state to match the grid.
    /// </summary>
    public class Form : System.Windows.Forms.Form
    {
        //===
        // 主数据
        //===
        private List<XmlModel> list;
        //===
        // 次数据
        //===
        private List<XmlModel> listSon;
        //===
        // dataGridController
        //===
        private DataGridController dataGridController;
        //===
        // 当前列
        //===
        private GridColumn currentColumn;
        //===
        // 说明信息实体
        //===
        private InfoList infoList;
        /// <summary>
        /// Key of the table last opened from the side menu, passed to GridSonController.show. Text
        /// that matches no model leaves it at its old value.
        /// </summary>
        private string key;
        /// <summary>
        /// Value from column 1 of the Ele row whose column 2 equals the clicked field name.
        /// UpdateGridView reads it to rebuild the cell text from the sub-grid.
        /// </summary>
        private string son;
        /// <summary>
        /// Text of the side-menu element last clicked. It stays null until the first click and is
        /// compared with model names by save, cell click and UpdateGridView.
        /// </summary>
        private string currentName;
        /// <summary>
        /// Set while the sub-grid is changed in bulk (insert, paste) so
        /// gridSonView_CellValueChanged skips its refresh. The caller clears it and then calls
        /// UpdateGridView once.
        /// </summary>
        private bool onChange;

        /// <summary>
        /// Only builds the controls. Settings and table models are read later, in Form_Load.
        /// </summary>
        public Form()
        {
            InitializeComponent();
        }
        #region 初始化系统

        //===================
        // 窗体初始化方法
        //=================== 
        private void Form_Load(object sender, EventArgs e)
        {
            // Puts the splitter 91 pixels above the window height so the lower pane starts nearly
            // collapsed. For example, a Height of 768 gives 677. Cell clicks later open it.
            this.splitContainerControl.SplitterPosition = this.Height - 91;
            infoList = new InfoList();
            // The list field is passed in while still null and is replaced by whatever Build
            // returns.
            list = new XmlList().Build(list);
            onChange = false;

            // GetAppConfig returns an empty string for a missing key as well as for a blank one.
            // Either way both run buttons stay disabled until a game path is chosen.
            if (GetAppConfig("GamePath").Equals(""))
            {
                this.NavBar_GamePlay.Enabled = false;
                this.NavBar_Game_Play.Enabled = false;
            }
            // The side menu is enabled only when the MOD folder has a Scripts subfolder.
            // NavBar_SelectMod_ItemClick repeats this same check after a new folder is picked.
            if (Directory.Exists(GetAppConfig("ModPath") + "\\Scripts"))
            {
                this.NavBar_Output.Caption = "当前MOD路径 ： " + GetAppConfig("ModPath");
                this.accordionControl.Enabled = true;
            }
            else
            {
                this.NavBar_Output.Caption = "没有检测到MOD\\Scripts文件夹！";
                this.accordionControl.Enabled = false;
            }

        }


        /// <summary>
        /// 修改app.config
        /// </summary>
        /// <param name="appKey">主键</param>
        /// <param name="appValue">更改值</param>
        public static void SetAppConfig(string appKey, string appValue)
        {
            XmlDocument xDoc = new XmlDocument();
            // Reads the program's own .config file again on every call. A missing file makes Load
            // throw, and a missing appSettings node leaves xNode null for the next line.
            xDoc.Load(Application.ExecutablePath + ".config");
            XmlNode xNode;
            XmlElement xElem1;
            XmlElement xElem2;
            xNode = xDoc.SelectSingleNode("//appSettings");
            // The key is placed inside a single-quoted XPath literal, so keys must not contain a
            // single quote. The leading // searches the whole document, not only appSettings.
            xElem1 = (XmlElement)xNode.SelectSingleNode("//add[@key='" + appKey + "']");
            // Updates a matching add element in place, or appends a new one under appSettings, so
            // calling twice with one key leaves a single entry.
            if (xElem1 != null)
                xElem1.SetAttribute("value", appValue);
            else
            {
                xElem2 = xDoc.CreateElement("add");
                xElem2.SetAttribute("key", appKey);
                xElem2.SetAttribute("value", appValue);
                xNode.AppendChild(xElem2);
            }
            // Written to disk at once. GetAppConfig reloads the file each time, so the new value
            // is visible to the very next read.
            xDoc.Save(Application.ExecutablePath + ".config");
        }
        /// <summary>
        /// 获取app.config数值
        /// </summary>
        /// <param name="appKey">主键</param>
        /// <returns>主键对应的值</returns>            
        public static string GetAppConfig(string appKey)
        {
            XmlDocument xDoc = new XmlDocument();
            xDoc.Load(Application.ExecutablePath + ".config");
            XmlNode xNode;
            XmlElement xElem1;
            xNode = xDoc.SelectSingleNode("//appSettings");
            // Same whole-document search as SetAppConfig. An absent key yields string.Empty, and
            // callers treat that as "not set".
            xElem1 = (XmlElement)xNode.SelectSingleNode("//add[@key='" + appKey + "']");
            if (xElem1 != null)
                return xElem1.Attributes["value"].Value;
            else
                return string.Empty;
        }

        /// <summary>
        /// 窗体自动大小
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Form_Resize(object sender, EventArgs e)
        {
            // Ties the split area and the side menu to the window size. For example, a 1024x768
            // window gives an 888x682 split area and a 682-pixel menu.
            this.splitContainerControl.Width = this.Width - 136;
            this.splitContainerControl.Height = this.Height - 86;
            this.accordionControl.Height = this.Height - 86;
        }

        //================
        // 左侧菜单栏切换
        //================ 
        private void accordionControl_ElementClick(object sender, DevExpress.XtraBars.Navigation.ElementClickEventArgs e)
        {
            // Each menu click collapses the lower pane, hides the memo box and drops the previous
            // table's columns before anything new is shown.
            this.splitContainerControl.SplitterPosition = this.Height - 91;
            currentName = e.Element.Text;
            this.memoEdit.Visible = false;
            this.gridView.Columns.Clear();
            this.gridView.GroupPanelText = e.Element.Text;      //GroupBox上面的组名

            //配置数据匹配
            dataGridController = new DataGridController(gridControl, gridView, list);
            // The sub-table list is rebuilt from the models each time and later handed to
            // GridSonController when a cell opens the sub-grid.
            listSon = new XmlSonList().Build(list);
            // Every model whose Name equals the clicked text is shown in turn. Text that matches
            // no model leaves the grid without columns.
            foreach (XmlModel item in list)
            {
                if (e.Element.Text.Equals(item.Name))
                {
                    this.key = item.Key;
                    dataGridController.show(GetAppConfig("ModPath"), item.FileName, item.Key);
                }
            }
        }

        /// <summary>
        /// 打开游戏
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NavBar_Game_Play_ItemClick(object sender, ItemClickEventArgs e)
        {
            string selectFilePath = GetAppConfig("GamePath");
            // Does nothing when no game path is stored. Otherwise it starts the stored executable
            // with an empty argument string.
            if (!selectFilePath.Equals(""))
            {
                System.Diagnostics.Process.Start(selectFilePath, "");
            }
        }

        /// <summary>
        /// 游戏目录
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NavBar_Game_Path_ItemClick(object sender, ItemClickEventArgs e)
        {
            string selectFilePath = GetAppConfig("GamePath");
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Multiselect = false;
            // A stored path opens the dialog in that file's folder. With no stored path the dialog
            // uses its default folder.
            if (!selectFilePath.Equals(""))
            {
                dialog.InitialDirectory = Path.GetDirectoryName(selectFilePath);//设置默认路径
            }
            dialog.Filter = "金庸群侠传X 主程序|*.exe";
            dialog.RestoreDirectory = true;
            dialog.FilterIndex = 1;

            // Cancel leaves the stored path and the button states unchanged. OK saves the chosen
            // file and enables both run buttons.
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                selectFilePath = dialog.FileName;
                SetAppConfig("GamePath", selectFilePath);
                this.NavBar_Game_Play.Enabled = true;
                this.NavBar_GamePlay.Enabled  = true;
            };
        }

        /// <summary>
        /// MOD目录
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NavBar_SelectMod_ItemClick(object sender, ItemClickEventArgs e)
        {
            string selectFilePath = GetAppConfig("ModPath");
            FolderBrowserDialog dialog = new FolderBrowserDialog();
            dialog.ShowNewFolderButton = false;
            // A stored MOD folder is preselected in the dialog.
            if (!selectFilePath.Equals(""))
            {
                dialog.SelectedPath = selectFilePath;//设置默认路径
            }
            
            //获取当前路径并存放到selectFilePath变量中
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                selectFilePath = dialog.SelectedPath;
                // The folder is saved before the Scripts check runs, so it is kept even when the
                // check fails and the side menu is disabled.
                SetAppConfig("ModPath", selectFilePath);
                if (Directory.Exists(GetAppConfig("ModPath") + "\\Scripts"))
                {
                    this.NavBar_Output.Caption = "当前MOD路径 ： " + GetAppConfig("ModPath");
                    this.accordionControl.Enabled = true;
                }
                else
                {
                    this.NavBar_Output.Caption = "没有检测到MOD\\Scripts文件夹！";
                    this.accordionControl.Enabled = false;
                }
            }
        }

        //================
        // 保存当前XML
        //================ 
        private void NavBar_SaveCurrentXML_ItemClick(object sender, ItemClickEventArgs e)
        {           
            // An empty grid saves nothing and leaves the status line unchanged.
            if (gridView.RowCount == 0)
            {
                return;
            }
            //配置数据匹配
            dataGridController = new DataGridController(gridControl, gridView, list);
            foreach (XmlModel item in list)
            {
                if (currentName.Equals(item.Name))
                {
                    // The file to write is taken from the model whose Name equals currentName.
                    int status = dataGridController.update(GetAppConfig("ModPath"),item.FileName);
                    // Only a status of 1 updates the status line. Any other status leaves it
                    // showing its previous text.
                    if (status == 1)
                    {
                        NavBar_Output.Caption = "成功保存“" + item.Name + "”配置（" + item.FileName + ".xml）";
                    }
                }
            }
        }

        //================
        // 使用说明
        //================ 
        private void NavBar_Desc_ItemClick(object sender, ItemClickEventArgs e)
        {
            // InfoList supplies both the message text and the dialog caption, looked up by key.
            MessageBox.Show(infoList.getReadme("info"), infoList.getReadme("name"));
        }

        //================
        // 版本说明
        //================ 
        private void NavBar_VersionInfo_ItemClick(object sender, ItemClickEventArgs e)
        {
            MessageBox.Show(infoList.getVersionInfo("info"), infoList.getVersionInfo("name"));
        }

        //================
        // 已知问题
        //================ 
        private void NavBar_BugInfo_ItemClick(object sender, ItemClickEventArgs e)
        {
            MessageBox.Show(infoList.getBugInfo("info"), infoList.getBugInfo("name"));
        }

        #endregion

        #region GridView 类事件

        /// <summary>
        /// GridView事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridView_MouseUp(object sender, MouseEventArgs e)
        {
            // Hit info is computed before the button test because both branches use it. Left
            // clicks open a cell for editing, and every other button shows the row menu.
            GridHitInfo hit = this.gridView.CalcHitInfo(e.Location);
            if (e.Button == MouseButtons.Left)
            {
                // An empty grid, a double click or a click on a group row only collapses the lower
                // pane.
                if (gridView.RowCount == 0 || e.Clicks != 1 || hit.InGroupRow)
                {
                    this.splitContainerControl.SplitterPosition = this.Height - 91;
                    return;
                }
                // A cell click opens the lower pane to 60% of the window height, truncated. For
                // example, a Height of 768 gives 460.8, which becomes 460.
                this.splitContainerControl.SplitterPosition = (int)(this.Height * 0.6);
            
                // Focus moves to the clicked cell. A click outside any column, or a null value,
                // stops here before either editor is refreshed.
                gridView.FocusedRowHandle = hit.RowHandle;
                gridView.FocusedColumn = hit.Column;
                if (gridView.FocusedColumn == null || gridView.FocusedValue == null)
                {
                    return;
                }
                //===
                // 使TextBox显示当前格式化内容
                //===
                this.memoEdit.Visible = false;
                // Both editors are hidden first, so only one is visible afterwards: the sub-grid
                // when the column is listed in the table's Ele rows, otherwise the memo box.
                this.gridSonControl.Visible = false;
                int rowHandle = gridView.FocusedRowHandle;
                this.currentColumn = gridView.FocusedColumn;
                string currentValue  = gridView.GetRowCellDisplayText(rowHandle, this.currentColumn);
                string currentFieldName = gridView.FocusedColumn.FieldName;
                bool currentStatus = false;
                foreach (XmlModel m in list)
                {
                    // Models without Ele rows never use the sub-grid.
                    if (m.Name.Equals(currentName) && m.Ele != null)
                    {
                        for (int i = 0; i < m.Ele.GetLength(0); i++)
                        {
                            // Column 2 of each Ele row holds a field name compared with the
                            // clicked column, and column 1 holds the value kept in son. If several
                            // rows match, the last one decides son and what the sub-grid shows.
                            if (m.Ele[i, 2].Equals(currentFieldName))
                            {
                                this.son = m.Ele[i, 1];
                                this.gridSonView.Columns.Clear();
                                // The sub-grid is rebuilt from the cell's display text, the table
                                // key and son. The old columns were cleared just above.
                                GridSonController gridSonController = new GridSonController(gridSonControl, gridSonView, listSon);
                                gridSonController.show(currentValue, key, son);
                                this.gridSonControl.Visible = true;
                                currentStatus = true;
                            }
                        }
                    }
                }
                // The memo box ends up holding currentValue, the display text read above. Setting
                // Text can raise EditValueChanged, whose handler writes the memo value back into
                // the focused cell.
                if (!currentStatus)
                {
                    this.memoEdit.Text = gridView.GetFocusedDisplayText();
                    this.memoEdit.Visible = true;
                    this.memoEdit.Text = currentValue;
                }
            } else {
                //===
                // 单元/行/多行右键菜单
                //===       
                if (hit.InColumnPanel || hit.InGroupRow)
                {
                    return;
                }
                //===
                // 行菜单
                //===
                if (gridView.SelectedRowsCount == 0)
                {
                    GridView_AddRow.Enabled = true;
                    GridView_InsertRow.Enabled = false;
                    GridView_CopyRow.Enabled = false;
                    GridView_PasteRow.Enabled = false;
                    GridView_DeleteRow.Enabled = false;
                    GridView_Search.Enabled = true;
                }
                else if (gridView.SelectedRowsCount == 1)
                {
                    GridView_AddRow.Enabled = true;
                    GridView_InsertRow.Enabled = true;
                    GridView_CopyRow.Enabled = true;
                    GridView_PasteRow.Enabled = true;
                    GridView_DeleteRow.Enabled = true;
                    GridView_Search.Enabled = true;
                }
                else if (gridView.SelectedRowsCount > 1)
                {
                    GridView_AddRow.Enabled = true;
                    GridView_InsertRow.Enabled = false;
                    GridView_CopyRow.Enabled = true;
                    GridView_PasteRow.Enabled = false;
                    GridView_DeleteRow.Enabled = true;
                    GridView_Search.Enabled = true;
                }
                // Shown at the cursor's screen position, not at e.Location, which is relative to
                // the grid.
                GridView_PopupMenu.ShowPopup(Control.MousePosition);
            }
        }

        /// <summary>
        /// 新建行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GridView_AddRow_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The grid's DataSource must be a DataTable, or the cast throws. The blank row is
            // appended at the end of the table.
            DataTable dt = (DataTable)gridControl.DataSource;
            DataRow dr = dt.NewRow();
            dt.Rows.Add(dr);
        }

        /// <summary>
        /// 插入行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GridView_InsertRow_ItemClick(object sender, ItemClickEventArgs e)
        {
            DataTable dt = (DataTable)gridControl.DataSource;
            DataRow dr = dt.NewRow();
            // With a 类别 column, the new row copies the focused row's category. If that category is
            // non-empty, it also writes the category plus an underscore into the table's second
            // column; for example, "sword" gives "sword_". The row is appended at the end, not
            // inserted.
            if (gridView.Columns["类别"] != null)
            {
               // A DBNull category turns into an empty string here, so no prefix is written.
               string type = gridView.GetRowCellValue(gridView.FocusedRowHandle, "类别").ToString();
               dr[dt.Columns["类别"].Ordinal] = type;
                if (!type.Equals(""))
                {
                    dr[1] = type + "_";
                }
                dt.Rows.Add(dr);
            }
            else {
                // Without a category column, the blank row goes after the focused row in the table
                // and ID is renumbered 1..n in table order, whatever sort the view shows.
                dt.Rows.InsertAt(dt.NewRow(), dt.Rows.IndexOf(gridView.GetDataRow(gridView.FocusedRowHandle)) + 1);
                for (int i = 0; i < dt.Rows.Count; ++i) {
                    dt.Rows[i]["ID"] = i + 1;
                }
            }
        }

        /// <summary>
        /// 复制行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GridView_CopyRow_ItemClick(object sender, ItemClickEventArgs e)
        {
            CopyRow(gridView);
        }

        /// <summary>
        /// 粘贴行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GridView_PasteRow_ItemClick(object sender, ItemClickEventArgs e)
        {
            PasteRow(gridView, gridControl);
        }

        /// <summary>
        /// 删除行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GridView_DeleteRow_ItemClick(object sender, ItemClickEventArgs e)
        {
            int[] index = gridView.GetSelectedRows();
            for (int i = index.Length - 1; i >= 0; i--)
            {
                // Deletes from the last selected handle back, so each deletion leaves the handles
                // before it in place.
                gridView.DeleteRow(index[i]);
            }
        }

        /// <summary>
        /// ShowFindPanel
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GridView_Search_ItemClick(object sender, ItemClickEventArgs e)
        {
            gridView.ShowFindPanel();
        }

        #endregion

        #region GridSonView 类事件

        /// <summary>
        /// gridSonView事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridSonView_MouseUp(object sender, MouseEventArgs e)
        {
            // Only the right button is handled here. Cell edits in the sub-grid reach the upper
            // grid through CellValueChanged instead.
            GridHitInfo hit = this.gridSonView.CalcHitInfo(e.Location);
            if (e.Button == MouseButtons.Right)
            {
                // Right clicks on column headers show no menu.
                if (hit.InColumnPanel)
                {
                    return;
                }
                //===
                // 行菜单
                //===
                if (gridSonView.SelectedRowsCount == 0)
                {
                    GridSonView_AddRow.Enabled = true;
                    GridSonView_InsertRow.Enabled = false;
                    GridSonView_CopyRow.Enabled = false;
                    GridSonView_PasteRow.Enabled = false;
                    GridSonView_DeleteRow.Enabled = false;
                    GridSonView_Search.Enabled = true;
                }
                else if (gridSonView.SelectedRowsCount == 1)
                {
                    GridSonView_AddRow.Enabled = true;
                    GridSonView_InsertRow.Enabled = true;
                    GridSonView_CopyRow.Enabled = true;
                    GridSonView_PasteRow.Enabled = true;
                    GridSonView_DeleteRow.Enabled = true;
                    GridSonView_Search.Enabled = true;
                }
                else if (gridSonView.SelectedRowsCount > 1)
                {
                    GridSonView_AddRow.Enabled = true;
                    GridSonView_InsertRow.Enabled = false;
                    GridSonView_CopyRow.Enabled = true;
                    GridSonView_PasteRow.Enabled = false;
                    GridSonView_DeleteRow.Enabled = true;
                    GridSonView_Search.Enabled = true;
                }          
                GridSonView_PopupMenu.ShowPopup(Control.MousePosition);
            }
        }

        /// <summary>
        /// gridSonView MouseWheel
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridSonView_MouseWheel(object sender, MouseEventArgs e)
        {
            // 向上滚动
            if (e.Delta > 0)
            {
                // Each wheel event moves exactly one row whatever its size, so a delta of 240
                // still moves a single row.
                gridSonView.MovePrev(); //选中行
            }
            // 向下滚动
            if (e.Delta < 0)
            {
                gridSonView.MoveNext(); //选中行
            }
        }

        /// <summary>
        /// gridSonView CellValueChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridSonView_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            // Skipped while onChange is set, so a bulk insert or paste rewrites the upper cell
            // once instead of once per changed cell.
            if (!onChange)
            {
                UpdateGridView();
            }
        }

        /// <summary>
        /// 新建行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GridSonView_AddRow_ItemClick(object sender, ItemClickEventArgs e)
        {
            // This add does not call UpdateGridView. The upper cell picks up the blank row only at
            // the next edit, insert, paste or delete.
            DataTable dt = (DataTable)gridSonControl.DataSource;
            DataRow dr = dt.NewRow();
            dt.Rows.Add(dr);
        }

        /// <summary>
        /// 插入行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GridSonView_InsertRow_ItemClick(object sender, ItemClickEventArgs e)
        {
            // onChange stays set while the row goes in and the IDs are renumbered, so any
            // CellValueChanged raised by those writes does not refresh.
            this.onChange = true;
            DataTable dt = (DataTable)gridSonControl.DataSource;
            // The menu enables insert only with exactly one selected row, so index[0] is that row.
            int[] index = gridSonView.GetSelectedRows();
            // The blank row goes right after the first selected row in the table, and the loop
            // renumbers ID 1..n in table order, whatever sort the view shows. For example,
            // inserting after the 2nd of 4 rows gives IDs 1 to 5, with the new row as 3.
            dt.Rows.InsertAt(dt.NewRow(), dt.Rows.IndexOf(gridSonView.GetDataRow(index[0])) + 1);
            for (int i = 0; i < dt.Rows.Count; ++i)
            {
                dt.Rows[i]["ID"] = i + 1;
            }
            // The flag is cleared before the single UpdateGridView call that copies the rebuilt
            // sub-table into the upper cell.
            this.onChange = false;
            UpdateGridView();
        }

        /// <summary>
        /// 复制行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GridSonView_CopyRow_ItemClick(object sender, ItemClickEventArgs e)
        {
            CopyRow(gridSonView);
        }

        /// <summary>
        /// 粘贴行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GridSonView_PasteRow_ItemClick(object sender, ItemClickEventArgs e)
        {
            // PasteRow may overwrite and append many cells. The flag suppresses per-cell refreshes
            // until the one UpdateGridView call that follows.
            this.onChange = true;
            PasteRow(gridSonView, gridSonControl);
            this.onChange = false;
            UpdateGridView();
        }

        /// <summary>
        /// 删除行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GridSonView_DeleteRow_ItemClick(object sender, ItemClickEventArgs e)
        {
            int[] index = gridSonView.GetSelectedRows();
            for (int i = index.Length - 1; i >= 0; i--)
            {
                // Deletes from the last selected handle back, so each deletion leaves the handles
                // before it in place.
                gridSonView.DeleteRow(index[i]);
                
            }
            // After every deletion the upper cell is rebuilt from the rows that remain. An emptied
            // sub-grid writes an empty string.
            UpdateGridView();     
        }
        /// <summary>
        /// ShowFindPanel
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GridSonView_Search_ItemClick(object sender, ItemClickEventArgs e)
        {
            gridSonView.ShowFindPanel();
        }

        #endregion

        #region 通用事件

        /// <summary>
        /// 复制行
        /// </summary>
        /// <param name="view"></param>
        private void CopyRow(GridView view)
        {
            // Fields are written in the order of the view's Columns collection, and PasteRow maps
            // them back by that same position.
            string[] col = new string[view.Columns.Count];
            for (int i = 0; i < view.Columns.Count; ++i)
            {
                col[i] = view.Columns[i].FieldName;
            }
            int[] index = view.GetSelectedRows();
            string text = "";
            for (int z = 0; z < index.Length; ++z)
            {
                for (int j = 0; j < col.Length; ++j)
                {
                    // Every field, including the last, is followed by a tab, and every row ends
                    // with a carriage return. For example, a row holding 1 and sword gives "1",
                    // tab, "sword", tab, CR. A DBNull cell becomes an empty field, so later fields
                    // keep their places.
                    text += view.GetRowCellValue(index[z], col[j]) + "\t";
                }
                text += "\r";
                // The clipboard is replaced after each row with the text built so far, so it ends
                // up holding all selected rows. With no selection it is left untouched.
                Clipboard.SetText(text);
            }
        }

        /// <summary>
        /// 粘贴行
        /// </summary>
        /// <param name="view"></param>
        /// <param name="control"></param>
        public void PasteRow(GridView view, GridControl control)
        {
            // Pasting starts at the first selected row and fills one row per clipboard line, in
            // view order. For example, three lines pasted at handle 3 of a 5-row view overwrite
            // handles 3 and 4 and append one new row. A selection must exist, since index[0] is
            // read.
            int[] index = view.GetSelectedRows();
            // The target rows are taken before any write, since a write can move a row in a
            // sorted or grouped view.
            DataRow[] rows = new DataRow[view.RowCount];
            for (int i = 0; i < rows.Length; ++i)
            {
                rows[i] = view.GetDataRow(i);
            }
            // Text of whitespace alone is not pasted; rows are split on "\r", the terminator
            // CopyRow writes.
            string text = Clipboard.GetText().Replace("\r\n", "\n");
            if (string.IsNullOrEmpty(text.Trim()))
            {
                return;
            }
            string[] lines = text.Split(new char[] {'\r'}, StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i < lines.Length; ++i)
            {
                // Only the row's trailing tab is dropped, so "1\tsword_01\t" splits into two fields
                // rather than three, and empty cells keep their places.
                if (lines[i].EndsWith("\t"))
                {
                    lines[i] = lines[i].Remove(lines[i].Length - 1);
                }
                string[] fields = lines[i].Split('\t');
                // Lines past the rows captured above get a new row appended to the bound
                // DataTable. Each append raises RowCount by one, so later lines keep appending.
                DataRow dr = (index[0] + i) < rows.Length ? rows[index[0] + i] : null;
                if ((index[0] + i) >= view.RowCount)
                {
                    DataTable dt = (DataTable)control.DataSource;
                    dr = dt.NewRow();
                    dt.Rows.Add(dr);
                }
                for (int j = 0; j < fields.Length; ++j)
                {
                    // Field 0 is never written. An overwritten row keeps its first column, and an
                    // appended row leaves it empty. Fields 1 onward go to the column at the same
                    // position, trimmed.
                    if (j == 0)
                    {
                        continue;
                    }
                    fields[j] = fields[j].Trim();
                    dr[view.Columns[j].FieldName] = fields[j];
                }
                // With a 类别 column, the category is taken from field 1 as the text before its
                // first underscore, or left empty when there is no underscore. For example,
                // "sword_01" gives "sword" and "staff" gives "". Each line must therefore have at
                // least two fields.
                if (view.Columns["类别"] != null) {
                    string type = fields[1];
                    if (type.Split('_').Length < 2) {
                        type = "";
                    }else {
                        type = type.Split('_')[0];
                    }
                    dr["类别"] = type;
                }
            }
        }
        #endregion

        #region 字段对应系统

        /// <summary>
        /// 编辑文本框事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void memoEdit_EditValueChanged(object sender, EventArgs e)
        {
            // Every change in the memo box is written straight into the focused upper row under
            // currentColumn, the column captured at the last cell click. There is no separate
            // apply step.
            int rowHandle = gridView.FocusedRowHandle;
            //用户编辑选中数据行单元格的数据保存在控件相应单元格中
            gridView.SetRowCellValue(rowHandle, this.currentColumn, this.memoEdit.EditValue);
        }

        #endregion

        #region 子表单方法
        /// <summary>
        /// 更新当前行
        /// </summary>
        public void UpdateGridView()
        {
            // Writes into the first selected row of the upper grid, so a row there must be
            // selected, as it is after a cell click.
            int[] index = gridView.GetSelectedRows();
            int rowHandle = index[0];
            foreach (XmlModel m in list)
            {
                if (currentName.Equals(m.Name))
                {
                    // An empty sub-grid clears the cell. Otherwise GridSonController.update builds
                    // a string from the sub-grid using the model's Key and son, and that string
                    // replaces the cell.
                    if (gridSonView.RowCount == 0) {
                        gridView.SetRowCellValue(rowHandle, this.currentColumn, "");
                    }else {
                        GridSonController gridSonController = new GridSonController(gridSonControl, gridSonView, listSon);
                        string ele = gridSonController.update(m.Key, son);
                        gridView.SetRowCellValue(rowHandle, this.currentColumn, ele);
                    }
                }
            }
        }

        #endregion
        #region visual studio 生成代码
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraGrid.GridControl gridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView;
        /// <summary>
        /// Owns every toolbar item and both popup menus. It is created with components, so Dispose
        /// releases it.
        /// </summary>
        private DevExpress.XtraBars.BarManager NavBarManager;
        private DevExpress.XtraBars.BarLargeButtonItem NavBar_SaveCurrentXML;
        private DevExpress.XtraBars.BarAndDockingController NavBarDockingController;
        private System.Windows.Forms.BindingSource bindingSource;
        /// <summary>
        /// Side menu. Each element's Text is matched against model names, so changing a caption
        /// disconnects that element from its table.
        /// </summary>
        private DevExpress.XtraBars.Navigation.AccordionControl accordionControl;
        private DevExpress.XtraBars.Navigation.AccordionControlElement AMenu_Map;
        private DevExpress.XtraBars.Navigation.AccordionControlElement AMenu_Event;
        private DevExpress.XtraBars.Navigation.AccordionControlElement AMenu_Event_Story;
        private DevExpress.XtraBars.Navigation.AccordionControlElement AMenu_Event_Global;
        private DevExpress.XtraBars.Navigation.AccordionControlElement AMenu_Event_Battle;
        private DevExpress.XtraBars.Navigation.AccordionControlElement AMenu_Event_Arena;
        private DevExpress.XtraBars.Navigation.AccordionControlElement AMenu_Event_Touch;
        private DevExpress.XtraBars.Navigation.AccordionControlElement AMenu_Faction;
        private DevExpress.XtraBars.Navigation.AccordionControlElement AMenu_Role;
        private DevExpress.XtraBars.Navigation.AccordionControlElement AMenu_Skill;
        private DevExpress.XtraBars.Navigation.AccordionControlElement AMenu_Item;
        private DevExpress.XtraBars.Navigation.AccordionControlElement AMenu_Shop;
        private DevExpress.XtraBars.Navigation.AccordionControlElement AMenu_Resource;
        private DevExpress.XtraBars.Navigation.AccordionControlElement AMenu_Resource_All;
        private DevExpress.XtraBars.Navigation.AccordionControlElement AMenu_Resource_Tips;
        private DevExpress.XtraBars.Navigation.AccordionControlElement AMenu_Skill_In;
        private DevExpress.XtraBars.Navigation.AccordionControlElement AMenu_Skill_Ex;
        private DevExpress.XtraBars.Navigation.AccordionControlElement AMenu_Skill_Aoyi;
        private DevExpress.XtraBars.Navigation.AccordionControlElement AMenu_Skill_Special;
        private DevExpress.XtraBars.Navigation.AccordionControlElement AMenu_Role_All;
        private DevExpress.XtraBars.Navigation.AccordionControlElement AMenu_Role_Grow;
        /// <summary>
        /// Shares the lower split panel with gridSonControl. Both start hidden, and the cell-click
        /// handler makes only one visible.
        /// </summary>
        private DevExpress.XtraEditors.MemoEdit memoEdit;
        private DevExpress.XtraBars.BarSubItem NavBar_About;
        private DevExpress.XtraBars.BarButtonItem NavBar_Desc;
        private DevExpress.XtraBars.BarButtonItem NavBar_VersionInfo;
        private DevExpress.XtraBars.BarButtonItem NavBar_BugInfo;
        private DevExpress.XtraBars.BarStaticItem NavBar_AuthorText;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.Bar NavBar_First;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        /// <summary>
        /// Sub-grid for cells whose column is listed in the model's Ele rows. Its content is
        /// written back into the upper cell by UpdateGridView.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gridSonControl;
        private DevExpress.XtraGrid.Views.Grid.GridView gridSonView;
        /// <summary>
        /// Stacks the upper grid above the lower pane. Handlers move SplitterPosition to open or
        /// collapse the lower pane rather than hiding a panel.
        /// </summary>
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl;
        /// <summary>
        /// Status line on the toolbar. It shows the MOD folder check and save results.
        /// </summary>
        private DevExpress.XtraBars.BarStaticItem NavBar_Output;
        private DevExpress.XtraBars.BarButtonItem NavBar_SelectMod;
        private DevExpress.XtraBars.BarButtonItem GridView_AddRow;
        private DevExpress.XtraBars.PopupMenu GridView_PopupMenu;
        private DevExpress.XtraBars.BarButtonItem GridView_InsertRow;
        private DevExpress.XtraBars.BarButtonItem GridView_CopyRow;
        private DevExpress.XtraBars.BarButtonItem GridView_PasteRow;
        private DevExpress.XtraBars.BarButtonItem GridView_Search;
        private DevExpress.XtraBars.BarButtonItem GridView_DeleteRow;
        private DevExpress.XtraBars.PopupMenu GridSonView_PopupMenu;
        private DevExpress.XtraBars.BarButtonItem GridSonView_AddRow;
        private DevExpress.XtraBars.BarButtonItem GridSonView_InsertRow;
        private DevExpress.XtraBars.BarButtonItem GridSonView_CopyRow;
        private DevExpress.XtraBars.BarButtonItem GridSonView_PasteRow;
        private DevExpress.XtraBars.BarButtonItem GridSonView_DeleteRow;
        private DevExpress.XtraBars.BarButtonItem GridSonView_Search;
        private DevExpress.XtraBars.BarSubItem NavBar_GameList;
        /// <summary>
        /// Shares its click handler with NavBar_GamePlay. Both are disabled at load when no game
        /// path is stored and enabled once one is chosen.
        /// </summary>
        private DevExpress.XtraBars.BarButtonItem NavBar_Game_Play;
        private DevExpress.XtraBars.BarButtonItem NavBar_Game_Path;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarButtonItem NavBar_GamePlay;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // components holds the bar manager, docking controller, binding source and both popup
            // menus, which are created with it in InitializeComponent.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Visual studio 生成代码
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form));
            this.gridControl = new DevExpress.XtraGrid.GridControl();
            this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.NavBarManager = new DevExpress.XtraBars.BarManager(this.components);
            this.NavBar_First = new DevExpress.XtraBars.Bar();
            this.NavBar_GamePlay = new DevExpress.XtraBars.BarButtonItem();
            this.NavBar_GameList = new DevExpress.XtraBars.BarSubItem();
            this.NavBar_Game_Play = new DevExpress.XtraBars.BarButtonItem();
            this.NavBar_Game_Path = new DevExpress.XtraBars.BarButtonItem();
            this.NavBar_SelectMod = new DevExpress.XtraBars.BarButtonItem();
            this.NavBar_SaveCurrentXML = new DevExpress.XtraBars.BarLargeButtonItem();
            this.NavBar_About = new DevExpress.XtraBars.BarSubItem();
            this.NavBar_Desc = new DevExpress.XtraBars.BarButtonItem();
            this.NavBar_VersionInfo = new DevExpress.XtraBars.BarButtonItem();
            this.NavBar_BugInfo = new DevExpress.XtraBars.BarButtonItem();
            this.NavBar_AuthorText = new DevExpress.XtraBars.BarStaticItem();
            this.NavBar_Output = new DevExpress.XtraBars.BarStaticItem();
            this.NavBarDockingController = new DevExpress.XtraBars.BarAndDockingController(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.GridView_AddRow = new DevExpress.XtraBars.BarButtonItem();
            this.GridView_InsertRow = new DevExpress.XtraBars.BarButtonItem();
            this.GridView_CopyRow = new DevExpress.XtraBars.BarButtonItem();
            this.GridView_PasteRow = new DevExpress.XtraBars.BarButtonItem();
            this.GridView_Search = new DevExpress.XtraBars.BarButtonItem();
            this.GridView_DeleteRow = new DevExpress.XtraBars.BarButtonItem();
            this.GridSonView_AddRow = new DevExpress.XtraBars.BarButtonItem();
            this.GridSonView_InsertRow = new DevExpress.XtraBars.BarButtonItem();
            this.GridSonView_CopyRow = new DevExpress.XtraBars.BarButtonItem();
            this.GridSonView_PasteRow = new DevExpress.XtraBars.BarButtonItem();
            this.GridSonView_DeleteRow = new DevExpress.XtraBars.BarButtonItem();
            this.GridSonView_Search = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.bindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.accordionControl = new DevExpress.XtraBars.Navigation.AccordionControl();
            this.AMenu_Map = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.AMenu_Event = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.AMenu_Event_Story = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.AMenu_Event_Global = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.AMenu_Event_Battle = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.AMenu_Event_Arena = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.AMenu_Event_Touch = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.AMenu_Faction = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.AMenu_Role = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.AMenu_Role_All = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.AMenu_Role_Grow = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.AMenu_Skill = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.AMenu_Skill_In = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.AMenu_Skill_Ex = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.AMenu_Skill_Aoyi = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.AMenu_Skill_Special = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.AMenu_Item = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.AMenu_Shop = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.AMenu_Resource = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.AMenu_Resource_All = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.AMenu_Resource_Tips = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.memoEdit = new DevExpress.XtraEditors.MemoEdit();
            this.gridSonControl = new DevExpress.XtraGrid.GridControl();
            this.gridSonView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.splitContainerControl = new DevExpress.XtraEditors.SplitContainerControl();
            this.GridView_PopupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.GridSonView_PopupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NavBarManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NavBarDockingController)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.accordionControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridSonControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridSonView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl)).BeginInit();
            this.splitContainerControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridView_PopupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridSonView_PopupMenu)).BeginInit();
            this.SuspendLayout();
            // 
            // gridControl
            // 
            this.gridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.gridControl.Location = new System.Drawing.Point(0, 0);
            this.gridControl.LookAndFeel.SkinName = "Visual Studio 2013 Light";
            this.gridControl.LookAndFeel.UseDefaultLookAndFeel = false;
            this.gridControl.MainView = this.gridView;
            this.gridControl.Name = "gridControl";
            this.gridControl.Size = new System.Drawing.Size(886, 427);
            this.gridControl.TabIndex = 0;
            this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView});
            // 
            // gridView
            // 
            this.gridView.Appearance.ColumnFilterButton.Font = new System.Drawing.Font("微软雅黑 Light", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.gridView.Appearance.ColumnFilterButton.Options.UseFont = true;
            this.gridView.Appearance.ColumnFilterButtonActive.Font = new System.Drawing.Font("微软雅黑 Light", 9F);
            this.gridView.Appearance.ColumnFilterButtonActive.Options.UseFont = true;
            this.gridView.Appearance.CustomizationFormHint.Font = new System.Drawing.Font("微软雅黑 Light", 9F);
            this.gridView.Appearance.CustomizationFormHint.Options.UseFont = true;
            this.gridView.Appearance.DetailTip.Font = new System.Drawing.Font("微软雅黑 Light", 9F);
            this.gridView.Appearance.DetailTip.Options.UseFont = true;
            this.gridView.Appearance.Empty.Font = new System.Drawing.Font("微软雅黑 Light", 9F);
            this.gridView.Appearance.Empty.Options.UseFont = true;
            this.gridView.Appearance.EvenRow.Font = new System.Drawing.Font("微软雅黑 Light", 9F);
            this.gridView.Appearance.EvenRow.Options.UseFont = true;
            this.gridView.Appearance.FilterCloseButton.Font = new System.Drawing.Font("微软雅黑 Light", 9F);
            this.gridView.Appearance.FilterCloseButton.Options.UseFont = true;
            this.gridView.Appearance.FilterPanel.Font = new System.Drawing.Font("微软雅黑 Light", 9F);
            this.gridView.Appearance.FilterPanel.Options.UseFont = true;
            this.gridView.Appearance.FixedLine.Font = new System.Drawing.Font("微软雅黑 Light", 9F);
            this.gridView.Appearance.FixedLine.Options.UseFont = true;
            this.gridView.Appearance.FocusedCell.Font = new System.Drawing.Font("微软雅黑 Light", 9F);
            this.gridView.Appearance.FocusedCell.Options.UseFont = true;
            this.gridView.Appearance.FocusedRow.Font = new System.Drawing.Font("微软雅黑 Light", 9F);
            this.gridView.Appearance.FocusedRow.Options.UseFont = true;
            this.gridView.Appearance.FooterPanel.Font = new System.Drawing.Font("微软雅黑 Light", 9F);
            this.gridView.Appearance.FooterPanel.Options.UseFont = true;
            this.gridView.Appearance.GroupButton.Font = new System.Drawing.Font("微软雅黑 Light", 9F);
            this.gridView.Appearance.GroupButton.Options.UseFont = true;
            this.gridView.Appearance.GroupFooter.Font = new System.Drawing.Font("微软雅黑 Light", 9F);
            this.gridView.Appearance.GroupFooter.Options.UseFont = true;
            this.gridView.Appearance.GroupPanel.Font = new System.Drawing.Font("微软雅黑 Light", 9F);
            this.gridView.Appearance.GroupPanel.Options.UseFont = true;
            this.gridView.Appearance.GroupRow.Font = new System.Drawing.Font("微软雅黑 Light", 9F);
            this.gridView.Appearance.GroupRow.Options.UseFont = true;
            this.gridView.Appearance.HeaderPanel.Font = new System.Drawing.Font("微软雅黑 Light", 9F);
            this.gridView.Appearance.HeaderPanel.Options.UseFont = true;
            this.gridView.Appearance.HideSelectionRow.Font = new System.Drawing.Font("微软雅黑 Light", 9F);
            this.gridView.Appearance.HideSelectionRow.Options.UseFont = true;
            this.gridView.Appearance.HorzLine.Font = new System.Drawing.Font("微软雅黑 Light", 9F);
            this.gridView.Appearance.HorzLine.Options.UseFont = true;
            this.gridView.Appearance.OddRow.Font = new System.Drawing.Font("微软雅黑 Light", 9F);
            this.gridView.Appearance.OddRow.Options.UseFont = true;
            this.gridView.Appearance.Preview.Font = new System.Drawing.Font("微软雅黑 Light", 9F);
            this.gridView.Appearance.Preview.Options.UseFont = true;
            this.gridView.Appearance.Row.Font = new System.Drawing.Font("微软雅黑 Light", 9F);
            this.gridView.Appearance.Row.Options.UseFont = true;
            this.gridView.Appearance.RowSeparator.Font = new System.Drawing.Font("微软雅黑 Light", 9F);
            this.gridView.Appearance.RowSeparator.Options.UseFont = true;
            this.gridView.Appearance.SelectedRow.Font = new System.Drawing.Font("微软雅黑 Light", 9F);
            this.gridView.Appearance.SelectedRow.Options.UseFont = true;
            this.gridView.Appearance.TopNewRow.Font = new System.Drawing.Font("微软雅黑 Light", 9F);
            this.gridView.Appearance.TopNewRow.Options.UseFont = true;
            this.gridView.Appearance.VertLine.Font = new System.Drawing.Font("微软雅黑 Light", 9F);
            this.gridView.Appearance.VertLine.Options.UseFont = true;
            this.gridView.Appearance.ViewCaption.Font = new System.Drawing.Font("微软雅黑 Light", 9F);
            this.gridView.Appearance.ViewCaption.Options.UseFont = true;
            this.gridView.AppearancePrint.EvenRow.Font = new System.Drawing.Font("微软雅黑 Light", 9F);
            this.gridView.AppearancePrint.EvenRow.Options.UseFont = true;
            this.gridView.AppearancePrint.FilterPanel.Font = new System.Drawing.Font("微软雅黑 Light", 9F);
            this.gridView.AppearancePrint.FilterPanel.Options.UseFont = true;
            this.gridView.AppearancePrint.FooterPanel.Font = new System.Drawing.Font("微软雅黑 Light", 9F);
            this.gridView.AppearancePrint.FooterPanel.Options.UseFont = true;
            this.gridView.AppearancePrint.GroupFooter.Font = new System.Drawing.Font("微软雅黑 Light", 9F);
            this.gridView.AppearancePrint.GroupFooter.Options.UseFont = true;
            this.gridView.AppearancePrint.GroupRow.Font = new System.Drawing.Font("微软雅黑 Light", 9F);
            this.gridView.AppearancePrint.GroupRow.Options.UseFont = true;
            this.gridView.AppearancePrint.HeaderPanel.Font = new System.Drawing.Font("微软雅黑 Light", 9F);
            this.gridView.AppearancePrint.HeaderPanel.Options.UseFont = true;
            this.gridView.AppearancePrint.Lines.Font = new System.Drawing.Font("微软雅黑 Light", 9F);
            this.gridView.AppearancePrint.Lines.Options.UseFont = true;
            this.gridView.AppearancePrint.OddRow.Font = new System.Drawing.Font("微软雅黑 Light", 9F);
            this.gridView.AppearancePrint.OddRow.Options.UseFont = true;
            this.gridView.AppearancePrint.Preview.Font = new System.Drawing.Font("微软雅黑 Light", 9F);
            this.gridView.AppearancePrint.Preview.Options.UseFont = true;
            this.gridView.AppearancePrint.Row.Font = new System.Drawing.Font("微软雅黑 Light", 9F);
            this.gridView.AppearancePrint.Row.Options.UseFont = true;
            this.gridView.GridControl = this.gridControl;
            this.gridView.GroupPanelText = "MOD";
            this.gridView.Name = "gridView";
            this.gridView.OptionsBehavior.AutoExpandAllGroups = true;
            this.gridView.OptionsBehavior.CopyToClipboardWithColumnHeaders = false;
            this.gridView.OptionsEditForm.ShowOnDoubleClick = DevExpress.Utils.DefaultBoolean.True;
            this.gridView.OptionsSelection.MultiSelect = true;
            this.gridView.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            this.gridView.OptionsView.ColumnAutoWidth = false;
            this.gridView.OptionsView.ShowGroupPanel = false;
            this.gridView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridView_MouseUp);
            // 
            // NavBarManager
            // 
            this.NavBarManager.AllowMoveBarOnToolbar = false;
            this.NavBarManager.AllowQuickCustomization = false;
            this.NavBarManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.NavBar_First});
            this.NavBarManager.Controller = this.NavBarDockingController;
            this.NavBarManager.DockControls.Add(this.barDockControlTop);
            this.NavBarManager.DockControls.Add(this.barDockControlBottom);
            this.NavBarManager.DockControls.Add(this.barDockControlLeft);
            this.NavBarManager.DockControls.Add(this.barDockControlRight);
            this.NavBarManager.Form = this;
            this.NavBarManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.NavBar_SaveCurrentXML,
            this.NavBar_About,
            this.NavBar_Desc,
            this.NavBar_VersionInfo,
            this.NavBar_BugInfo,
            this.NavBar_AuthorText,
            this.NavBar_Output,
            this.NavBar_SelectMod,
            this.GridView_AddRow,
            this.GridView_InsertRow,
            this.GridView_CopyRow,
            this.GridView_PasteRow,
            this.GridView_Search,
            this.GridView_DeleteRow,
            this.GridSonView_AddRow,
            this.GridSonView_InsertRow,
            this.GridSonView_CopyRow,
            this.GridSonView_PasteRow,
            this.GridSonView_DeleteRow,
            this.GridSonView_Search,
            this.barButtonItem1,
            this.NavBar_GameList,
            this.NavBar_Game_Play,
            this.NavBar_Game_Path,
            this.NavBar_GamePlay});
            this.NavBarManager.MaxItemId = 34;
            this.NavBarManager.OptionsLayout.AllowAddNewItems = false;
            this.NavBarManager.ShowScreenTipsInToolbars = false;
            this.NavBarManager.ShowShortcutInScreenTips = false;
            // 
            // NavBar_First
            // 
            this.NavBar_First.BarAppearance.Disabled.Font = new System.Drawing.Font("微软雅黑", 9.5F);
            this.NavBar_First.BarAppearance.Disabled.Options.UseFont = true;
            this.NavBar_First.BarAppearance.Hovered.Font = new System.Drawing.Font("微软雅黑", 9.5F);
            this.NavBar_First.BarAppearance.Hovered.Options.UseFont = true;
            this.NavBar_First.BarAppearance.Normal.Font = new System.Drawing.Font("微软雅黑", 9.5F);
            this.NavBar_First.BarAppearance.Normal.Options.UseFont = true;
            this.NavBar_First.BarAppearance.Pressed.Font = new System.Drawing.Font("微软雅黑", 9.5F);
            this.NavBar_First.BarAppearance.Pressed.Options.UseFont = true;
            this.NavBar_First.BarName = "NavBar";
            this.NavBar_First.DockCol = 0;
            this.NavBar_First.DockRow = 0;
            this.NavBar_First.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.NavBar_First.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.NavBar_GamePlay, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.NavBar_GameList),
            new DevExpress.XtraBars.LinkPersistInfo(this.NavBar_SelectMod),
            new DevExpress.XtraBars.LinkPersistInfo(this.NavBar_SaveCurrentXML),
            new DevExpress.XtraBars.LinkPersistInfo(this.NavBar_About),
            new DevExpress.XtraBars.LinkPersistInfo(this.NavBar_Output)});
            this.NavBar_First.OptionsBar.MultiLine = true;
            this.NavBar_First.OptionsBar.UseWholeRow = true;
            this.NavBar_First.Text = "Bar_Nav";
            // 
            // NavBar_GamePlay
            // 
            this.NavBar_GamePlay.Caption = "运行游戏";
            this.NavBar_GamePlay.Id = 33;
            this.NavBar_GamePlay.Name = "NavBar_GamePlay";
            this.NavBar_GamePlay.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.NavBar_Game_Play_ItemClick);
            // 
            // NavBar_GameList
            // 
            this.NavBar_GameList.Id = 27;
            this.NavBar_GameList.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.NavBar_Game_Play),
            new DevExpress.XtraBars.LinkPersistInfo(this.NavBar_Game_Path)});
            this.NavBar_GameList.Name = "NavBar_GameList";
            // 
            // NavBar_Game_Play
            // 
            this.NavBar_Game_Play.Caption = "运行";
            this.NavBar_Game_Play.Id = 28;
            this.NavBar_Game_Play.Name = "NavBar_Game_Play";
            this.NavBar_Game_Play.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.NavBar_Game_Play_ItemClick);
            // 
            // NavBar_Game_Path
            // 
            this.NavBar_Game_Path.Caption = "设置游戏路径";
            this.NavBar_Game_Path.Id = 29;
            this.NavBar_Game_Path.Name = "NavBar_Game_Path";
            this.NavBar_Game_Path.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.NavBar_Game_Path_ItemClick);
            // 
            // NavBar_SelectMod
            // 
            this.NavBar_SelectMod.Caption = "选择MOD目录";
            this.NavBar_SelectMod.Id = 12;
            this.NavBar_SelectMod.Name = "NavBar_SelectMod";
            this.NavBar_SelectMod.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.NavBar_SelectMod_ItemClick);
            // 
            // NavBar_SaveCurrentXML
            // 
            this.NavBar_SaveCurrentXML.Caption = "保存当前XML";
            this.NavBar_SaveCurrentXML.Id = 1;
            this.NavBar_SaveCurrentXML.Name = "NavBar_SaveCurrentXML";
            this.NavBar_SaveCurrentXML.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.NavBar_SaveCurrentXML_ItemClick);
            // 
            // NavBar_About
            // 
            this.NavBar_About.Caption = "关于";
            this.NavBar_About.Id = 2;
            this.NavBar_About.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.NavBar_Desc),
            new DevExpress.XtraBars.LinkPersistInfo(this.NavBar_VersionInfo),
            new DevExpress.XtraBars.LinkPersistInfo(this.NavBar_BugInfo),
            new DevExpress.XtraBars.LinkPersistInfo(this.NavBar_AuthorText)});
            this.NavBar_About.Name = "NavBar_About";
            // 
            // NavBar_Desc
            // 
            this.NavBar_Desc.Caption = "使用说明";
            this.NavBar_Desc.Id = 3;
            this.NavBar_Desc.Name = "NavBar_Desc";
            this.NavBar_Desc.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.NavBar_Desc_ItemClick);
            // 
            // NavBar_VersionInfo
            // 
            this.NavBar_VersionInfo.Caption = "版本说明";
            this.NavBar_VersionInfo.Id = 4;
            this.NavBar_VersionInfo.Name = "NavBar_VersionInfo";
            this.NavBar_VersionInfo.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.NavBar_VersionInfo_ItemClick);
            // 
            // NavBar_BugInfo
            // 
            this.NavBar_BugInfo.Caption = "已知问题";
            this.NavBar_BugInfo.Id = 5;
            this.NavBar_BugInfo.Name = "NavBar_BugInfo";
            this.NavBar_BugInfo.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.NavBar_BugInfo_ItemClick);
            // 
            // NavBar_AuthorText
            // 
            this.NavBar_AuthorText.Caption = "By Galronex";
            this.NavBar_AuthorText.Id = 6;
            this.NavBar_AuthorText.Name = "NavBar_AuthorText";
            this.NavBar_AuthorText.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // NavBar_Output
            // 
            this.NavBar_Output.Id = 11;
            this.NavBar_Output.ItemAppearance.Normal.ForeColor = System.Drawing.Color.Red;
            this.NavBar_Output.ItemAppearance.Normal.Options.UseForeColor = true;
            this.NavBar_Output.Name = "NavBar_Output";
            this.NavBar_Output.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // NavBarDockingController
            // 
            this.NavBarDockingController.LookAndFeel.SkinName = "Visual Studio 2013 Light";
            this.NavBarDockingController.LookAndFeel.UseDefaultLookAndFeel = false;
            this.NavBarDockingController.PaintStyleName = "Skin";
            this.NavBarDockingController.PropertiesBar.AllowLinkLighting = false;
            this.NavBarDockingController.PropertiesBar.DefaultGlyphSize = new System.Drawing.Size(16, 16);
            this.NavBarDockingController.PropertiesBar.DefaultLargeGlyphSize = new System.Drawing.Size(32, 32);
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(1008, 24);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 729);
            this.barDockControlBottom.Size = new System.Drawing.Size(1008, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 24);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 705);
            // 
            // barDockControlRight
            //    
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(1008, 24);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 705);
            // 
            // GridView_AddRow
            // 
            this.GridView_AddRow.Caption = "新建行";
            this.GridView_AddRow.Id = 14;
            this.GridView_AddRow.Name = "GridView_AddRow";
            this.GridView_AddRow.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.GridView_AddRow_ItemClick);
            // 
            // GridView_InsertRow
            // 
            this.GridView_InsertRow.Caption = "插入行";
            this.GridView_InsertRow.Id = 15;
            this.GridView_InsertRow.Name = "GridView_InsertRow";
            this.GridView_InsertRow.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.GridView_InsertRow_ItemClick);
            // 
            // GridView_CopyRow
            // 
            this.GridView_CopyRow.Caption = "复制行";
            this.GridView_CopyRow.Id = 16;
            this.GridView_CopyRow.Name = "GridView_CopyRow";
            this.GridView_CopyRow.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.GridView_CopyRow_ItemClick);
            // 
            // GridView_PasteRow
            // 
            this.GridView_PasteRow.Caption = "粘贴行";
            this.GridView_PasteRow.Id = 17;
            this.GridView_PasteRow.Name = "GridView_PasteRow";
            this.GridView_PasteRow.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.GridView_PasteRow_ItemClick);
            // 
            // GridView_Search
            // 
            this.GridView_Search.Caption = "搜索";
            this.GridView_Search.Id = 18;
            this.GridView_Search.Name = "GridView_Search";
            this.GridView_Search.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.GridView_Search_ItemClick);
            // 
            // GridView_DeleteRow
            // 
            this.GridView_DeleteRow.Caption = "删除行";
            this.GridView_DeleteRow.Id = 19;
            this.GridView_DeleteRow.Name = "GridView_DeleteRow";
            this.GridView_DeleteRow.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.GridView_DeleteRow_ItemClick);
            // 
            // GridSonView_AddRow
            // 
            this.GridSonView_AddRow.Caption = "新建行";
            this.GridSonView_AddRow.Id = 20;
            this.GridSonView_AddRow.Name = "GridSonView_AddRow";
            this.GridSonView_AddRow.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.GridSonView_AddRow_ItemClick);
            // 
            // GridSonView_InsertRow
            // 
            this.GridSonView_InsertRow.Caption = "插入行";
            this.GridSonView_InsertRow.Id = 21;
            this.GridSonView_InsertRow.Name = "GridSonView_InsertRow";
            this.GridSonView_InsertRow.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.GridSonView_InsertRow_ItemClick);
            // 
            // GridSonView_CopyRow
            // 
            this.GridSonView_CopyRow.Caption = "复制行";
            this.GridSonView_CopyRow.Id = 22;
            this.GridSonView_CopyRow.Name = "GridSonView_CopyRow";
            this.GridSonView_CopyRow.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.GridSonView_CopyRow_ItemClick);
            // 
            // GridSonView_PasteRow
            // 
            this.GridSonView_PasteRow.Caption = "粘贴行";
            this.GridSonView_PasteRow.Id = 23;
            this.GridSonView_PasteRow.Name = "GridSonView_PasteRow";
            this.GridSonView_PasteRow.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.GridSonView_PasteRow_ItemClick);
            // 
            // GridSonView_DeleteRow
            // 
            this.GridSonView_DeleteRow.Caption = "删除行";
            this.GridSonView_DeleteRow.Id = 24;
            this.GridSonView_DeleteRow.Name = "GridSonView_DeleteRow";
            this.GridSonView_DeleteRow.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.GridSonView_DeleteRow_ItemClick);
            // 
            // GridSonView_Search
            // 
            this.GridSonView_Search.Caption = "搜索";
            this.GridSonView_Search.Id = 25;
            this.GridSonView_Search.Name = "GridSonView_Search";
            this.GridSonView_Search.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.GridSonView_Search_ItemClick);
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Caption = "运行游戏";
            this.barButtonItem1.Id = 26;
            this.barButtonItem1.Name = "barButtonItem1";
            // 
            // accordionControl
            // 
            this.accordionControl.Appearance.Group.Hovered.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(222)))), ((int)(((byte)(245)))));
            this.accordionControl.Appearance.Group.Hovered.Options.UseBackColor = true;
            this.accordionControl.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.AMenu_Map,
            this.AMenu_Event,
            this.AMenu_Faction,
            this.AMenu_Role,
            this.AMenu_Skill,
            this.AMenu_Item,
            this.AMenu_Shop,
            this.AMenu_Resource});
            this.accordionControl.Location = new System.Drawing.Point(0, 30);
            this.accordionControl.LookAndFeel.SkinName = "Visual Studio 2013 Light";
            this.accordionControl.LookAndFeel.UseDefaultLookAndFeel = false;
            this.accordionControl.Name = "accordionControl";
            this.accordionControl.ScrollBarMode = DevExpress.XtraBars.Navigation.ScrollBarMode.Hide;
            this.accordionControl.Size = new System.Drawing.Size(103, 684);
            this.accordionControl.TabIndex = 6;
            this.accordionControl.Text = "accordionControl";
            this.accordionControl.ElementClick += new DevExpress.XtraBars.Navigation.ElementClickEventHandler(this.accordionControl_ElementClick);
            // 
            // AMenu_Map
            // 
            this.AMenu_Map.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.AMenu_Map.Text = "地图";
            // 
            // AMenu_Event
            // 
            this.AMenu_Event.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.AMenu_Event_Story,
            this.AMenu_Event_Global,
            this.AMenu_Event_Battle,
            this.AMenu_Event_Arena,
            this.AMenu_Event_Touch});
            this.AMenu_Event.Expanded = true;
            this.AMenu_Event.Text = "剧情";
            // 
            // AMenu_Event_Story
            // 
            this.AMenu_Event_Story.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.AMenu_Event_Story.Text = "剧情";
            // 
            // AMenu_Event_Global
            // 
            this.AMenu_Event_Global.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.AMenu_Event_Global.Text = "全局事件";
            // 
            // AMenu_Event_Battle
            // 
            this.AMenu_Event_Battle.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.AMenu_Event_Battle.Text = "战斗";
            // 
            // AMenu_Event_Arena
            // 
            this.AMenu_Event_Arena.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.AMenu_Event_Arena.Text = "天关";
            // 
            // AMenu_Event_Touch
            // 
            this.AMenu_Event_Touch.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.AMenu_Event_Touch.Text = "TOUCH";
            // 
            // AMenu_Faction
            // 
            this.AMenu_Faction.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.AMenu_Faction.Text = "门派";
            // 
            // AMenu_Role
            // 
            this.AMenu_Role.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.AMenu_Role_All,
            this.AMenu_Role_Grow});
            this.AMenu_Role.Expanded = true;
            this.AMenu_Role.Text = "角色";
            // 
            // AMenu_Role_All
            // 
            this.AMenu_Role_All.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.AMenu_Role_All.Text = "角色";
            // 
            // AMenu_Role_Grow
            // 
            this.AMenu_Role_Grow.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.AMenu_Role_Grow.Text = "成长模板";
            // 
            // AMenu_Skill
            // 
            this.AMenu_Skill.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.AMenu_Skill_In,
            this.AMenu_Skill_Ex,
            this.AMenu_Skill_Aoyi,
            this.AMenu_Skill_Special});
            this.AMenu_Skill.Expanded = true;
            this.AMenu_Skill.Text = "武功";
            // 
            // AMenu_Skill_In
            // 
            this.AMenu_Skill_In.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.AMenu_Skill_In.Text = "内功";
            // 
            // AMenu_Skill_Ex
            // 
            this.AMenu_Skill_Ex.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.AMenu_Skill_Ex.Text = "外功";
            // 
            // AMenu_Skill_Aoyi
            // 
            this.AMenu_Skill_Aoyi.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.AMenu_Skill_Aoyi.Text = "奥义";
            // 
            // AMenu_Skill_Special
            // 
            this.AMenu_Skill_Special.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.AMenu_Skill_Special.Text = "特殊技能";
            // 
            // AMenu_Item
            // 
            this.AMenu_Item.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.AMenu_Item.Text = "物品";
            // 
            // AMenu_Shop
            // 
            this.AMenu_Shop.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.AMenu_Shop.Text = "商店";
            // 
            // AMenu_Resource
            // 
            this.AMenu_Resource.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.AMenu_Resource_All,
            this.AMenu_Resource_Tips});
            this.AMenu_Resource.Expanded = true;
            this.AMenu_Resource.Text = "资源";
            // 
            // AMenu_Resource_All
            // 
            this.AMenu_Resource_All.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.AMenu_Resource_All.Text = "资源";
            // 
            // AMenu_Resource_Tips
            // 
            this.AMenu_Resource_Tips.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.AMenu_Resource_Tips.Text = "小贴士";
            // 
            // memoEdit
            // 
            this.memoEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.memoEdit.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.memoEdit.Location = new System.Drawing.Point(0, 0);
            this.memoEdit.MenuManager = this.NavBarManager;
            this.memoEdit.Name = "memoEdit";
            this.memoEdit.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑 Light", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.memoEdit.Properties.Appearance.Options.UseFont = true;
            this.memoEdit.Size = new System.Drawing.Size(886, 251);
            this.memoEdit.TabIndex = 11;
            this.memoEdit.Visible = false;
            this.memoEdit.EditValueChanged += new System.EventHandler(this.memoEdit_EditValueChanged);
            // 
            // gridSonControl
            // 
            this.gridSonControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridSonControl.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.gridSonControl.Location = new System.Drawing.Point(0, 0);
            this.gridSonControl.LookAndFeel.SkinName = "Visual Studio 2013 Light";
            this.gridSonControl.LookAndFeel.UseDefaultLookAndFeel = false;
            this.gridSonControl.MainView = this.gridSonView;
            this.gridSonControl.Name = "gridSonControl";
            this.gridSonControl.Size = new System.Drawing.Size(886, 251);
            this.gridSonControl.TabIndex = 16;
            this.gridSonControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridSonView});
            this.gridSonControl.Visible = false;
            // 
            // gridSonView
            // 
            this.gridSonView.Appearance.ColumnFilterButton.Font = new System.Drawing.Font("微软雅黑 Light", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.gridSonView.Appearance.ColumnFilterButton.Options.UseFont = true;
            this.gridSonView.Appearance.ColumnFilterButtonActive.Font = new System.Drawing.Font("微软雅黑 Light", 9F);
            this.gridSonView.Appearance.ColumnFilterButtonActive.Options.UseFont = true;
            this.gridSonView.Appearance.CustomizationFormHint.Font = new System.Drawing.Font("微软雅黑 Light", 9F);
            this.gridSonView.Appearance.CustomizationFormHint.Options.UseFont = true;
            this.gridSonView.Appearance.DetailTip.Font = new System.Drawing.Font("微软雅黑 Light", 9F);
            this.gridSonView.Appearance.DetailTip.Options.UseFont = true;
            this.gridSonView.Appearance.Empty.Font = new System.Drawing.Font("微软雅黑 Light", 9F);
            this.gridSonView.Appearance.Empty.Options.UseFont = true;
            this.gridSonView.Appearance.EvenRow.Font = new System.Drawing.Font("微软雅黑 Light", 9F);
            this.gridSonView.Appearance.EvenRow.Options.UseFont = true;
            this.gridSonView.Appearance.FilterCloseButton.Font = new System.Drawing.Font("微软雅黑 Light", 9F);
            this.gridSonView.Appearance.FilterCloseButton.Options.UseFont = true;
            this.gridSonView.Appearance.FilterPanel.Font = new System.Drawing.Font("微软雅黑 Light", 9F);
            this.gridSonView.Appearance.FilterPanel.Options.UseFont = true;
            this.gridSonView.Appearance.FixedLine.Font = new System.Drawing.Font("微软雅黑 Light", 9F);
            this.gridSonView.Appearance.FixedLine.Options.UseFont = true;
            this.gridSonView.Appearance.FocusedCell.Font = new System.Drawing.Font("微软雅黑 Light", 9F);
            this.gridSonView.Appearance.FocusedCell.Options.UseFont = true;
            this.gridSonView.Appearance.FocusedRow.Font = new System.Drawing.Font("微软雅黑 Light", 9F);
            this.gridSonView.Appearance.FocusedRow.Options.UseFont = true;
            this.gridSonView.Appearance.FooterPanel.Font = new System.Drawing.Font("微软雅黑 Light", 9F);
            this.gridSonView.Appearance.FooterPanel.Options.UseFont = true;
            this.gridSonView.Appearance.GroupButton.Font = new System.Drawing.Font("微软雅黑 Light", 9F);
            this.gridSonView.Appearance.GroupButton.Options.UseFont = true;
            this.gridSonView.Appearance.GroupFooter.Font = new System.Drawing.Font("微软雅黑 Light", 9F);
            this.gridSonView.Appearance.GroupFooter.Options.UseFont = true;
            this.gridSonView.Appearance.GroupPanel.Font = new System.Drawing.Font("微软雅黑 Light", 9F);
            this.gridSonView.Appearance.GroupPanel.Options.UseFont = true;
            this.gridSonView.Appearance.GroupRow.Font = new System.Drawing.Font("微软雅黑 Light", 9F);
            this.gridSonView.Appearance.GroupRow.Options.UseFont = true;
            this.gridSonView.Appearance.HeaderPanel.Font = new System.Drawing.Font("微软雅黑 Light", 9F);
            this.gridSonView.Appearance.HeaderPanel.Options.UseFont = true;
            this.gridSonView.Appearance.HideSelectionRow.Font = new System.Drawing.Font("微软雅黑 Light", 9F);
            this.gridSonView.Appearance.HideSelectionRow.Options.UseFont = true;
            this.gridSonView.Appearance.HorzLine.Font = new System.Drawing.Font("微软雅黑 Light", 9F);
            this.gridSonView.Appearance.HorzLine.Options.UseFont = true;
            this.gridSonView.Appearance.OddRow.Font = new System.Drawing.Font("微软雅黑 Light", 9F);
            this.gridSonView.Appearance.OddRow.Options.UseFont = true;
            this.gridSonView.Appearance.Preview.Font = new System.Drawing.Font("微软雅黑 Light", 9F);
            this.gridSonView.Appearance.Preview.Options.UseFont = true;
            this.gridSonView.Appearance.Row.Font = new System.Drawing.Font("微软雅黑 Light", 9F);
            this.gridSonView.Appearance.Row.Options.UseFont = true;
            this.gridSonView.Appearance.RowSeparator.Font = new System.Drawing.Font("微软雅黑 Light", 9F);
            this.gridSonView.Appearance.RowSeparator.Options.UseFont = true;
            this.gridSonView.Appearance.SelectedRow.Font = new System.Drawing.Font("微软雅黑 Light", 9F);
            this.gridSonView.Appearance.SelectedRow.Options.UseFont = true;
            this.gridSonView.Appearance.TopNewRow.Font = new System.Drawing.Font("微软雅黑 Light", 9F);
            this.gridSonView.Appearance.TopNewRow.Options.UseFont = true;
            this.gridSonView.Appearance.VertLine.Font = new System.Drawing.Font("微软雅黑 Light", 9F);
            this.gridSonView.Appearance.VertLine.Options.UseFont = true;
            this.gridSonView.Appearance.ViewCaption.Font = new System.Drawing.Font("微软雅黑 Light", 9F);
            this.gridSonView.Appearance.ViewCaption.Options.UseFont = true;
            this.gridSonView.AppearancePrint.EvenRow.Font = new System.Drawing.Font("微软雅黑 Light", 9F);
            this.gridSonView.AppearancePrint.EvenRow.Options.UseFont = true;
            this.gridSonView.AppearancePrint.FilterPanel.Font = new System.Drawing.Font("微软雅黑 Light", 9F);
            this.gridSonView.AppearancePrint.FilterPanel.Options.UseFont = true;
            this.gridSonView.AppearancePrint.FooterPanel.Font = new System.Drawing.Font("微软雅黑 Light", 9F);
            this.gridSonView.AppearancePrint.FooterPanel.Options.UseFont = true;
            this.gridSonView.AppearancePrint.GroupFooter.Font = new System.Drawing.Font("微软雅黑 Light", 9F);
            this.gridSonView.AppearancePrint.GroupFooter.Options.UseFont = true;
            this.gridSonView.AppearancePrint.GroupRow.Font = new System.Drawing.Font("微软雅黑 Light", 9F);
            this.gridSonView.AppearancePrint.GroupRow.Options.UseFont = true;
            this.gridSonView.AppearancePrint.HeaderPanel.Font = new System.Drawing.Font("微软雅黑 Light", 9F);
            this.gridSonView.AppearancePrint.HeaderPanel.Options.UseFont = true;
            this.gridSonView.AppearancePrint.Lines.Font = new System.Drawing.Font("微软雅黑 Light", 9F);
            this.gridSonView.AppearancePrint.Lines.Options.UseFont = true;
            this.gridSonView.AppearancePrint.OddRow.Font = new System.Drawing.Font("微软雅黑 Light", 9F);
            this.gridSonView.AppearancePrint.OddRow.Options.UseFont = true;
            this.gridSonView.AppearancePrint.Preview.Font = new System.Drawing.Font("微软雅黑 Light", 9F);
            this.gridSonView.AppearancePrint.Preview.Options.UseFont = true;
            this.gridSonView.AppearancePrint.Row.Font = new System.Drawing.Font("微软雅黑 Light", 9F);
            this.gridSonView.AppearancePrint.Row.Options.UseFont = true;
            this.gridSonView.GridControl = this.gridSonControl;
            this.gridSonView.Name = "gridSonView";
            this.gridSonView.OptionsBehavior.AutoExpandAllGroups = true;
            this.gridSonView.OptionsBehavior.CopyToClipboardWithColumnHeaders = false;
            this.gridSonView.OptionsEditForm.ShowOnDoubleClick = DevExpress.Utils.DefaultBoolean.True;
            this.gridSonView.OptionsSelection.MultiSelect = true;
            this.gridSonView.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            this.gridSonView.OptionsView.ColumnAutoWidth = false;
            this.gridSonView.OptionsView.ShowGroupPanel = false;
            this.gridSonView.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridSonView_CellValueChanged);
            this.gridSonView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridSonView_MouseUp);
            this.gridSonView.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.gridSonView_MouseWheel);
            // 
            // splitContainerControl
            // 
            this.splitContainerControl.Horizontal = false;
            this.splitContainerControl.Location = new System.Drawing.Point(110, 31);
            this.splitContainerControl.Name = "splitContainerControl";
            this.splitContainerControl.Panel1.Controls.Add(this.gridControl);
            this.splitContainerControl.Panel1.Text = "Panel1";
            this.splitContainerControl.Panel2.Controls.Add(this.gridSonControl);
            this.splitContainerControl.Panel2.Controls.Add(this.memoEdit);
            this.splitContainerControl.Panel2.Text = "Panel2";
            this.splitContainerControl.Size = new System.Drawing.Size(886, 683);
            this.splitContainerControl.SplitterPosition = 427;
            this.splitContainerControl.TabIndex = 21;
            this.splitContainerControl.Text = "splitContainerControl";
            // 
            // GridView_PopupMenu
            // 
            this.GridView_PopupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.GridView_AddRow),
            new DevExpress.XtraBars.LinkPersistInfo(this.GridView_InsertRow),
            new DevExpress.XtraBars.LinkPersistInfo(this.GridView_CopyRow),
            new DevExpress.XtraBars.LinkPersistInfo(this.GridView_PasteRow),
            new DevExpress.XtraBars.LinkPersistInfo(this.GridView_DeleteRow),
            new DevExpress.XtraBars.LinkPersistInfo(this.GridView_Search)});
            this.GridView_PopupMenu.Manager = this.NavBarManager;
            this.GridView_PopupMenu.Name = "GridView_PopupMenu";
            // 
            // GridSonView_PopupMenu
            // 
            this.GridSonView_PopupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.GridSonView_AddRow),
            new DevExpress.XtraBars.LinkPersistInfo(this.GridSonView_InsertRow),
            new DevExpress.XtraBars.LinkPersistInfo(this.GridSonView_CopyRow),
            new DevExpress.XtraBars.LinkPersistInfo(this.GridSonView_PasteRow),
            new DevExpress.XtraBars.LinkPersistInfo(this.GridSonView_DeleteRow),
            new DevExpress.XtraBars.LinkPersistInfo(this.GridSonView_Search)});
            this.GridSonView_PopupMenu.Manager = this.NavBarManager;
            this.GridSonView_PopupMenu.Name = "GridSonView_PopupMenu";
            // 
            // Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1008, 729);
            this.Controls.Add(this.splitContainerControl);
            this.Controls.Add(this.accordionControl);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Form";
            this.Text = "金庸群侠传X 可视化MOD编辑器 0.4.1 Beta";
            this.Load += new System.EventHandler(this.Form_Load);
            this.Resize += new System.EventHandler(this.Form_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NavBarManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NavBarDockingController)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.accordionControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridSonControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridSonView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl)).EndInit();
            this.splitContainerControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GridView_PopupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridSonView_PopupMenu)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
