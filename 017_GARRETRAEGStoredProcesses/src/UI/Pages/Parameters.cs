/*
 * Shows the parameter groups and parameters in m_commonApp.ParameterGroup as a tree list. The user
 * can add, edit, delete, reorder and drag them, and can import parameters from a task. Changes are
 * made to the model objects, mostly between m_commonApp.BeginUpdate and EndUpdate.
 * updateParameterList then throws the tree away, rebuilds it from the model and reselects an item
 * by reference. Tree items and model objects point at each other through their Tag properties, and
 * an EndUpdate notification from m_commonApp causes another rebuild. For drag and drop, a
 * highlight tracker asks GetValidDropPositionsForItem which of Top, Bottom and Inside a target
 * accepts, and the DragDrop handler picks a Handle* method from the source and target types and
 * whether they share a parent item.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

using Syncfusion.Windows.Forms.Tools;
using Syncfusion.Windows.Forms.Tools.XPMenus;

using GARRETRA.BI.StoredProcess;
using GARRETRA.BI.StoredProcess.DesignTime;
using GARRETRA.BI.StoredProcess.Parameters;
using GARRETRA.BI.StoredProcess.Parameters.DesignTime;

using GARRETRA.EG.StoredProcesses.UI;
using GARRETRA.EG.StoredProcesses.UI.Utility_Dialogs;
using GARRETRA.EG.StoredProcessIntrNetCommon;
using GARRETRA.EG.Controls;

using GARRETRA.Shared;
using GARRETRA.Shared.AddIns;
using GARRETRA.SharedImages;
using GARRETRA.SharedUI;

namespace GARRETRA.EG.StoredProcesses.UI.Pages
{
	/// <summary>
	/// Summary description for Parameters.
	/// </summary>
	internal class Parameters : BasePage
	{
		#region Private class fields
		/// <summary>
		/// Designer container passed to the image lists and the popup menu when they are created;
		/// disposed in Dispose.
		/// </summary>
		System.ComponentModel.IContainer components;

		/// <summary>
		/// Where the parameter editor was last left. Empty until one closes without Cancel; after
		/// that, later editors open at this point instead of the default offset.
		/// </summary>
		private Point m_utilAddEditDesktopLocation;
		/// <summary>
		/// Same remembered position, but for the group editor opened from editSelectedItem.
		/// </summary>
		private Point m_utilNewGroupDesktopLocation;

		/// <summary>
		/// Highlights the drop target during a drag and reports HighlightNode and DropPosition to
		/// tlvParameters_DragDrop; it asks this page for allowed positions through
		/// QueryAllowedPositionsForNode.
		/// </summary>
		private TreeListViewDragHighlightTracker dragTracker;
		/// <summary>
		/// The items being dragged. Set in tlvParameters_ItemDrag, refreshed from the drag data in
		/// DragOver and reset to null once DoDragDrop returns; GetValidDropPositionsForItem reads
		/// its first entry.
		/// </summary>
		private SelectedTreeListViewItemCollection dragSourceNodes;
		/// <summary>
		/// Index of the first dragged item. maxDragSourceIndex extends it over the run of
		/// consecutive indices that follows, so selected indices 3, 4 and 6 give min 3 and max 4.
		/// </summary>
		private int minDragSourceIndex;
		private int maxDragSourceIndex;

		#endregion

		#region Control declarations

		/// <summary>
		/// Each item's Tag is either a ParameterGroup or a Parameter; most handlers branch on which
		/// one it is.
		/// </summary>
		private GARRETRA.SharedUI.TreeListView tlvParameters;
		private System.Windows.Forms.ColumnHeader clmGroupParamName;
		private System.Windows.Forms.ColumnHeader clmDataType;
		private System.Windows.Forms.ColumnHeader clmOptions;
		private System.Windows.Forms.ColumnHeader clmDescription;
		private System.Windows.Forms.Button btnEdit;
		private System.Windows.Forms.Button btnRemove;
		private System.Windows.Forms.ImageList imagListEmptyForBackButton;
		private GARRETRA.EG.Controls.GARRETRAImagePushButton btnUp;
		private GARRETRA.EG.Controls.GARRETRAImagePushButton btnDown;
		private System.Windows.Forms.ImageList ilistTinyArrow;
		/// <summary>
		/// Filled in the constructor in the order closed folder, open folder, parameter, task
		/// parameter, which is the order of ETreeListImages.
		/// </summary>
		private System.Windows.Forms.ImageList ilistIconsForTreeListView;
		private Syncfusion.Windows.Forms.Tools.XPMenus.PopupMenu menuAdd;
		private Syncfusion.Windows.Forms.Tools.XPMenus.ParentBarItem menuAddParentBar;
		private Syncfusion.Windows.Forms.Tools.XPMenus.BarItem mitmAddParameter;
		private Syncfusion.Windows.Forms.Tools.XPMenus.BarItem mitmAddFromCode;
		private Syncfusion.Windows.Forms.Tools.XPMenus.BarItem mitmAddFromTask;
		private Syncfusion.Windows.Forms.Tools.XPMenus.BarItem mitmAddGroup;
		/// <summary>
		/// Filled in the constructor as 0 parameter, 1 parameter from task, 2 closed folder, 3
		/// checkmark; the menu items' ImageIndex values point into this list.
		/// </summary>
		private System.Windows.Forms.ImageList ilistIconsForAddMenu;
		private GARRETRA.SharedUI.StyleButton btnAdd;
	
		#endregion

		#region Icons and images

		/// <summary>
		/// Created in the constructor and disposed one by one in Dispose, since they are not added
		/// to the components container.
		/// </summary>
		private Icon m_iconFolder = null;
		private Icon m_iconParameter = null;
		private Icon m_iconParameterFromTask = null;
		private Icon m_iconOpenFolder = null;
		private Icon m_iconCheckmark = null;

		#endregion

		/// <summary>
		/// Model object that updateParameterList() reselects after a rebuild; moveSelectedItem sets
		/// it to the first selected item's Tag, or null when nothing is selected.
		/// </summary>
		private object m_selectedItem;
		/// <summary>
		/// Whether groups may contain groups. Set in the constructor from areGroupsNested and
		/// toggled by mitemAllowNesting. It is passed to GroupEditor, decides where imported task
		/// categories are created and changes which drop positions a group accepts.
		/// </summary>
		private bool m_bAllowNesting = false;
		/// <summary>
		/// Kept in fields so Dispose can free the bitmaps handed to btnUp and btnDown.
		/// </summary>
		private System.Drawing.Image m_upArrowImage = null;
		private System.Drawing.Image m_downArrowImage = null;

		/// <summary>
		/// Its ImageIndex shows the nesting state: 3 (the checkmark in the add-menu list) when on,
		/// -1 for no image when off.
		/// </summary>
		private Syncfusion.Windows.Forms.Tools.XPMenus.BarItem mitemAllowNesting;

		/// <summary>
		/// 
		/// </summary>
		/// <param name="key"></param>
		/// <returns></returns>
		private string r(string key)
		{
			// Looks up a localized string through SR.GetString; the keys passed in are themselves
			// readable message text.
			return SR.GetString(key);
		}

		#region Constructors and the dispose method
		/// <summary>
		/// 
		/// </summary>
		/// <param name="common"></param>
		internal Parameters(StpIntrnetCommon common)
			: base(common, GARRETRA.BI.StoredProcess.Validate.EValidationFlag.Params)
		{
			// Must run first, because every statement below uses controls that InitializeComponent
			// creates.
			InitializeComponent();

			// Any EndUpdate on the shared model then rebuilds this list and fires a code-update
			// state change (see commonApp_OnPropertyChanged).
			m_commonApp.OnPropertyChanged += new PropertyChangedHandler(commonApp_OnPropertyChanged);
			tlvParameters.SmallImageList = ilistIconsForTreeListView;
			// No sorting, so items stay in model order; the move and drop logic depends on the
			// display order matching the collections.
			tlvParameters.Sorting = SortOrder.None;

			/////////////////////
			// load popup images
			/////////////////////
			ilistIconsForAddMenu.Images.Add(m_iconParameter = Images.GetIcon(Images.IMAGEID.parameter_nonprompted,16,16)); 
			// Images are added in the order that gives the indices 0 parameter, 1 from task, 2
			// folder, 3 checkmark, used below and in mitemAllowNesting_Click.
			ilistIconsForAddMenu.Images.Add(m_iconParameterFromTask = Images.GetIcon(Images.IMAGEID.parameter_from_task,16,16)); 
			ilistIconsForAddMenu.Images.Add(m_iconFolder = Images.GetIcon(Images.IMAGEID.folder_closed,16,16));
			ilistIconsForAddMenu.Images.Add(m_iconCheckmark = Images.GetIcon(Images.IMAGEID.checkmark_blank,16,16));

			//////////////////////////
			// load treeview images
			//////////////////////////
			ilistIconsForTreeListView.Images.Add(m_iconFolder);
			// Adding these out of order would shift every ETreeListImages value used for tree
			// items.
			ilistIconsForTreeListView.Images.Add(m_iconOpenFolder = Images.GetIcon(Images.IMAGEID.folder_open,16,16)); 
			ilistIconsForTreeListView.Images.Add(m_iconParameter);
			ilistIconsForTreeListView.Images.Add(m_iconParameterFromTask);

			// ClosedFolder casts to 0, and in the add-menu list index 0 is the parameter icon.
			mitmAddFromCode.ImageIndex = (int)ETreeListImages.ClosedFolder;
			mitmAddParameter.ImageIndex = (int)ETreeListImages.ClosedFolder; 
			// 1 is the parameter-from-task icon and 2 the folder icon in ilistIconsForAddMenu.
			mitmAddFromTask.ImageIndex  = 1;
			mitmAddGroup.ImageIndex  = 2;

            /////////////////////
            // init nested groups
            /////////////////////
            if (areGroupsNested()) {
                // Nesting starts on when the loaded model already has a sub-group under some
                // top-level group, and the checkmark image (index 3) is shown.
                m_bAllowNesting = true;
                mitemAllowNesting.ImageIndex = 3;
            } else {
                m_bAllowNesting = false;
                mitemAllowNesting.ImageIndex = -1;
            }

			//////////////////////////
			// create the buttons images
			//////////////////////////
			btnUp.Image = m_upArrowImage = Images.GetIconAsBitmap(Images.IMAGEID.arrow_up,16,16);
			// Assigned through the fields so the same bitmap objects are disposed later.
			btnDown.Image = m_downArrowImage = Images.GetIconAsBitmap(Images.IMAGEID.arrow_down,16,16);

			// First fill of the tree; m_selectedItem is still null here, so nothing is selected.
			updateParameterList();
			
			// Created after the list is filled; from now on, drop positions for a hovered item
			// come from TreeDragDrop_QueryAllowedDropPositionsForItem.
			dragTracker = new TreeListViewDragHighlightTracker(tlvParameters);
			dragTracker.QueryAllowedPositionsForNode += new GARRETRA.SharedUI.QueryAllowedPositionsEventHandler(TreeDragDrop_QueryAllowedDropPositionsForItem);
		}

		/// <summary>
		/// Clean Up any Resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed resources are released only on an explicit dispose; the base class is called
			// in both cases.
			if( disposing )
			{
				if(null != dragTracker)
				{
					// A new delegate for the same target and method compares equal, so this
					// removes the handler added in the constructor.
					dragTracker.QueryAllowedPositionsForNode -= new GARRETRA.SharedUI.QueryAllowedPositionsEventHandler(TreeDragDrop_QueryAllowedDropPositionsForItem);
					dragTracker = null;
				}

				if(components != null)
				{
					components.Dispose();
				}

				// Icons and bitmaps from Images.GetIcon and GetIconAsBitmap are disposed here one
				// by one; each is null-checked.
				if (m_iconFolder != null)
					m_iconFolder.Dispose();
				
				if (m_iconParameter != null)
					m_iconParameter.Dispose();
				
				if (m_iconParameterFromTask != null)
					m_iconParameterFromTask.Dispose();
				
				if (m_iconOpenFolder != null)
					m_iconOpenFolder.Dispose();

				if (m_downArrowImage != null)
					m_downArrowImage.Dispose();
	
				if (m_upArrowImage != null)
					m_upArrowImage.Dispose();
	
				if (m_iconCheckmark != null)
					m_iconCheckmark.Dispose();
	
			}

			base.Dispose( disposing );
		}
		#endregion // Constructors and Deconstructors

		#region Parameter editing

        /// <summary>
        /// unNestGroups - add/delete param groups outside group level subgroup tree
        /// is performed from this panel
        /// </summary>
        private void unNestGroups() {
            // Collects all groups below the root depth-first before moving any, so the moves
            // cannot change what is visited.
            ArrayList megaList = new ArrayList();
            unNestGroups(m_commonApp.ParameterGroup, megaList);

			// Each collected group becomes the i-th child of the root, keeping tree order.
			// Root→A(A1(A1a)), B gives the list A, A1, A1a, B, and the root's children become A,
			// A1, A1a, B.
			for (int i = 0; i < megaList.Count; i++)
				ParameterGroup.MoveParameterGroup((ParameterGroup) megaList[i], m_commonApp.ParameterGroup, i);
        }

        /// <summary>
        /// unNestGroups - add/delete param groups outside group level subgroup tree
        /// is performed from this panel
        /// </summary>
        /// <param name="group"></param>
        /// <param name="ar"></param>
        private void unNestGroups(ParameterGroup group, ArrayList ar) {
            // Pre-order walk: a group is appended before its own sub-groups.
            for (int i = 0; i < group.ParameterGroups.Count; i++) {
                ar.Add(group.ParameterGroups[i]);
                unNestGroups(group.ParameterGroups[i], ar);
            }
        }

		/// <summary>
		/// 
		/// </summary>
		private void updateParameterList()
		{
			// Rebuilds the tree and reselects m_selectedItem by reference.
			updateParameterList(m_selectedItem);
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="selectedObject"></param>
		private void updateParameterList(object selectedObject)
		{
			tlvParameters.BeginUpdate();

			// The old items are discarded and new ones are built from the model; any
			// TreeListViewItem held across this call is no longer in the list.
			tlvParameters.Items.Clear();

			tlvParameters.EndUpdate();

			tlvParameters.BeginUpdate();

			// Called with no parent item, so AddGroupsToList first creates the root item.
			AddGroupsToList(m_commonApp.ParameterGroup, 0, null, selectedObject);
			
			// Only the first top-level item is checked; addSingleGroupToList already marks group
			// items expanded when it creates them.
			if (tlvParameters.Items.Count > 0 && tlvParameters.Items[0].IsExpanded == false)
				tlvParameters.Items[0].Expand();
			
			tlvParameters.EndUpdate();
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="parentGroup"></param>
		/// <param name="level"></param>
		/// <param name="tlviParent"></param>
		/// <param name="selectedObject"></param>
		private void AddGroupsToList(ParameterGroup parentGroup, int level, TreeListViewItem tlviParent, object selectedObject)
		{
			//////////////////////////
			//  add a top-level group
			//////////////////////////
			if ( null == tlviParent)
			{
				// The root item is built from m_commonApp.ParameterGroup, and the root's own
				// parameters go under it before any child group.
				tlviParent = addSingleGroupToList(m_commonApp.ParameterGroup, tlviParent, selectedObject);
		
				if (parentGroup.Parameters.Count > 0)
					AddParametersToList(parentGroup, selectedObject);
			}

			for (int i=0; i < parentGroup.ParameterGroups.Count; i++)
			{
				ParameterGroup childGroup = parentGroup.ParameterGroups[i];
			
				// Under a group item, its parameters are added before its sub-groups.
				// moveSelectedItem reads neighbours by display index, so this order decides what
				// it finds above or below.
				TreeListViewItem tlvItem = addSingleGroupToList(childGroup, tlviParent, selectedObject);

				////////////////////////////////
				//  look for and add parameters
				////////////////////////////////
				if (childGroup.Parameters.Count > 0)
					AddParametersToList(childGroup, selectedObject);

				////////////////////////////////
				//  look for and add sub-groups
				////////////////////////////////
				if (childGroup.ParameterGroups.Count > 0)
					AddGroupsToList(childGroup, level + 1, tlvItem, selectedObject);
			}
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="group"></param>
		/// <param name="tlviParent"></param>
		/// <param name="selectedObject"></param>
		/// <returns></returns>
		private TreeListViewItem addSingleGroupToList( ParameterGroup group, TreeListViewItem tlviParent, object selectedObject)
		{
			// Groups have no data type or options, so those columns show the localized "n/a" and
			// the description stays empty.
			TreeListViewItem tlviGroup = new TreeListViewItem(group.Label);
			tlviGroup.SubItems.Add(SR.GetString("n/a")); // Data Type
			tlviGroup.SubItems.Add(SR.GetString("n/a")); // Options
			tlviGroup.SubItems.Add(""); // Description
						
			// Because every group item starts expanded, the check below picks the open-folder
			// image.
			tlviGroup.IsExpanded = true;

			// Selection is restored by object identity, which works because the model objects
			// survive the rebuild.
			if ( (object) group == selectedObject)
				tlviGroup.Selected = true;

			if (tlviGroup.IsExpanded == true)
				tlviGroup.ImageIndex = (int)ETreeListImages.OpenFolder;
			else
				tlviGroup.ImageIndex = (int)ETreeListImages.ClosedFolder;

			// Two-way link: the item finds its group, and AddParametersToList finds the group's
			// item through group.Tag; group.Tag is overwritten on every rebuild.
			tlviGroup.Tag = group;
			group.Tag = tlviGroup;

			// A null parent item happens only for the root, which becomes a top-level item.
			if (null == tlviParent)
			{
				tlvParameters.Items.Add(tlviGroup);
			}
			else
			{
				tlviParent.Items.Add(tlviGroup);
			}

			return tlviGroup;
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="group"></param>
		/// <param name="selectedObject"></param>
		private void AddParametersToList(ParameterGroup group, object selectedObject)
		{
			// Parameters keep their order in the group's Parameters collection.
			for (int j=0; j < group.Parameters.Count; j++)
			{
				Parameter param = group.Parameters[j];

				// Parameters imported from a task carry a ParameterTags with IsTaskParameter set,
				// and they get the task-parameter icon.
				ParameterTags ptTag = (ParameterTags) param.Tag;
				bool isTaskParameter = false;

				if ( ptTag != null && ptTag.IsTaskParameter )
				{
					isTaskParameter = true;
				}

				TreeListViewItem tlvItem = new TreeListViewItem(param.Label, 
					isTaskParameter ? (int) ETreeListImages.TaskParameter : (int) ETreeListImages.Parameter);					

				// FORMAT OF DATA TYPES
				// Options (sort part)

				System.Text.StringBuilder sb = new System. Text.StringBuilder();
				// Options are flag letters in the fixed order E, M, R, V; Required plus Visible
				// gives "RV", and no flags gives an empty cell.
				sb.Append( ((int)param.Attributes & ((int)Attributes.Expert))		!= 0 ? "E": string.Empty);
				sb.Append( ((int)param.Attributes & ((int)Attributes.Multivalued))	!= 0 ? "M": string.Empty);
				sb.Append( ((int)param.Attributes & ((int)Attributes.Required))		!= 0 ? "R": string.Empty);
				sb.Append( ((int)param.Attributes & ((int)Attributes.Visible))		!= 0 ? "V": string.Empty);

				// Sub-items must be added in column order: data type, options, description.
				tlvItem.SubItems.Add(param.Type.ToString());
				tlvItem.SubItems.Add(sb.ToString());
				tlvItem.SubItems.Add(param.Description);
				tlvItem.Tag = param;

				if ( (object) param == selectedObject)
					tlvItem.Selected = true;

				// The group's item was stored in group.Tag by addSingleGroupToList just before
				// this call; without it, the parameter becomes a top-level item.
				TreeListViewItem tlvGroup = (TreeListViewItem) group.Tag;
				
				if (tlvGroup != null)
				{
					tlvGroup.Items.Add(tlvItem);
				}
				else
				{
					tlvParameters.Items.Add(tlvItem);
				}
			}
		}

		/// <summary>
		/// Values 0 to 3 match the order the images were added to ilistIconsForTreeListView.
		/// </summary>
		enum ETreeListImages
		{
			ClosedFolder,
			OpenFolder,
			Parameter,
			TaskParameter
		}

				#region Code for editing, moving and deleting parameters

		/// <summary>
		/// 
		/// </summary>
		private void editSelectedItem()
		{
			// Default dialog position is 70 pixels right of and below the parent form; a
			// remembered position replaces it.
			Point point = new Point(ParentForm.DesktopLocation.X+70, ParentForm.DesktopLocation.Y+70);

			// Tags are copied first because a confirmed group edit calls updateParameterList,
			// which rebuilds the items and changes SelectedItems while this loop is still running.
			object[] selectedItems = new object[tlvParameters.SelectedIndices.Count];

			for(int i=0; i<tlvParameters.SelectedIndices.Count; i++)
			{
				selectedItems[i] = tlvParameters.SelectedItems[i].Tag;
			}

			// Selected items are edited one after another, each in its own modal dialog.
			for(int i=0; i<selectedItems.Length; i++)
			{
				if(selectedItems[i] is Parameter)
				{
					// The editor works on the Parameter object itself; this method does not copy
					// any values back.
					using (ParameterEditor editor = new ParameterEditor(m_commonApp, (Parameter)selectedItems[i]))
					{
						editor.StartPosition = FormStartPosition.Manual;

						if (!m_utilAddEditDesktopLocation.IsEmpty)
							point = m_utilAddEditDesktopLocation;

						editor.DesktopLocation = point;
						editor.ShowDialog();

						// Cancel ends the whole loop, so later selected items are not edited and
						// no state-change event is fired for this one.
						if (editor.DialogResult == DialogResult.Cancel)
							break;

						// Remembered only after a non-cancelled dialog, so the next editor opens
						// where this one was left.
						m_utilAddEditDesktopLocation = editor.DesktopLocation;
					}
				}
				else
				{
					if(selectedItems[i] is ParameterGroup)
					{
						ParameterGroup editGroup = selectedItems[i] as ParameterGroup;

						if (null != editGroup)
						{
							// false opens the editor in edit mode rather than new-group mode; the
							// nesting flag is passed on.
							using (GroupEditor groupEditor = new GroupEditor(m_commonApp, editGroup.Parent, editGroup, false, m_bAllowNesting))
							{
								groupEditor.StartPosition = FormStartPosition.Manual;

								if (!m_utilNewGroupDesktopLocation.IsEmpty)
									point = m_utilNewGroupDesktopLocation;

								groupEditor.DesktopLocation = point;
								groupEditor.GroupName = editGroup.Label;
								groupEditor.IsVisible = false;
								groupEditor.IsExpert = false;

								// The editor is pre-filled from the group's Visible and Expert
								// flags.
								if (((int)editGroup.Attributes & ((int)Attributes.Visible)) != 0)
									groupEditor.IsVisible = true;

								if (((int)editGroup.Attributes & ((int)Attributes.Expert)) != 0)
									groupEditor.IsExpert = true;

								groupEditor.ShowDialog();

								// Attributes are rebuilt from scratch: Modifiable plus the two
								// checkbox flags; any other flag the group had is dropped.
								if (groupEditor.DialogResult == DialogResult.OK)
								{
									editGroup.Label = groupEditor.GroupName;
									// Assignment, not OR, so Expert and Visible are cleared unless
									// the editor still reports them.
									editGroup.Attributes = Attributes.Modifiable;

									if (groupEditor.IsExpert)
										editGroup.Attributes |= Attributes.Expert;

									if (groupEditor.IsVisible)
										editGroup.Attributes |= Attributes.Visible;

									// If the editor chose another parent, the group is appended as
									// the last child there; the root (null parent) is never moved.
									if ((editGroup.Parent != null) && (editGroup.Parent != groupEditor.ParentGroup))
									{
										ParameterGroup.MoveParameterGroup(editGroup, groupEditor.ParentGroup, groupEditor.ParentGroup.ParameterGroups.Count);
									}

									updateParameterList();
								}

								if (groupEditor.DialogResult == DialogResult.Cancel)
									break;
							
								m_utilNewGroupDesktopLocation = groupEditor.DesktopLocation;
							}
						}
					}
				}

				// Runs once per processed item, after the item's dialog closes without Cancel.
				FireStateChanged(this, EPageStateChangeType.UpdateCode);
			}
		}

		/// <summary>
		/// 
		/// </summary>
		private void setButtonsEnabled(	bool enableMoveUp, bool enableMoveDown, 
										bool enableRemove, bool enableEdit)
		{
			btnRemove.Enabled = enableRemove;
			btnUp.Enabled = enableMoveUp;
			btnDown.Enabled = enableMoveDown;
			btnEdit.Enabled = enableEdit;
		}

		/// <summary>
		/// 
		/// </summary>
		private void deleteItem()
		{
			// With an empty selection nothing happens, not even the rebuild in finally.
			if (tlvParameters.SelectedIndices.Count > 0)
			{
				try
				{
					// The model update bracket is opened before the confirm dialog, so finally
					// closes it and rebuilds even when the user answers No.
					m_commonApp.BeginUpdate();

					// The dialog gets the selected tree items themselves to list what will be
					// deleted.
					ConfirmDeleteDialog dlg = new ConfirmDeleteDialog(tlvParameters.SelectedItems);
					DialogResult res = dlg.ShowDialog();

					if (res == DialogResult.Yes)
					{
						// The first selected item's type decides the branch; every selected Tag is
						// then cast to that type.
						if (tlvParameters.SelectedItems[0].Tag is ParameterGroup)
						{
							for (int i=0; i < tlvParameters.SelectedIndices.Count; i++)
							{
								ParameterGroup grp = (ParameterGroup) tlvParameters.SelectedItems[i].Tag;
								// The top-level group has no parent and is never removed.
								if (grp.Parent == null)
									continue;
								// Task parameters anywhere under the group are deselected in the
								// task before the group is detached.
								deselectGroupParameters(grp);
								grp.Parent.ParameterGroups.Remove(grp);
							}
						}
						else
						{
							if (tlvParameters.SelectedItems[0].Tag is Parameter)
							{
								for (int i=0; i < tlvParameters.SelectedIndices.Count; i++)
								{
									Parameter param = (Parameter) tlvParameters.SelectedItems[i].Tag;
									param.Parent.Parameters.Remove(param);

									// A removed task parameter is also deselected in the task by
									// its TaskKey.
									ParameterTags ptTag = (ParameterTags) param.Tag;
									if ( ptTag != null && ptTag.IsTaskParameter )
									{
										m_commonApp.Task.DeselectParameter( ptTag.TaskKey );
									}
								}
							}
						}
					}
				}
				finally
				{
					// EndUpdate comes before the rebuild, so the rebuild sees the finished model.
					m_commonApp.EndUpdate();

					updateParameterList();

					// The server-side code is refreshed from the task's parameterized code only
					// when a task exists.
					if (m_commonApp.Task != null)
						m_commonApp.ServerSideGARRETRACode = m_commonApp.Task.ParameterizedCode;
				}
			}
		}

        private bool areGroupsNested() {
            // Looks only one level down: nesting counts as present when some direct child of the
            // root has children of its own.
            for (int i = 0; i < m_commonApp.ParameterGroup.ParameterGroups.Count; i++) {
                ParameterGroup grp = m_commonApp.ParameterGroup.ParameterGroups[i];
                if (grp.ParameterGroups.Count > 0) {
                    return true;
                }
            }

            return false;
        }

		private void deselectGroupParameters(ParameterGroup group)
		{
			// Depth-first, so sub-groups are handled before this group's own parameters.
			for(int i = 0; i < group.ParameterGroups.Count; i++)
			{
				ParameterGroup grp = group.ParameterGroups[i];
				deselectGroupParameters(grp);
			}
			// Only parameters marked as task parameters are reported, and only when a task is
			// present.
			for(int j = 0; j < group.Parameters.Count; j++)
			{
				Parameter param = group.Parameters[j];
				
				ParameterTags ptTag = (ParameterTags) param.Tag;
				if ( ptTag != null && ptTag.IsTaskParameter && m_commonApp.Task != null )
				{
					m_commonApp.Task.DeselectParameter( ptTag.TaskKey );
				}
			}
		}
		#endregion
		#endregion

		#region Event Handlers
		#region User Control Event Handlers

		/// <summary>
		/// 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnRemove_Click(object sender, System.EventArgs e)
		{
			deleteItem();
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnEdit_Click(object sender, System.EventArgs e)
		{
			editSelectedItem();
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnAdd_Click(object sender, System.EventArgs e)
		{
			// Focus moves to the button first, then the popup opens just under its bottom-left
			// corner.
			this.ActiveControl = btnAdd;
			menuAdd.Show(btnAdd, new Point(0, btnAdd.Height));
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnUp_Click(object sender, System.EventArgs e)
		{
			moveSelectedItem(Parameters.EDirection.up);
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnDown_Click(object sender, System.EventArgs e)
		{
			moveSelectedItem(Parameters.EDirection.down);
		}

		/// <summary>
		/// Direction used by moveSelectedItem; "up" looks at the item above the selection.
		/// </summary>
		private enum EDirection { up, down };

		/// <summary>
		/// 
		/// </summary>
		/// <param name="direction"></param>
		private void moveSelectedItem(Parameters.EDirection direction)
		{
			// The first selected model object is recorded so the rebuilds inside this method and
			// in finally reselect it.
			m_selectedItem = null;

			if (tlvParameters.SelectedIndices.Count > 0)
			{
				m_selectedItem = tlvParameters.SelectedItems[0].Tag;
			}

			ArrayList parameterList = new ArrayList();
			
			try
			{
				m_commonApp.BeginUpdate();

				#region Special cases
				//-- move multiple params
				if (tlvParameters.SelectedIndices.Count > 1 && tlvParameters.SelectedItems[0].Tag is Parameter)
				{
					// With several parameters selected, all but the first are detached and kept in
					// parameterList. Only the first is moved; the rest are reinserted after it at
					// the end.
					for (int i=1; i<tlvParameters.SelectedIndices.Count; i++)
					{
						Parameter oP = tlvParameters.SelectedItems[i].Tag as Parameter;
						parameterList.Add(oP);
						oP.Parent.Parameters.Remove(oP);
					}

					// Rebuild so the detached parameters no longer occupy display indices used
					// below.
					updateParameterList();
				}
				#endregion

				//-- try and move the current item up or down
				if (tlvParameters.SelectedIndices.Count > 0)
				{
					// Display index of the moving item. For "up" it is lowered by one and names
					// the item above; for "down" it stays, and the item below is tlvIndex+1.
					int tlvIndex = tlvParameters.SelectedIndices[0];

					if (direction == Parameters.EDirection.up)
					{
						tlvIndex--;
					}

					// A selected last item moving down does not enter the loop and nothing moves;
					// tlvIndex is -1 when the selection is the first item and "up" was chosen.
					while(tlvIndex >= -1 && tlvIndex < tlvParameters.ItemsCount - 1)
					{
						object objMoveUp;
						object objMoveDown;

						// objMoveUp is always the upper item of the pair and objMoveDown the lower
						// one; which of the two is the selection depends on the direction.
						if(direction == Parameters.EDirection.up)
						{
							objMoveDown = tlvParameters.SelectedItems[0].Tag;

							// Nothing is above the selection. A group is put first among the
							// root's groups, a parameter stays put, and the loop ends.
							if (tlvIndex == -1)
							{
								if (objMoveDown is ParameterGroup)
								{
									ParameterGroup.MoveParameterGroup((objMoveDown as ParameterGroup), m_commonApp.ParameterGroup, 0);
								}
								break; // out of while loop
							}
							
							objMoveUp = tlvParameters.GetTreeListViewItemFromIndex(tlvIndex).Tag;
						}
						else
						{
							// A "down" index can only be negative if nothing sensible is selected,
							// so the loop stops.
							if (tlvIndex < 0)
							{
								break; // out of while loop
							}
							
							objMoveUp = tlvParameters.SelectedItems[0].Tag;
							objMoveDown = tlvParameters.GetTreeListViewItemFromIndex(tlvIndex+1).Tag;
						}

						// The group of the upper item: the item itself if it is a group, otherwise
						// the parameter's parent.
						ParameterGroup editingSelectedGroup = objMoveUp as ParameterGroup; //the group selected in editor
						Parameter editingSelectedParameter = objMoveUp as Parameter;       //the parameter selected in editor

						if (null != editingSelectedParameter)
						{
							// there is a parameter selected in the editor so get the container of this parameter
							editingSelectedGroup = editingSelectedParameter.Parent;
						}

						// The group of the lower item: the item itself if it is a group, otherwise
						// the parameter's parent.
						ParameterGroup parentGroupItem = objMoveDown as ParameterGroup;			// the parent group (if one)
						Parameter regularParameter = objMoveDown as Parameter;					// the regular parameter (if one)

						if (null != regularParameter)
						{
							// there is a parameter itemized by drag and drop so get the parent of it
							parentGroupItem = regularParameter.Parent;
						}


						//-- 1. parameter -- parameter
						if ((objMoveDown is Parameter) && (objMoveUp is Parameter))
						{
							// Two parameters in one group swap places. Moving p2 up in [p0, p1,
							// p2] swaps indices 2 and 1, giving [p0, p2, p1].
							if (editingSelectedParameter.Parent == regularParameter.Parent)
							{
								int iFromIndex = editingSelectedParameter.Parent.Parameters.IndexOf(editingSelectedParameter);
								int iToIndex = regularParameter.Parent.Parameters.IndexOf(regularParameter);

								// The swap happens only when the lower parameter is not at index
								// 0.
								if (iToIndex > 0)
									regularParameter.Parent.Parameters.Swap(iToIndex, iFromIndex);
							}
							else
							{
								//else the objects are in different groups - can happen for both up or down
								if (direction == Parameters.EDirection.up)
								{
									// Moving up into another group: the selected lower parameter
									// is appended as the last parameter of the upper parameter's
									// group.
									Parameter.MoveParameter(regularParameter, editingSelectedParameter.Parent, editingSelectedParameter.Parent.Parameters.Count);
								}
								else
								{
									// Moving down into another group: the selected upper parameter
									// becomes the first parameter of the lower one's group.
									Parameter.MoveParameter(editingSelectedParameter, regularParameter.Parent, 0);
								}
							}
						}

						//-- 2. parameter -- group (move parameter up or down)
						if ((objMoveDown is Parameter) && (objMoveUp is ParameterGroup))
						{
							// The selection is the parameter and the item above is a group header.
							if (direction == Parameters.EDirection.up)
							{
								// The header is the parameter's own group. The index steps up once
								// more and the pair is re-evaluated against the item above that
								// header.
								if (regularParameter.Parent == editingSelectedGroup)
								{
									//decrement the current index
									tlvIndex--;
									continue;
								}

								Parameter.MoveParameter(regularParameter, editingSelectedGroup, editingSelectedGroup.Parameters.Count);
							}
							else
							{
								// Moving a group down whose first child row is a parameter: the
								// group swaps with its next sibling.
								ParameterGroup parentGroup = editingSelectedGroup.Parent;
								int iCurrentGroupIndex = parentGroup.ParameterGroups.IndexOf(editingSelectedGroup);

								if (parentGroup.ParameterGroups.Count - 1 > iCurrentGroupIndex)
								{
									parentGroup.ParameterGroups.Swap(iCurrentGroupIndex, iCurrentGroupIndex+1);
								}
								else
								{
									// A last child that is not a top-level group is lifted out and
									// placed right after its parent among the grandparent's
									// groups.
									if ((parentGroup.ParameterGroups.Count - 1 == iCurrentGroupIndex) && (null != parentGroup.Parent))
									{
										int iParentGroupLocation = parentGroup.Parent.ParameterGroups.IndexOf(parentGroup);

										if (iParentGroupLocation >= 0)
										{
											ParameterGroup.MoveParameterGroup(editingSelectedGroup, parentGroup.Parent, iParentGroupLocation + 1);
										}
									}
								}
							}
						}

						//-- 3. group -- parameter (move group up or down)
						if ((objMoveDown is ParameterGroup) && (objMoveUp is Parameter))
						{
							if (direction == Parameters.EDirection.up)
							{
								// The selected lower group goes to the end of the sub-groups of
								// the group that owns the parameter above, if that is a different
								// group. Otherwise the index steps up past its parent's last
								// parameter and the pair is re-evaluated.
								if (parentGroupItem.Parent != editingSelectedParameter.Parent)
								{
									ParameterGroup.MoveParameterGroup(parentGroupItem, editingSelectedParameter.Parent, editingSelectedParameter.Parent.ParameterGroups.Count);
								}
								else
								{
									//decrement the current index
									tlvIndex--;
									continue;
								}
							}
							else
							{
								// Moving a parameter down onto a group row makes it that group's
								// first parameter.
								Parameter.MoveParameter(editingSelectedParameter, parentGroupItem, 0);
							}
						}

						//-- 4. group -- group (move parameter up or down)
						if ((objMoveDown is ParameterGroup) && (objMoveUp is ParameterGroup))
						{
							if (direction == Parameters.EDirection.up)
							{
								// The selected group is the first row under the group above, so
								// the index steps up once more and the pair is re-evaluated.
								if (parentGroupItem.Parent == editingSelectedGroup)
								{
									//decrement the current index
									tlvIndex--;
									continue;
								}
								
								// Siblings: the upper group's index and the next one are swapped,
								// which puts the selection in front.
								if (parentGroupItem.Parent == editingSelectedGroup.Parent)
								{
									//just reposition the editing item
									int iCurrentGroupIndex = editingSelectedGroup.Parent.ParameterGroups.IndexOf(editingSelectedGroup);

									if (iCurrentGroupIndex >= 0)
									{
										editingSelectedGroup.Parent.ParameterGroups.Swap(iCurrentGroupIndex, iCurrentGroupIndex+1);
									}
								}
								else
								{
									// The upper group is not a sibling, so the selected group
									// becomes its last sub-group.
									ParameterGroup.MoveParameterGroup(parentGroupItem, editingSelectedGroup, editingSelectedGroup.ParameterGroups.Count);
								}
							}
							else
							{
								// Moving a group down onto another group row follows the same
								// swap-or-lift rule as the parameter case above.
								ParameterGroup parentGroup = editingSelectedGroup.Parent;
								int iCurrentGroupIndex = parentGroup.ParameterGroups.IndexOf(editingSelectedGroup);

								if (parentGroup.ParameterGroups.Count - 1 > iCurrentGroupIndex)
								{
									parentGroup.ParameterGroups.Swap(iCurrentGroupIndex, iCurrentGroupIndex+1);
								}
								else
								{
									if ((parentGroup.ParameterGroups.Count - 1 == iCurrentGroupIndex) && (null != parentGroup.Parent))
									{
										int iParentGroupLocation = parentGroup.Parent.ParameterGroups.IndexOf(parentGroup);

										if (iParentGroupLocation >= 0)
										{
											ParameterGroup.MoveParameterGroup(editingSelectedGroup, parentGroup.Parent, iParentGroupLocation + 1);
										}
									}
								}
							}


						}

						// One move per click; only a continue above repeats the loop, with a lower
						// index.
						break; // out of while loop
					}

					// The detached parameters go back right after the moved parameter in its
					// current group, keeping their selection order.
					if (parameterList.Count > 0)
					{
						Parameter param = (Parameter)m_selectedItem;

						// Read after the move, so index + 1 + j follows the first parameter
						// wherever it ended up.
						int index = param.Parent.Parameters.IndexOf(param);

						for (int j=0; j<parameterList.Count; j++)
							param.Parent.Parameters.Insert(index + 1 + j, (Parameter)parameterList[j]);
					}
				}
			}
			finally
			{
				// The model is closed first, then rebuilt, so the reselection below sees the final
				// tree.
				m_commonApp.EndUpdate();

				updateParameterList();
				
				// The reinserted parameters sit directly after the reselected first item, so the
				// next visible items are selected to restore the multi-selection.
				if (parameterList.Count > 0)
				{
					TreeListViewItem treeItem = tlvParameters.SelectedItems[0];

					for (int j=0; j<parameterList.Count; j++)
					{
						treeItem = treeItem.NextVisibleItem;
						treeItem.Selected = true;
					}
				}

				// Button states depend on the new position of the selection.
				UpdateButtons();
			}
		}

        private void mitemAllowNesting_Click(object sender, System.EventArgs e) {
            // Nesting is currently on and this click turns it off.
            if (m_bAllowNesting) {
                // Existing nested groups need confirmation; on Yes all groups are flattened under
                // the root, and on No nesting stays on.
                if (areGroupsNested()) {
                    DialogResult dr = MessageBox.Show(
                    r("Choosing this option will cause all groups to be moved to the"),
                    r("Enterprise Guide"), MessageBoxButtons.YesNo);

                    // Flatten, rebuild, then clear the flag and the checkmark.
                    if (dr == DialogResult.Yes)
                    {
                        unNestGroups();                    
                        updateParameterList();
                        m_bAllowNesting  = false;
                        mitemAllowNesting.ImageIndex = -1;
                    }
                 }
                 else {                    
                    m_bAllowNesting  = false;
                    mitemAllowNesting.ImageIndex = -1;
                 }
            }
            else {
                // Turning nesting on also needs a Yes; the checkmark image index 3 then marks it
                // as on.
                DialogResult dr = MessageBox.Show(
                    r("Nested groups are not yet supported in all GARRETRA cli"),
                    r("Enterprise Guide"), MessageBoxButtons.YesNo);

                if (dr == DialogResult.Yes) {
                    m_bAllowNesting  = true;
                    mitemAllowNesting.ImageIndex = 3;
                }
            }
        }

		#endregion
		#region Popup Menu Event Handlers
		/// <summary>
		/// 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void mitmAddParameter_Click(object sender, System.EventArgs e)
		{
			// The new parameter goes to the root unless a row is selected; the as-cast gives null
			// when that row is a parameter, and the editor receives that value.
			ParameterGroup group = m_commonApp.ParameterGroup;

			if(tlvParameters.SelectedItems.Count > 0)
			{
				TreeListViewItem selectedItem = tlvParameters.SelectedItems[0];
				if(selectedItem != null)
					group = selectedItem.Tag as ParameterGroup;
			}

			// The editor is modal and the list is rebuilt after it closes whatever the result.
			using(ParameterEditor editor = new ParameterEditor(m_commonApp, group))
				editor.ShowDialog();

			updateParameterList();
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void mitmAddGroup_Click(object sender, System.EventArgs e)
		{
			// Unlike the parameter case, an is-check is used here, so a selected parameter leaves
			// the root as the default parent.
			ParameterGroup group = m_commonApp.ParameterGroup;

			if(tlvParameters.SelectedItems.Count > 0)
			{
				TreeListViewItem selectedItem = tlvParameters.SelectedItems[0];
				// Only a selected group row becomes the default parent.
				if(selectedItem != null && selectedItem.Tag is ParameterGroup)
					group = selectedItem.Tag as ParameterGroup;
			}

			// true opens the editor in new-group mode; no group is passed because none exists yet.
			using(GroupEditor groupEditor = new GroupEditor(m_commonApp, group, null, true, m_bAllowNesting))
			{
				groupEditor.ShowDialog();

				if (groupEditor.DialogResult == DialogResult.OK)
				{
					// The group is added to whichever parent the editor finally reports, so the
					// user may change the default.
					ParameterGroup parameterGroup = new ParameterGroup(group);
					parameterGroup.Label = groupEditor.GroupName;
					parameterGroup.Attributes = Attributes.Modifiable;

					if (groupEditor.IsExpert)
						parameterGroup.Attributes = parameterGroup.Attributes | Attributes.Expert;
				
					if (groupEditor.IsVisible)
						parameterGroup.Attributes = parameterGroup.Attributes | Attributes.Visible;

					// Attributes are Modifiable plus the Expert and Visible choices made in the
					// dialog.
					groupEditor.ParentGroup.ParameterGroups.Add(parameterGroup);

					updateParameterList();
				}
			}
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void mitmAddFromCode_Click(object sender, System.EventArgs e)
		{
			ParameterGroup group = m_commonApp.ParameterGroup;

			if(tlvParameters.SelectedItems.Count > 0)
			{
				TreeListViewItem selectedItem = tlvParameters.SelectedItems[0];
				if(selectedItem != null)
					group = selectedItem.Tag as ParameterGroup;
			}

			using(ParameterEditor editor = new ParameterEditor(m_commonApp, group))
			{
				// Without an unassociated macro variable no editor is shown, only a message.
				if (!editor.IsUnassociatedMacroVariableAvailable)
				{
					MessageBox.Show(SR.GetString("EG could not locate any available macro variables "), SR.GetString("Enterprise Guide"));
				}
				else
				{
					editor.UseAutoAdd = true;
					editor.ShowDialog();
				}
			}
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void mitmAddFromTask_Click(object sender, System.EventArgs e)
		{
			// The task's own selection form runs first; its result is read through
			// SelectedParameters.
			m_commonApp.Task.ShowParameterSelectionForm();

			ISASTaskStoredProcessParameter[] selParams = null;

			// A null array means the task does not support parameters; the method stops before
			// touching the model.
			m_commonApp.Task.SelectedParameters(out selParams);

			if( null == selParams )
			{
				System.Windows.Forms.MessageBox.Show( SR.GetString("This task does not support parameterization"), SR.GetString("Enterprise Guide") );
				return;
			}

			// Lookups of the current model: parameters by variable name and groups by label. New
			// items are added to these tables too, so later selected parameters can find them.
			Hashtable currentParameters = m_commonApp.GetAllParameters();
			Hashtable selectedParams = new Hashtable();
		    // Groups are matched by label alone, so an existing group with that label is reused
		    // wherever it sits in the tree.
		    Hashtable groups = m_commonApp.GetAllParameterGroups();
            ArrayList megaList = new ArrayList();

			try
			{
				m_commonApp.BeginUpdate();
			
				foreach( ISASTaskStoredProcessParameter newParam in selParams )
				{
					// Hashtable.Add throws on a repeated MacroName; finally still closes the model
					// update.
					selectedParams.Add( newParam.MacroName, newParam );

					//-- the value is not already there (need to add the new thing)
					if ( !currentParameters.Contains( newParam.MacroName ) )
					{
						// A parameter not yet in the model is created with tags that link it to
						// the task by key.
						ParameterTags newTags = new ParameterTags();
						newTags.TaskKey = newParam.Key;
						newTags.IsTaskParameter = true;

						//-- add the category stuff
						string theCategory = newParam.Category;
						ParameterGroup group = m_commonApp.ParameterGroup;
						ParameterGroup prevGroup = null;

						int idx;
						// The category is split on '/'. For each piece except the last, an
						// existing group is looked up by label or a new one is created; the last
						// piece names the group that receives the parameter.
						while ( (idx = theCategory.IndexOf( '/' )) != -1 )
						{
							string pieceCategory = theCategory.Substring( 0, idx );

							// With nesting on, "Data/Input" gives Input under Data. With nesting
							// off, both go under the root, and Data, having no parameters, is
							// removed at the end.
							prevGroup = (ParameterGroup) groups[pieceCategory];

							if ( prevGroup == null )
							{
						        // The new group's parent is the previous piece's group when
						        // nesting is on, otherwise the root.
						        if (m_bAllowNesting) {
    								prevGroup = new ParameterGroup( group );
                                } else {
									prevGroup = new ParameterGroup(m_commonApp.ParameterGroup);
                                }
								prevGroup.Label = pieceCategory;
								// Groups created by import are marked Multivalued and Visible.
								prevGroup.Attributes = Attributes.Multivalued | Attributes.Visible;

                                if (m_bAllowNesting) {
							        group.ParameterGroups.Add( prevGroup );
                                } else {
                                    m_commonApp.ParameterGroup.ParameterGroups.Add(prevGroup);
                                }
								// Recorded so later pieces and parameters reuse the group, and
								// listed in megaList for the cleanup at the end.
								groups.Add(prevGroup.Label, prevGroup);
                                megaList.Add(prevGroup);                                
							}

							group = prevGroup;
							theCategory = theCategory.Substring( idx+1 );
						}

						// The final category segment, or the whole category when it has no '/',
						// names the target group.
						prevGroup = (ParameterGroup) groups[theCategory];

						if ( prevGroup == null )
						{
                            if (m_bAllowNesting) {
   								prevGroup = new ParameterGroup( group );
                            } else {
   								prevGroup = new ParameterGroup(m_commonApp.ParameterGroup);
                            }

							prevGroup.Label = theCategory;
							prevGroup.Attributes = Attributes.Multivalued | Attributes.Visible;

                            if (m_bAllowNesting) {
   							    group.ParameterGroups.Add( prevGroup );
                            } else {
                                m_commonApp.ParameterGroup.ParameterGroups.Add(prevGroup);
                            }

							groups.Add(prevGroup.Label, prevGroup);
                            megaList.Add(prevGroup);
						}

						// The new parameter is created inside the target group from the task
						// parameter and its tags.
						Parameter msParam = StoredProcessManager.CreateStoredProcessParameter( prevGroup,
							newParam, newTags );
						currentParameters.Add(msParam.GarretraVariableName, msParam);

					}
					else
					{
						// An existing parameter with the same name becomes a task parameter, and
						// its tags are created when missing.
						Parameter editingParam = (Parameter) currentParameters[newParam.MacroName];

						if ( editingParam.Tag == null )
						{
							editingParam.Tag = new ParameterTags();
						}

						ParameterTags ptTag = (ParameterTags) editingParam.Tag;
						ptTag.IsTaskParameter = true;
						ptTag.TaskKey = newParam.Key;
					}
				}
				//-- remove the non selected parameters
				foreach(Parameter Param in currentParameters.Values)
				{
					// Task parameters that were not selected this time are removed from their
					// groups; other parameters are left alone.
					string paramName = Param.GarretraVariableName;
					
					ParameterTags ptTag = (ParameterTags) Param.Tag;
					// Removal changes only the group's Parameters collection, not
					// currentParameters, so the foreach is not disturbed.
					if ( ptTag != null && ptTag.IsTaskParameter && !selectedParams.Contains( paramName ) )
					{
						Param.Parent.Parameters.Remove(Param);
					}
				}
                // remove no-leaf groups
                if (!m_bAllowNesting) {
					// Without nesting, imported path groups that received no parameters are
					// removed again.
					foreach (ParameterGroup grpItem in megaList)
						if (grpItem.Parameters.Count == 0)
							grpItem.Parent.ParameterGroups.Remove(grpItem);						
                }
			}
			finally
			{
				// Closing the update lets the EndUpdate handler rebuild the list.
				m_commonApp.EndUpdate();
			}

			// Runs after the update closes and only when no exception escaped the block above.
			m_commonApp.ServerSideGARRETRACode = m_commonApp.Task.ParameterizedCode;
		}
		#endregion

		/// <summary>
		/// 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void commonApp_OnPropertyChanged( object sender, PropertyChangedEventArgs e )
		{
			// Matches the action by its enum name; other actions are ignored.
			if ( e.Action.ToString() == "EndUpdate" )
			{
				FireStateChanged(this, EPageStateChangeType.UpdateCode);
				updateParameterList();
			}
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void tlvParameters_SizeChanged(object sender, System.EventArgs e)
		{
			try
			{
				// Columns 1 and 2 keep their widths; columns 0 and 3 share the rest equally, less
				// 2 pixels each.
				int arSize = tlvParameters.Columns[1].Width + tlvParameters.Columns[2].Width;
				// Width 600 with columns 1 and 2 totalling 200 gives (600 - 200) / 2 - 2 = 198 for
				// each.
				int pWidth = (tlvParameters.Width - arSize)/ 2 - 2;

				tlvParameters.Columns[0].Width = pWidth;
				tlvParameters.Columns[3].Width = pWidth;
			}
			catch(ArgumentOutOfRangeException)
			{}
		}
			
		/// <summary>
		/// 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void tlvParameters_BeforeExpand(object sender, TreeListViewCancelEventArgs e)
		{
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void tlvParameters_BeforeCollapse( object sender, TreeListViewCancelEventArgs e )
		{
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void tlvParameters_DoubleClick(object sender, System.EventArgs e)
		{
			// Double-click opens the same editors as the Edit button.
			editSelectedItem();
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void tlvParameters_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			UpdateButtons();
		}

		/// <summary>
		/// 
		/// </summary>
		private void UpdateButtons()
		{
			// Defaults stay false unless a rule below turns them on.
			bool enableMoveUp = false;
			bool enableMoveDown = false;
			bool enableRemove = false;

			try
			{
				if (tlvParameters.SelectedIndices.Count > 0 )
				{
					// First and last selected rows decide the group rules; a parameter as first
					// row overrides them.
					object firstItem = tlvParameters.SelectedItems[0].Tag;
					object lastItem = tlvParameters.SelectedItems[tlvParameters.SelectedItems.Count - 1].Tag;

					// A group enables move and remove unless it is the root (no parent).
					if (firstItem is ParameterGroup)
					{
						ParameterGroup firstAsGroup = firstItem as ParameterGroup;
						//-- group selected - enable all
						enableMoveUp = enableMoveDown = enableRemove = (firstAsGroup.Parent != null);

                        // The first top-level group cannot move up.
                        if (firstAsGroup.Parent == m_commonApp.ParameterGroup) {
							int iGroupIndex = m_commonApp.ParameterGroup.ParameterGroups.IndexOf(firstAsGroup);
							if (iGroupIndex==0)//disable necessary buttons
								enableMoveUp = false;
						}												
					}

					// The last top-level group cannot move down.
					if (lastItem is ParameterGroup)
					{
						ParameterGroup lastAsGroup = lastItem as ParameterGroup;

                        if (lastAsGroup.Parent == m_commonApp.ParameterGroup) {
							int iGroupIndex = m_commonApp.ParameterGroup.ParameterGroups.IndexOf(lastAsGroup);
                            if (iGroupIndex == m_commonApp.ParameterGroup.ParameterGroups.Count - 1)//disable necessary buttons
								enableMoveDown = false;
						}												
					}

					//-- parameter selected in code (GARRETRA or task) - all but rename
                    if (firstItem is Parameter)
                        enableMoveUp = enableMoveDown = enableRemove = true;

					// The last row in the list can never move down.
					if (tlvParameters.ItemsCount > 0 && tlvParameters.SelectedIndices.Contains(tlvParameters.ItemsCount-1))
					{
						enableMoveDown = false;
					}
					// Row 1 is the first row under the root, so it cannot move up.
					if (tlvParameters.SelectedIndices.Contains(1))
					{
						enableMoveUp = false;
					}

					// Edit is enabled for any non-empty selection.
					setButtonsEnabled(enableMoveUp, enableMoveDown, enableRemove, true);
				}
				else
				{
					setButtonsEnabled(false, false, false, false);
				}
			}
			catch (Exception)
			{
				// Any exception while reading the selection disables all four buttons.
				setButtonsEnabled(false, false, false, false);
			}
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void tlvParameters_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// The Delete key works like the Remove button.
			if (e.KeyCode == Keys.Delete)
			{
				deleteItem();
				e.Handled = true;
			}
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void tlvParameters_ItemDrag(object sender, System.Windows.Forms.ItemDragEventArgs e)
		{
			// dragSourceNodes holds the live selection for the duration of the drag.
			dragSourceNodes = tlvParameters.SelectedItems;

			if (dragSourceNodes == null)
				return;
			
			// An empty selection starts no drag.
			if (dragSourceNodes.Count == 0)
			{
				dragSourceNodes = null;
				return;
			}
			
			try
			{
				//-- create a list of selected items
				if (dragSourceNodes.Count > 0)
				{
					// Index run: starts at the first item and stops at the first gap. Indices 5,
					// 6, 7, 9 give min 5 and max 7.
					minDragSourceIndex = maxDragSourceIndex = dragSourceNodes[0].Index;

					if (dragSourceNodes.Count > 1)
					{
						for (int i=1; i<dragSourceNodes.Count; i++)
						{
							// stop adding to the list as soon as one of them is missing
							if (dragSourceNodes[i].Index != maxDragSourceIndex + 1)
								break;

							maxDragSourceIndex++;
						}
					}
				}

				// DoDragDrop blocks until the drop ends, so DragOver and DragDrop run inside this
				// call.
				DoDragDrop(dragSourceNodes, DragDropEffects.Move);
				// Set Effect deep inside DragOver to reflect whether the drag target is
				// a valid target.
			}
			finally
			{
				// Cleared even when the drop handler throws.
				dragSourceNodes = null; // finished with it
			}
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void tlvParameters_DragLeave(object sender, System.EventArgs e)
		{
			// Leaving the control removes the drop highlight.
			dragTracker.ClearHighlightNode();
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void tlvParameters_DragOver(object sender, System.Windows.Forms.DragEventArgs e)
		{
			// While a drag from this list is running, data of any other type is refused.
			if (dragSourceNodes != null && !e.Data.GetDataPresent(typeof(SelectedTreeListViewItemCollection)))
			{
				e.Effect = DragDropEffects.None;
				return;
			}

			bool canDrop = true;

			TreeListViewItem destinationItem = null;
			Point destinationPoint = tlvParameters.PointToClient(new Point(e.X, e.Y));

			// Only a dragged SelectedTreeListViewItemCollection can be dropped.
			if (e.Data.GetDataPresent(typeof(SelectedTreeListViewItemCollection)))
			{
				destinationItem = tlvParameters.GetItemAt(destinationPoint);
				SelectedTreeListViewItemCollection src = (SelectedTreeListViewItemCollection)e.Data.GetData(
					typeof(SelectedTreeListViewItemCollection));
				// Taken from the drag data so GetValidDropPositionsForItem sees the items actually
				// being dragged.
				dragSourceNodes = src;

				// CanDrop checks the target item; the tracker then decides the exact position.
				canDrop = CanDrop(src, destinationItem);
			}
			else
			{
				canDrop = false;
			}

			if (canDrop == true)
			{
				// Move is offered only when the tracker found an allowed position under the
				// pointer.
				bool sethighlight = (dragTracker.SetHighlightNode(destinationItem, destinationPoint) != 0);

				e.Effect = sethighlight ? DragDropEffects.Move : DragDropEffects.None;
			}
			else
			{
				e.Effect = DragDropEffects.None;
				dragTracker.ClearHighlightNode();
			}
		}

		/// <summary>
		/// CanDrop
		/// </summary>
		/// <param name="sourceItems"></param>
		/// <param name="destinationItem"></param>
		/// <returns></returns>
		private bool CanDrop(SelectedTreeListViewItemCollection sourceItems, TreeListViewItem destinationItem)
		{
			// basic check
			if(sourceItems[0].TreeListView != tlvParameters || destinationItem == null || sourceItems.Contains(destinationItem))
				return false;

			// check if the destination is a child of any source item
			foreach(TreeListViewItem item in sourceItems)
			{
				// A group cannot be dropped into its own subtree.
				if(item.IsAParentOf(destinationItem))
					return false;
			}

			// The first dragged item decides whether the drag counts as groups or parameters.
			bool sourceIsGroup = sourceItems[0].Tag is ParameterGroup;
			bool destIsParam = destinationItem.Tag is Parameter;
			TreeViewDropPositions validPositions = GetValidDropPositionsForItem(destinationItem);
			ParameterGroup dest = destinationItem.Tag as ParameterGroup;
			bool isDestParamGroup = (dest != null);

			// can't move a group between parameters (because it would disappear)

			if (sourceIsGroup && destinationItem.Tag is Parameter)
				return false;

			// A target that accepts no position is refused here, before the tracker is asked.
			if(validPositions == TreeViewDropPositions.None)
				return false;

			if(sourceIsGroup)
			{
				if(destIsParam)
					return false;
			}

			return true;
		}

		private void TreeDragDrop_QueryAllowedDropPositionsForItem(object sender, GARRETRA.SharedUI.QueryAllowedPositionsEventArgs e)
		{
			// Answer to the tracker's query for the hovered item.
			e.AllowedPositions = GetValidDropPositionsForItem(e.HighlightNode);

			// A target that accepts Inside gets -1 for both edge sensitivities; other targets get
			// half the item's height.
			if((e.AllowedPositions & TreeViewDropPositions.Inside) == TreeViewDropPositions.Inside)
			{
				dragTracker.EdgeSensitivityOnTop = dragTracker.EdgeSensitivityAtBottom = -1;
			}
			else
			{
				dragTracker.EdgeSensitivityOnTop = dragTracker.EdgeSensitivityAtBottom = e.HighlightNode.Bounds.Height / 2;
			}
		}

		private TreeViewDropPositions GetValidDropPositionsForItem(TreeListViewItem item)
		{
			// initialize
			bool sourceIsGroup = tlvParameters.SelectedItems[0].Tag is ParameterGroup;
			// The source type comes from the current selection, that is, the items being dragged.
			bool sourceIsParam = !sourceIsGroup;

			// destination attributes
			Parameter destParameter = item.Tag as Parameter;
			ParameterGroup destGroup = item.Tag as ParameterGroup;
			bool destIsGroup = (destGroup != null);

			// test to see if we are over the first item
			if (item.Index == 0)
			{
				// The item at index 0 accepts Inside only, for parameters always and for groups
				// only with nesting on.
				if (sourceIsParam)
				{
					return TreeViewDropPositions.Inside;
				}
				else
				{
					if (!m_bAllowNesting)
                        return TreeViewDropPositions.None;

					return TreeViewDropPositions.Inside;
				}
			}

			// Other targets start with Top and Bottom; the rules below add Inside or remove
			// positions.
			TreeViewDropPositions positions = TreeViewDropPositions.Top | TreeViewDropPositions.Bottom;
			if (destIsGroup)
			{
				// A parameter dropped on a group row may go Inside, never Bottom, and Top only
				// when that group is the first of its siblings.
				if (sourceIsParam)
				{
					positions |= TreeViewDropPositions.Inside;

					// The Top removal applies to groups that are not first among their parent's
					// groups.
					if ((destGroup.Parent != null) && (destGroup.Parent.ParameterGroups.IndexOf(destGroup) != 0))
					{
						positions &= ~TreeViewDropPositions.Top;
					}
					// Bottom is removed for every group target when a parameter is dragged.
					positions &= ~TreeViewDropPositions.Bottom;
				}
				else
				{
					// A group dropped on a group may go Inside only with nesting on.
					if(m_bAllowNesting)
						positions |= TreeViewDropPositions.Inside;

					// Bottom is refused when the target has child rows and parameters of its own.
					if(item.ChildrenCount > 0 && destGroup.Parameters.Count > 0)
						positions &= ~TreeViewDropPositions.Bottom;
				}
			}
			else if (sourceIsGroup)
			{
				// A group dropped on a parameter row never goes above it, and goes below only the
				// last parameter of its group: in [p0, p1], p0 gives None and p1 gives Bottom.
				positions &= ~TreeViewDropPositions.Top;

				// Bottom is removed unless the parameter is the last one in its group.
				if ((destParameter.Parent != null) && (destParameter.Parent.Parameters.IndexOf(destParameter) != destParameter.Parent.Parameters.Count - 1))
				{
					positions &= ~TreeViewDropPositions.Bottom;
				}
			}

			// don't allow dropping in place
			bool targetIsFirstSourceParent = item == dragSourceNodes[0].Parent;
			// These two flags stop drops that would leave the dragged items where they already
			// are.
			bool targetIsFirstSourceParentParent = item.Parent == dragSourceNodes[0].Parent;

			// insert to the top of the parent group
			if (item.Index == minDragSourceIndex - 1)
			{
				// Dropping below the item just above the dragged run, in the same parent context,
				// is refused.
				if (targetIsFirstSourceParentParent || targetIsFirstSourceParent)
				{
					positions &= ~TreeViewDropPositions.Bottom;
				}
			}

			// insert to the bottom of the more internal group
			if (item.Index == maxDragSourceIndex + 1)
			{
				// Dropping above the item just below the run is refused when the target is the
				// first source's parent item.
				if (targetIsFirstSourceParent)
				{
					positions &= ~TreeViewDropPositions.Top;
				}
			}

			// if we are dragging over the first parent group, don't allow dropping inside it
			if (targetIsFirstSourceParent)
			{
				// Dropping into the group that already holds the first source is refused.
				positions &= ~TreeViewDropPositions.Inside;
			}

			return positions;
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="sourceNodes"></param>
		/// <param name="destGroup"></param>
		private void HandleDropOnGroupNode(SelectedTreeListViewItemCollection sourceNodes, ParameterGroup destGroup)
		{
			// Groups and parameters are handled separately; either way the sources are put at the
			// start of destGroup in selection order.
			bool bIsSourceGroup = sourceNodes[0].Tag is ParameterGroup;
			
			if (bIsSourceGroup)
			{
				// Groups become sub-groups 0, 1, … of destGroup.
				for (int i=0; i<sourceNodes.Count; i++)
				{
					ParameterGroup.MoveParameterGroup(sourceNodes[i].Tag as ParameterGroup, destGroup, i);
				}

				return;
			}

			// Parameters become parameters 0, 1, … of destGroup.
			for (int i=0; i<sourceNodes.Count; i++)
			{
				Parameter.MoveParameter(sourceNodes[i].Tag as Parameter, destGroup, i);
			}
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="sourceNodes"></param>
		/// <param name="destGroup"></param>
		/// <param name="dropPosition"></param>
		private void HandleSiblingGroupDrop(SelectedTreeListViewItemCollection sourceNodes, ParameterGroup destGroup, TreeViewDropPositions dropPosition)
		{
			// Source and target are sibling groups in one collection, so removing the source
			// shifts indices after it.
			int toIndex = destGroup.Parent.ParameterGroups.IndexOf(destGroup);
			ParameterGroup sourceGroup = sourceNodes[0].Tag as ParameterGroup;
			int fromIndex = sourceGroup.Parent.ParameterGroups.IndexOf(sourceGroup);			

			// Bottom inserts after the target.
			int insertIndex = toIndex;
			if (dropPosition == TreeViewDropPositions.Bottom)
				insertIndex ++;

			// Moving downward lowers the index by one: in [A, B, C, D], A dropped at the bottom of
			// C gives 3 - 1 = 2 and [B, C, A, D].
			if (toIndex > fromIndex)
			{
				insertIndex --;
			}
			
			// Later sources follow at consecutive indices.
			for (int i=0; i<sourceNodes.Count; i++)
			{
				ParameterGroup.MoveParameterGroup(sourceNodes[i].Tag as ParameterGroup, destGroup.Parent, insertIndex + i);
			}
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="sourceNodes"></param>
		/// <param name="destGroup"></param>
		/// <param name="dropPosition"></param>
		private void HandleNonSiblingGroupDrop(SelectedTreeListViewItemCollection sourceNodes, ParameterGroup destGroup, TreeViewDropPositions dropPosition)
		{
			// The sources come from another collection, so no shift adjustment is needed.
			int toIndex = destGroup.Parent.ParameterGroups.IndexOf(destGroup);

			if (dropPosition == TreeViewDropPositions.Bottom)
				toIndex ++;

			// Sources go at the target's index (+1 for Bottom) in the target's parent, in
			// selection order.
			for (int i=0; i<sourceNodes.Count; i++)
			{
				ParameterGroup.MoveParameterGroup(sourceNodes[i].Tag as ParameterGroup, destGroup.Parent, toIndex + i);
			}
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="sourceNodes"></param>
		/// <param name="destParameter"></param>
		/// <param name="dropPosition"></param>
		private void HandleSiblingParameterDrop(SelectedTreeListViewItemCollection sourceNodes, Parameter destParameter, TreeViewDropPositions dropPosition)
		{
			// Sources below the target are set aside and placed after the ones above it have
			// moved.
			int toIndex = destParameter.Parent.Parameters.IndexOf(destParameter);

			int insertIndex = toIndex;

			// Holds the sources that sit after the target in the list.
			ArrayList processedItems = new ArrayList(sourceNodes.Count);

			for (int i=0; i<sourceNodes.Count; i++)
			{
				Parameter sourceParameter = sourceNodes[i].Tag as Parameter;
				int fromIndex = sourceParameter.Parent.Parameters.IndexOf(sourceParameter);			

				// A source after the target is only recorded here.
				if (toIndex < fromIndex)
				{
					processedItems.Add(sourceParameter);
				}
				else
				{
					// A source before the target goes to the target index (+1 for Bottom) minus 1,
					// because removing it shifts the target up. In [a, b, c, d], a at the bottom
					// of c gives 2 and [b, c, a, d].
					int tempInt = toIndex;						

					if(dropPosition == TreeViewDropPositions.Bottom)
						tempInt ++;

					// insertIndex then follows the last placed source.
					tempInt--;

					if( tempInt >= 0 )
					{
						System.Diagnostics.Trace.WriteLine(string.Format("Moving Parameter {0} to index: {1}", 
							sourceParameter.Label, tempInt));

						Parameter.MoveParameter(sourceNodes[i].Tag as Parameter, destParameter.Parent, tempInt);						
						insertIndex = tempInt;
					}
				}
			}

			// Deferred sources are placed from insertIndex onward: in [a, b, c, d], d at the top
			// of b gives index 1 and [a, d, b, c].
			for (int i=0; i<processedItems.Count; i++)
			{
				Parameter destParamIt = processedItems[i] as Parameter;
				// +1 for Bottom puts them after the target rather than before it.
				int tempInt = insertIndex + i;

				if (dropPosition == TreeViewDropPositions.Bottom)
					tempInt ++;

				if( tempInt >= 0)
				{
					Parameter.MoveParameter(destParamIt, destParameter.Parent, tempInt);
				}
			}
		}

		/// <summary>
		/// 
		/// </summary>
        /// <param name="sourceNodes"></param>
        /// <param name="destParameter"></param>
        /// <param name="dropPosition"></param>
		private void HandleNonSiblingParameterDrop(SelectedTreeListViewItemCollection sourceNodes, Parameter destParameter, TreeViewDropPositions dropPosition)
		{
			// The sources come from another group, so the target index is used unadjusted.
			int toIndex = destParameter.Parent.Parameters.IndexOf(destParameter);

			if (dropPosition == TreeViewDropPositions.Bottom)
				toIndex ++;
			
			// Sources land at consecutive indices starting at the target (+1 for Bottom).
			for (int i=0; i<sourceNodes.Count; i++)
			{
				Parameter.MoveParameter(sourceNodes[i].Tag as Parameter, destParameter.Parent, toIndex + i);
			}
		}

		private void tlvParameters_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
		{
			// The dragged items are read from the live selection, and the first Tag is kept to
			// reselect it after the rebuild.
			SelectedTreeListViewItemCollection sourceItems = tlvParameters.SelectedItems;

			object sourceItem = sourceItems[0].Tag;
			int selectedItemsCount = sourceItems.Count;
			
			// Unhighlight the drop target.
			TreeListViewItem destItem = dragTracker.HighlightNode;
			
			// Target and position must be read before ClearHighlightNode resets the tracker.
			TreeViewDropPositions dropPosition = dragTracker.DropPosition;

			// Unhighlight the drop target.
			dragTracker.ClearHighlightNode();

			bool bIsSourceGroup = sourceItems[0].Tag is ParameterGroup;

			ParameterGroup parentGroup = destItem.Tag as ParameterGroup;
			Parameter param = destItem.Tag as Parameter;

			bool bIsDestGroup = (parentGroup != null);

			try
			{
				// Every branch returns or falls through inside this try, so EndUpdate and the
				// rebuild in finally run on all paths.
				m_commonApp.BeginUpdate();
				
				// Inside means into the target group at its start.
				if (dropPosition == TreeViewDropPositions.Inside)
				{
					HandleDropOnGroupNode(sourceItems, parentGroup);
					return;
				}
				
				// Same parent item: the source and target rows are siblings in the tree.
				if (destItem.Parent == sourceItems[0].Parent)
				{
					if (bIsSourceGroup)
					{
						if (bIsDestGroup)
						{
							HandleSiblingGroupDrop(sourceItems, parentGroup, dropPosition);
						}
						else
						{
							// A group dropped next to a parameter goes to the front of that
							// parameter's group.
							HandleDropOnGroupNode(sourceItems, param.Parent);
						}
					}
					else
					{
						if (!bIsDestGroup)
						{
							HandleSiblingParameterDrop(sourceItems, param, dropPosition);
						}
						else
						{
							// dest is a group
							if (parentGroup.Parent.Parameters.Count == 0)
							{
								// A parameter dropped on a sibling group row goes to the front of
								// the parent's parameters when it has none.
								HandleDropOnGroupNode(sourceItems, parentGroup.Parent);
							}
							else
							{
								// Otherwise it goes after the parent's last parameter, since
								// parameters are shown before sub-groups.
								Parameter lastPositionedParam = parentGroup.Parent.Parameters[parentGroup.Parent.Parameters.Count - 1];
								HandleSiblingParameterDrop(sourceItems, lastPositionedParam, TreeViewDropPositions.Bottom);
							}
						}
					}
					
					return;
				}
				else
				{ // non-sibling
					// Non-sibling drop: source and target have different parent items.
					if (bIsSourceGroup)
					{
						if (bIsDestGroup)
						{
							HandleNonSiblingGroupDrop(sourceItems, parentGroup, dropPosition);
							return;
						}
						else
						{
							// None means no +1, so the groups go right before the parameter's
							// group among that group's siblings.
							HandleNonSiblingGroupDrop(sourceItems, param.Parent, TreeViewDropPositions.None);
						}
					}
					else
					{ // not a group
						if (!bIsDestGroup) // insert above or below the tree item param
						{
							HandleNonSiblingParameterDrop(sourceItems, param, dropPosition);
							return;
						}
						else
						{ // dest is a parameter group
							// A parameter dropped above a group row joins the group's parent,
							// after its last parameter or at the front when it has none.
							if (dropPosition == TreeViewDropPositions.Top)
							{
								if (parentGroup.Parent.Parameters.Count == 0)
								{
									HandleDropOnGroupNode(sourceItems, parentGroup.Parent);
								}
								else
								{
									Parameter lastPositionedParam = parentGroup.Parent.Parameters[parentGroup.Parent.Parameters.Count - 1];
									HandleNonSiblingParameterDrop(sourceItems, lastPositionedParam, TreeViewDropPositions.Bottom);
								}
							}
							else
							{
								// A parameter dropped below a group row becomes one of that
								// group's first parameters, in selection order.
								for (int i=0; i<sourceItems.Count; i++)
								{
									Parameter.MoveParameter(sourceItems[i].Tag as Parameter, parentGroup, i);
								}
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				// The exception is written to the trace and rethrown; finally still runs.
				System.Diagnostics.Trace.WriteLine(ex.ToString());

				throw;
			}
			finally
			{
				// The model is closed first, then rebuilt, then the moved items are reselected.
				m_commonApp.EndUpdate();
		
				updateParameterList();

				// Searches tlvParameters.Items for the item whose Tag is the first dragged object.
				foreach (TreeListViewItem node in tlvParameters.Items)
				{
					if (node.Tag == sourceItem)
					{
						TreeListViewItem location = node;
	
						// The dragged items are taken to follow each other in display order, so
						// the next visible items are selected, one per dragged item.
						for (int i=0; i<selectedItemsCount; i++)
						{
							location.Selected = true;
							location.EnsureVisible();
							location = location.NextVisibleItem;
						} // for

						break;
					}
				}
			}
		}

		#region Context Help
		/// <summary>
		/// Show context sensitive help.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="hlpevent"></param>
		private void OnHelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent) 
		{
			// The help topic is chosen by this page's runtime type.
			System.Type type = this.GetType();
			OnlineHelp.ShowTopic(this, type);
			hlpevent.Handled = true;
		}
		#endregion
		#endregion

		#region Overrides
		/// <summary>
		/// 
		/// </summary>
		public override void BeforeDisplay()
		{
			// "From code" is enabled only when code is available.
			this.mitmAddFromCode.Enabled = m_commonApp.IsGARRETRACodeAvailable;
			// The && short-circuit means Task is not read unless the page is derived from a task.
			this.mitmAddFromTask.Enabled = m_commonApp.IsDerivedFromTask && m_commonApp.Task.SupportsParameterizedCode;  
		}
		#endregion

        #region Windows Form Designer generated code
        /// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
        private void InitializeComponent()
        {
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Parameters));
			this.tlvParameters = new GARRETRA.SharedUI.TreeListView();
			this.clmGroupParamName = new System.Windows.Forms.ColumnHeader();
			this.clmDataType = new System.Windows.Forms.ColumnHeader();
			this.clmOptions = new System.Windows.Forms.ColumnHeader();
			this.clmDescription = new System.Windows.Forms.ColumnHeader();
			this.btnEdit = new System.Windows.Forms.Button();
			this.btnRemove = new System.Windows.Forms.Button();
			this.imagListEmptyForBackButton = new System.Windows.Forms.ImageList(this.components);
			this.ilistTinyArrow = new System.Windows.Forms.ImageList(this.components);
			this.ilistIconsForTreeListView = new System.Windows.Forms.ImageList(this.components);
			this.menuAdd = new Syncfusion.Windows.Forms.Tools.XPMenus.PopupMenu(this.components);
			this.menuAddParentBar = new Syncfusion.Windows.Forms.Tools.XPMenus.ParentBarItem();
			this.mitmAddParameter = new Syncfusion.Windows.Forms.Tools.XPMenus.BarItem();
			this.ilistIconsForAddMenu = new System.Windows.Forms.ImageList(this.components);
			this.mitmAddFromCode = new Syncfusion.Windows.Forms.Tools.XPMenus.BarItem();
			this.mitmAddFromTask = new Syncfusion.Windows.Forms.Tools.XPMenus.BarItem();
			this.mitmAddGroup = new Syncfusion.Windows.Forms.Tools.XPMenus.BarItem();
			this.mitemAllowNesting = new Syncfusion.Windows.Forms.Tools.XPMenus.BarItem();
			this.btnUp = new GARRETRA.EG.Controls.GARRETRAImagePushButton();
			this.btnDown = new GARRETRA.EG.Controls.GARRETRAImagePushButton();
			this.btnAdd = new GARRETRA.SharedUI.StyleButton();
			this.SuspendLayout();
			// 
			// tlvParameters
			// 
			this.tlvParameters.AccessibleDescription = resources.GetString("tlvParameters.AccessibleDescription");
			this.tlvParameters.AccessibleName = resources.GetString("tlvParameters.AccessibleName");
			this.tlvParameters.Alignment = ((System.Windows.Forms.ListViewAlignment)(resources.GetObject("tlvParameters.Alignment")));
			this.tlvParameters.AllowDrop = true;
			this.tlvParameters.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tlvParameters.Anchor")));
			this.tlvParameters.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tlvParameters.BackgroundImage")));
			this.tlvParameters.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																							this.clmGroupParamName,
																							this.clmDataType,
																							this.clmOptions,
																							this.clmDescription});
			this.tlvParameters.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tlvParameters.Dock")));
			this.tlvParameters.Enabled = ((bool)(resources.GetObject("tlvParameters.Enabled")));
			this.tlvParameters.Font = ((System.Drawing.Font)(resources.GetObject("tlvParameters.Font")));
			this.tlvParameters.GridLines = true;
			this.tlvParameters.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.tlvParameters.HideSelection = false;
			this.tlvParameters.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tlvParameters.ImeMode")));
			this.tlvParameters.LabelWrap = ((bool)(resources.GetObject("tlvParameters.LabelWrap")));
			this.tlvParameters.Location = ((System.Drawing.Point)(resources.GetObject("tlvParameters.Location")));
			this.tlvParameters.Name = "tlvParameters";
			this.tlvParameters.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tlvParameters.RightToLeft")));
			this.tlvParameters.Size = ((System.Drawing.Size)(resources.GetObject("tlvParameters.Size")));
			this.tlvParameters.TabIndex = ((int)(resources.GetObject("tlvParameters.TabIndex")));
			this.tlvParameters.Text = resources.GetString("tlvParameters.Text");
			this.tlvParameters.Visible = ((bool)(resources.GetObject("tlvParameters.Visible")));
			this.tlvParameters.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.tlvParameters_ItemDrag);
			this.tlvParameters.DoubleClick += new System.EventHandler(this.tlvParameters_DoubleClick);
			this.tlvParameters.DragOver += new System.Windows.Forms.DragEventHandler(this.tlvParameters_DragOver);
			this.tlvParameters.DragDrop += new System.Windows.Forms.DragEventHandler(this.tlvParameters_DragDrop);
			this.tlvParameters.SizeChanged += new System.EventHandler(this.tlvParameters_SizeChanged);
			this.tlvParameters.BeforeCollapse += new GARRETRA.SharedUI.TreeListViewCancelEventHandler(this.tlvParameters_BeforeCollapse);
			this.tlvParameters.SelectedIndexChanged += new System.EventHandler(this.tlvParameters_SelectedIndexChanged);
			this.tlvParameters.BeforeExpand += new GARRETRA.SharedUI.TreeListViewCancelEventHandler(this.tlvParameters_BeforeExpand);
			this.tlvParameters.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tlvParameters_KeyUp);
			this.tlvParameters.DragLeave += new System.EventHandler(this.tlvParameters_DragLeave);
			// 
			// clmGroupParamName
			// 
			this.clmGroupParamName.Text = resources.GetString("clmGroupParamName.Text");
			this.clmGroupParamName.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("clmGroupParamName.TextAlign")));
			this.clmGroupParamName.Width = ((int)(resources.GetObject("clmGroupParamName.Width")));
			// 
			// clmDataType
			// 
			this.clmDataType.Text = resources.GetString("clmDataType.Text");
			this.clmDataType.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("clmDataType.TextAlign")));
			this.clmDataType.Width = ((int)(resources.GetObject("clmDataType.Width")));
			// 
			// clmOptions
			// 
			this.clmOptions.Text = resources.GetString("clmOptions.Text");
			this.clmOptions.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("clmOptions.TextAlign")));
			this.clmOptions.Width = ((int)(resources.GetObject("clmOptions.Width")));
			// 
			// clmDescription
			// 
			this.clmDescription.Text = resources.GetString("clmDescription.Text");
			this.clmDescription.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("clmDescription.TextAlign")));
			this.clmDescription.Width = ((int)(resources.GetObject("clmDescription.Width")));
			// 
			// btnEdit
			// 
			this.btnEdit.AccessibleDescription = resources.GetString("btnEdit.AccessibleDescription");
			this.btnEdit.AccessibleName = resources.GetString("btnEdit.AccessibleName");
			this.btnEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnEdit.Anchor")));
			this.btnEdit.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnEdit.BackgroundImage")));
			this.btnEdit.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnEdit.Dock")));
			this.btnEdit.Enabled = ((bool)(resources.GetObject("btnEdit.Enabled")));
			this.btnEdit.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnEdit.FlatStyle")));
			this.btnEdit.Font = ((System.Drawing.Font)(resources.GetObject("btnEdit.Font")));
			this.btnEdit.Image = ((System.Drawing.Image)(resources.GetObject("btnEdit.Image")));
			this.btnEdit.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnEdit.ImageAlign")));
			this.btnEdit.ImageIndex = ((int)(resources.GetObject("btnEdit.ImageIndex")));
			this.btnEdit.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnEdit.ImeMode")));
			this.btnEdit.Location = ((System.Drawing.Point)(resources.GetObject("btnEdit.Location")));
			this.btnEdit.Name = "btnEdit";
			this.btnEdit.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnEdit.RightToLeft")));
			this.btnEdit.Size = ((System.Drawing.Size)(resources.GetObject("btnEdit.Size")));
			this.btnEdit.TabIndex = ((int)(resources.GetObject("btnEdit.TabIndex")));
			this.btnEdit.Text = resources.GetString("btnEdit.Text");
			this.btnEdit.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnEdit.TextAlign")));
			this.btnEdit.Visible = ((bool)(resources.GetObject("btnEdit.Visible")));
			this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
			// 
			// btnRemove
			// 
			this.btnRemove.AccessibleDescription = resources.GetString("btnRemove.AccessibleDescription");
			this.btnRemove.AccessibleName = resources.GetString("btnRemove.AccessibleName");
			this.btnRemove.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnRemove.Anchor")));
			this.btnRemove.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnRemove.BackgroundImage")));
			this.btnRemove.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnRemove.Dock")));
			this.btnRemove.Enabled = ((bool)(resources.GetObject("btnRemove.Enabled")));
			this.btnRemove.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnRemove.FlatStyle")));
			this.btnRemove.Font = ((System.Drawing.Font)(resources.GetObject("btnRemove.Font")));
			this.btnRemove.Image = ((System.Drawing.Image)(resources.GetObject("btnRemove.Image")));
			this.btnRemove.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnRemove.ImageAlign")));
			this.btnRemove.ImageIndex = ((int)(resources.GetObject("btnRemove.ImageIndex")));
			this.btnRemove.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnRemove.ImeMode")));
			this.btnRemove.Location = ((System.Drawing.Point)(resources.GetObject("btnRemove.Location")));
			this.btnRemove.Name = "btnRemove";
			this.btnRemove.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnRemove.RightToLeft")));
			this.btnRemove.Size = ((System.Drawing.Size)(resources.GetObject("btnRemove.Size")));
			this.btnRemove.TabIndex = ((int)(resources.GetObject("btnRemove.TabIndex")));
			this.btnRemove.Text = resources.GetString("btnRemove.Text");
			this.btnRemove.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnRemove.TextAlign")));
			this.btnRemove.Visible = ((bool)(resources.GetObject("btnRemove.Visible")));
			this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
			// 
			// imagListEmptyForBackButton
			// 
			this.imagListEmptyForBackButton.ImageSize = ((System.Drawing.Size)(resources.GetObject("imagListEmptyForBackButton.ImageSize")));
			this.imagListEmptyForBackButton.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// ilistTinyArrow
			// 
			this.ilistTinyArrow.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.ilistTinyArrow.ImageSize = ((System.Drawing.Size)(resources.GetObject("ilistTinyArrow.ImageSize")));
			this.ilistTinyArrow.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilistTinyArrow.ImageStream")));
			this.ilistTinyArrow.TransparentColor = System.Drawing.Color.White;
			// 
			// ilistIconsForTreeListView
			// 
			this.ilistIconsForTreeListView.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
			this.ilistIconsForTreeListView.ImageSize = ((System.Drawing.Size)(resources.GetObject("ilistIconsForTreeListView.ImageSize")));
			this.ilistIconsForTreeListView.TransparentColor = System.Drawing.Color.White;
			// 
			// menuAdd
			// 
			this.menuAdd.ParentBarItem = this.menuAddParentBar;
			// 
			// menuAddParentBar
			// 
			this.menuAddParentBar.CategoryIndex = -1;
			this.menuAddParentBar.CloseOnClick = ((bool)(resources.GetObject("menuAddParentBar.CloseOnClick")));
			this.menuAddParentBar.Enabled = ((bool)(resources.GetObject("menuAddParentBar.Enabled")));
			this.menuAddParentBar.ID = "";
			this.menuAddParentBar.ImageIndex = ((int)(resources.GetObject("menuAddParentBar.ImageIndex")));
			this.menuAddParentBar.IsRecentlyUsedItem = ((bool)(resources.GetObject("menuAddParentBar.IsRecentlyUsedItem")));
			this.menuAddParentBar.Items.AddRange(new Syncfusion.Windows.Forms.Tools.XPMenus.BarItem[] {
																										  this.mitmAddParameter,
																										  this.mitmAddFromCode,
																										  this.mitmAddFromTask,
																										  this.mitmAddGroup,
																										  this.mitemAllowNesting});
			this.menuAddParentBar.PaintStyle = ((Syncfusion.Windows.Forms.Tools.XPMenus.PaintStyle)(resources.GetObject("menuAddParentBar.PaintStyle")));
			this.menuAddParentBar.ParentStyle = ((Syncfusion.Windows.Forms.Tools.XPMenus.ParentBarItemStyle)(resources.GetObject("menuAddParentBar.ParentStyle")));
			this.menuAddParentBar.SeparatorIndices.AddRange(new int[] {((int)(resources.GetObject("menuAddParentBar.SeparatorIndices")))});
			this.menuAddParentBar.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuAddParentBar.Shortcut")));
			this.menuAddParentBar.ShortcutText = resources.GetString("menuAddParentBar.ShortcutText");
			this.menuAddParentBar.Text = resources.GetString("menuAddParentBar.Text");
			this.menuAddParentBar.Tooltip = resources.GetString("menuAddParentBar.Tooltip");
			this.menuAddParentBar.UsePartialMenus = ((bool)(resources.GetObject("menuAddParentBar.UsePartialMenus")));
			this.menuAddParentBar.Visible = ((bool)(resources.GetObject("menuAddParentBar.Visible")));
			// 
			// mitmAddParameter
			// 
			this.mitmAddParameter.CategoryIndex = -1;
			this.mitmAddParameter.Enabled = ((bool)(resources.GetObject("mitmAddParameter.Enabled")));
			this.mitmAddParameter.ID = "New Parameters...";
			this.mitmAddParameter.ImageIndex = ((int)(resources.GetObject("mitmAddParameter.ImageIndex")));
			this.mitmAddParameter.ImageList = this.ilistIconsForAddMenu;
			this.mitmAddParameter.IsRecentlyUsedItem = ((bool)(resources.GetObject("mitmAddParameter.IsRecentlyUsedItem")));
			this.mitmAddParameter.PaintStyle = ((Syncfusion.Windows.Forms.Tools.XPMenus.PaintStyle)(resources.GetObject("mitmAddParameter.PaintStyle")));
			this.mitmAddParameter.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("mitmAddParameter.Shortcut")));
			this.mitmAddParameter.ShortcutText = resources.GetString("mitmAddParameter.ShortcutText");
			this.mitmAddParameter.Text = resources.GetString("mitmAddParameter.Text");
			this.mitmAddParameter.Tooltip = resources.GetString("mitmAddParameter.Tooltip");
			this.mitmAddParameter.Visible = ((bool)(resources.GetObject("mitmAddParameter.Visible")));
			this.mitmAddParameter.Click += new System.EventHandler(this.mitmAddParameter_Click);
			// 
			// ilistIconsForAddMenu
			// 
			this.ilistIconsForAddMenu.ImageSize = ((System.Drawing.Size)(resources.GetObject("ilistIconsForAddMenu.ImageSize")));
			this.ilistIconsForAddMenu.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// mitmAddFromCode
			// 
			this.mitmAddFromCode.CategoryIndex = -1;
			this.mitmAddFromCode.Enabled = ((bool)(resources.GetObject("mitmAddFromCode.Enabled")));
			this.mitmAddFromCode.ID = "Parameters From GARRETRA Code...";
			this.mitmAddFromCode.ImageIndex = ((int)(resources.GetObject("mitmAddFromCode.ImageIndex")));
			this.mitmAddFromCode.ImageList = this.ilistIconsForAddMenu;
			this.mitmAddFromCode.IsRecentlyUsedItem = ((bool)(resources.GetObject("mitmAddFromCode.IsRecentlyUsedItem")));
			this.mitmAddFromCode.PaintStyle = ((Syncfusion.Windows.Forms.Tools.XPMenus.PaintStyle)(resources.GetObject("mitmAddFromCode.PaintStyle")));
			this.mitmAddFromCode.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("mitmAddFromCode.Shortcut")));
			this.mitmAddFromCode.ShortcutText = resources.GetString("mitmAddFromCode.ShortcutText");
			this.mitmAddFromCode.Text = resources.GetString("mitmAddFromCode.Text");
			this.mitmAddFromCode.Tooltip = resources.GetString("mitmAddFromCode.Tooltip");
			this.mitmAddFromCode.Visible = ((bool)(resources.GetObject("mitmAddFromCode.Visible")));
			this.mitmAddFromCode.Click += new System.EventHandler(this.mitmAddFromCode_Click);
			// 
			// mitmAddFromTask
			// 
			this.mitmAddFromTask.CategoryIndex = -1;
			this.mitmAddFromTask.Enabled = ((bool)(resources.GetObject("mitmAddFromTask.Enabled")));
			this.mitmAddFromTask.ID = "Parameters from EG Task...";
			this.mitmAddFromTask.ImageIndex = ((int)(resources.GetObject("mitmAddFromTask.ImageIndex")));
			this.mitmAddFromTask.ImageList = this.ilistIconsForAddMenu;
			this.mitmAddFromTask.IsRecentlyUsedItem = ((bool)(resources.GetObject("mitmAddFromTask.IsRecentlyUsedItem")));
			this.mitmAddFromTask.PaintStyle = ((Syncfusion.Windows.Forms.Tools.XPMenus.PaintStyle)(resources.GetObject("mitmAddFromTask.PaintStyle")));
			this.mitmAddFromTask.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("mitmAddFromTask.Shortcut")));
			this.mitmAddFromTask.ShortcutText = resources.GetString("mitmAddFromTask.ShortcutText");
			this.mitmAddFromTask.Text = resources.GetString("mitmAddFromTask.Text");
			this.mitmAddFromTask.Tooltip = resources.GetString("mitmAddFromTask.Tooltip");
			this.mitmAddFromTask.Visible = ((bool)(resources.GetObject("mitmAddFromTask.Visible")));
			this.mitmAddFromTask.Click += new System.EventHandler(this.mitmAddFromTask_Click);
			// 
			// mitmAddGroup
			// 
			this.mitmAddGroup.CategoryIndex = -1;
			this.mitmAddGroup.Enabled = ((bool)(resources.GetObject("mitmAddGroup.Enabled")));
			this.mitmAddGroup.ID = "New Group...";
			this.mitmAddGroup.ImageIndex = ((int)(resources.GetObject("mitmAddGroup.ImageIndex")));
			this.mitmAddGroup.ImageList = this.ilistIconsForAddMenu;
			this.mitmAddGroup.IsRecentlyUsedItem = ((bool)(resources.GetObject("mitmAddGroup.IsRecentlyUsedItem")));
			this.mitmAddGroup.PaintStyle = ((Syncfusion.Windows.Forms.Tools.XPMenus.PaintStyle)(resources.GetObject("mitmAddGroup.PaintStyle")));
			this.mitmAddGroup.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("mitmAddGroup.Shortcut")));
			this.mitmAddGroup.ShortcutText = resources.GetString("mitmAddGroup.ShortcutText");
			this.mitmAddGroup.Text = resources.GetString("mitmAddGroup.Text");
			this.mitmAddGroup.Tooltip = resources.GetString("mitmAddGroup.Tooltip");
			this.mitmAddGroup.Visible = ((bool)(resources.GetObject("mitmAddGroup.Visible")));
			this.mitmAddGroup.Click += new System.EventHandler(this.mitmAddGroup_Click);
			// 
			// mitemAllowNesting
			// 
			this.mitemAllowNesting.CategoryIndex = -1;
			this.mitemAllowNesting.Enabled = ((bool)(resources.GetObject("mitemAllowNesting.Enabled")));
			this.mitemAllowNesting.ID = "Allow groups within groups";
			this.mitemAllowNesting.ImageIndex = ((int)(resources.GetObject("mitemAllowNesting.ImageIndex")));
			this.mitemAllowNesting.ImageList = this.ilistIconsForAddMenu;
			this.mitemAllowNesting.IsRecentlyUsedItem = ((bool)(resources.GetObject("mitemAllowNesting.IsRecentlyUsedItem")));
			this.mitemAllowNesting.PaintStyle = ((Syncfusion.Windows.Forms.Tools.XPMenus.PaintStyle)(resources.GetObject("mitemAllowNesting.PaintStyle")));
			this.mitemAllowNesting.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("mitemAllowNesting.Shortcut")));
			this.mitemAllowNesting.ShortcutText = resources.GetString("mitemAllowNesting.ShortcutText");
			this.mitemAllowNesting.Text = resources.GetString("mitemAllowNesting.Text");
			this.mitemAllowNesting.Tooltip = resources.GetString("mitemAllowNesting.Tooltip");
			this.mitemAllowNesting.Visible = ((bool)(resources.GetObject("mitemAllowNesting.Visible")));
			this.mitemAllowNesting.Click += new System.EventHandler(this.mitemAllowNesting_Click);
			// 
			// btnUp
			// 
			this.btnUp.AccessibleDescription = resources.GetString("btnUp.AccessibleDescription");
			this.btnUp.AccessibleName = resources.GetString("btnUp.AccessibleName");
			this.btnUp.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnUp.Anchor")));
			this.btnUp.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnUp.BackgroundImage")));
			this.btnUp.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnUp.Dock")));
			this.btnUp.Enabled = ((bool)(resources.GetObject("btnUp.Enabled")));
			this.btnUp.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnUp.FlatStyle")));
			this.btnUp.Font = ((System.Drawing.Font)(resources.GetObject("btnUp.Font")));
			this.btnUp.Image = ((System.Drawing.Image)(resources.GetObject("btnUp.Image")));
			this.btnUp.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnUp.ImageAlign")));
			this.btnUp.ImageIndex = ((int)(resources.GetObject("btnUp.ImageIndex")));
			this.btnUp.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnUp.ImeMode")));
			this.btnUp.Location = ((System.Drawing.Point)(resources.GetObject("btnUp.Location")));
			this.btnUp.Name = "btnUp";
			this.btnUp.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnUp.RightToLeft")));
			this.btnUp.Size = ((System.Drawing.Size)(resources.GetObject("btnUp.Size")));
			this.btnUp.TabIndex = ((int)(resources.GetObject("btnUp.TabIndex")));
			this.btnUp.Text = resources.GetString("btnUp.Text");
			this.btnUp.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnUp.TextAlign")));
			this.btnUp.Visible = ((bool)(resources.GetObject("btnUp.Visible")));
			this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
			// 
			// btnDown
			// 
			this.btnDown.AccessibleDescription = resources.GetString("btnDown.AccessibleDescription");
			this.btnDown.AccessibleName = resources.GetString("btnDown.AccessibleName");
			this.btnDown.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnDown.Anchor")));
			this.btnDown.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnDown.BackgroundImage")));
			this.btnDown.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnDown.Dock")));
			this.btnDown.Enabled = ((bool)(resources.GetObject("btnDown.Enabled")));
			this.btnDown.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnDown.FlatStyle")));
			this.btnDown.Font = ((System.Drawing.Font)(resources.GetObject("btnDown.Font")));
			this.btnDown.Image = ((System.Drawing.Image)(resources.GetObject("btnDown.Image")));
			this.btnDown.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnDown.ImageAlign")));
			this.btnDown.ImageIndex = ((int)(resources.GetObject("btnDown.ImageIndex")));
			this.btnDown.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnDown.ImeMode")));
			this.btnDown.Location = ((System.Drawing.Point)(resources.GetObject("btnDown.Location")));
			this.btnDown.Name = "btnDown";
			this.btnDown.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnDown.RightToLeft")));
			this.btnDown.Size = ((System.Drawing.Size)(resources.GetObject("btnDown.Size")));
			this.btnDown.TabIndex = ((int)(resources.GetObject("btnDown.TabIndex")));
			this.btnDown.Text = resources.GetString("btnDown.Text");
			this.btnDown.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnDown.TextAlign")));
			this.btnDown.Visible = ((bool)(resources.GetObject("btnDown.Visible")));
			this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
			// 
			// btnAdd
			// 
			this.btnAdd.AccessibleDescription = resources.GetString("btnAdd.AccessibleDescription");
			this.btnAdd.AccessibleName = resources.GetString("btnAdd.AccessibleName");
			this.btnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnAdd.Anchor")));
			this.btnAdd.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAdd.BackgroundImage")));
			this.btnAdd.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnAdd.Dock")));
			this.btnAdd.DropDown = true;
			this.btnAdd.Enabled = ((bool)(resources.GetObject("btnAdd.Enabled")));
			this.btnAdd.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnAdd.FlatStyle")));
			this.btnAdd.Font = ((System.Drawing.Font)(resources.GetObject("btnAdd.Font")));
			this.btnAdd.Image = ((System.Drawing.Image)(resources.GetObject("btnAdd.Image")));
			this.btnAdd.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnAdd.ImageAlign")));
			this.btnAdd.ImageIndex = ((int)(resources.GetObject("btnAdd.ImageIndex")));
			this.btnAdd.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnAdd.ImeMode")));
			this.btnAdd.Location = ((System.Drawing.Point)(resources.GetObject("btnAdd.Location")));
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnAdd.RightToLeft")));
			this.btnAdd.Size = ((System.Drawing.Size)(resources.GetObject("btnAdd.Size")));
			this.btnAdd.TabIndex = ((int)(resources.GetObject("btnAdd.TabIndex")));
			this.btnAdd.Text = resources.GetString("btnAdd.Text");
			this.btnAdd.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnAdd.TextAlign")));
			this.btnAdd.Visible = ((bool)(resources.GetObject("btnAdd.Visible")));
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			// 
			// Parameters
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.btnAdd);
			this.Controls.Add(this.btnDown);
			this.Controls.Add(this.btnUp);
			this.Controls.Add(this.btnRemove);
			this.Controls.Add(this.btnEdit);
			this.Controls.Add(this.tlvParameters);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "Parameters";
			this.PageDescription = resources.GetString("$this.PageDescription");
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.Title = resources.GetString("$this.Title");
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequested);
			this.ResumeLayout(false);

		}
        #endregion
	}
}
