/*
 * Supplies the About menu's three texts. Each method returns the short title when asked for "name"
 * and the body text for any other value, so the caller asks once for each part.
 */
namespace JY_X_Editor.Model
{
    /// <summary>
    /// 关于菜单的三段说明："name" 为标题，"info" 为正文。
    /// </summary>
    class InfoList
    {
        public string getReadme(string type)
        {
            // Any type other than "name", including an unknown one, gets the body text. A null
            // type throws, since Equals is called on it.
            if (type.Equals("name"))
            {
                return "使用说明";
            }
            return "1. 点击“选择MOD目录”，选择含有 Scripts 文件夹的 MOD 目录。\n"
                + "2. 在左侧导航选择一个种类，表格显示对应的 XML 文件。\n"
                + "3. 左键单击单元格，在下方文本框中编辑；子元素列在下方的子表格中编辑。\n"
                + "4. 右键单击表格打开行菜单：新建行、插入行、复制行、粘贴行、删除行、搜索。\n"
                + "5. 点击“保存当前XML”，把表格写回当前文件。\n"
                + "6. 用“设置游戏路径”选择游戏主程序后，可点击“运行游戏”。";
        }

        public string getVersionInfo(string type)
        {
            if (type.Equals("name"))
            {
                return "版本说明";
            }
            return "0.4.1 Beta\n可编辑 Scripts 下 17 种 XML 文件，子元素在子表格中编辑。";
        }

        public string getBugInfo(string type)
        {
            if (type.Equals("name"))
            {
                return "已知问题";
            }
            return "1. ID 在读取时从 1 重新编号，保存时不写回 id 属性。\n"
                + "2. 第一列为空的记录在保存时被丢弃。\n"
                + "3. 每条记录必须带有该种类的全部属性，否则无法读取。\n"
                + "4. 保存时文本中的 &lt; 和 &gt; 会变回 < 和 >。";
        }
    }
}
