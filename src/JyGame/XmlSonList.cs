/*
 * Builds the fixed table that GridSonController searches by Key and Root when a main-grid cell is
 * opened in the nested grid. Each XmlModel names the element a cell holds (Root), the element of
 * one nested row (Node), the attribute columns (Attr) and the columns that hold child elements as
 * XML text (Ele). GridSonController.show uses an entry to read a cell into a DataTable, and update
 * uses the same entry to write the table back. The column numbers in Attr and Ele must therefore
 * match the order in which show adds the columns. Several entries share one Attr array object.
 */
using JyGame.Model;
using System.Collections.Generic;

namespace JyGame
{
    /// <summary>
    /// Holds the editor's table of nested tables: one XmlModel per main-grid column listed in a
    /// kind's Ele, describing how the cell's child elements map onto the nested grid's columns.
    /// </summary>
    class XmlSonList
    {
        /// <summary>
        /// Holds no state; all the work is in Build.
        /// </summary>
        public XmlSonList()
        {

        }

        /// <summary>
        /// The incoming list is ignored and replaced; callers must use the returned list. Each
        /// entry is found by Key (the record element) and Root (the element the cell holds).
        /// </summary>
        public List<XmlModel> Build(List<XmlModel> list)
        {
            // Each call makes a new list, new XmlModel objects and new shared arrays, so lists
            // from two calls never share an entry.
            list = new List<XmlModel>();

            // Attr and Ele rows are as in XmlList. Node is the element of one nested row; Root ==
            // Node means the rows stand straight in the record, otherwise one Root element wraps
            // them.
            XmlModel x = new XmlModel();
            // GridSonController never reads Name; find matches entries on Key and Root alone.
            x.Name = "地图事件";
            x.Key = "map";
            x.Root = "mapunit";
            x.Node = "mapunit";
            // Column 0 of each row must equal the row's index, because show and update use it as
            // the DataTable column number. Here ID is column 0 and description through y take
            // columns 1 to 5.
            x.Attr = new [,] {
                {"0","id","ID","auto"},
                {"1","description","描述","auto"},
                {"2","pic","背景图","auto"},
                {"3","name","名称","auto"},
                {"4","x","X","auto"},
                {"5","y","Y","auto"}};
            // The Ele number continues after the last Attr number, so event is column 6 and any
            // attributes not in Attr get columns from 7 on. That is the Attr length plus the Ele
            // length, which update computes. The width 300 is parsed as a fixed width instead of a
            // best fit.
            x.Ele = new [,] {{"6","event","事件","300"}};
            list.Add(x);

            x = new XmlModel();
            x.Name = "音乐";
            x.Key = "map";
            // Root differs from Node, so show reads the music elements inside the musics element.
            // Update writes every row back inside one new musics element, even when there are no
            // rows.
            x.Root = "musics";
            x.Node = "music";
            x.Attr = new [,] {
                {"0","id","ID","auto"},
                {"1","name","名称","auto"}};
            // No Ele is set here; GridSonController treats a null Ele as no child-element columns.
            list.Add(x);

            x = new XmlModel();
            x.Name = "内容";
            x.Key = "story";
            // Root equals Node, so show reads action elements straight from the cell, and update
            // writes them back one per line with no wrapper.
            x.Root = "action";
            x.Node = "action";
            x.Attr = new [,] {
                {"0","id","ID","auto"},
                {"1","type","类型","auto"},
                {"2","value","值","auto"}};
            list.Add(x);

            x = new XmlModel();
            x.Name = "结果";
            x.Key = "story";
            x.Root = "result";
            x.Node = "result";
            x.Attr = new [,] {
                {"0","id","ID","auto"},
                {"1","ret","返回值","auto"},
                {"2","type","类型","auto"},
                {"3","value","值","auto"}};
            // Condition children go in column 4, after ret, type and value; extra attributes start
            // at column 5.
            x.Ele = new [,] {{"4","condition","条件","300"}};
            list.Add(x);

            // 随机角色 rows are role elements too, wrapped in one random element.
            string[,] battleRole = new [,] {
                {"0","id","ID","auto"},
                {"1","key","KEY","auto"},
                {"2","team","队伍","auto"},
                {"3","x","X","auto"},
                {"4","y","Y","auto"},
                {"5","face","朝向","auto"},
                {"6","level","等级","auto"},
                {"7","name","名称","auto"},
                {"8","animation","动画","auto"},
                {"9","boss","BOSS","auto"}};
            x = new XmlModel();
            x.Name = "角色";
            x.Key = "battle";
            x.Root = "roles";
            x.Node = "role";
            // Both battle entries hold this same array object, so changing one entry's Attr also
            // changes the other's.
            x.Attr = battleRole;
            list.Add(x);

            x = new XmlModel();
            x.Name = "随机角色";
            x.Key = "battle";
            // Both battle entries have Key battle and Node role, so find can tell them apart only
            // by Root.
            x.Root = "random";
            x.Node = "role";
            x.Attr = battleRole;
            list.Add(x);

            x = new XmlModel();
            x.Name = "关卡";
            x.Key = "tower";
            x.Root = "map";
            x.Node = "map";
            x.Attr = new [,] {
                {"0","id","ID","auto"},
                {"1","key","KEY","auto"},
                {"2","index","序号","auto"}};
            // Two child-element columns: item in column 3 and nick in column 4, each with a fixed
            // width of 200. Extra attributes start at column 5.
            x.Ele = new [,] {
                {"3","item","物品","200"},
                {"4","nick","称号","200"}};
            list.Add(x);

            // 天关条件 and 全局事件条件 have the same attributes.
            string[,] condition = new [,] {
                {"0","id","ID","auto"},
                {"1","type","类型","auto"},
                {"2","value","值","auto"},
                {"3","number","数量","auto"}};
            x = new XmlModel();
            x.Name = "条件";
            x.Key = "tower";
            x.Root = "condition";
            x.Node = "condition";
            // The same array object is given to the trigger entry below.
            x.Attr = condition;
            list.Add(x);

            // The zone attributes are not known; the rows' own attributes make the columns.
            x = new XmlModel();
            x.Name = "区域";
            x.Key = "touch";
            x.Root = "zone";
            x.Node = "zone";
            // With only the id row, show adds no fixed column after ID. Every attribute but id
            // becomes a column named by itself, from column 1, in the order first met. Update
            // writes columns from 1 on (Attr length 1 plus no Ele) back as attributes under those
            // names.
            x.Attr = new [,] {{"0","id","ID","auto"}};
            list.Add(x);

            x = new XmlModel();
            x.Name = "条件";
            // The same Root under a different Key is a separate entry; find needs both to match.
            x.Key = "trigger";
            x.Root = "condition";
            x.Node = "condition";
            x.Attr = condition;
            list.Add(x);

            // 内功 and 外功 rows have the same attributes.
            string[,] skill = new [,] {
                {"0","id","ID","auto"},
                {"1","name","名称","auto"},
                {"2","level","等级","auto"},
                {"3","equipped","装备中","auto"},
                {"4","Exp","经验","auto"}};
            x = new XmlModel();
            x.Name = "内功";
            x.Key = "role";
            x.Root = "internal_skills";
            x.Node = "internal_skill";
            // Shared with the 外功 entry below, so a change to one Attr changes both.
            x.Attr = skill;
            list.Add(x);

            x = new XmlModel();
            x.Name = "外功";
            x.Key = "role";
            x.Root = "skills";
            x.Node = "skill";
            x.Attr = skill;
            list.Add(x);

            // The rows are named skill, not special_skill.
            x = new XmlModel();
            x.Name = "特殊技能";
            x.Key = "role";
            x.Root = "special_skills";
            // The 外功 entry also has Node skill; Root (skills or special_skills) keeps the two
            // apart, both in find and in show's lookup of the wrapper element.
            x.Node = "skill";
            x.Attr = new [,] {
                {"0","id","ID","auto"},
                {"1","name","名称","auto"},
                {"2","equipped","装备中","auto"}};
            list.Add(x);

            x = new XmlModel();
            x.Name = "装备";
            x.Key = "role";
            x.Root = "items";
            x.Node = "item";
            x.Attr = new [,] {
                {"0","id","ID","auto"},
                {"1","name","名称","auto"}};
            // Addition_trigger children go in column 2, right after name; extra attributes start
            // at column 3.
            x.Ele = new [,] {{"2","addition_trigger","附加效果","300"}};
            list.Add(x);

            // 外功, 内功 and 物品 triggers have the same attributes, as have the two 绝招 tables.
            string[,] trigger = new [,] {
                {"0","id","ID","auto"},
                {"1","name","名称","auto"},
                {"2","argvs","参数","auto"},
                {"3","lv","等级","auto"}};
            string[,] unique = new [,] {
                {"0","id","ID","auto"},
                {"1","name","名称","auto"},
                {"2","info","描述","auto"},
                {"3","hard","难度","auto"},
                {"4","covertype","覆盖类型","auto"},
                {"5","coversize","覆盖范围","auto"},
                {"6","castsize","施展范围","auto"},
                {"7","poweradd","威力加成","auto"},
                {"8","requirelv","需求等级","auto"},
                {"9","animation","动画","auto"},
                {"10","cd","CD","auto"},
                {"11","costball","耗气","auto"},
                {"12","audio","音效","auto"},
                {"13","buff","BUFF","auto"},
                {"14","icon","图标","auto"}};
            x = new XmlModel();
            x.Name = "解锁";
            x.Key = "skill";
            x.Root = "trigger";
            x.Node = "trigger";
            // The trigger array object is shared by three entries: skill, internal_skill and item.
            x.Attr = trigger;
            list.Add(x);

            x = new XmlModel();
            x.Name = "绝招";
            x.Key = "skill";
            x.Root = "unique";
            x.Node = "unique";
            // Fifteen Attr rows, so columns 1 to 14 are fixed and extra attributes start at column
            // 15.
            x.Attr = unique;
            list.Add(x);

            x = new XmlModel();
            x.Name = "等级变异";
            x.Key = "skill";
            x.Root = "level";
            x.Node = "level";
            x.Attr = new [,] {
                {"0","id","ID","auto"},
                {"1","level","等级","auto"},
                {"2","covertype","覆盖类型","auto"},
                {"3","coversize","覆盖范围","auto"},
                {"4","castsize","施展范围","auto"},
                {"5","power","威力","auto"},
                {"6","animation","动画","auto"},
                {"7","cd","CD","auto"}};
            list.Add(x);

            x = new XmlModel();
            x.Name = "解锁";
            x.Key = "internal_skill";
            x.Root = "trigger";
            x.Node = "trigger";
            x.Attr = trigger;
            list.Add(x);

            x = new XmlModel();
            x.Name = "绝招";
            x.Key = "internal_skill";
            x.Root = "unique";
            x.Node = "unique";
            x.Attr = unique;
            list.Add(x);

            x = new XmlModel();
            x.Name = "触发条件";
            x.Key = "aoyi";
            x.Root = "condition";
            x.Node = "condition";
            // Not the shared condition array: the fourth attribute is levelValue, not number.
            x.Attr = new [,] {
                {"0","id","ID","auto"},
                {"1","type","类型","auto"},
                {"2","value","值","auto"},
                {"3","levelValue","等级值","auto"}};
            list.Add(x);

            x = new XmlModel();
            x.Name = "效果";
            x.Key = "item";
            x.Root = "trigger";
            x.Node = "trigger";
            x.Attr = trigger;
            list.Add(x);

            x = new XmlModel();
            x.Name = "需求";
            x.Key = "item";
            x.Root = "require";
            x.Node = "require";
            x.Attr = new [,] {
                {"0","id","ID","auto"},
                {"1","name","名称","auto"},
                {"2","argvs","参数","auto"}};
            list.Add(x);

            x = new XmlModel();
            x.Name = "商品";
            x.Key = "shop";
            x.Root = "sale";
            x.Node = "sale";
            // No Ele is set, so a sale row is attributes only, written back in Attr order and then
            // any extra columns.
            x.Attr = new [,] {
                {"0","id","ID","auto"},
                {"1","name","名称","auto"},
                {"2","limit","限购","auto"},
                {"3","yuanbao","元宝","auto"},
                {"4","price","价格","auto"}};
            list.Add(x);

            return list;
        }

    }
}
