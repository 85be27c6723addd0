/*
 * Presents a wizard page for choosing forecast series, either as a checkable tree built from a
 * server-supplied hierarchy or as a flat checklist of series names. BeforeDisplay fetches project
 * info and the hierarchy whenever the selected project name changes. It builds the tree and
 * mirrors it into a nested property group, so OnModelChanged can rebuild the tree later without a
 * server call. Tree check events keep a list of selected node paths in model state; BeforeDisplay
 * reads that list to restore checkmarks, and OnDismissing may rewrite it. State-change handlers
 * let the select-all and show-hierarchy properties drive bulk checking and the tree's visibility.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Imaging;
using GARRETRA.EG.Utilities;
using System.Windows.Forms;
using GARRETRA.SharedUI;
using GARRETRA.EG.Tasks.TaskSDK;
using GARRETRA.EG.Tasks.TaskSDK.SmartControls;

namespace GARRETRA.EG.Tasks.ForecastStudioOpen {
    public class SelectForecastSeriesPage : TaskWizardPage {
    	private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox ckbSelectAll;
    	private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel garretraLabel1;
    	private System.Windows.Forms.TreeView treeView1;
    	private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAButton garretraButton2;
    	private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAButton garretraButton1;
    	private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckListBox garretraCheckListBox1;
    	private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel garretraLabel2;
        
          private System.ComponentModel.IContainer components = null;
        
        #region Initialization items
    	public SelectForecastSeriesPage() {
            //
            // Required for Windows Form Designer support
            //
               InitializeComponent();
    	}
        
    	#endregion
    	
        /// <summary>
        /// Name of the project whose data was last loaded. BeforeDisplay fetches again only when
        /// propName differs from it, so returning to the page with the same project keeps the built
        /// tree and lists. Because it starts empty, an empty propName on the first display does no
        /// work.
        /// </summary>
        private string previousProjectName = "";
        public override void BeforeDisplay()
        {
            ForecastStudioModel fsm = Model as ForecastStudioModel;
            PropertyCollection collection = Model.State.Properties;
            PropertyString propParent = collection.GetPropertyString("propName");
            PropertyBool propShowHierarchy = collection.GetPropertyBool("propShowHierarchy");
            PropertyBool propSelectAll = Model.GetPropertyBool("propSelectAll");
            // Session key passed to both server calls below.
            string ticket = fsm.getForecastingSessionKey();
            string[] paramNames = new string[] { "DEPVARS" };
            string[] projProps;
            string[] hierarchyInfo;
            string depvars;
            string[] straDepVars;

            base.BeforeDisplay();
            if (previousProjectName != propParent.ValueAsString)
            {
                previousProjectName = propParent.ValueAsString;
                // With no project chosen there is nothing to load, so only select-all is cleared.
                if (propParent.Value == "")
                {
                    propSelectAll.Value = false;
                }
                else
                {
                    System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                    try
                    {
                        // Both calls run inside one try block. If either throws, the user sees an
                        // error box and the method returns without building the tree or the list.
                        projProps = fsm.getSOAPHandler().getProjectInfo(ticket, propParent.ValueAsString, paramNames);
                        hierarchyInfo = fsm.getSOAPHandler().getHierarchy(ticket, propParent.ValueAsString);
                    }
                    catch (Exception exc)
                    {
                        EGMessageBox.Show(Model.TaskString("FSAPI.CouldNotgetInfoAndHierarchy") + exc.Message, Model.TaskString("FSAPI.BadServerCaption"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    // The first returned value holds the DEPVARS setting. A null becomes empty so
                    // Split still works, and names are taken as separated by single spaces.
                    depvars = (projProps[0] == null) ? "" : projProps[0];
                    straDepVars = depvars.Split(' ');

                    // hierarchyInfo is a flat preorder list: the root name, the root's child
                    // count, then for each child its name and its own child count, followed by its
                    // children. The tree is used only when the list reaches the count and the
                    // count is not "0".
                    if (hierarchyInfo.Length < 2 || hierarchyInfo[1] == "0")
                    {
                        propShowHierarchy.Value = false;
                    }
                    else
                    {
                        propShowHierarchy.Value = true;
                    }

                    if (propShowHierarchy.Value)
                    {
                        // Removing any group left from an earlier project lets the fresh group be
                        // added under the same name at the end of this branch.
                        if (Model.State.Properties.Contains("propSeriesHierarchy"))
                        {
                            Model.State.Properties.Remove("propSeriesHierarchy");
                        }
                        PropertyGroup hierarchyGroup = new PropertyGroup("propSeriesHierarchy", Model);
                        int ptr = 0;
                        // Reads the root name, then the child count, leaving ptr at index 2, the
                        // first child entry.
                        string part = hierarchyInfo[ptr++];
                        hierarchyGroup.Description.ForceToLiteral = part;
                        TreeNode rootTreeNode = new TreeNode(part);

                        int count = int.Parse(hierarchyInfo[ptr++]);
                        // Builds the child tree nodes and their matching subgroups in one pass
                        // over the same array.
                        loadSeriesNodes(rootTreeNode, count, hierarchyInfo, ptr, hierarchyGroup);

                        treeView1.Nodes.Clear();
                        treeView1.Nodes.Add(rootTreeNode);
                        // Restores checkmarks from saved paths such as "All" for the root or
                        // "All\West\" for a child. Setting Checked raises treeView1_AfterCheck,
                        // which finds the path already in the list and only marks it Selected. The
                        // option count read into optionCount therefore stays valid during the
                        // loop.
                        PropertyOptionList hierarchySelections = collection.GetPropertyOptionList("propSeriesHierarchySelections");
                        int optionCount = hierarchySelections.Options.Count;
                        for (int i = 0; i < optionCount; i++)
                        {
                            string strHierarchyLineage = hierarchySelections.Options[i].Description.ToString();
                            TreeNode node = FindTreeNodeFromLineage(treeView1.Nodes, strHierarchyLineage);
                            if (node != null) node.Checked = true;
                        }
                        // The group is added only after it has been fully populated.
                        Model.State.Properties.Add(hierarchyGroup);
                    }
                    else
                    {
                        // The flat list uses the hierarchy array when it holds more than its two
                        // header entries; otherwise it uses the DEPVARS names.
                        loadSeriesList(hierarchyInfo.Length > 2 ? hierarchyInfo : straDepVars);
                    }
                    Refresh();
                    System.Windows.Forms.Cursor.Current = Cursors.Default;
                }
            }
        }
        
        #region Dispose method
         /// <summary>
         /// Releases designer-created components when disposing from code, then lets the base class
         /// finish.
         /// </summary>
         protected override void Dispose( bool disposing )
        {
    	  if ( disposing )
    	  {
    		if ( components != null )
    		{
    		  components.Dispose();
    		}
    	  }
    	  base.Dispose( disposing );
        }
        
        #endregion
    	
        #region Component Designer generated code
        ///<summary>
    	/// Required method for Designer support - do not modify
    	/// the contents of this method with the code editor.
    	///</summary>
    	private void InitializeComponent()
    	{
    	  System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectForecastSeriesPage));
          this.ckbSelectAll = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox();
          this.garretraButton2 = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAButton();
          this.garretraButton1 = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAButton();
          this.garretraLabel1 = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel();
          this.treeView1 = new System.Windows.Forms.TreeView();
          this.garretraCheckListBox1 = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckListBox();
          this.garretraLabel2 = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel();
          this.SuspendLayout();
          // 
          // ckbSelectAll
          // 
          resources.ApplyResources(this.ckbSelectAll, "ckbSelectAll");
          this.ckbSelectAll.Name = "ckbSelectAll";
          this.ckbSelectAll.UsePropertyText = false;
          // 
          // garretraButton2
          // 
          resources.ApplyResources(this.garretraButton2, "garretraButton2");
          this.garretraButton2.Name = "garretraButton2";
          this.garretraButton2.Click += new System.EventHandler(this.garretraButton2_Click);
          // 
          // garretraButton1
          // 
          resources.ApplyResources(this.garretraButton1, "garretraButton1");
          this.garretraButton1.Name = "garretraButton1";
          this.garretraButton1.Click += new System.EventHandler(this.garretraButton1_Click);
          // 
          // garretraLabel1
          // 
          resources.ApplyResources(this.garretraLabel1, "garretraLabel1");
          this.garretraLabel1.Name = "garretraLabel1";
          this.garretraLabel1.TabStop = false;
          // 
          // treeView1
          // 
          resources.ApplyResources(this.treeView1, "treeView1");
          this.treeView1.CheckBoxes = true;
          this.treeView1.Name = "treeView1";
          this.treeView1.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterCheck);
          // 
          // garretraCheckListBox1
          // 
          resources.ApplyResources(this.garretraCheckListBox1, "garretraCheckListBox1");
          this.garretraCheckListBox1.ItemControlsUpdateBehavior = GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckListBox.ItemControlsUpdateType.WhenRequested;
          this.garretraCheckListBox1.Name = "garretraCheckListBox1";
          this.garretraCheckListBox1.UseStandardContextHelp = false;
          // 
          // garretraLabel2
          // 
          resources.ApplyResources(this.garretraLabel2, "garretraLabel2");
          this.garretraLabel2.Name = "garretraLabel2";
          this.garretraLabel2.TabStop = false;
          this.garretraLabel2.UsePropertyText = false;
          // 
          // SelectForecastSeriesPage
          // 
          resources.ApplyResources(this, "$this");
          this.Controls.Add(this.garretraLabel2);
          this.Controls.Add(this.garretraCheckListBox1);
          this.Controls.Add(this.treeView1);
          this.Controls.Add(this.garretraLabel1);
          this.Controls.Add(this.garretraButton1);
          this.Controls.Add(this.garretraButton2);
          this.Controls.Add(this.ckbSelectAll);
          this.Name = "SelectForecastSeriesPage";
          this.ResumeLayout(false);

    	}
    	
        #endregion
        
        #region SDS metadata methods
    	   /// <summary>
    	   /// Binds each control to its state property, or unbinds them all when the model is
    	   /// removed. When a stored hierarchy group is present, the tree is rebuilt from model
    	   /// state without contacting the server.
    	   /// </summary>
    	   protected override void OnModelChanged(EventArgs e)
    	   {
    		  base.OnModelChanged(e);
              
              PropertyCollection pcStateProps;
              PropertyString parent;
              PropertyBool showHierarchy;
              
              
              if (Model != null)
              {
                    pcStateProps	= Model.State.Properties;
    		        ckbSelectAll.Property = pcStateProps["propSelectAll"];
                    garretraButton1.Property = pcStateProps["propExpand"];
                    garretraButton2.Property = pcStateProps["propCollapse"];
                    garretraLabel1.Property = pcStateProps["propHierarchyDetails"];
                    garretraLabel2.Property = pcStateProps["propHierarchyLabel"];
                    garretraCheckListBox1.Property = pcStateProps["propSeriesList"];
                    parent = pcStateProps.GetPropertyString("propName");   
                    showHierarchy = pcStateProps.GetPropertyBool("propShowHierarchy");
                    if (showHierarchy.Value && Model.State.Properties.Contains("propSeriesHierarchy"))
                    {
                        PropertyGroup hierarchyGroup = pcStateProps.GetPropertyGroup("propSeriesHierarchy");
                        treeView1.Nodes.Clear();
                        Model.GetPropertyBool("propSelectAll");
                        TreeNode treeRoot = new TreeNode(hierarchyGroup.Description.Value);
                        LoadTreeFromGroup(treeRoot, hierarchyGroup);
                        treeView1.Nodes.Add(treeRoot);
                    }
                    else
                    {
                        // Assigning empty and then the original value puts propName through two
                        // value changes while leaving its value the same, so anything tracking
                        // that property sees it set again.
                        if (parent.Value != "" )
                        {
                            string value = parent.Value;
                            parent.Value = "";
                            parent.Value = value;
                        }
                    }
               }
               else
               {
		          ckbSelectAll.Property = null;
                  garretraButton1.Property = null;
                  garretraButton2.Property = null;
                  garretraLabel1.Property = null;
                  garretraLabel2.Property = null;
                  garretraCheckListBox1.Property = null;
               }
        }
        #endregion
        
        #region State change methods
        /// <summary>
        /// Subscribes to the two properties this page reacts to. Each call adds one more handler to
        /// each property.
        /// </summary>
        protected override void UpdateControlProperties()
        {
            PropertyBool showHierarchy = Model.GetPropertyBool("propShowHierarchy");
            showHierarchy.StateChanged += new StateChangedEventHandler(OnShowHierarchyChange);
            PropertyBool selectAll = Model.GetPropertyBool("propSelectAll");
            selectAll.StateChanged += new StateChangedEventHandler(OnShowSelectAllChange);
        }
        /// <summary>
        /// Shows or hides the tree to follow propShowHierarchy; other event types are ignored.
        /// </summary>
        protected void OnShowHierarchyChange(object sender, StateChangedEventArgs e)
        {
            EventTypes eventEnum = e.EventType;
            switch (eventEnum)
            {
                case EventTypes.PropertyValueChanged:
                {
                        PropertyBool showHierarchy = Model.GetPropertyBool("propShowHierarchy");
                        treeView1.Visible = showHierarchy.Value;
                        break;
                    }
                default:
                        break;
            }
        }
        /// <summary>
        /// Applies select-all to whichever view is active. In tree mode, each node's Checked change
        /// raises treeView1_AfterCheck, which adds or removes that node's path in the selections
        /// list. In list mode, each series option's Selected flag is set directly.
        /// </summary>
        protected void OnShowSelectAllChange(object sender, StateChangedEventArgs e)
        {
            EventTypes eventEnum = e.EventType;
            switch (eventEnum)
            {
                case EventTypes.PropertyValueChanged:
                {
                        PropertyBool showHierarchy = Model.GetPropertyBool("propShowHierarchy");
                        PropertyBool checkAll = Model.GetPropertyBool("propSelectAll");

                        if (showHierarchy.Value)
                        {
                            SetTreeCheckedValue(treeView1.Nodes, checkAll.Value);
                        }
                        else
                        {
                            PropertyOptionList getOptions = this.Model.State.Properties.GetPropertyOptionList("propSeriesList");
                            foreach (GARRETRA.EG.Tasks.TaskSDK.Option op in getOptions.Options)
                            {
                                op.Selected = checkAll.Value;
                            }
                        }
                            break;
                    }
                default:
                        break;
            }
        }
        #endregion

        #region helper functions
        /// <summary>
        /// Consumes count sibling entries from info starting at ptr. Each entry is a name and a
        /// child count, and the method recurses into a sibling's children before reading the next
        /// sibling. It returns the index just past the last entry read. Leaf siblings become
        /// options in one "leaves" list on grp; siblings with children become subgroups named
        /// "node" plus their sibling position. Example: info
        /// {"All","2","East","0","West","1","W1","0"} with ptr 2 and count 2 gives leaf East and
        /// subgroup node1 for West holding leaf W1, and returns 8.
        /// </summary>
        private int loadSeriesNodes(TreeNode node, int count, string[] info, int ptr, PropertyGroup grp)
        {
            if (count > 0)
            {
                PropertyOptionList list = new PropertyOptionList("leaves", Model);
                TreeNode[] nodeArray = new TreeNode[count];
                for (int i = 0; i < count; i++)
                {
                    string part = info[ptr++];
                    nodeArray[i] = new TreeNode(part);
                    int nkids = int.Parse(info[ptr++]);
                    if (nkids > 0)
                    {
                        // The sibling index in the name lets LoadTreeFromGroup put the subgroup
                        // back at the same position among the leaves.
                        PropertyGroup subgroup = new PropertyGroup("node" + i, Model);
                        subgroup.Description.ForceToLiteral = part;
                        ptr = loadSeriesNodes(nodeArray[i], nkids, info, ptr, subgroup);
                        grp.Properties.Add(subgroup);
                    }
                    else
                    {
                        GARRETRA.EG.Tasks.TaskSDK.Option op = new GARRETRA.EG.Tasks.TaskSDK.Option(part, Model);
                        list.Options.Add(op);
                    }
                }

                node.Nodes.AddRange(nodeArray);
                // The leaves list is added only when non-empty, so a group without it holds
                // subgroups alone.
                if (list.Options.Count > 0)
                {
                    grp.Properties.Add(list);
                }
            }

            return ptr;
        }
        /// <summary>
        /// Rebuilds the tree from the stored property group. A group that holds "leaves" places its
        /// "node" subgroups at their stored positions and fills the rest with leaves; otherwise every
        /// property is taken to be a subgroup named "node0", "node1" and so on.
        /// </summary>
        private void LoadTreeFromGroup(TreeNode node, PropertyGroup grp)
        {
            if (grp.Properties.Contains("leaves"))
            {
                PropertyOptionList list = grp.Properties.GetPropertyOptionList("leaves");

                // The property count includes the leaves list itself, hence the minus one. For All
                // in the earlier example, properties node1 and leaves holding East give 2 - 1 + 1
                // = 2 slots. Slot 0 has no node0, so it takes East; slot 1 takes node1, West.
                // Leaves fill, in stored order, the slots not taken by subgroups.
                int total = grp.Properties.Count - 1 + list.Options.Count;
                TreeNode[] nodes = new TreeNode[total];
                int leaf = 0;
                for (int i = 0; i < total; i++)
                {
                    if (grp.Properties.Contains("node" + i))
                    {
                        PropertyGroup subgroup = grp.Properties.GetPropertyGroup("node" + i);
                        // Subgroup descriptions hold the node names set by loadSeriesNodes.
                        nodes[i] = new TreeNode(subgroup.Description.ToString());
                        LoadTreeFromGroup(nodes[i], subgroup);
                    }
                    else
                    {
                        nodes[i] = new TreeNode(list.Options[leaf++].Name);
                    }
                }
                node.Nodes.AddRange(nodes);
            }
            else
            {
                int count = 0;
                count = grp.Properties.Count;
                if (count > 0)
                {
                    TreeNode[] nodeArray = new TreeNode[count];
                    for (int i = 0; i < count; i++)
                    {
                        PropertyGroup subgroup = grp.Properties.GetPropertyGroup("node" + i);
                        nodeArray[i] = new TreeNode(subgroup.Description.ToString());
                        LoadTreeFromGroup(nodeArray[i], subgroup);
                    }
                    node.Nodes.AddRange(nodeArray);
                }
            }
        }
        /// <summary>
        /// Fills the flat series checklist only when it is empty, so options and selections already
        /// in state survive repeat calls. Entries equal to "0" are skipped, and each option's
        /// description is set to its name.
        /// </summary>
        private void loadSeriesList(string[] straDepVars)
        {
            PropertyCollection collection = Model.State.Properties;
            PropertyOptionList list = collection.GetPropertyOptionList("propSeriesList");
            if (list.Options.Count == 0)
            {
                list.Options.Clear();
                foreach (string strName in straDepVars)
                {
                    if (strName == "0") continue;
                    list.Options.Add(strName, "", null);
                    list.Options[strName].Description.ForceToLiteral = strName;
                }
            }
            garretraCheckListBox1.Update();
            garretraCheckListBox1.Refresh();
        }
        #endregion

        #region dismissing methods
        /// <summary>
        /// When both hierarchy and select-all are on, the selections list is rebuilt from the
        /// tree's checked nodes so it matches the tree on leaving the page. Otherwise it stays as
        /// treeView1_AfterCheck left it. Only the first root node is walked.
        /// </summary>
        public override void OnDismissing(PageDismissingEventArgs e)
        {
            base.OnDismissing(e);

            PropertyBool shH   = Model.GetPropertyBool("propShowHierarchy");
            PropertyBool selAll = Model.GetPropertyBool("propSelectAll");

            if(shH.Value && selAll.Value)
            {
                PropertyOptionList opList = Model.State.Properties.GetPropertyOptionList("propSeriesHierarchySelections");
                opList.Options.Clear();
                TraverseTreeInTopDownOrder(treeView1.Nodes[0], opList.Options);
            }
        }
        #endregion

        #region recursion methods
        /// <summary>
        /// Visits the node, then its first child's subtree, then each later sibling of that first
        /// child. Every descendant of the start node is therefore visited, each parent before its
        /// children. Each checked node adds its path as a selected option, using the same format as
        /// treeView1_AfterCheck.
        /// </summary>
        private void TraverseTreeInTopDownOrder(TreeNode node, OptionsCollection options)
        {
            if(node.Checked)
            {
                string lineage = (node.Parent == null) ? node.Text : getLineage(node);
                options.Add(lineage, null, null);
                options[lineage].Description.ForceToLiteral = lineage;
                options[lineage].Selected = true;
            }

            TreeNode next;
            if ((next = node.FirstNode) != null)
            {
                TraverseTreeInTopDownOrder(next, options);
            }

            while ((next = next == null ? null : next.NextNode) != null)
            {
                TraverseTreeInTopDownOrder(next, options);
            }
        }
        #endregion

        #region event handlers
        private void garretraButton1_Click(object sender, EventArgs e)
        {
            treeView1.ExpandAll();
        }
        private void garretraButton2_Click(object sender, EventArgs e)
        {
            treeView1.CollapseAll();
        }
        /// <summary>
        /// Keeps propSeriesHierarchySelections in step with the tree. Unchecking removes the node's
        /// path; checking adds the path if absent and marks it Selected. The root's path is its
        /// bare text, and other nodes use getLineage.
        /// </summary>
        private void treeView1_AfterCheck(object sender, TreeViewEventArgs e)
        {
            PropertyCollection collection = Model.State.Properties;
            PropertyOptionList list = collection.GetPropertyOptionList("propSeriesHierarchySelections");

            string lineage = (e.Node.Parent == null) ? e.Node.Text : getLineage(e.Node);
            if (!e.Node.Checked)
            {
                list.Options.Remove(lineage);
            }
            else
            {
                if (!list.Options.Contains(lineage))
                {
                    list.Options.Add(lineage, null, null);
                    list.Options[lineage].Description.ForceToLiteral = lineage;
                }
                list.Options[lineage].Selected = true;
            }
        }
        /// <summary>
        /// Joins node texts from the root down, each followed by a backslash, so a child West under
        /// root All gives "All\West\". Callers use the bare text for the root itself, so the root
        /// alone is "All" rather than "All\".
        /// </summary>
        private string getLineage(TreeNode node)
        {
            if(node.Parent == null)
            {
                return node.Text + "\\";
            }
            return getLineage(node.Parent) + node.Text + "\\";
        }

        /// <summary>
        /// Mirrors a checklist item's checked state onto the option whose name matches the event
        /// args' text.
        /// </summary>
        private void garretraCheckListBox1_ItemChecked(object sender, GARRETRA.EG.Tasks.TaskSDK.SmartControls.ItemCheckedEventArgs e)
        {
            PropertyCollection collection = Model.State.Properties;
            PropertyOptionList list       = collection.GetPropertyOptionList("propSeriesList");
            string itemText = e.ToString();
            list.Options[itemText].Selected = e.Checked ? true : false;
        }

        /// <summary>
        /// Recurses depth-first through each subtree, setting children before their parent. Each
        /// assignment can raise treeView1_AfterCheck.
        /// </summary>
        private void SetTreeCheckedValue(TreeNodeCollection nodes, bool bVal)
        {
            foreach (TreeNode n in nodes)
            {
                if (n.GetNodeCount(false) > 0)
                {
                    SetTreeCheckedValue(n.Nodes, bVal);
                }
                n.Checked = bVal;
            }
        }
        #endregion
        #region functions
        /// <summary>
        /// Resolves a saved path to a tree node. The text before the first backslash must match a
        /// node in nodes, and the rest of the path is resolved among that node's children. For
        /// "All\West\", All matches at the top, then "West\" matches West with nothing left, so
        /// West is returned. Only the first node with a matching name is followed, and null is
        /// returned when nothing matches.
        /// </summary>
        private TreeNode FindTreeNodeFromLineage(TreeNodeCollection nodes, string strPath)
        {
            string strFirst = "";
            TreeNode node = null;
            if (nodes == null) return null;
            if (strPath.Length == 0) return null;
            int index;
            // When no backslash is found, the second test sets index to the full length, which is
            // positive after the empty check above. A path such as "All" is therefore taken whole
            // as one name, and the block always runs.
            if ((index = strPath.IndexOf("\\", 0, strPath.Length)) != -1 || (index = strPath.Length) > 0)
            {
                strFirst = strPath.Substring(0, index);
                strPath = strPath.Length > index ? strPath.Substring(index + 1) : "";
                foreach (TreeNode n in nodes)
                {
                    if (n.Text == strFirst)
                    {
                        if (strPath.Length == 0)
                        {
                            node = n;
                            break;
                        }
                        else
                        {
                            node = FindTreeNodeFromLineage(n.Nodes, strPath);
                            break;
                        }
                    }
                }
            }
            return node;
        }
        #endregion
    }
}
