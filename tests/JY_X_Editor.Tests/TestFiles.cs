using System.IO;
using System.Linq;
using System.Xml.Linq;
using Xunit;

// Mono's Windows Forms is not safe across threads: the tests that build grids run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace JY_X_Editor.Tests
{
    /// <summary>
    /// A mod folder in a temporary folder, with a Scripts file of stories.
    /// </summary>
    static class TestFiles
    {
        public const string Storys = "<root>\n"
            + "<story name=\"main_1\">\n<action type=\"DIALOG\" value=\"hello\" />\n<action type=\"BATTLE\" value=\"b1\" />\n</story>\n"
            + "<story name=\"side_1\">\n<action type=\"DIALOG\" value=\"side\" />\n</story>\n"
            + "<story name=\"main_2\">\n</story>\n"
            + "</root>";

        public static string Mod()
        {
            string mod = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(Path.Combine(mod, "Scripts"));
            File.WriteAllText(Path.Combine(mod, "Scripts", "storys.xml"), Storys);
            return mod;
        }

        public static string[] Names(XElement root, string key)
        {
            return root.Elements(key).Select(e => e.Attribute("name").Value).ToArray();
        }
    }
}
