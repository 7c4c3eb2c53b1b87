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
                form.Close();
            };
            Application.Run(form);
        }

        private static void play(Form form, string scenario)
        {
            if (scenario == "edit")
            {
                // 左侧导航：剧情 / 剧情
                TreeView tree = (TreeView)get<AccordionControl>(form, "accordionControl").Controls[0];
                TreeNode node = tree.Nodes.Cast<TreeNode>().First(n => n.Text == "剧情").Nodes[0];
                call(tree, "OnNodeMouseClick", new TreeNodeMouseClickEventArgs(node, MouseButtons.Left, 1, node.Bounds.X + 2, node.Bounds.Y + 2));
                // 单元格 名称 → 下方文本框
                clickCell(form, 0, "名称");
                get<MemoEdit>(form, "memoEdit").Text = "main_9";
                // 单元格 内容 → 子表格
                clickCell(form, 0, "内容");
                GridView son = get<GridView>(form, "gridSonView");
                son.SetRowCellValue(1, "值", "b2");
                call(form, "GridSonView_InsertRow_ItemClick", null, null);
                // 删除 side_1
                clickCell(form, 2, "名称");
                call(form, "GridView_DeleteRow_ItemClick", null, null);
                click(form, "保存当前XML");
            }
            else if (scenario == "run")
            {
                click(form, "运行游戏");
            }
            Console.WriteLine(get<BarStaticItem>(form, "NavBar_Output").Caption + "|" + get<Control>(form, "accordionControl").Enabled
                + "|" + get<BarItem>(form, "NavBar_GamePlay").Enabled + "|" + get<BarItem>(form, "NavBar_Game_Play").Enabled);
        }

        private static T get<T>(object o, string field)
        {
            return (T)o.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        private static void call(object o, string method, params object[] args)
        {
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
        /// A left click on a cell of the main grid, where the mouse button comes up.
        /// </summary>
        private static void clickCell(Form form, int row, string field)
        {
            DataGridView grid = (DataGridView)get<GridControl>(form, "gridControl").Controls[0];
            Rectangle r = grid.GetCellDisplayRectangle(grid.Columns[field].Index, row, false);
            call(grid, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, r.X + 3, r.Y + 3, 0));
        }

        /// <summary>
        /// A click on a toolbar button.
        /// </summary>
        private static void click(Form form, string caption)
        {
            ToolStrip strip = (ToolStrip)get<Control>(form, "barDockControlTop").Controls[0];
            strip.Items.Cast<ToolStripItem>().First(i => i.Text == caption).PerformClick();
        }
    }
}
