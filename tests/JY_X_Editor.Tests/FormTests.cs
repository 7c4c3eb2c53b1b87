/*
 * Each test starts the window in a separate process, then checks the one line that FormHost prints
 * and the XML files left in the mod folder. run copies the test binaries into a new temporary
 * folder so that the .config written there belongs to that run alone. It then starts the copied
 * JY_X_Editor.Tests.exe under mono with the scenario name and returns the trimmed output.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Xml.Linq;
using Xunit;

namespace JY_X_Editor.Tests
{
    /// <summary>
    /// The editor's window, run by FormHost in a process of its own with the settings given here.
    /// </summary>
    public class FormTests
    {
        private static string run(string scenario, string modPath, string gamePath)
        {
            // A new random folder for each call keeps runs from sharing one .config.
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            foreach (string file in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory))
            {
                File.Copy(file, Path.Combine(dir, Path.GetFileName(file)));
            }
            string exe = Path.Combine(dir, "JY_X_Editor.Tests.exe");
            // The window reads GamePath and ModPath from these appSettings, and the tests pass an
            // empty string where no path is given.
            new XElement("configuration", new XElement("appSettings",
                new XElement("add", new XAttribute("key", "GamePath"), new XAttribute("value", gamePath)),
                new XElement("add", new XAttribute("key", "ModPath"), new XAttribute("value", modPath)))).Save(exe + ".config");
            // mono must be on the PATH. The exe path is quoted so that a temporary path with
            // spaces stays one argument.
            ProcessStartInfo info = new ProcessStartInfo("mono", "\"" + exe + "\" " + scenario);
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            using (Process p = Process.Start(info))
            {
                // Output is read asynchronously before the wait, so a full pipe cannot block the
                // child while this process waits for it to exit.
                Task<string> output = p.StandardOutput.ReadToEndAsync();
                // After 60 seconds the child is killed, and the output read up to then is still
                // returned.
                if (!p.WaitForExit(60000))
                {
                    p.Kill();
                }
                return output.Result.Trim();
            }
        }

        [Fact]
        public void StartsWithoutModFolder()
        {
            // With no mod path the window reports the missing Scripts folder and leaves the
            // navigation and both game buttons disabled.
            Assert.Equal("没有检测到MOD\\Scripts文件夹！|False|False|False", run("start", "", ""));
        }

        [Fact]
        public void StartsWithModFolderAndGamePath()
        {
            string mod = TestFiles.Mod();
            Assert.Equal("当前MOD路径 ： " + mod + "|True|True|True", run("start", mod, "Game.exe"));
        }

        [Fact]
        public void EditsAndSavesThroughTheWindow()
        {
            string mod = TestFiles.Mod();
            // The status line starts with the save message for storys.xml. The file should then
            // hold main_9 in place of main_1 and, in its actions, the blank inserted action
            // between hello and b2.
            Assert.StartsWith("成功保存“剧情”配置（storys.xml）|", run("edit", mod, ""));

            XElement root = XElement.Load(Path.Combine(mod, "Scripts", "storys.xml"));
            Assert.Equal(new[] { "main_9", "main_2" }, TestFiles.Names(root, "story"));
            Assert.Equal(new[] { "hello", null, "b2" }, root.Element("story").Elements("action").Select(a => (string)a.Attribute("value")));
        }

        [Fact]
        public void DeletesTheSelectedRows()
        {
            string mod = TestFiles.Mod();
            File.WriteAllText(Path.Combine(mod, "Scripts", "storys.xml"), "<root><story name=\"main_1\">"
                + "<action type=\"A\" value=\"a\" /><action type=\"A\" value=\"b\" /><action type=\"A\" value=\"c\" /></story>"
                + "<story name=\"main_2\" /><story name=\"main_3\" /><story name=\"side_1\" /></root>");
            Assert.StartsWith("成功保存", run("delete", mod, ""));

            XElement root = XElement.Load(Path.Combine(mod, "Scripts", "storys.xml"));
            // Deleting sub-grid rows 0 and 2 leaves only the action b. Main-grid rows 1 and 3 were
            // main_2 and side_1.
            Assert.Equal(new[] { "main_1", "main_3" }, TestFiles.Names(root, "story"));
            Assert.Equal(new[] { "b" }, root.Element("story").Elements("action").Select(a => (string)a.Attribute("value")));
        }

        [Fact]
        public void InsertsAfterTheFocusedRowInFileOrder()
        {
            string mod = TestFiles.Mod();
            File.WriteAllText(Path.Combine(mod, "Scripts", "globaltrigger.xml"), "<root><trigger story=\"c\" /><trigger story=\"a\">"
                + "<condition type=\"z\" /><condition type=\"x\" /><condition type=\"y\" /></trigger><trigger story=\"b\" /></root>");
            Assert.StartsWith("成功保存", run("insert", mod, ""));

            XElement root = XElement.Load(Path.Combine(mod, "Scripts", "globaltrigger.xml"));
            // Both grids were sorted when rows were inserted, yet the new condition is expected
            // after x and the new trigger n after a, in file order.
            Assert.Equal(new[] { "c", "a", "n", "b" }, root.Elements("trigger").Select(t => (string)t.Attribute("story")));
            Assert.Equal(new[] { "z", "x", null, "y" }, root.Elements("trigger").ElementAt(1).Elements("condition").Select(c => (string)c.Attribute("type")));
        }

        [Fact]
        public void PastesCopiedRowsIntoTheirColumns()
        {
            string mod = TestFiles.Mod();
            Assert.StartsWith("成功保存", run("paste", mod, ""));

            XElement root = XElement.Load(Path.Combine(mod, "Scripts", "storys.xml"));
            // The clipboard line carries main_7 in its second cell, the 名称 column, and it is
            // expected in the file after the pasted copies.
            Assert.Equal(new[] { "main_1", "main_2", "main_2", "main_7" }, TestFiles.Names(root, "story"));
            Assert.Equal(new[] { "hello", "b1" }, root.Element("story").Elements("action").Select(a => (string)a.Attribute("value")));
        }

        [Fact]
        public void RunsTheGame()
        {
            // The path points at Game.exe in this test folder, not in run's copy. Its Main prints
            // the line checked here.
            string game = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Game.exe");
            Assert.Contains("Game stand-in started in", run("run", "", game));
        }
    }
}
