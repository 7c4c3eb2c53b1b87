using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using JyGame.Model;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Xml.Linq;

using System;

namespace JY_X_Editor.Controller
{
    /// <summary>
    /// Builds a DataTable from one main-grid cell's child elements, binds it to the nested grid,
    /// and turns the nested grid's table back into the cell's text.
    /// </summary>
    class GridSonController
    {
        private GridControl gridControl;
        private GridView gridView;
        private List<XmlModel> list;

        public GridSonController(GridControl gridControl, GridView gridView, List<XmlModel> list)
        {
            this.gridControl = gridControl;
            this.gridView = gridView;
            this.list = list;
        }

        /// <summary>
        /// text is the cell's element lines; key is the record element and son the element the
        /// cell holds. Nothing is shown if no entry matches.
        /// </summary>
        public void show(string text, string key, string son)
        {
            XmlModel xml = find(key, son);
            if (xml == null)
            {
                return;
            }
            // The lines have no single root, so they are read inside a dummy one.
            XElement cell = XElement.Parse("<root>" + text + "</root>");
            IEnumerable<XElement> elements = cell.Elements(xml.Node);
            if (!xml.Root.Equals(xml.Node))
            {
                elements = cell.Elements(xml.Root).Elements(xml.Node);
            }
            showXml(xml, elements.ToList());
        }

        private void showXml(XmlModel xml, List<XElement> elements)
        {
            DataTable dt = new DataTable();
            DataRow dr;

            // As in the main grid, IDs are numbered 1, 2, 3... in cell order, and update sorts by
            // this column.
            dt.Columns.Add("ID", Type.GetType("System.Int32"));
            dt.Columns[0].AutoIncrement = true;
            dt.Columns[0].AutoIncrementSeed = 1;
            dt.Columns[0].AutoIncrementStep = 1;
            for (int i = 1; i < xml.Attr.GetLength(0); i++)
            {
                dt.Columns.Add(xml.Attr[i, 2], Type.GetType("System.String"));
            }
            if (xml.Ele != null)
            {
                for (int i = 0; i < xml.Ele.GetLength(0); i++)
                {
                    dt.Columns.Add(xml.Ele[i, 2], Type.GetType("System.String"));
                }
            }
            // Attributes not listed in Attr get a column named by the attribute, so none is lost.
            int others = dt.Columns.Count;
            foreach (XElement ele in elements)
            {
                foreach (XAttribute a in ele.Attributes())
                {
                    if (attrIndex(xml, a.Name.LocalName) < 0 && !dt.Columns.Contains(a.Name.LocalName))
                    {
                        dt.Columns.Add(a.Name.LocalName, Type.GetType("System.String"));
                    }
                }
            }

            foreach (XElement ele in elements)
            {
                dr = dt.NewRow();
                foreach (XAttribute a in ele.Attributes())
                {
                    // A missing attribute stays an empty cell; the id (Attr row 0) is not loaded,
                    // as in the main grid.
                    int i = attrIndex(xml, a.Name.LocalName);
                    if (i > 0)
                    {
                        dr[int.Parse(xml.Attr[i, 0])] = a.Value;
                    }
                    else if (i < 0)
                    {
                        dr[a.Name.LocalName] = a.Value;
                    }
                }
                if (xml.Ele != null)
                {
                    for (int i = 0; i < xml.Ele.GetLength(0); i++)
                    {
                        String val = "";
                        foreach (XElement e in ele.Elements(xml.Ele[i, 1]))
                        {
                            val += e.ToString() + "\n";
                        }
                        dr[xml.Ele[i, 2]] = val;
                    }
                }
                dt.Rows.Add(dr);
            }

            gridControl.DataSource = dt;
            gridView.Columns["ID"].Width = 45;
            for (int i = 1; i < xml.Attr.GetLength(0); i++)
            {
                setWidth(int.Parse(xml.Attr[i, 0]), xml.Attr[i, 3]);
            }
            if (xml.Ele != null)
            {
                for (int i = 0; i < xml.Ele.GetLength(0); i++)
                {
                    setWidth(int.Parse(xml.Ele[i, 0]), xml.Ele[i, 3]);
                }
            }
            for (int i = others; i < dt.Columns.Count; i++)
            {
                setWidth(i, "auto");
            }
        }

        /// <summary>
        /// Returns the cell text for the nested grid's rows, or "" if no entry matches.
        /// </summary>
        public string update(string key, string son)
        {
            XmlModel xml = find(key, son);
            if (xml == null)
            {
                return "";
            }
            DataTable dt = (DataTable)gridControl.DataSource;
            // A view of its own sorts by ID without touching the grid's view; deleted rows are
            // left out.
            DataView dv = new DataView(dt);
            dv.Sort = "ID";
            int eleCount = xml.Ele == null ? 0 : xml.Ele.GetLength(0);
            int others = xml.Attr.GetLength(0) + eleCount;
            List<XElement> rows = new List<XElement>();
            foreach (DataRowView drv in dv)
            {
                XElement xEle = new XElement(xml.Node);
                for (int i = 1; i < xml.Attr.GetLength(0); i++)
                {
                    addAttr(xEle, xml.Attr[i, 1], drv[int.Parse(xml.Attr[i, 0])]);
                }
                for (int i = others; i < dt.Columns.Count; i++)
                {
                    addAttr(xEle, dt.Columns[i].ColumnName, drv[i]);
                }
                for (int i = 0; i < eleCount; i++)
                {
                    // The cell may hold several elements, so it is read inside a dummy root.
                    string children = drv[int.Parse(xml.Ele[i, 0])].ToString();
                    if (!children.Trim().Equals(""))
                    {
                        xEle.Add(XElement.Parse("<root>" + children + "</root>").Elements());
                    }
                }
                rows.Add(xEle);
            }

            string text = "";
            if (xml.Root.Equals(xml.Node))
            {
                foreach (XElement e in rows)
                {
                    text += e.ToString() + "\n";
                }
            }
            else
            {
                text = new XElement(xml.Root, rows).ToString() + "\n";
            }
            return text;
        }

        private XmlModel find(string key, string son)
        {
            foreach (XmlModel xml in list)
            {
                if (xml.Key.Equals(key) && xml.Root.Equals(son))
                {
                    return xml;
                }
            }
            return null;
        }

        /// <summary>
        /// Attr row of the attribute, or -1; row 0 (the id) counts as listed but has no column.
        /// </summary>
        private int attrIndex(XmlModel xml, string name)
        {
            for (int i = 0; i < xml.Attr.GetLength(0); i++)
            {
                if (xml.Attr[i, 1].Equals(name))
                {
                    return i;
                }
            }
            return -1;
        }

        private void addAttr(XElement xEle, string name, object value)
        {
            // An empty cell writes no attribute.
            string text = value.ToString();
            if (!text.Equals(""))
            {
                xEle.Add(new XAttribute(name, text));
            }
        }

        private void setWidth(int index, string width)
        {
            if (width.Equals("auto"))
            {
                gridView.Columns[index].BestFit();
            }
            else
            {
                gridView.Columns[index].Width = int.Parse(width);
            }
        }
    }
}
