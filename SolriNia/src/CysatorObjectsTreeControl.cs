/*
 * Shows the objects of a catalog, an object library or a drawing as a folder tree, with the
 * selected node's path and reference count in labels below it. The Load handler creates the three
 * data sources and calls CreateTree. Changing Filter, LibraryType, ObjectCategory or
 * ObjectCategoryElement to a new value rebuilds the tree. CreateTree gives a per-node callback to
 * the source that LibraryType picks. The callback places each node under the parent found by
 * walking its backslash path through node Names. Empty folders are then pruned and the folders
 * that were expanded before the rebuild are reopened, and selecting a node updates the labels and
 * raises NodeClick.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.IO;
using Microsoft.Win32;
using Cpl_Net;

namespace SolriNia
{
	#region Définition des controls

	/// <summary>
	/// Holds the TreeView and two labels placed under it. It is exposed to COM with an automatic
	/// dispatch interface, and a designer offers to dock it when it is dropped.
	/// </summary>
	[Docking(DockingBehavior.Ask)]
	[ComVisible(true)]
	[DefaultProperty("LibraryType")]
	[ClassInterface(ClassInterfaceType.AutoDispatch)]
	public class CysatorObjectsTreeControl : System.Windows.Forms.UserControl
	{
		#region Déclaration des variables

		/// <summary>
		/// Backing delegate for NodeClick, invoked with no arguments at the end of every tree
		/// selection.
		/// </summary>
		private CysatorNodeClickEventHandler ae;
		private TreeView treeView;
		private Label libObjectPath;
		// Define an ImageList to use with the TreeView.
		#pragma warning disable 414
		private ImageList treeImageList = null;
		#pragma warning restore 414
		private Label objReferencedByCount;

		/// <summary>
		/// Chooses which of the three sources CreateTree reads, and Drawing is used until it is set
		/// to something else.
		/// </summary>
		private CysatorObjectLibTypeEnum _libraryType = CysatorObjectLibTypeEnum.Drawing;
		private string        _objectCategory = string.Empty;
		private string        _objectCategoryElement = string.Empty;
		private bool          _filter = false;

		/// <summary>
		/// These three stay null until the Load handler runs with the control enabled and outside
		/// design mode.
		/// </summary>
		private CysatorObjectLibrary _objLibrary = null;
		private CysatorObjectCatalog _objCatalog = null;
		private CysatorDrawingObjects _objDrawing = null;
		/// <summary>
		/// Last node set by AfterSelect or SelectNodeByEname, and null after a search that found
		/// nothing.
		/// </summary>
		private CysatorTreeObject _selectedNode = null;

		private System.ComponentModel.IContainer components = null;

		#endregion

		#region Constructeur et initialisations

		public CysatorObjectsTreeControl()
			: base()
		{
			InitializeComponent();
		}

		#endregion

		#region Property et Event definitions

		/// <summary>
		/// Handlers receive no node, so they read SelectedNode to learn what was picked.
		/// </summary>
		public event CysatorNodeClickEventHandler NodeClick
		{
			add { ae += value; }
			remove { ae -= value; }
		}
 
		[Category("ATHENA")]
		public bool ShowReferenceCount
		{
			get
			{
				// Visibility maps straight onto the label, and its text is still updated while it
				// is hidden.
				return objReferencedByCount.Visible;
			}
			set
			{
				objReferencedByCount.Visible = value;
			}
		}

		[Category("ATHENA")]
		public bool ShowSelectedNodePath
		{
			get
			{
				return libObjectPath.Visible;
			}
			set
			{
				libObjectPath.Visible = value;
			}
		}

		/// <summary>
		/// In Drawing mode, true drops nodes that IsInXRefObjectsList reports, except under the
		/// HALF category.
		/// </summary>
		[Category("ATHENA")]
		public bool Filter
		{
			get
			{
				return _filter;
			}
			set
			{
				if (_filter == value)
					return;
				_filter = value;
				this.CreateTree();
			}
		}

		[Category("ATHENA")]
		public CysatorObjectLibTypeEnum LibraryType 
		{
			get
			{
				return _libraryType;
			}
			set
			{
				// Each setter rebuilds only when the value actually changes, and CreateTree itself
				// does nothing before the handle exists.
				if (_libraryType == value)
					return;
				_libraryType = value;
				this.CreateTree();
			}
		}

		/// <summary>
		/// Serves as the filter of the library and drawing sources, as the library id in object
		/// references, and as the category passed to each source's iteration.
		/// </summary>
		[Category("ATHENA")]
		public string ObjectCategory 
		{
			get
			{
				return _objectCategory;
			}
			set
			{
				if (_objectCategory == value)
					return;
				_objectCategory = value ;
				this.CreateTree();
			}
		}

		[Category("ATHENA")]
		public string ObjectCategoryElement
		{
			get
			{
				return _objectCategoryElement;
			}
			set
			{
				if (_objectCategoryElement == value)
					return;
				_objectCategoryElement = value;
				this.CreateTree();
			}
		}

		public CysatorTreeObject SelectedNode
		{
			get
			{
				return _selectedNode;
			}
		}

		#endregion

		#region Control's methods definitions

		/// <summary>
		/// Searches drawing nodes depth-first, and selecting the match fires AfterSelect, which
		/// updates the labels and raises NodeClick. When nothing matches, the tree keeps its
		/// selection but SelectedNode becomes null.
		/// </summary>
		public CysatorTreeObject SelectNodeByEname(Ename nodeObject)
		{
			if (nodeObject == null || treeView == null)
				return null;

			CysatorTreeObject nodeFound = FindByEname(nodeObject, treeView.Nodes);
			if (nodeFound != null)
				treeView.SelectedNode = nodeFound;

			_selectedNode = nodeFound;

			return nodeFound;
		}
		void CysatorObjectsTreeControl_Load(object sender, System.EventArgs e)
		{
			// Returning here leaves the sources null, so nothing may rely on them while the
			// control is disabled or in a designer.
			if (this.DesignMode || !this.Enabled) return;

			// Il faut attendre que le UserControl soit complètement initialisé
			// pour pouvoir charger les composants qui en dépendent
			_objLibrary = new CysatorObjectLibrary();
			_objCatalog = new CysatorObjectCatalog();
			_objDrawing = new CysatorDrawingObjects();

			// Configurer le tree.
			treeView.PathSeparator = "\\";
			treeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(treeView_AfterSelect); 
			// Keeps the selected node highlighted after focus leaves the tree.
			treeView.HideSelection = false;
			// Enable Treeview Sorting
			treeView.Sorted = true;
			// Specify that Tree is to use NodeSorter for sorting.
			treeView.TreeViewNodeSorter  =  new NodeSorter();

			// Créer l'arbre en allant chercher les données
			this.CreateTree();
		
		}

		/// <summary>
		/// Drops the last backslash segment, so "A\B\C" gives "A\B" and "C" gives an empty string.
		/// Null or empty input is returned unchanged.
		/// </summary>
		public static string GetParentNodePath(string childNodePath)
		{
			if (string.IsNullOrEmpty(childNodePath))
				return childNodePath;

			string[] pathElements = childNodePath.Split(new char[] { '\\' });
			if (pathElements.Length <= 0)
				return string.Empty;

			List<string> parentElements = new List<string>(pathElements);
			parentElements.RemoveAt(parentElements.Count - 1);

			return string.Join("\\", parentElements.ToArray());
		}

		/// <summary>
		/// Walks the path one segment at a time from the root, matching each segment against node
		/// Name keys with IndexOfKey. For "A\B" it finds A among the root nodes, then B among A's
		/// children, and returns B's children. It returns null for a null tree, an empty path or
		/// any segment with no match, and callers then fall back to the root collection.
		/// </summary>
		public static TreeNodeCollection GetParentNodeCollection(TreeView treeView, string parentPath)
		{
			if (treeView == null || string.IsNullOrEmpty(parentPath))
				return null;

			TreeNode parentNode = null;
			string[] pathElements = parentPath.Split(new char[] { '\\' });
			foreach (string pathElement in pathElements)
			{
				TreeNodeCollection nodes = (parentNode == null) ? treeView.Nodes : parentNode.Nodes;
				int index = nodes.IndexOfKey(pathElement);
				if (index < 0)
					return null;

				parentNode = nodes[index];
			}

			return (parentNode != null) ? parentNode.Nodes : null;
		}

		/// <summary>
		/// Sets the library filter to ObjectCategory before FileName is read, and returns an empty
		/// string while the library is still null.
		/// </summary>
		public string GetLibraryFileName()
		{
			if (_objLibrary == null)
				return string.Empty;

			_objLibrary.CurrentFilter = ObjectCategory;
			return _objLibrary.FileName;
		}

		/// <summary>
		/// The order of steps matters here. Expanded paths are captured before Clear, empty folders
		/// are pruned after filling, and expansion is restored last so it only touches the nodes
		/// that survived.
		/// </summary>
		public void CreateTree()
		{
			if (!this.IsHandleCreated || !this.Enabled || this.DesignMode)
				return;

			// The library and drawing callbacks compare upper-cased node types against these
			// filters.
			_objLibrary.CurrentFilter = ObjectCategory;
			_objDrawing.CurrentFilter = ObjectCategory;
			libObjectPath.Text = string.Empty;
			objReferencedByCount.Text = string.Empty;

			// Sauvegarde l'état expansé des folders avant de détruire le tree
			List<string> expandedTreeStatus = this.GetExpandedTreeStatus(treeView.Nodes);

			// The saved paths are strings, so they outlive the cleared nodes and match the rebuilt
			// ones by path.
			treeView.Nodes.Clear();

			switch (LibraryType)
			{
				case CysatorObjectLibTypeEnum.Catalog:
					// Runs once per item. A parent has to be added before its children, otherwise
					// GetParentNodeCollection misses it and the child lands at the root.
					_objCatalog.SetDataIterationMethod(this.ObjectCategory, delegate (string nodeText, string nodeLabel, string nodeType, string nodePath, Object customData)
					{
						// Ajoute tous les items de la livrairie dans l'arbre

						// Calcule du path du node (élimine le dernier élément du nodePath)
						// C:\\OP -> C:
						// C -> 
						TreeNodeCollection parentTreeNodeCollection = GetParentNodeCollection(treeView, GetParentNodePath(nodePath));

						if (parentTreeNodeCollection == null)
							// aucun path. C'est le root node!
							parentTreeNodeCollection = treeView.Nodes;

						CysatorCatalogTreeObject newNode = new CysatorCatalogTreeObject(nodeText, nodeLabel, nodeType);

						parentTreeNodeCollection.Add(newNode);

						// Image 0 is keyed AI_Folder.ico. Objects get 2 when the catalog lists
						// their reference as referenced, and 1 otherwise.
						if (nodeType.ToUpper() == "FOLDER")
						{
							// folder
							newNode.ImageIndex = 0;
						}
						else
						{
				
							// object
							string objRef = GetObjectReference(newNode);
							if (_objCatalog.IsInRefObjectsList(objRef)) 
							{
								string[] referencedBy = new string[0];
								// Reads the referencing entries for this reference from
								// configuration and keeps them on the node for the count label.
								Main.cfgGet(new Object[]{ "*ATE_XREF*", objRef }, ref referencedBy);
								newNode.ReferencedBy.AddRange(referencedBy);
								newNode.ImageIndex = 2;
							}
							else
								newNode.ImageIndex = 1;
						}

						// Using the same index keeps the icon unchanged when the node is selected.
						newNode.SelectedImageIndex = newNode.ImageIndex;
					});
					break;

				case CysatorObjectLibTypeEnum.ObjectLibrary:
					_objLibrary.SetDataIterationMethod(this.ObjectCategory, delegate (string nodeText, string nodeLabel, string nodeType, string nodePath, Object customData)
					{
						// Ajoute tous les items de la livrairie dans l'arbre
						TreeNodeCollection parentTreeNodeCollection = GetParentNodeCollection(treeView, GetParentNodePath(nodePath));
						if (parentTreeNodeCollection == null)
							parentTreeNodeCollection = treeView.Nodes;

						CysatorLibTreeObject newNode = new CysatorLibTreeObject(nodeText, nodeLabel, nodeType);
						parentTreeNodeCollection.Add(newNode);

						// Nodes whose type is empty, or is neither FOLDER nor the current filter,
						// get no explicit image. RemoveEmptyFolders keeps them because it only
						// removes FOLDER nodes.
						if (!string.IsNullOrEmpty(nodeType) && nodeType.ToUpper() == "FOLDER")
						{
							// folder
							newNode.ImageIndex = 0;
						}
						else if (!string.IsNullOrEmpty(nodeType) && (string.IsNullOrEmpty(_objLibrary.CurrentFilter) || nodeType.ToUpper() == _objLibrary.CurrentFilter))
						{
							// object
							string objRef = GetObjectReference(newNode);
							if (_objLibrary.IsInRefObjectsList(objRef))
							{
								// Here the referencing entries come from the library itself rather
								// than from configuration.
								newNode.ReferencedBy.AddRange(_objLibrary.GetReferencedBy(objRef));
								newNode.ImageIndex = 2;
							}
							else
								newNode.ImageIndex = 1;
						}

						newNode.SelectedImageIndex = newNode.ImageIndex;
					});
					break;

				case CysatorObjectLibTypeEnum.Drawing:
					string filterObjType = string.Empty;
					// Read once per rebuild, before iteration starts, and used only for HALF
					// objects below.
					Main.cfgGet(new Object[]{ "*OBJ_LIB*", this.ObjectCategory, "FILTER" }, ref filterObjType);
					_objDrawing.SetDataIterationMethod(this.ObjectCategory, delegate (string nodeText, string nodeLabel, string nodeType, string nodePath, Object customData)
					{
						// Ajoute tous les items de la livrairie dans l'arbre
						TreeNodeCollection parentTreeNodeCollection = GetParentNodeCollection(treeView, GetParentNodePath(nodePath));
						if (parentTreeNodeCollection == null)
							parentTreeNodeCollection = treeView.Nodes;

						// customData carries the drawing entity. Unlike the other branches, the
						// node is added only at the end of the callback, so any early return drops
						// it.
						CysatorDrwLibTreeObject newNode = new CysatorDrwLibTreeObject(nodeText, nodeLabel, nodeType, customData as Ename);

						// This comparison is case-sensitive, unlike the folder tests in the other
						// two branches.
						if (nodeType == "FOLDER")
						{
							// folder
							newNode.ImageIndex = 0;
						}
						else if (!string.IsNullOrEmpty(nodeType) && (string.IsNullOrEmpty(_objDrawing.CurrentFilter) || nodeType.ToUpper() == _objDrawing.CurrentFilter))
						{
							// This one result decides both the XREF filtering and the icon, which
							// is image 2 (AI_ObjectRef.ico) when listed and 3 (AI_ObjectInDrw.ico)
							// otherwise.
							bool isXRef = _objDrawing.IsInXRefObjectsList(this.ObjectCategory, customData as Ename);

							switch (ObjectCategory)
							{
								case "HALF":
									// The node is dropped only if the data file opens, its
									// GEN/TYPE value reads, and a non-empty filter differs from it
									// ignoring case. In every other case the node stays, and
									// Filter is not applied in this category.
									using (DtaFilePointer halfPointer = DtaFilePointer.open(DtaType.DTA_HALF, DtaFilePointer.kRead, customData as Ename, null))
									if (halfPointer != null)
									{
										string halfType = string.Empty;
										if (halfPointer.get(NetBase.CFG.Path("GEN", "TYPE"), ref halfType))
										{
											if (!string.IsNullOrEmpty(filterObjType))
											{
												if (halfType.ToUpper() != filterObjType.ToUpper())
													// L'objet ne correspond pas au type désiré
													return;
											}
										}
									}
									break;

								default:
									if (this.Filter && isXRef)
										// C'est un XREF et on les ignore
										return;
									break;
							}

							// object
							if (isXRef)
								newNode.ImageIndex = 2;
							else
								newNode.ImageIndex = 3;
						}

						newNode.SelectedImageIndex = newNode.ImageIndex;
						parentTreeNodeCollection.Add(newNode);						
					});
					break;
			}

			// Supprime les foldesr vides
			this.RemoveEmptyFolders(treeView.Nodes);

			// Remet l'état expansé des folders après avoir re créer l'arbre
			this.SetExpandedTreeStatus(treeView.Nodes, expandedTreeStatus);
		}

		/// <summary>
		/// Places nodes typed exactly FOLDER before all other nodes and orders the other nodes by
		/// Text with culture-sensitive CompareTo. Two folders compare equal.
		/// </summary>
		public class NodeSorter : System.Collections.IComparer
		{
			public int Compare(Object thisObj, Object otherObj)
			{
				CysatorTreeObject thisNode = thisObj as CysatorTreeObject;
				CysatorTreeObject otherNode = otherObj as CysatorTreeObject;

				if (thisNode.Type == "FOLDER" && otherNode.Type == "FOLDER")
					return 0; // Same

				if (thisNode.Type == "FOLDER")
					return -1; // This node should be before

				if (otherNode.Type == "FOLDER")
					return 1; // This node should be after

				// Compare les node si both sont des objets
				return (thisNode.Text.CompareTo(otherNode.Text));
			}
		}

		/// <summary>
		/// Runs for user clicks and for programmatic selection. A node that is not a
		/// CysatorTreeObject sets the path label to ":" and leaves the count label as it was.
		/// </summary>
		private void treeView_AfterSelect(object sender, TreeViewEventArgs e)
		{
			_selectedNode = e.Node as CysatorTreeObject;

			if (_selectedNode != null)
			{
				string[] path = this.GetFolderPath(_selectedNode);
				libObjectPath.Text = Main.libFolderPath(path);

				if (_selectedNode.ReferencedBy.Count > 0)
				{
					// For example, a node with three referencing entries shows "3 Referenz(en)"
					// unless the message table supplies other text.
					objReferencedByCount.Text = _selectedNode.ReferencedBy.Count.ToString() + " "+ Main.getMsg("CPL_LIB_023", "Referenz(en)");
				}
				else
					objReferencedByCount.Text = String.Empty;
			}
			else
				libObjectPath.Text = ":";

			if (ae != null)
				ae();
		}

		/// <summary>
		/// Collects the libFolderPath string of every expanded node at any depth, recursing into
		/// each node that has children whether or not it is expanded. Walking backwards only
		/// changes the list order, which does not matter because the restore step looks paths up
		/// with Contains.
		/// </summary>
		private List<string> GetExpandedTreeStatus(TreeNodeCollection rootNodeCollection)
		{
			List<string> expandedStatus = new List<string>();

			if (rootNodeCollection == null || rootNodeCollection.Count < 0)
				return expandedStatus;

			for (int i = rootNodeCollection.Count-1; i >= 0; --i)
			{
				CysatorTreeObject childNode = rootNodeCollection[i] as CysatorTreeObject;
				if (childNode == null)
					continue;

				if (childNode.IsExpanded)
				{
					string[] path = GetFolderPath(childNode);
					expandedStatus.Add(Main.libFolderPath(path));
				}

				if (childNode.Nodes.Count>0) // Iterate using recursion.
				{
					List<string> childTreeStatus = GetExpandedTreeStatus(childNode.Nodes);
					expandedStatus.AddRange(childTreeStatus);
				}
			}

			return expandedStatus;
		}

		/// <summary>
		/// Expands each node whose path was saved and collapses the rest along with their
		/// descendants, recursing depth-first. An empty list returns false without touching any
		/// node, so a freshly built tree stays collapsed.
		/// </summary>
		private bool SetExpandedTreeStatus(TreeNodeCollection rootNodeCollection, List<string> treeStatus)
		{
			if (treeStatus == null || treeStatus.Count <= 0)
				return false;

			if (rootNodeCollection == null || rootNodeCollection.Count < 0)
				return false;

			for (int i = rootNodeCollection.Count-1; i >= 0; --i)
			{
				CysatorTreeObject childNode = rootNodeCollection[i] as CysatorTreeObject;
				if (childNode != null)
				{
					string[] path = GetFolderPath(childNode);
					string nodePath = Main.libFolderPath(path);
					if (treeStatus.Contains(nodePath))
						childNode.Expand();
					else
						childNode.Collapse(true);

					if (childNode.Nodes.Count > 0) // Iterate using recursion.
					{
						this.SetExpandedTreeStatus(childNode.Nodes, treeStatus);
					}
				}
			}

			return true;
		}

		/// <summary>
		/// Works post-order, cleaning children first, so a folder that holds only empty folders
		/// becomes empty and is removed too. For A\B with B empty, B is removed, then A has no
		/// children and is removed. Walking indexes backwards stops removals from shifting nodes
		/// not yet visited.
		/// </summary>
		private void RemoveEmptyFolders(TreeNodeCollection rootNodeToClean)
		{
			if (rootNodeToClean == null || rootNodeToClean.Count < 0)
				return;

			for (int i = rootNodeToClean.Count-1; i >= 0; --i)
			{
				CysatorTreeObject childNode = rootNodeToClean[i] as CysatorTreeObject;
				if (childNode == null)
					continue;

				if (childNode.Type == "FOLDER")
				{
					RemoveEmptyFolders(childNode.Nodes);
					if (childNode.Nodes.Count <= 0)
						rootNodeToClean.Remove(childNode);
				}
				else
				{
					// C'est un objet de la famille... On ne delete pas
				}
			}
		}

		/// <summary>
		/// Builds the names root-first by recursing up through Parent, so node C under A\B gives
		/// {A, B, C}. It uses Name, the key given at construction, not the displayed label.
		/// </summary>
		public string[] GetFolderPath(CysatorTreeObject treeObj)
		{
			if (treeObj == null || treeObj.Parent == null)
				return new string[] { treeObj.Name };

			List<string> folderPath = new List<string> (GetFolderPath(treeObj.Parent as CysatorTreeObject));
			folderPath.Add(treeObj.Name);

			return folderPath.ToArray();
		}

		/// <summary>
		/// Searches depth-first and returns the first match. It only descends through drawing
		/// nodes, so catalog or library nodes and their subtrees are never searched.
		/// </summary>
		public static CysatorTreeObject FindByEname(Ename enameObj, TreeNodeCollection nodes)
		{
			if (enameObj == null || nodes == null || nodes.Count == 0)
				return null;

			for (int i = 0; i < nodes.Count; i++)
			{
				CysatorDrwLibTreeObject currLibNode = nodes[i] as CysatorDrwLibTreeObject;
				if (currLibNode == null)
					continue;

				if (enameObj.Equals(currLibNode.GetEname()))
					return currLibNode;

				CysatorTreeObject foundNode = FindByEname(enameObj, currLibNode.Nodes);
				if (foundNode != null)
					return foundNode;
			}

			return null;
		}

		/// <summary>
		/// Builds a lookup reference from a library id and the node's folder path, where the id
		/// falls back to the node's own Type when ObjectCategory is empty. The exact runtime type
		/// picks the format, so drawing nodes and any subclass get an empty string.
		/// </summary>
		private string GetObjectReference(CysatorTreeObject treeNode)
		{
			if (treeNode == null)
				return null;

			string libId = ObjectCategory;
			if (string.IsNullOrEmpty(ObjectCategory))
				libId = treeNode.Type;

			string[] folders = GetFolderPath(treeNode);

			if (treeNode.GetType() == typeof(CysatorCatalogTreeObject))
				// CATALOG
				return Main.ateRef(libId, folders);
			else if (treeNode.GetType() == typeof(CysatorLibTreeObject))
				// LIBRARY
				return Main.libRef(libId, folders);
			else
				return string.Empty;
		}

		/// <summary>
		/// The container owns the image list, so disposing it releases that as well, and
		/// base.Dispose disposes the child controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The image keys set here fix the meaning of indexes 0 to 3 used in CreateTree. Only Load
		/// is wired here, because AfterSelect is attached in the Load handler.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SolriNia.CysatorObjectsTreeControl));
			this.treeView = new System.Windows.Forms.TreeView();
			this.treeImageList = new System.Windows.Forms.ImageList(this.components);
			this.libObjectPath = new System.Windows.Forms.Label();
			this.objReferencedByCount = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// treeView
			// 
			this.treeView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.treeView.ImageIndex = 0;
			this.treeView.ImageList = this.treeImageList;
			this.treeView.Location = new System.Drawing.Point(0, 3);
			this.treeView.Name = "treeView";
			this.treeView.SelectedImageIndex = 0;
			this.treeView.Size = new System.Drawing.Size(411, 481);
			this.treeView.TabIndex = 1;
			// 
			// treeImageList
			// 
			this.treeImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("treeImageList.ImageStream")));
			this.treeImageList.TransparentColor = System.Drawing.Color.Transparent;
			this.treeImageList.Images.SetKeyName(0, "AI_Folder.ico");
			this.treeImageList.Images.SetKeyName(1, "AI_Object.ico");
			this.treeImageList.Images.SetKeyName(2, "AI_ObjectRef.ico");
			this.treeImageList.Images.SetKeyName(3, "AI_ObjectInDrw.ico");
			// 
			// libObjectPath
			// 
			this.libObjectPath.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.libObjectPath.AutoSize = true;
			this.libObjectPath.Location = new System.Drawing.Point(3, 487);
			this.libObjectPath.Name = "libObjectPath";
			this.libObjectPath.Size = new System.Drawing.Size(49, 17);
			this.libObjectPath.TabIndex = 2;
			this.libObjectPath.Text = "Path...";
			// 
			// objReferencedByCount
			// 
			this.objReferencedByCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.objReferencedByCount.AutoSize = true;
			this.objReferencedByCount.Location = new System.Drawing.Point(3, 505);
			this.objReferencedByCount.Name = "objReferencedByCount";
			this.objReferencedByCount.Size = new System.Drawing.Size(125, 17);
			this.objReferencedByCount.TabIndex = 3;
			this.objReferencedByCount.Text = "Reference count...";
			// 
			// CysatorObjectsTreeControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.objReferencedByCount);
			this.Controls.Add(this.libObjectPath);
			this.Controls.Add(this.treeView);
			this.Name = "CysatorObjectsTreeControl";
			this.Size = new System.Drawing.Size(414, 526);
			this.Load += new System.EventHandler(this.CysatorObjectsTreeControl_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// Follows the same steps as the catalog callback in CreateTree: find the parent by path,
		/// add a catalog node, then pick image 0, 1 or 2.
		/// </summary>
		private void AddObject(string nodeText, string nodeLabel, string nodeType, string nodePath, Object customData)
		{
			// Ajoute tous les items de la livrairie dans l'arbre

			// Calcule du path du node (élimine le dernier élément du nodePath)
			// C:\\OP -> C:
			// C -> 
			TreeNodeCollection parentTreeNodeCollection = GetParentNodeCollection(treeView, GetParentNodePath(nodePath));

			if (parentTreeNodeCollection == null)
				// aucun path. C'est le root node!
				parentTreeNodeCollection = treeView.Nodes;

			CysatorCatalogTreeObject newNode = new CysatorCatalogTreeObject(nodeText, nodeLabel, nodeType);

			parentTreeNodeCollection.Add(newNode);

			if (nodeType.ToUpper() == "FOLDER")
			{
				// folder
				newNode.ImageIndex = 0;
			}
			else
			{
				
				// object
				string objRef = GetObjectReference(newNode);
				if (_objCatalog.IsInRefObjectsList(objRef)) 
				{
					string[] referencedBy = new string[0];
					Main.cfgGet(new Object[]{ "*ATE_XREF*", objRef }, ref referencedBy);
					newNode.ReferencedBy.AddRange(referencedBy);
					newNode.ImageIndex = 2;
				}
				else
					newNode.ImageIndex = 1;
			}

			newNode.SelectedImageIndex = newNode.ImageIndex;

		}

		/// <summary>
		/// Follows the same steps as the library callback in CreateTree, including leaving types
		/// that do not match the filter without an explicit image.
		/// </summary>
		private void AddLibObject(string nodeText, string nodeLabel, string nodeType, string nodePath, Object customData)
		{
			// Ajoute tous les items de la livrairie dans l'arbre
			TreeNodeCollection parentTreeNodeCollection = GetParentNodeCollection(treeView, GetParentNodePath(nodePath));
			if (parentTreeNodeCollection == null)
				parentTreeNodeCollection = treeView.Nodes;

			CysatorLibTreeObject newNode = new CysatorLibTreeObject(nodeText, nodeLabel, nodeType);
			parentTreeNodeCollection.Add(newNode);

			if (!string.IsNullOrEmpty(nodeType) && nodeType.ToUpper() == "FOLDER")
			{
				// folder
				newNode.ImageIndex = 0;
			}
			else if (!string.IsNullOrEmpty(nodeType) && (string.IsNullOrEmpty(_objLibrary.CurrentFilter) || nodeType.ToUpper() == _objLibrary.CurrentFilter))
			{
				// object
				string objRef = GetObjectReference(newNode);
				if (_objLibrary.IsInRefObjectsList(objRef))
				{
					newNode.ReferencedBy.AddRange(_objLibrary.GetReferencedBy(objRef));
					newNode.ImageIndex = 2;
				}
				else
					newNode.ImageIndex = 1;
			}

			newNode.SelectedImageIndex = newNode.ImageIndex;
		}

		#endregion
	}


	/// <summary>
	/// Base node type. Name is the path key used by IndexOfKey and GetFolderPath, Text is the label
	/// that is shown and sorted, and Type drives the folder handling.
	/// </summary>
	public abstract class CysatorTreeObject : System.Windows.Forms.TreeNode
	{
		private String        _type = String.Empty;
		private List<string>  _referencedBy = new List<string>();

		public CysatorTreeObject(String objectName, String objLabel, String objectType)
			: base(objectName)
		{
			this.ReferencedBy = new List<string>();
			this.Name = objectName;
			// Overwrites the text that the base constructor set from objectName, so the tree shows
			// the label instead.
			this.Text = objLabel;
			this.Type = objectType;
		}

		public String Type
		{
			get
			{
				return _type;
			}
			set
			{
				_type = value;
			}
		}

		/// <summary>
		/// Its Count drives the reference label after a selection.
		/// </summary>
		public List<string> ReferencedBy
		{
			get
			{
				return _referencedBy;
			}
			set
			{
				_referencedBy = value;
			}
		}
	}
		
	/// <summary>
	/// Distinguished only by its type, which makes GetObjectReference build a catalog reference for
	/// it.
	/// </summary>
	public class CysatorCatalogTreeObject : CysatorTreeObject
	{
		public CysatorCatalogTreeObject(String objectName, String objLabel, String objectType)
			: base(objectName, objLabel, objectType)
		{
		}
	}

	/// <summary>
	/// Distinguished only by its type, which makes GetObjectReference build a library reference for
	/// it.
	/// </summary>
	public class CysatorLibTreeObject : CysatorTreeObject
	{
		public CysatorLibTreeObject(String objectName, String objLabel, String objectType)
			: base(objectName, objLabel, objectType)
		{
		}
	}

	/// <summary>
	/// Carries the drawing entity that FindByEname compares with Equals.
	/// </summary>
	public class CysatorDrwLibTreeObject : CysatorTreeObject
	{
		private Ename _objEname = null;

		public CysatorDrwLibTreeObject(String objectName, String objLabel, String objectType, Ename objEname)
			: base(objectName, objLabel, objectType)
		{
			_objEname = objEname;
		}

		public Ename GetEname()
		{
			return _objEname;
		}
	}

	#endregion
}
