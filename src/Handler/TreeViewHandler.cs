namespace TelreNor.Handler
{
	using System;
	using System.Collections.Generic;
	using System.Drawing;
	using System.Xml;
	using System.Windows.Forms;
	using TelreNor.Classes;
	using TelreNor.Composers;
	using TelreNor.Creators;
	using TelreNor.Helper;
	using TelreNor.Panels;
    using TelreNor.Properties;

    /// <summary>
    /// Class to handle the TreeView.
    /// </summary>
	public class TreeViewHandler
	{
		/// <summary>
		/// Comparer for comparing contracts for tree.
		/// </summary>
		public class MyTwoLevelDesignComparator : IComparer<XmlNode>
		{
			#region Public methods

			public int Compare(XmlNode n1, XmlNode n2)
			{
				//Per Definition kann nur "Verträge" sortiert werden! Nie Personen!
				MyEnums.EnumItemType itemType1 = (MyEnums.EnumItemType)int.Parse(n1.Attributes["itemtype"].Value);
				MyEnums.EnumItemType itemType2 = (MyEnums.EnumItemType)int.Parse(n2.Attributes["itemtype"].Value);

				// Sort first by the position of each item's category, then by the "pos" attribute
				// within that category. Both nodes must carry numeric "itemtype" and "pos"
				// attributes or int.Parse throws; as the comment says, only contract nodes are
				// meant to be compared.
				int i = _chlp.getCategoryPosition(_chlp.getCategory4Item(itemType1)).CompareTo(
					_chlp.getCategoryPosition(_chlp.getCategory4Item(itemType2)));

				if (i != 0)
				{
					//Vergleich der Positionen der Kategorien...
					return i;
				}
				else
				{
					//Vergleich der Positionen innerhalb der Kategorien...
					return int.Parse(n1.Attributes["pos"].InnerText).CompareTo(int.Parse(n2.Attributes["pos"].InnerText));
				}
			}

			#endregion

			private CategoryHelper _chlp = new CategoryHelper();
		}
		//#####################################################################
		#region Public methods

		/// <summary>
		/// Suspend layout.
		/// </summary>
		public void SuspendLayout()
		{
			_tree.SuspendLayout();
		}

		/// <summary>
		/// Resume layout.
		/// </summary>
		public void ResumeLayout()
		{
			// Every node is expanded before layout resumes, so any collapsed state is lost after a
			// bulk update.
			_tree.ExpandAll();
			_tree.ResumeLayout();
		}

		/// <summary>
		/// Add contract person to tree.
		/// </summary>
		/// <param name="xNode">XML node contains information stored in database.</param>
		/// <param name="databaseId">Database ID for identifying this contract person in database.</param>
		/// <param name="selected">Select after adding in tree.</param>
		public MyTreeNode addPerson(XmlNode xNode, string databaseId, bool selected = false)
		{
			MyTreeNode tn = createNode(MyEnums.EnumItemType.ePerson);
			tn.Text = createPersonText(xNode);
			tn.DatabaseId = databaseId;
			tn.XmlNode = xNode;

			// Persons are added at root level; the rest of this class treats Nodes[0] as the one
			// person and expects it to exist before contracts or categories are added.
			_tree.Nodes.Add(tn);

			if (selected)
			{
				_tree.SelectedNode = tn;
			}

			return tn;
		}

		/// <summary>
		/// Add contract to tree.
        /// <para/>
        /// Contract can be put into certain category in tree view.
		/// </summary>
		/// <param name="itemType">Contract type.</param>
		/// <param name="xNode">XML node contains information stored in database.</param>
		/// <param name="selected">Select after adding in tree.</param>
        /// <param name="nodeCategory">Category node to put this contract in.</param>
		public MyTreeNode addVertrag(MyEnums.EnumItemType itemType, XmlNode xNode, bool selected = false, MyTreeNode nodeCategory = null)
		{
			MyTreeNode tn = createNode(itemType);
			tn.Text = createVertragText(xNode, itemType).ToString().Trim();
			tn.XmlNode = xNode;

			if (xNode != null)
			{
				// A contract with XML must carry an "id" attribute, or this throws. Without XML
				// the node has no database id and keeps its normal image.
				tn.DatabaseId = xNode.Attributes["id"].Value;
				setCrossedOutOrNot(tn);
			}

			if (nodeCategory == null)
			{
				// Without a category the contract goes directly under the person, as in the
				// two-level layout.
				_tree.Nodes[0].Nodes.Add(tn);
			}
			else
			{
				nodeCategory.Nodes.Add(tn);
			}

			if (selected)
			{
				_tree.SelectedNode = tn;
			}

			return tn;
		}

		/// <summary>
		/// Add category to tree.
		/// </summary>
		/// <param name="categoryType">Category type.</param>
        /// <param name="pos">Position in tree top node (int.MinValue for adding at end of list).</param>
		public MyTreeNode addCategory(MyEnums.EnumCategoryType categoryType, int pos)
		{
			MyTreeNode tn = new MyTreeNode();
			// The image key is the category name plus "_substract", matching a key built in
			// createImageList.
			tn.ImageKey = categoryType + SUFFIX_SUBSTRACT;
			tn.SelectedImageKey = tn.ImageKey;
			tn.ItemType = MyEnums.EnumItemType.eNone;
			tn.isCategoryNode = true;
			tn.CategoryType = categoryType;

			tn.Text = MyGlobal.config.getOwnNameForCategoryOrDefault(categoryType);

			if (pos == int.MinValue)
			{
				_tree.Nodes[0].Nodes.Add(tn);
			}
			else
			{
				// Insert throws if pos is negative (other than int.MinValue) or greater than the
				// current child count.
				_tree.Nodes[0].Nodes.Insert(pos, tn);
			}

			return tn;
		}

		/// <summary>
		/// Clear tree.
		/// </summary>
		public void clear()
		{
			if (_tree.Nodes.Count > 0)
			{
				//Vorher muß die Ressource des UserControl "UcPanelBase" bei jedem Knoten freigegeben werden...
				var tnc = collectVertraege();
				// Controls attached to nodes are disposed before Nodes.Clear, because clearing the
				// tree would not release them. Contracts, then categories, then the person are
				// handled.
				foreach (var tn in tnc)
				{
					if (tn.Uc != null)
					{
						tn.Uc.Dispose();
						tn.Uc = null;
					}
				}

				//Kategorien durchsuchen...
				if (_tree.Nodes[0].Nodes.Count > 0)
				{
					foreach (MyTreeNode mtn in _tree.Nodes[0].Nodes)
					{
						if (mtn.Uc != null)
						{
							mtn.Uc.Dispose();
							mtn.Uc = null;
						}
					}
				}

				//Person selber auch noch darauf überprüfen, ob sie es besitzt...
				var tnode = _tree.Nodes[0] as MyTreeNode;
				if (tnode.Uc != null)
				{
					tnode.Uc.Dispose();
					tnode.Uc = null;
				}
			}

			_tree.Nodes.Clear();
		}

		/// <summary>
		/// Select person in TreeView.
		/// </summary>
		public void selectPerson()
		{
			_tree.SelectedNode = _tree.Nodes[0];
		}

		/// <summary>
		/// Select contract in TreeView.
		/// </summary>
		/// <param name="id">Guid of contract.</param>
		public void selectVertrag(Guid id)
		{
			selectVertrag(id.ToString());
		}

		/// <summary>
		/// Select contract in TreeView.
		/// </summary>
		/// <param name="id">Id of contract.</param>
		public void selectVertrag(string id)
		{
			List<MyTreeNode> tnc = collectVertraege();

			foreach (MyTreeNode tn in tnc)
			{
				// Every contract with a matching id gets selected in turn, so with duplicates the
				// last one stays selected. Contracts without XML have a null DatabaseId and would
				// throw here.
				if (tn.DatabaseId.Equals(id))
				{
					selectVertrag(tn);
				}
			}
		}

		/// <summary>
		/// Select contract in TreeView.
		/// </summary>
		/// <param name="tn">TreeNode to select.</param>
		public void selectVertrag(MyTreeNode tn)
		{
			_tree.SelectedNode = tn;
		}

		/// <summary>
		/// Select person XML object in database.
		/// </summary>
		/// <returns>Own TreeNode.</returns>
		public MyTreeNode getSelectedPerson()
		{
			if (_tree.Nodes.Count > 0)
			{
				return (MyTreeNode)_tree.Nodes[0];
			}

			return null;
		}

		/// <summary>
		/// Select contract XML object in database.
		/// </summary>
		/// <returns>Own TreeNode.</returns>
		public MyTreeNode getSelectedVertrag()
		{
			// Contracts sit at level 1 under the person, or at level 2 when categories form a
			// middle level.
			int suchlevel = MyGlobal.config.Config.TreeViewThreeLevels ? 2 : 1;

			TreeNode tn = _tree.SelectedNode;

			if (tn != null)
			{
				if (tn.Level == suchlevel)
				{
					return tn as MyTreeNode;
				}
			}

			return null;
		}

		/// <summary>
		/// Finds selected category TreeNode.
		/// </summary>
		/// <returns>Selected category object or null.</returns>
		public MyTreeNode getSelectedCategory()
		{
			//Categories only visible if three level design is activated...
			if (!MyGlobal.config.Config.TreeViewThreeLevels)
			{
				return null;
			}

			// Categories always sit directly under the person, at level 1.
			int suchlevel = 1;

			TreeNode tn = _tree.SelectedNode;

			if (tn != null)
			{
				if (tn.Level == suchlevel)
				{
					return tn as MyTreeNode;
				}
			}

			return null;
		}

		/// <summary>
		/// Check if selected tree node is category type.
		/// </summary>
		/// <returns>If category is selected: TRUE - otherwise FALSE.</returns>
		public bool isSelectedNodeCategory()
		{
			if (_tree.SelectedNode != null)
			{
				// Assumes every tree node is a MyTreeNode; any other node type makes this cast
				// throw.
				return ((MyTreeNode)_tree.SelectedNode).isCategoryNode;
			}

			return false;
		}

		public MyTreeNode findVertrag(string id)
		{
			List<MyTreeNode> tnc = collectVertraege();

			foreach (MyTreeNode tn in tnc)
			{
				if (tn.DatabaseId.Equals(id))
				{
					return tn;
				}
			}

			return null;
		}

		/// <summary>
		/// Find tree node of a certain category.
		/// </summary>
		/// <param name="category">Category type.</param>
		public MyTreeNode findCategory(MyEnums.EnumCategoryType category)
		{
			//Categories only visible if three level design is activated...
			if (!MyGlobal.config.Config.TreeViewThreeLevels)
			{
				return null;
			}

			// Categories are searched only among the person's direct children, so a person node
			// must exist.
			foreach (MyTreeNode tn in _tree.Nodes[0].Nodes)
			{
				if (tn.CategoryType == category)
				{
					return tn;
				}
			}

			return null;
		}

		/// <summary>
		/// Refresh text from selected node in tree view with information from database.
		/// </summary>
		public void refreshActualNodeText()
		{
			MyTreeNode tn = (MyTreeNode)_tree.SelectedNode;
			if (tn != null && !tn.isCategoryNode)
			{
				string text = tn.Text;

				if (tn != null)
				{
					switch (tn.ItemType)
					{
						case MyEnums.EnumItemType.ePerson:
							{
								text = this.createPersonText(tn.XmlNode);
								break;
							}
						default:
							{
								text = this.createVertragText(tn.XmlNode, tn.ItemType).ToString().Trim();
								this.setCrossedOutOrNot(tn);
								break;
							}
					}
				}

				tn.Text = text;
			}
			else
			{
				//Category selected and panel included...
				if (tn != null && tn.isCategoryNode && tn.Uc != null)
				{
					(tn.Uc as PanelCategory).refreshData(tn);
				}
			}
		}

		/// <summary>
		/// Set tree node as crossed out or not.
		/// </summary>
		/// <param name="n">Own node instance.</param>
		public void setCrossedOutOrNot(MyTreeNode n)
		{
			if (n != null && n.XmlNode != null)
			{
				if (_dhlp.isLaufenderVertrag(n.XmlNode))
				{
					// A running contract gets its plain icon back; a contract that has ended gets
					// the crossed-out icon once, because the suffix is appended only if missing.
					n.ImageKey = n.ImageKey.Replace(SUFFIX_CROSSED_OUT, "");
					n.ToolTipText = "";
				}
				else
				{
					if (n.ImageKey.IndexOf(SUFFIX_CROSSED_OUT) == -1)
					{
						n.ImageKey += SUFFIX_CROSSED_OUT;
					}

					n.ToolTipText = "Der Vertrag wurde als \"abgelaufen/gekündigt\" gekennzeichnet.";
				}

				// Kept equal to ImageKey so the icon does not change when the node is selected.
				n.SelectedImageKey = n.ImageKey;
			}
		}

		/// <summary>
		/// Refresh category text in tree with information from database.
		/// </summary>
		public void refreshActualCategoryText()
		{
			MyTreeNode tn = (MyTreeNode)_tree.SelectedNode;
			if (tn != null && tn.isCategoryNode)
			{
				tn.Text = MyGlobal.config.getOwnNameForCategoryOrDefault(tn.CategoryType);
			}
		}

		/// <summary>
		/// Formates text in selected node an return it.
		/// </summary>
		/// <returns>String representing text in selected node.</returns>
		public string getActualNodeText()
		{
			string text = "";

			MyTreeNode tn = (MyTreeNode)_tree.SelectedNode;
			if (tn != null && !tn.isCategoryNode)
			{
				switch (tn.ItemType)
				{
					case MyEnums.EnumItemType.ePerson:
						{
							text = this.createPersonText(tn.XmlNode);
							break;
						}
					default:
						{
							text = this.createVertragText(tn.XmlNode, tn.ItemType, true).RegularPartWithExtraTrim;
							break;
						}
				}
			}

			return text;
		}

		/// <summary>
		/// Collect contracts for checking if layout was changed.
		/// </summary>
		/// <returns>List of tree nodes of contacts.</returns>
		public List<MyTreeNode> collectVertraege()
		{
			List<MyTreeNode> tnc = new List<MyTreeNode>();

			// Flattens contracts from both layouts: direct children that are not categories, plus
			// every child of each category node. Nodes[0] must exist.
			foreach (MyTreeNode ltn in _tree.Nodes[0].Nodes)
			{
				if (!ltn.isCategoryNode)
				{
					tnc.Add(ltn);
				}
				else
				{
					foreach (MyTreeNode ltn1 in ltn.Nodes)
					{
						tnc.Add(ltn1);
					}
				}
			}

			return tnc;
		}

		#endregion
		//#####################################################################
		#region Private methods

		/// <summary>
		/// Crated text for tree view for a person.
		/// </summary>
		/// <param name="xNode">XML node contains information stored in database.</param>
		/// <returns>Person text for tree.</returns>
		private string createPersonText(XmlNode xNode)
		{
			return _tcom.composePerson(xNode).Trim();
		}

		/// <summary>
		/// Crated text for tree view for a contract.
		/// </summary>
		/// <param name="xNode">XML node contains information stored in database.</param>
		/// <param name="itemType">The contract type.</param>
		/// <param name="withExtendedInformations">Text should include created informations (only Insurances!)</param>
		/// <returns>Contract text for tree.</returns>
		private TextComposer.ComposeReturnObject createVertragText(XmlNode xNode, MyEnums.EnumItemType itemType, bool withExtendedInformations = false)
		{
			return _tcom.composeVertrag(xNode, itemType, withExtendedInformations);
		}

		/// <summary>
		/// Create image list with all image types of inherited types from class Vertrag.
		/// </summary>
		private void createImageList()
		{
			ImageList imgList = new ImageList();
			imgList.ColorDepth = ColorDepth.Depth32Bit;
			imgList.ImageSize = new Size(IMAGE_SIZE, IMAGE_SIZE);
			imgList.TransparentColor = Color.White;

			ImageCreator icr = new ImageCreator();

			// Each item type gets a normal and a crossed-out image, keyed "Name" and
			// "Name_crossed_out", which are the keys that createNode and setCrossedOutOrNot use.
			foreach (MyEnums.EnumItemType enumVal in Enum.GetValues(typeof(MyEnums.EnumItemType)))
			{
				imgList.Images.Add(enumVal.ToString(), icr.createCircleImage(IMAGE_SIZE, enumVal));
				imgList.Images.Add(enumVal.ToString() + SUFFIX_CROSSED_OUT, icr.createCircleImageCrossedOut(IMAGE_SIZE, enumVal));
			}

			foreach (MyEnums.EnumCategoryType enumVal in Enum.GetValues(typeof(MyEnums.EnumCategoryType)))
			{
				string color = _chlp.getCircleColor4Category(enumVal);

				// Each category gets "_add" and "_substract" images; addCategory uses the
				// "_substract" variant.
				imgList.Images.Add(enumVal + SUFFIX_ADD, 
					icr.createCircleImage(IMAGE_SIZE, color, null, new ImageCreator.ImageObject() { Image = Resources.add }));

				imgList.Images.Add(enumVal + SUFFIX_SUBSTRACT,
					icr.createCircleImage(IMAGE_SIZE, color, null, new ImageCreator.ImageObject() { Image = Resources.substract }));
			}

			//TreeView soll die ImageList bekommen...
			_tree.ImageList = imgList;
		}

		/// <summary>
		/// Create new TreeNode with information from my World Of Insurance.
		/// </summary>
		/// <param name="itemType">The contract type. Can be EnumItemType.ePerson in this case.</param>
		/// <returns>A new TreeNode.</returns>
		private MyTreeNode createNode(MyEnums.EnumItemType itemType)
		{
			MyTreeNode tn = new MyTreeNode();
			tn.ImageKey = itemType.ToString();
			tn.SelectedImageKey = tn.ImageKey;
			tn.ItemType = itemType;

			return tn;
		}

		#endregion
		//#####################################################################
		#region Constants

		/// <summary>
		/// Wanted pixel size for imamages of list.
		/// </summary>
		private const int IMAGE_SIZE = 32;

		/// <summary>
		/// Suffix to substract category.
		/// </summary>
		public const string SUFFIX_SUBSTRACT = "_substract";
		/// <summary>
		/// Suffix to add category.
		/// </summary>
		public const string SUFFIX_ADD = "_add";
		/// <summary>
		/// Suffix for crossed out items.
		/// </summary>
		public const string SUFFIX_CROSSED_OUT = "_crossed_out";

		#endregion
		//#####################################################################
		#region Instance declarations

		private TreeView _tree = null;
		private MapHelper _mhlp = new MapHelper();
		private TextComposer _tcom = new TextComposer();
		private CategoryHelper _chlp = new CategoryHelper();
		private DocumentHelper _dhlp = new DocumentHelper();

		private TreeViewHandler()
		{
		}

		public TreeViewHandler(TreeView tree)
		{
			_tree = tree;

			this.init();
		}

		/// <summary>
		/// Initialize instances and components.
		/// </summary>
		private void init()
		{
			this.createImageList();
		}

		#endregion
    }
}
