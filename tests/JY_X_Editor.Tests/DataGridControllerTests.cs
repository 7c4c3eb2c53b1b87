/*
 * Drives DataGridController against a GridControl and GridView with no window. Each test shows a
 * Scripts XML file of the mod folder from TestFiles.Mod(), changes cells through the view and
 * saves with update, then reads the file back with XElement. xUnit builds a new instance for each
 * test, so every test gets its own view, grid and controller, and takes the mod path again in the
 * field initializer.
 */
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using JyGame;
using JyGame.Controller;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Xunit;

namespace JY_X_Editor.Tests
{
    public class DataGridControllerTests
    {
        private GridView view = new GridView();
        private GridControl grid;
        private DataGridController controller;
        private string mod = TestFiles.Mod();

        public DataGridControllerTests()
        {
            // MainView is set in the initializer, so the view knows its grid before the controller
            // binds any data to it.
            grid = new GridControl { MainView = view };
            controller = new DataGridController(grid, view, new XmlList().Build(null));
        }

        [Fact]
        public void LoadsGroupedEditsAndSaves()
        {
            controller.show(mod, "storys", "story");
            Assert.Equal(new[] { "ID", "名称", "内容", "结果", "类别" }, new[] {
                view.Columns[0].FieldName, view.Columns[1].FieldName, view.Columns[2].FieldName,
                view.Columns[3].FieldName, view.Columns[4].FieldName });
            // 按类别排在一起：main_1, main_2, side_1
            Assert.Equal("main_2", view.GetRowCellValue(1, "名称"));
            Assert.Equal("side", view.GetRowCellValue(2, "类别"));
            Assert.Equal(240, view.Columns["内容"].Width);

            // After row 1 is renamed, update is expected to return 1, and the renamed record is
            // expected last in the file, after main_1 and side_1.
            view.SetRowCellValue(1, "名称", "main_9");
            Assert.Equal(1, controller.update(mod, "storys"));

            XElement root = XElement.Load(Path.Combine(mod, "Scripts", "storys.xml"));
            Assert.Equal(new[] { "main_1", "side_1", "main_9" }, TestFiles.Names(root, "story"));
            Assert.Equal("b1", root.Element("story").Elements("action").ElementAt(1).Attribute("value").Value);
        }

        [Fact]
        public void SaveDropsRecordsWithEmptyFirstColumn()
        {
            controller.show(mod, "storys", "story");
            // Row 2 is side_1 in the category order, so clearing its 名称 should leave that record
            // out of the saved file.
            view.SetRowCellValue(2, "名称", "");
            controller.update(mod, "storys");

            XElement root = XElement.Load(Path.Combine(mod, "Scripts", "storys.xml"));
            Assert.Equal(new[] { "main_1", "main_2" }, TestFiles.Names(root, "story"));
        }

        [Fact]
        public void GroupsByListedPrefixes()
        {
            File.WriteAllText(Path.Combine(mod, "Scripts", "resource.xml"),
                "<root><resource key=\"头像_b\" value=\"1\" /><resource key=\"x\" value=\"2\" /><resource key=\"地图_a\" value=\"3\" /></root>");
            controller.show(mod, "resource", "resource");

            // The three keys fall into three categories, expected in label order: 地图_a first, then
            // 头像_b, then the key with no listed prefix under 其他.
            Assert.Equal(new object[] { "0 - 地图", "1 - 头像", "其他" }, new[] {
                view.GetRowCellValue(0, "类别"), view.GetRowCellValue(1, "类别"), view.GetRowCellValue(2, "类别") });
        }

        [Fact]
        public void SaveKeepsEscapedSigns()
        {
            // The file holds &lt; and &amp;; after a load and a save, XElement must read them back
            // as < and &, so the save neither drops nor doubles the escaping.
            File.WriteAllText(Path.Combine(mod, "Scripts", "storys.xml"),
                "<root><story name=\"a&lt;b\"><action type=\"DIALOG\" value=\"x &amp; y\" /></story></root>");
            controller.show(mod, "storys", "story");
            controller.update(mod, "storys");

            XElement root = XElement.Load(Path.Combine(mod, "Scripts", "storys.xml"));
            Assert.Equal(new[] { "a<b" }, TestFiles.Names(root, "story"));
            Assert.Equal("x & y", root.Element("story").Element("action").Attribute("value").Value);
        }

        [Fact]
        public void UnknownFileIsNotSaved()
        {
            // No file named nothing was shown by this controller, so update is expected to write
            // nothing and return 0.
            Assert.Equal(0, controller.update(mod, "nothing"));
        }
    }
}
