/*
 * Loads one script XML file into a DevExpress grid as a DataTable and writes the edited rows back
 * to that file. Models from the constructor's list are picked by FileName. Their Attr, Ele and
 * Type tables map attributes and child elements to columns and to optional category groups. The
 * grid's DataSource carries the table from show to update, so show must have run for a file before
 * it is saved.
 */
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using JyGame.Model;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Xml.Linq;

using System;

namespace JyGame.Controller
{
    class DataGridController
    {
        private GridControl gridControl;
        private GridView gridView;
        private List<XmlModel> list;

        public DataGridController(GridControl gridControl, GridView gridView, List<XmlModel> list)
        {
            this.gridControl = gridControl;
            this.gridView = gridView;
            this.list = list;
        }

        /// <summary>
        /// Reads the top-level elements named key from filePath\Scripts\fileName.xml; key comes
        /// from the caller, not from the model. Each matching model rebinds the grid, so with
        /// duplicate FileNames the last one stays shown.
        /// </summary>
        public void show(string filePath, string fileName, string key)
        {
            var elements = from ele in XElement.Load(filePath + @"\Scripts\" + fileName + ".xml").Elements(key)
                           select ele;
            foreach (XmlModel xml in list)
            {
                if (xml.FileName.Equals(fileName))
                {
                    showXml(xml, elements);
                }
            }
        }

        private void showXml(XmlModel xml, IEnumerable<XElement> elements)
        {
            DataTable dt = new DataTable();
            DataRow dr;

            bool isType = false;

            // ID numbers rows 1, 2, 3 in file order. Attr row 0 is skipped here and on save, so no
            // id attribute is read or written.
            dt.Columns.Add("ID", Type.GetType("System.Int32"));
            dt.Columns[0].AutoIncrement = true;
            dt.Columns[0].AutoIncrementSeed = 1;
            dt.Columns[0].AutoIncrementStep = 1;
            // Column ordinals must equal each row's first cell. For example, maps gets ID and
            // three attributes at 0–3, then its two element columns at 4–5.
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
            if (xml.Type != null && xml.Type[0, 1].Equals("true"))
            {
                isType = true;
                dt.Columns.Add("类别", Type.GetType("System.String"));
            }

            foreach (XElement ele in elements)
            {
                dr = dt.NewRow();
                for (int i = 1; i < xml.Attr.GetLength(0); i++)
                {
                    dr[xml.Attr[i, 2]] = ele.Attribute(xml.Attr[i, 1]).Value;
                }
                if (xml.Ele != null)
                {
                    for (int i = 0; i < xml.Ele.GetLength(0); i++)
                    {
                        // Each child with that name is serialized and followed by a newline, so
                        // two children fill two lines and no children leave an empty cell.
                        String val = "";
                        foreach (XElement e in ele.Elements(xml.Ele[i, 1]))
                        {
                            val += e.ToString() + "\n";
                        }
                        dr[xml.Ele[i, 2]] = val;
                    }
                }
                if (isType)
                {
                    // Type[0,0] picks the mode and Type[0,2] gives the ordinal of the source
                    // column; 其他 is the default category.
                    dr[dt.Columns["类别"].Ordinal] = "其他";
                    if (xml.Type[0, 0].Equals("0"))
                    {
                        dr[dt.Columns["类别"].Ordinal] = dr[int.Parse(xml.Type[0, 2])];
                    }
                    else if (xml.Type[0, 0].Equals("1"))
                    {
                        dr[dt.Columns["类别"].Ordinal] = "";
                        // Mode 1 keeps the text before the first underscore, so a_b_c gives a; a
                        // value with no underscore gives an empty category.
                        if (dr[int.Parse(xml.Type[0, 2])].ToString().Contains("_"))
                        {
                            dr[dt.Columns["类别"].Ordinal] = dr[int.Parse(xml.Type[0, 2])].ToString().Split('_')[0];
                        }
                    }
                    else if (xml.Type[0, 0].Equals("2"))
                    {
                        // Mode 2 keeps the last matching prefix row, so an empty prefix listed
                        // first acts as a fallback; with no match, 其他 remains.
                        for (int i = 1; i < xml.Type.GetLength(0); i++)
                        {
                            if (dr[int.Parse(xml.Type[0, 2])].ToString().StartsWith(xml.Type[i, 1]))
                            {
                                dr[dt.Columns["类别"].Ordinal] = xml.Type[i, 2];
                            }
                        }
                    }
                }
                dt.Rows.Add(dr);
            }

            // Grid columns are addressed by the model's ordinals. auto fits a column to its
            // content; every other width, including every Ele width, must parse as an integer.
            gridControl.DataSource = dt;
            gridView.Columns["ID"].Width = 45;
            for (int i = 1; i < xml.Attr.GetLength(0); i++)
            {
                if (xml.Attr[i, 3].Equals("auto"))
                {
                    gridView.Columns[int.Parse(xml.Attr[i, 0])].BestFit();
                }
                else
                {
                    gridView.Columns[int.Parse(xml.Attr[i, 0])].Width = int.Parse(xml.Attr[i, 3]);
                }
            }
            if (xml.Ele != null)
            {
                for (int i = 0; i < xml.Ele.GetLength(0); i++)
                {
                    gridView.Columns[int.Parse(xml.Ele[i, 0])].Width = int.Parse(xml.Ele[i, 3]);
                }
            }
            if (isType)
            {
                gridView.Columns["类别"].GroupIndex = 0;
            }
        }

        /// <summary>
        /// Returns 1 after saving the first model with this FileName, or 0 with nothing written.
        /// </summary>
        public int update(string filePath, string fileName)
        {
            foreach (XmlModel xml in list)
            {
                if (xml.FileName.Equals(fileName))
                {
                    updateFile(filePath, xml);
                    return 1;
                }
            }
            return 0;
        }

        private void updateFile(string filePath, XmlModel xml)
        {
            XDocument xDoc = new XDocument();
            XElement root = new XElement("root");
            DataTable dt = (DataTable)gridControl.DataSource;
            DataView dv = dt.DefaultView;
            // Copying the ID-sorted view to a new table makes Select return rows in ID order.
            dv.Sort = "ID";
            dt = dv.ToTable();
            DataRow[] drArr = dt.Select();
            for (int j = 0; j < dt.Rows.Count; j++)
            {
                // Rows with an empty column 1 are left out. DBNull also prints as empty, so
                // clearing that cell or leaving a new row blank drops the entry.
                if (!drArr[j][1].ToString().Equals(""))
                {
                    XElement xEle = new XElement(xml.Key);
                    for (int i = 1; i < xml.Attr.GetLength(0); i++)
                    {
                        xEle.Add(new XAttribute(xml.Attr[i, 1], drArr[j][int.Parse(xml.Attr[i, 0])].ToString()));
                    }
                    if (xml.Ele != null)
                    {
                        // Element cells are added as raw text after a newline; Save escapes their
                        // markup, and saveFile turns it back into elements.
                        xEle.Add(new XText("\n"));
                        for (int i = 0; i < xml.Ele.GetLength(0); i++)
                        {
                            xEle.Add(new XText(drArr[j][int.Parse(xml.Ele[i, 0])].ToString()));
                        }
                    }
                    root.Add(xEle);
                }
            }
            xDoc.Add(root);
            saveFile(filePath, xml, xDoc);
        }

        private void saveFile(string filePath, XmlModel xml, XDocument xDoc)
        {
            string filename = filePath + @"\Scripts\" + xml.FileName + ".xml";

            xDoc.Save(filename);
            // Because &amp; is replaced last, only one level is undone: text &amp;lt; becomes
            // &lt;, not <.
            string content = System.IO.File.ReadAllText(filename);
            // Only the text between tags is reverted (&lt;, &gt;, then &amp;), so attribute values
            // stay escaped.
            content = System.Text.RegularExpressions.Regex.Replace(content, ">[^<]*<",
                m => m.Value.Replace("&lt;", "<").Replace("&gt;", ">").Replace("&amp;", "&"));
            // Only this exact declaration is removed; Trim then drops the line break left before
            // the root.
            content = content.Replace("<?xml version=\"1.0\" encoding=\"utf-8\"?>", "");
            content = content.Trim();
            System.IO.File.WriteAllText(filename, content);
        }
    }
}
