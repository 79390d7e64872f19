/*
 * Builds a tree view from a configuration hierarchy read through Cpl_Net.Main, and maps each node
 * to its configuration path in both directions. createTree fills the tree and both dictionaries.
 * The lookup methods then translate between nodes and paths, so they find nothing until createTree
 * has run.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.IO;

namespace SolriNia.Controls
{
    public class CFGTreeControl : TreeView
    {
        /// <summary>
        /// Maps each node, by reference, to its path; the inverse map below must hold the same
        /// pairs.
        /// </summary>
        private Dictionary<TreeNode, string[]> _mapTreeNodeCfgPath = new Dictionary<TreeNode, string[]>();
        /// <summary>
        /// Keyed by the path's elements, so an equal path built elsewhere finds its node.
        /// </summary>
        private Dictionary<string[], TreeNode> _mapInvCfgPathTreeNode = new Dictionary<string[], TreeNode>(new CfgPathComparer());

        private System.ComponentModel.IContainer components = null;

        public CFGTreeControl() {
            InitializeComponent();
        }

        /// <summary>
        /// Recurses depth-first. A child named by cfgDir gets a node under parentNode and is walked
        /// in turn only if it has both a TYPE and a LABEL entry and its type is CATEGORY or GROUP.
        /// Any other child is skipped along with its subtree. The result is false in every case.
        /// </summary>
        public bool createTree(TreeNode parentNode, object[] cfgPath) {
            object[] cfgDir = new object[]{};
            if(cfgPath != null && Cpl_Net.Main.cfgDir(cfgPath, ref cfgDir) && cfgDir != null){
                foreach(string name in cfgDir){
                    if(String.IsNullOrEmpty(name))
                        continue;
                    object[] current = NetBase.CFG.Path(cfgPath, name);
                    string type = "";
                    if(Cpl_Net.Main.cfgGet(NetBase.CFG.Path(current, "", "TYPE"), ref type)){
                        string label = "";
                        if(Cpl_Net.Main.cfgGet(NetBase.CFG.Path(current, "", "LABEL"), ref label)){
                            // Entries of another type get no node; their siblings still do.
                            if(type != "CATEGORY" && type != "GROUP")
                                continue;
                            string itemLabel = Cpl_Net.Main.getMsg(label, label);
                            TreeNode newNode = parentNode.Nodes.Add(itemLabel);
                            // The cast works only if the array really is a string[]. Add throws
                            // ArgumentException when a node or path is already mapped, so running
                            // createTree twice over the same paths fails.
                            _mapTreeNodeCfgPath.Add(newNode, (string[])(object)current);
                            _mapInvCfgPathTreeNode.Add((string[])(object)current, newNode);
                            createTree(newNode, current);
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// True for a mapped node with no child nodes; a path with no node gives false.
        /// </summary>
        public bool treeNodeIsObj(string[] path){
            TreeNode node = getTreeNode(path);
            if(node != null)
                return node.Nodes.Count == 0;
            return false;
        }
        /// <summary>
        /// Selects the node mapped to path and leaves the selection as it is when there is none; it
        /// returns false in every case.
        /// </summary>
        public bool setTreeNode(string[] path){
            if(_mapInvCfgPathTreeNode.ContainsKey(path))
                this.SelectedNode = _mapInvCfgPathTreeNode[path];
            return false;
        }
        public TreeNode getTreeNode(string[] path){
            if(_mapInvCfgPathTreeNode.ContainsKey(path))
                return _mapInvCfgPathTreeNode[path];
            return null;
        }
        public string[] getPath(TreeNode selectedNode){
            if(_mapTreeNodeCfgPath.ContainsKey(selectedNode))
                return _mapTreeNodeCfgPath[selectedNode];
            // An unmapped node gives an empty path rather than null.
            return new string[0];
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// HideSelection false keeps the selected node highlighted when the tree loses focus.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.HideSelection = false;
            this.LineColor = System.Drawing.Color.Black;
            this.ResumeLayout(false);

        }
    }
}
