// A stand-in for DevExpress, written for this project: the accordion navigation control,
// shown as a plain System.Windows.Forms tree view.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraBars.Navigation
{
    public enum ElementStyle
    {
        Group,
        Item
    }

    public enum ScrollBarMode
    {
        Default,
        Auto,
        Hide
    }

    public delegate void ElementClickEventHandler(object sender, ElementClickEventArgs e);

    public class ElementClickEventArgs : EventArgs
    {
        public ElementClickEventArgs(AccordionControlElement element)
        {
            Element = element;
        }

        public AccordionControlElement Element { get; }
    }

    public class AccordionControlElement
    {
        public string Text { get; set; }
        public ElementStyle Style { get; set; }
        public bool Expanded { get; set; }
        public List<AccordionControlElement> Elements { get; } = new List<AccordionControlElement>();
    }

    public class AccordionAppearances
    {
        public StateAppearances Group { get; } = new StateAppearances();
    }

    public class AccordionControl : Control, ISupportInitialize
    {
        private readonly TreeView tree = new TreeView { Dock = DockStyle.Fill, HideSelection = false };

        public AccordionControl()
        {
            Controls.Add(tree);
            tree.NodeMouseClick += (s, e) =>
            {
                if (tree.HitTest(e.Location).Location != TreeViewHitTestLocations.PlusMinus)
                {
                    ElementClick?.Invoke(this, new ElementClickEventArgs((AccordionControlElement)e.Node.Tag));
                }
            };
        }

        /// <summary>
        /// Appearance, LookAndFeel and ScrollBarMode are only stored and change nothing on screen,
        /// unlike DevExpress, which paints the control with them.
        /// </summary>
        public AccordionAppearances Appearance { get; } = new AccordionAppearances();
        public List<AccordionControlElement> Elements { get; } = new List<AccordionControlElement>();
        public LookAndFeelSettings LookAndFeel { get; } = new LookAndFeelSettings();
        public ScrollBarMode ScrollBarMode { get; set; }

        public event ElementClickEventHandler ElementClick;

        public void BeginInit()
        {
        }

        // The designer fills the elements after adding them, so the tree is built here.
        public void EndInit()
        {
            // Elements added after EndInit are not shown until EndInit runs again, unlike
            // DevExpress, which shows them as they are added.
            tree.Nodes.Clear();
            AddNodes(tree.Nodes, Elements);
        }

        private static void AddNodes(TreeNodeCollection nodes, List<AccordionControlElement> elements)
        {
            foreach (AccordionControlElement element in elements)
            {
                TreeNode node = nodes.Add(element.Text);
                node.Tag = element;
                AddNodes(node.Nodes, element.Elements);
                if (element.Expanded)
                {
                    node.Expand();
                }
            }
        }
    }
}
