/*
 * Opens the window, plays the scenario named by the first argument through the window's own
 * handlers once the window is shown, prints one status line and closes, which ends Application.Run
 * and the process. Controls and handlers are reached by reflection on the form's non-public fields
 * and methods, so the field and method names used here must match the window's code. Each step
 * raises the event a click would raise, such as OnMouseUp on the grid or OnNodeMouseClick on the
 * navigation tree, and no real mouse is moved. An exception is printed in place of the status
 * line, so the parent test sees it instead of the expected output.
 */
using DevExpress.XtraBars;
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace JY_X_Editor.Tests
{
    /// <summary>
    /// Runs the editor's window in a process of its own, as FormTests' child: the window reads
    /// the .config that the test writes beside this exe. Plays one scenario as a user would and
    /// prints what the window then shows.
    /// </summary>
    static class FormHost
    {
        /// <summary>
        /// The thread must be STA because the paste scenario calls Clipboard.SetText, and WinForms
        /// needs it as well.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Form form = new Form();
            form.Shown += (s, e) =>
            {
                try
                {
                    play(form, args[0]);
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex);
                }
                // Closing from inside Shown ends Application.Run, so the process exits whether
                // play finished or threw.
                form.Close();
            };
            Application.Run(form);
        }

        private static void play(Form form, string scenario)
        {
            if (scenario == "edit")
            {
                open(form, 0);
                // 单元格 名称 → 下方文本框
                clickCell(form, 0, "名称");
                get<MemoEdit>(form, "memoEdit").Text = "main_9";
                // 单元格 内容 → 子表格
                clickCell(form, 0, "内容");
                GridView son = get<GridView>(form, "gridSonView");
                son.SetRowCellValue(1, "值", "b2");
                // The handlers get a null sender and null event args, as every scenario here
                // passes them.
                call(form, "GridSonView_InsertRow_ItemClick", null, null);
                // 删除 side_1
                clickCell(form, 2, "名称");
                // Row 2 of the main grid is side_1, so main_9 and main_2 remain in the saved file.
                call(form, "GridView_DeleteRow_ItemClick", null, null);
                click(form, "保存当前XML");
            }
            else if (scenario == "delete")
            {
                // 不相邻的两行：子表格 1、3 行，主表格 2、4 行
                open(form, 0);
                clickCell(form, 0, "内容");
                select(form, "gridSonControl", 0, 2);
                call(form, "GridSonView_DeleteRow_ItemClick", null, null);
                // In the file that FormTests writes, rows 1 and 3 of the main grid are main_2 and
                // side_1, so main_1 and main_3 are kept.
                select(form, "gridControl", 1, 3);
                call(form, "GridView_DeleteRow_ItemClick", null, null);
                click(form, "保存当前XML");
            }
            else if (scenario == "insert")
            {
                // 全局事件：子表格按 类型 排序后在第 1 行后插入，主表格按 触发剧情 排序后同样插入
                open(form, 1);
                clickCell(form, 1, "条件");
                // After this sort the conditions show as x, y, z, so row 0 is x while the file
                // order stays z, x, y. The new condition is expected right after x in the file.
                sort(form, "gridSonControl", "类型");
                select(form, "gridSonControl", 0);
                call(form, "GridSonView_InsertRow_ItemClick", null, null);
                sort(form, "gridControl", "触发剧情");
                // Sorted by 触发剧情, the triggers show as a, b, c, so row 0 is a.
                clickCell(form, 0, "触发剧情");
                call(form, "GridView_InsertRow_ItemClick", null, null);
                // The new trigger has no 触发剧情 yet, and the test expects it to sort to the top, so
                // row 0 is now the new row and gets n.
                clickCell(form, 0, "触发剧情");
                get<MemoEdit>(form, "memoEdit").Text = "n";
                click(form, "保存当前XML");
            }
            else if (scenario == "paste")
            {
                // 两行粘贴到最后一行之上；空白行粘贴；首格为空的一行粘贴
                open(form, 0);
                GridView view = get<GridView>(form, "gridView");
                GridControl control = get<GridControl>(form, "gridControl");
                select(form, "gridControl", 0, 1);
                call(form, "CopyRow", view);
                select(form, "gridControl", 2);
                call(form, "PasteRow", view, control);
                call(form, "GridView_AddRow_ItemClick", null, null);
                select(form, "gridControl", 0);
                call(form, "CopyRow", view);
                select(form, "gridControl", 1);
                call(form, "PasteRow", view, control);
                // This is a tab-separated line as copied from a row: an empty first cell, then
                // main_7 in the second cell.
                Clipboard.SetText("\tmain_7\t\t\t\t\r");
                select(form, "gridControl", 0);
                call(form, "PasteRow", view, control);
                click(form, "保存当前XML");
            }
            else if (scenario == "run")
            {
                click(form, "运行游戏");
            }
            // The status line holds the output caption, then whether the navigation,
            // NavBar_GamePlay and NavBar_Game_Play are enabled, joined by |. A scenario name that
            // matches no branch above prints only this line.
            Console.WriteLine(get<BarStaticItem>(form, "NavBar_Output").Caption + "|" + get<Control>(form, "accordionControl").Enabled
                + "|" + get<BarItem>(form, "NavBar_GamePlay").Enabled + "|" + get<BarItem>(form, "NavBar_Game_Play").Enabled);
        }

        private static T get<T>(object o, string field)
        {
            // Only fields declared on the runtime type are found. A wrong name gives null and so a
            // NullReferenceException, which Main prints.
            return (T)o.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        private static void call(object o, string method, params object[] args)
        {
            // Walks up the base types with DeclaredOnly so that protected members declared on
            // framework classes, such as OnMouseUp or OnNodeMouseClick, are found. A name found on
            // no type is silently skipped.
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                MethodInfo m = t.GetMethod(method, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                if (m != null)
                {
                    m.Invoke(o, args);
                    return;
                }
            }
        }

        /// <summary>
        /// A click on the navigation's item under the group 剧情.
        /// </summary>
        private static void open(Form form, int item)
        {
            // The navigation's first child control is taken as its tree, and 剧情 must be a
            // top-level node there, or First throws.
            TreeView tree = (TreeView)get<AccordionControl>(form, "accordionControl").Controls[0];
            TreeNode node = tree.Nodes.Cast<TreeNode>().First(n => n.Text == "剧情").Nodes[item];
            // The click point lies two pixels inside the node's bounds, as a real click on the
            // node would.
            call(tree, "OnNodeMouseClick", new TreeNodeMouseClickEventArgs(node, MouseButtons.Left, 1, node.Bounds.X + 2, node.Bounds.Y + 2));
        }

        /// <summary>
        /// Selects a cell of each of the given rows, as a control-click does.
        /// </summary>
        private static void select(Form form, string control, params int[] rows)
        {
            DataGridView grid = (DataGridView)get<GridControl>(form, control).Controls[0];
            // Clearing first leaves only the given rows selected. Cells of column 1 are used, so
            // the grid needs at least two columns.
            grid.ClearSelection();
            foreach (int row in rows)
            {
                grid[1, row].Selected = true;
            }
        }

        /// <summary>
        /// Sorts by a column, as a click on its header does.
        /// </summary>
        private static void sort(Form form, string control, string field)
        {
            DataGridView grid = (DataGridView)get<GridControl>(form, control).Controls[0];
            // DataGridView.Sort sorts the bound DataView, so the view's row handles follow the new
            // order.
            grid.Sort(grid.Columns[field], System.ComponentModel.ListSortDirection.Ascending);
        }

        /// <summary>
        /// A left click on a cell of the main grid, where the mouse button comes up.
        /// </summary>
        private static void clickCell(Form form, int row, string field)
        {
            DataGridView grid = (DataGridView)get<GridControl>(form, "gridControl").Controls[0];
            // The cell must be on screen: for a cell that is not displayed the rectangle is empty,
            // and the click lands near the grid's top-left corner.
            Rectangle r = grid.GetCellDisplayRectangle(grid.Columns[field].Index, row, false);
            // GridView passes this on as its own MouseUp, with the point moved into GridControl
            // coordinates.
            call(grid, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, r.X + 3, r.Y + 3, 0));
        }

        /// <summary>
        /// A click on a toolbar button.
        /// </summary>
        private static void click(Form form, string caption)
        {
            // The toolbar is taken as the first child of barDockControlTop. A caption found on no
            // item there makes First throw.
            ToolStrip strip = (ToolStrip)get<Control>(form, "barDockControlTop").Controls[0];
            strip.Items.Cast<ToolStripItem>().First(i => i.Text == caption).PerformClick();
        }
    }
}
