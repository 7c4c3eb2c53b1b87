/*
 * Checks that GridSonController turns a cell's XML text into a DataTable bound to the grid, and
 * writes the edited rows back as the same text. Each test shows a cell through the helper, changes
 * or reads the table, then calls update with the same key and son and compares the strings. xUnit
 * makes a new instance per test, so each test gets a fresh grid, view and controller.
 */
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using JY_X_Editor.Controller;
using JyGame;
using System.Data;
using Xunit;

namespace JY_X_Editor.Tests
{
    public class GridSonControllerTests
    {
        private GridView view = new GridView();
        private GridControl grid;
        private GridSonController controller;

        public GridSonControllerTests()
        {
            grid = new GridControl { MainView = view };
            controller = new GridSonController(grid, view, new XmlSonList().Build(new XmlList().Build(null)));
        }

        // Form clears the columns before each show, so the grid makes them from the new table.
        private DataTable Show(string text, string key, string son)
        {
            view.Columns.Clear();
            controller.show(text, key, son);
            return (DataTable)grid.DataSource;
        }

        [Fact]
        public void WrappedTableRoundTrips()
        {
            string cell = "<internal_skills>\n  <internal_skill name=\"a\" level=\"1\" />\n"
                + "  <internal_skill name=\"b\" level=\"3\" Exp=\"5\" />\n</internal_skills>\n";
            DataTable dt = Show(cell, "role", "internal_skills");
            Assert.Equal(2, dt.Rows.Count);
            // Column 等级 holds the level attribute: the expected text differs only in level="1"
            // becoming level="9".
            dt.Rows[0]["等级"] = "9";

            string text = controller.update("role", "internal_skills");
            Assert.Equal(cell.Replace("level=\"1\"", "level=\"9\""), text);

            // Showing the written text again proves that the second row keeps Exp as 经验, and that
            // a second update gives identical text.
            dt = Show(text, "role", "internal_skills");
            Assert.Equal("9", dt.Rows[0]["等级"]);
            Assert.Equal("5", dt.Rows[1]["经验"]);
            Assert.Equal(text, controller.update("role", "internal_skills"));
        }

        [Fact]
        public void StraightTableRoundTrips()
        {
            // This text has no wrapping element, and update must return it unchanged, line breaks
            // included.
            string cell = "<action type=\"DIALOG\" value=\"x#hello\" />\n<action type=\"STORY\" value=\"s1\" />\n";
            DataTable dt = Show(cell, "story", "action");
            Assert.Equal("STORY", dt.Rows[1]["类型"]);

            Assert.Equal(cell, controller.update("story", "action"));
        }

        [Fact]
        public void EmptyCellGivesEmptyTable()
        {
            DataTable dt = Show("", "role", "skills");
            Assert.Equal(0, dt.Rows.Count);
            Assert.Equal("ID", dt.Columns[0].ColumnName);
            Assert.True(dt.Columns.Count > 1);

            DataRow dr = dt.NewRow();
            dr["名称"] = "s";
            // Only 名称 is set, so the written row has just the name attribute, inside a skills
            // element.
            dt.Rows.Add(dr);
            Assert.Equal("<skills>\n  <skill name=\"s\" />\n</skills>\n", controller.update("role", "skills"));
        }
    }
}
