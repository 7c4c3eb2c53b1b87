/*
 * Checks that InfoList gives, for the keys name and info, a title and a text for each of its three
 * topics, none of them empty and all six different.
 */
using JY_X_Editor.Model;
using System.Linq;
using Xunit;

namespace JY_X_Editor.Tests
{
    public class InfoListTests
    {
        [Fact]
        public void GivesThreeDistinctTitlesAndTexts()
        {
            InfoList info = new InfoList();
            string[] texts = {
                info.getReadme("name"), info.getVersionInfo("name"), info.getBugInfo("name"),
                info.getReadme("info"), info.getVersionInfo("info"), info.getBugInfo("info") };
            Assert.Equal(new[] { "使用说明", "版本说明", "已知问题" }, texts.Take(3));
            Assert.All(texts, t => Assert.False(string.IsNullOrEmpty(t)));
            Assert.Equal(6, texts.Distinct().Count());
        }
    }
}
