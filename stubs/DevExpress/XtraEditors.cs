// A stand-in for DevExpress, written for this project: the text box and the split panel that
// src/ calls, on plain System.Windows.Forms controls.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
    public class MemoEdit : TextBox
    {
        public MemoEdit()
        {
            Multiline = true;
            ScrollBars = ScrollBars.Vertical;
            TextChanged += (s, e) => EditValueChanged?.Invoke(this, e);
        }

        public event EventHandler EditValueChanged;

        public object EditValue
        {
            get { return Text; }
        }

        public object MenuManager { get; set; }

        public MemoEditProperties Properties { get; } = new MemoEditProperties();
    }

    public class MemoEditProperties : ISupportInitialize
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class SplitContainerControl : SplitContainer
    {
        public SplitContainerControl()
        {
            Panel1MinSize = 0;
            Panel2MinSize = 0;
        }

        /// <summary>
        /// False stacks Panel1 over Panel2.
        /// </summary>
        public bool Horizontal
        {
            get { return Orientation == Orientation.Vertical; }
            set { Orientation = value ? Orientation.Vertical : Orientation.Horizontal; }
        }

        /// <summary>
        /// Panel1's size, kept within the control.
        /// </summary>
        public int SplitterPosition
        {
            get { return SplitterDistance; }
            set
            {
                int size = (Horizontal ? Width : Height) - SplitterWidth;
                SplitterDistance = Math.Max(0, Math.Min(value, size));
            }
        }
    }
}
