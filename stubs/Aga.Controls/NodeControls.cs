// Stands in for the Aga.Controls tree library (node controls: NodeTextBox, NodeIcon);
// written from the calls MibeNia/src/PnlDevice.cs makes.
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace Aga.Controls.Tree.NodeControls
{
    // Shows, in its ParentColumn, the member named DataPropertyName of each row's model node.
    public abstract class NodeControl
    {
        public string DataPropertyName { get; set; }

        public bool IncrementalSearchEnabled { get; set; }

        public int LeftMargin { get; set; }

        public TreeColumn ParentColumn { get; set; }

        // Reads the field named DataPropertyName from the node's model object.
        public object GetValue(TreeNodeAdv node)
        {
            if (node == null || node.Tag == null || string.IsNullOrEmpty(DataPropertyName)) return null;
            var type = node.Tag.GetType();
            const BindingFlags flags = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
            // This stub reads only a field with that name. Aga.Controls first looks for a public
            // property of that name and falls back to a field, so a model that exposes the value
            // as a property gives null here and shows nothing.
            FieldInfo fi = type.GetField(DataPropertyName, flags);
            if (fi != null) return fi.GetValue(node.Tag);
            return null;
        }

        // True when the control has something at this row to click on.
        internal virtual bool IsHit(TreeNodeAdv node)
        {
            return true;
        }

        internal abstract void Draw(Graphics g, TreeNodeAdv node, Rectangle cell, Font font, Color foreColor);
    }

    public class NodeTextBox : NodeControl
    {
        public NodeTextBox()
        {
            TextAlign = HorizontalAlignment.Left;
            Trimming = StringTrimming.None;
        }

        public HorizontalAlignment TextAlign { get; set; }

        public StringTrimming Trimming { get; set; }

        internal override void Draw(Graphics g, TreeNodeAdv node, Rectangle cell, Font font, Color foreColor)
        {
            var text = Convert.ToString(GetValue(node));
            if (string.IsNullOrEmpty(text)) return;
            var r = new Rectangle(cell.X + LeftMargin, cell.Y, cell.Width - LeftMargin, cell.Height);
            if (r.Width <= 0) return;
            using (var sf = new StringFormat(StringFormatFlags.NoWrap))
            using (var brush = new SolidBrush(foreColor))
            {
                sf.Trimming = Trimming;
                sf.LineAlignment = StringAlignment.Center;
                sf.Alignment = TextAlign == HorizontalAlignment.Center ? StringAlignment.Center
                    : TextAlign == HorizontalAlignment.Right ? StringAlignment.Far : StringAlignment.Near;
                g.DrawString(text, font, brush, r, sf);
            }
        }
    }

    public class NodeIcon : NodeControl
    {
        internal override bool IsHit(TreeNodeAdv node)
        {
            return GetValue(node) is Image;
        }

        internal override void Draw(Graphics g, TreeNodeAdv node, Rectangle cell, Font font, Color foreColor)
        {
            var image = GetValue(node) as Image;
            if (image == null) return;
            int h = Math.Min(image.Height, cell.Height);
            int w = image.Height > 0 ? image.Width * h / image.Height : image.Width;
            g.DrawImage(image, new Rectangle(cell.X + LeftMargin, cell.Y + (cell.Height - h) / 2, w, h));
        }
    }
}
