/*
 * Adds a folder and a bar inside it to the drawing's CPL_OBJ dictionary. It then shows an objects
 * tree set to the drawing library and the BAR category, and checks that the bar is listed under
 * its folder's node.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Cpl_Net;
using SolriNia;
using Xunit;

namespace Cysator.Tests
{
    /// <summary>The objects tree as the restore dialog shows it: the drawing's objects, in their folders.</summary>
    public class ObjectsTreeTests
    {
        [Fact]
        public void DrawingTreeHoldsTheObjectsInTheirFolders()
        {
            string tag = Guid.NewGuid().ToString("N").Substring(0, 6);
            // The folder is created first, so that the bar's path below can run through it.
            Main.dictObj(new[] { "CPL_OBJ", "FOLDER:F" + tag });
            Main.dictObj(new[] { "CPL_OBJ", "FOLDER:F" + tag, "BAR:B" + tag });

            CysatorObjectsTreeControl tree = new CysatorObjectsTreeControl { LibraryType = CysatorObjectLibTypeEnum.Drawing, ObjectCategory = "BAR", Dock = DockStyle.Fill };
            using (Form host = new Form()) {
                host.Controls.Add(tree);
                // Closing the host as soon as it is shown lets ShowDialog return after the tree
                // control has been created and filled.
                host.Shown += (s, e) => host.Close();
                host.ShowDialog();

                // Finds the first TreeView that is either a direct child of the control or one
                // level deeper.
                TreeView view = tree.Controls.OfType<TreeView>().Concat(tree.Controls.Cast<Control>().SelectMany(c => c.Controls.OfType<TreeView>())).First();
                TreeNode folder = view.Nodes.Cast<TreeNode>().Single(n => n.Text.Contains("F" + tag));
                Assert.Contains(folder.Nodes.Cast<TreeNode>(), n => n.Text.Contains("B" + tag));
            }
        }
    }
}
