using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Cpl_Net;

namespace SolriNia.Controls
{
    /// <summary>
    /// The build objects of the drawing as a tree: the projects (drawing objects of TYPE
    /// "PROJECT"), under each its lots and groups (its members that are build objects), under
    /// those theirs. The root stands for "no project". The choice lives in the settings:
    /// *BUILD* ACT (0: none, 1: a build object) and OBJ (that object).
    /// </summary>
    public class CplBuildTreeView : TreeView
    {
        /// <summary>
        /// The types of build objects.
        /// </summary>
        private static readonly string[] BuildTypes = { "PROJECT", "LOT", "GROUP" };

        private TreeNode m_root;

        public CplBuildTreeView()
        {
            HideSelection = false;
        }

        /// <summary>
        /// Rebuilds the tree from the drawing's build objects.
        /// </summary>
        public void reload()
        {
            BeginUpdate();
            Nodes.Clear();
            m_root = Nodes.Add(Main.getMsg("CYSATOR_BUILD_032", "Projekte"));

            List<Ename> projects = new List<Ename>();
            new CysatorDrawingObjects().SetDataIterationMethod("PROJECT",
                delegate(string name, string label, string type, string path, object data) {
                    Ename e = data as Ename;
                    if (e != null && string.Equals(type, "PROJECT", StringComparison.OrdinalIgnoreCase) && !projects.Contains(e))
                        projects.Add(e);
                });
            HashSet<Ename> seen = new HashSet<Ename>();
            foreach (Ename prj in projects)
                addNode(m_root, prj, seen);

            m_root.Expand();
            EndUpdate();
        }

        /// <summary>
        /// Writes the selected node to *BUILD* ACT and OBJ.
        /// </summary>
        public void action()
        {
            Ename e = SelectedNode != null ? SelectedNode.Tag as Ename : null;
            Main.cfgSet(new object[] { "*BUILD*", "ACT" }, e != null ? 1 : 0);
            Main.cfgSet(new object[] { "*BUILD*", "OBJ" }, e);
        }

        /// <summary>
        /// Selects the node of the stored *BUILD* OBJ; the root where ACT is 0 or the object is not in the tree.
        /// </summary>
        public void defaults()
        {
            int act = 0;
            Main.cfgGet(new object[] { "*BUILD*", "ACT" }, ref act);
            Ename e = null;
            Main.cfgGet(new object[] { "*BUILD*", "OBJ" }, ref e);

            TreeNode node = act != 0 && e != null ? findNode(Nodes, e) : null;
            SelectedNode = node ?? m_root;
            if (SelectedNode != null)
                SelectedNode.EnsureVisible();
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            // A dialog that only reads the choice (action) still shows the projects.
            if (!DesignMode && Nodes.Count == 0)
                reload();
        }

        /// <summary>
        /// The type of a build object ("PROJECT", "LOT", "GROUP"); "" for other objects.
        /// </summary>
        private static string buildType(Ename e)
        {
            string type = "";
            DtaFilePointer fp = DtaFilePointer.open(DtaType.kObject, DtaFilePointer.kRead, e, null);
            if (fp == null)
                return "";
            fp.lobjGet(new object[] { "", "TYPE" }, ref type);
            DtaFilePointer.close(ref fp);
            type = (type ?? "").ToUpper();
            return Array.IndexOf(BuildTypes, type) >= 0 ? type : "";
        }

        /// <summary>
        /// Adds the node of a build object, then those of its members that are build objects.
        /// </summary>
        private void addNode(TreeNode parent, Ename e, HashSet<Ename> seen)
        {
            if (!seen.Add(e))
                return;
            TreeNode node = parent.Nodes.Add(Main.lobjLabel(e, "-1"));
            node.Tag = e;
            Ename[] refs = new Ename[0];
            if (Main.buildObjRefs(e, ref refs))
                foreach (Ename r in refs)
                    if (buildType(r).Length > 0)
                        addNode(node, r, seen);
        }

        private static TreeNode findNode(TreeNodeCollection nodes, Ename e)
        {
            foreach (TreeNode n in nodes) {
                if (e.Equals(n.Tag))
                    return n;
                TreeNode c = findNode(n.Nodes, e);
                if (c != null)
                    return c;
            }
            return null;
        }
    }
}
