// Stands in for the Aga.Controls tree library (model side: Node, TreeModel, TreeNodeAdv, TreeColumn,
// TreeNodeAdvMouseEventArgs); written from the calls MibeNia/src/PnlDevice.cs makes.
using System.Collections.ObjectModel;
using System.Windows.Forms;
using Aga.Controls.Tree.NodeControls;

namespace Aga.Controls.Tree
{
    // A node of the model: its children and a free tag.
    public class Node
    {
        private readonly Collection<Node> nodes = new Collection<Node>();

        public Collection<Node> Nodes
        {
            get { return nodes; }
        }

        public object Tag { get; set; }
    }

    // The model a TreeViewAdv shows: the root-level nodes.
    public class TreeModel
    {
        private readonly Node root = new Node();

        public Collection<Node> Nodes
        {
            get { return root.Nodes; }
        }
    }

    // The view's row for a model node; Tag is the model Node.
    public class TreeNodeAdv
    {
        internal TreeNodeAdv(Node node)
        {
            Tag = node;
        }

        public object Tag { get; private set; }

        internal int Level { get; set; }
    }

    // A column of the view: header text, width and header alignment.
    public class TreeColumn
    {
        public TreeColumn()
        {
            Header = "";
            Width = 50;
            SortOrder = SortOrder.None;
            TextAlign = HorizontalAlignment.Left;
        }

        public string Header { get; set; }

        public SortOrder SortOrder { get; set; }

        public HorizontalAlignment TextAlign { get; set; }

        public string TooltipText { get; set; }

        public int Width { get; set; }
    }

    // Mouse event on a row: the row and the node control under the mouse (null when none).
    public class TreeNodeAdvMouseEventArgs : MouseEventArgs
    {
        public TreeNodeAdvMouseEventArgs(MouseEventArgs e, TreeNodeAdv node, NodeControl control)
            : base(e.Button, e.Clicks, e.X, e.Y, e.Delta)
        {
            Node = node;
            Control = control;
        }

        public TreeNodeAdv Node { get; private set; }

        public NodeControl Control { get; private set; }
    }
}
