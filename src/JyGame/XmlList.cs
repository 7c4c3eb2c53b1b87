/*
 * Builds the fixed table of script files the editor knows, one XmlModel per file. Each entry gives
 * a display name, a file name under Scripts, an element key, and the Attr, Ele and Type tables
 * that DataGridController uses to map XML to grid columns. Build discards its argument and returns
 * a fresh list, so callers must keep the return value. Every Attr table starts with an id row for
 * the auto-numbered ID column. Ordinals run on without gaps from Attr into Ele, because the
 * controller addresses columns by them.
 */
using JyGame.Model;
using System.Collections.Generic;

namespace JyGame
{
    class XmlList
    {
        public XmlList()
        {

        }

        /// <summary>
        /// The parameter is reassigned at once, so a call such as Build(existing) leaves the
        /// caller's list untouched.
        /// </summary>
        public List<XmlModel> Build(List<XmlModel> list)
        {
            list = new List<XmlModel>();

            XmlModel x = new XmlModel();
            //[0],[1],[2]
            //[x,0] 列在新DataTable的序号
            //[x,1] 元素节点名称
            //[x,2] DataTable列名
            x.Name = "地图";
            x.FileName = "maps";
            x.Key = "map";
            // [x,3] is the column width, where "auto" fits the column to its content; here the
            // description column is fixed at 300.
            x.Attr = new [,] {
                {"0","id","ID","auto"},
                {"1","name","名称","auto"},
                {"2","pic","背景图","auto"},
                {"3","desc","描述","300"}};
            // Element ordinals continue at 4 and 5 after the four attribute columns. Their widths
            // must be numbers because the controller parses them without an auto check.
            x.Ele = new [,] {
                {"4","mapunit","地图事件","140"},
                {"5","musics","音乐","130"}};
            list.Add(x);

            x = new XmlModel();
            x.Name = "剧情";
            x.FileName = "storys";
            x.Key = "story";
            // Mode 1 on column 1 (名称) groups stories by the text before the first underscore of
            // the name; names without an underscore land in an empty group.
            x.Type = new [,] {{"1","true","1"}};
            x.Attr = new [,] {
                {"0","id","ID","auto"},
                {"1","name","名称","auto"}};
            x.Ele = new [,] {
                {"2","action","内容","240"},
                {"3","result","结果","240"}};
            list.Add(x);

            x = new XmlModel();
            x.Name = "战斗";
            x.FileName = "battles";
            x.Key = "battle";
            // Battles are grouped the same way on column 1, the KEY attribute.
            x.Type = new [,] {{"1","true","1"}};
            x.Attr = new [,] {
                {"0","id","ID","auto"},
                {"1","key","KEY","auto"},
                {"2","mapkey","地图编号","auto"},
                {"3","must","必须上场","auto"},
                {"4","music","音乐","auto"}};
            x.Ele = new [,] {
                {"5","roles","角色","110"},
                {"6","random","随机角色","60"}};
            list.Add(x);

            x = new XmlModel();
            x.Name = "天关";
            x.FileName = "towers";
            x.Key = "tower";
            // With no Type, tower rows are listed ungrouped.
            x.Attr = new [,] {
                {"0","id","ID","auto"},
                {"1","key","KEY","auto"},
                {"2","desc","描述","auto"}};
            x.Ele = new [,] {
                {"3","map","关卡","200"},
                {"4","condition","条件","200"}};
            list.Add(x);

            x = new XmlModel();
            x.Name = "TOUCH";
            x.FileName = "touch";
            x.Key = "touch";
            x.Attr = new [,] {
                {"0","id","ID","auto"},
                {"1","key","KEY","auto"},
                {"2","pic","背景图","auto"}};
            // A single Ele row gives one element column holding every zone child's markup, one per
            // line, at a width of 600.
            x.Ele = new [,] {{"3","zone","区域","600"}};
            list.Add(x);

            x = new XmlModel();
            x.Name = "全局事件";
            x.FileName = "globaltrigger";
            x.Key = "trigger";
            // Column 1 here is the story attribute, so on save a trigger whose 触发剧情 cell is empty
            // is dropped.
            x.Attr = new [,] {
                {"0","id","ID","auto"},
                {"1","story","触发剧情","auto"}};
            x.Ele = new [,] {{"2","condition","条件","600"}};
            list.Add(x);

            x = new XmlModel();
            x.Name = "门派";
            x.FileName = "menpai";
            x.Key = "menpai";
            // With no Ele table, Ele stays null: the grid has only attribute columns, and saved
            // elements get no text content.
            x.Attr = new [,] {
                {"0","id","ID","auto"},
                {"1","name","名称","auto"},
                {"2","story","跳转剧情","auto"},
                {"3","bg","背景图","auto"},
                {"4","pic","头像","auto"},
                {"5","shifu","师傅","auto"},
                {"6","wuxue","门派武学","auto"},
                {"7","zhuxiu","主修","auto"},
                {"8","tedian","特点","auto"},
                {"9","info","介绍","120"}};
            list.Add(x);

            x = new XmlModel();
            x.Name = "角色";
            x.FileName = "roles";
            x.Key = "role";
            // Mode 2 on column 1 (KEY): the first prefix row is empty, so every key gets 0 - 人物. A
            // key that also starts with 杂兵 is overwritten to 1 - 杂兵, since the last match wins.
            x.Type = new [,] {{"2","true","1"},{"1","","0 - 人物"},{"2","杂兵","1 - 杂兵"}};
            x.Attr = new [,] {
                {"0","id","ID","auto"},
                {"1","key","KEY","auto"},
                {"2","name","名称","auto"},
                {"3","head","头像","auto"},
                {"4","female","女性","auto"},
                {"5","level","等级","auto"},
                {"6","maxhp","生命","auto"},
                {"7","maxmp","内力","auto"},
                {"8","quanzhang","拳掌","auto"},
                {"9","jianfa","剑法","auto"},
                {"10","daofa","刀法","auto"},
                {"11","qimen","奇门","auto"},
                {"12","bili","臂力","auto"},
                {"13","shenfa","身法","auto"},
                {"14","wuxing","悟性","auto"},
                {"15","fuyuan","福缘","auto"},
                {"16","gengu","根骨","auto"},
                {"17","dingli","定力","auto"},
                {"18","wuxue","武学","auto"},
                {"19","talent","天赋","100"},
                {"20","arena","竞技场","auto"},
                {"21","grow_template","成长模板","auto"},
                {"22","animation","动画","auto"}};
            // Element ordinals start at 23, right after the last attribute ordinal, 22.
            x.Ele = new [,] {
                {"23","internal_skills","内功","80"},
                {"24","skills","外功","80"},
                {"25","special_skills","特殊技能","80"},
                {"26","items","装备","80"}};
            list.Add(x);

            x = new XmlModel();
            x.Name = "成长模板";
            x.FileName = "grow_templates";
            x.Key = "grow_template";
            // With no Ele or Type, this gives fifteen columns counting ID, all auto-fitted.
            x.Attr = new [,] {
                {"0","id","ID","auto"},
                {"1","name","名称","auto"},
                {"2","hp","生命","auto"},
                {"3","mp","内力","auto"},
                {"4","quanzhang","拳掌","auto"},
                {"5","jianfa","剑法","auto"},
                {"6","daofa","刀法","auto"},
                {"7","qimen","奇门","auto"},
                {"8","bili","臂力","auto"},
                {"9","shenfa","身法","auto"},
                {"10","wuxing","悟性","auto"},
                {"11","fuyuan","福缘","auto"},
                {"12","gengu","根骨","auto"},
                {"13","dingli","定力","auto"},
                {"14","wuxue","武学","auto"}};
            list.Add(x);

            x = new XmlModel();
            x.Name = "外功";
            x.FileName = "skills";
            x.Key = "skill";
            // Mode 2 on column 2 (type): a skill whose type is "1" matches only the prefix "1" and
            // is grouped as 1 - 剑法. A value matching no prefix stays in 其他.
            x.Type = new [,] {
                {"2","true","2"},
                {"1","0","0 - 拳掌"},
                {"2","1","1 - 剑法"},
                {"3", "2","2 - 刀法"},
                {"4","3","3 - 奇门"}};
            x.Attr = new [,] {
                {"0","id","ID","auto"},
                {"1","name","名称","auto"},
                {"2","type","类型","auto"},
                {"3","hard","难度","auto"},
                {"4","basepower","基础攻击","auto"},
                {"5","step","成长系数","auto"},
                {"6","tiaohe","调和","auto"},
                {"7","suit","适性","auto"},
                {"8","cd","CD","auto"},
                {"9","buff","BUFF","auto"},
                {"10","icon","图标","auto"},
                {"11","animation","动画","auto"},
                {"12","audio","音效","auto"},
                {"13","info","描述","80"}};
            // Ele ordinals 14 to 16 follow the last attribute ordinal, 13.
            x.Ele = new [,] {
                {"14","trigger","解锁","80"},
                {"15","unique","绝招","80"},
                {"16","level","等级变异","80"}};
            list.Add(x);

            x = new XmlModel();
            x.Name = "内功";
            x.FileName = "internal_skills";
            x.Key = "internal_skill";
            // Ungrouped, with ordinals 0–9 for attributes and 10–11 for the trigger and unique
            // element columns.
            x.Attr = new [,] {
                {"0","id","ID","auto"},
                {"1","name","名称","auto"},
                {"2","hard","难度","auto"},
                {"3","attack","攻击","auto"},
                {"4","defence","防御","auto"},
                {"5","critical","暴击","auto"},
                {"6","yang","阳适性","auto"},
                {"7","yin","阴适性","auto"},
                {"8","icon","图标","auto"},
                {"9","info","描述","80"}};
            x.Ele = new [,] {
                {"10","trigger","解锁","80"},
                {"11","unique","绝招","80"}};
            list.Add(x);

            x = new XmlModel();
            x.Name = "奥义";
            x.FileName = "aoyis";
            x.Key = "aoyi";
            // Mode 0 on column 2 (起手招式) uses the start value itself as the category, so no prefix
            // rows are needed.
            x.Type = new [,] {{"0","true","2"}};
            x.Attr = new [,] {
                {"0","id","ID","auto"},
                {"1","name","名称","auto"},
                {"2","start","起手招式","auto"},
                {"3","level","等级","auto"},
                {"4","probability","触发概率","auto"},
                {"5","buff","BUFF","auto"},
                {"6","animation","动画","auto"}};
            x.Ele = new [,] {{"7","condition","触发条件","80"}};
            list.Add(x);

            x = new XmlModel();
            x.Name = "特殊技能";
            x.FileName = "special_skills";
            x.Key = "special_skill";
            // With no Ele, this gives fourteen columns counting ID, with info fixed at 80.
            x.Attr = new [,] {
                {"0","id","ID","auto"},
                {"1","name","名称","auto"},
                {"2","castsize","施展范围","auto"},
                {"3","covertype","覆盖类型","auto"},
                {"4","coversize","覆盖范围","auto"},
                {"5","costball","耗气","auto"},
                {"6","costMp","耗內","auto"},
                {"7","cd","CD","auto"},
                {"8","buff","BUFF","auto"},
                {"9","hitself","对自己使用","auto"},
                {"10","icon","图标","auto"},
                {"11","animation","动画","auto"},
                {"12","audio","音效","auto"},
                {"13","info","信息","80"}};
            list.Add(x);

            x = new XmlModel();
            x.Name = "物品";
            x.FileName = "items";
            x.Key = "item";
            // Mode 2 on column 2 (type) with prefixes 0 to 9: type "4" matches only the
            // {"5","4",...} row and is grouped as 4 - 秘籍. The first cell of each prefix row is not
            // read by the controller.
            x.Type = new [,] {
                {"2","true","2"},
                {"1","0","0 - 消耗品"},
                {"2","1","1 - 武器"},
                {"3","2","2 - 防具"},
                {"4","3","3 - 饰品"},
                {"5","4","4 - 秘籍"},
                {"6","5","5 - 任务物品"},
                {"7","6","6 - 天赋"},
                {"8","7","7 - 天赋2"},
                {"9","8","8 - 特殊消耗品"},
                {"10","9","9 - 特殊物品"}};
            x.Attr = new [,] {
                {"0","id","ID","auto"},
                {"1","name","名称","auto"},
                {"2","type","类型","auto"},
                {"3","level","等级","auto"},
                {"4","cd","CD","auto"},
                {"5","talent","天赋","auto"},
                {"6","price","价格","auto"},
                {"7","drop","掉落","auto"},
                {"8","pic","图标","auto"},
                {"9","desc","描述","80"}};
            x.Ele = new [,] {
                {"10","trigger","效果","80"},
                {"11","require","需求","80"}};
            list.Add(x);

            x = new XmlModel();
            x.Name = "商店";
            x.FileName = "shops";
            x.Key = "shop";
            x.Attr = new [,] {
                {"0","id","ID","auto"},
                {"1","name","名称","auto"},
                {"2","pic","背景图","auto"},
                {"3","music","背景音乐","auto"}};
            // The sale column holds every sale child, one per line, at a width of 550.
            x.Ele = new [,] {{"4","sale","商品","550"}};
            list.Add(x);

            x = new XmlModel();
            x.Name = "资源";
            x.FileName = "resource";
            x.Key = "resource";
            // Mode 2 on column 1 (KEY): a key starting with 头像 is grouped as 1 - 头像, and a key
            // matching no prefix falls into 其他.
            x.Type = new [,] {
                {"2","true","1"},
                {"0","地图","0 - 地图"},
                {"1","头像","1 - 头像"},
                {"2","人物","2 - 人物"},
                {"3","天赋","3 - 天赋"},
                {"4","物品","4 - 物品"},
                {"5","buff","5 - BUFF"},
                {"6","nick","6 - 称号"},
                {"7","音效","7 - 音效"},
                {"8","音乐","8 - 音乐"},
                {"9","战斗音乐","9 - 战斗音乐"}};
            // value gets a fixed width of 550. There is no Ele table, so the file holds
            // attribute-only elements.
            x.Attr = new [,] {
                {"0","id","ID","auto"},
                {"1","key","KEY","auto"},
                {"2","value","值","550"}};
            list.Add(x);

            x = new XmlModel();
            x.Name = "小贴士";
            x.FileName = "resource_suggesttips";
            // Shares the element key resource with the entry above but has its own FileName, which
            // is what show and update match on.
            x.Key = "resource";
            x.Attr = new [,] {
                {"0","id","ID","auto"},
                {"1","key","KEY","auto"},
                {"2","value","值","auto"}};
            list.Add(x);

            // Entries come back in the order they were added, starting with maps.
            return list;
        }

    }
}
