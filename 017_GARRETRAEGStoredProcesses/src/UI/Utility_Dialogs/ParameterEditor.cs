/*
 * A Windows Forms dialog for adding parameters to a parameter group or editing one existing
 * parameter. Both constructors go through initParameterEditor, which builds the controls, fills
 * the type list and picks the target group. It then switches between edit mode and add mode
 * depending on whether a parameter was supplied. Setting UseAutoAdd changes the window title and
 * calls startOver, and the constructor does this once itself. The form's icon and two menu icons
 * are fetched at construction and released in Dispose.
 */
using GARRETRA.BI.StoredProcess.Parameters;
using GARRETRA.BI.StoredProcess.Parameters.DesignTime;
using GARRETRA.EG.StoredProcesses.Misc;
using GARRETRA.EG.StoredProcessIntrNetCommon;
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
namespace GARRETRA.EG.StoredProcesses.UI.Utility_Dialogs
{
	internal partial class ParameterEditor : System.Windows.Forms.Form
	{
		/// <summary>
		/// Set once in initParameterEditor: EditParameter when a parameter was supplied, otherwise
		/// NewParameters.
		/// </summary>
		private EDialogType m_dialogType;

		/// <summary>
		/// Created empty in initParameterEditor before InitializeComponent runs.
		/// </summary>
		private Hashtable m_parametersHashtable;
		private System.Windows.Forms.TextBox garretraVariableName;
		private System.Windows.Forms.TextBox parameterName;
		private System.Windows.Forms.TextBox description;
		private System.Windows.Forms.ComboBox typeList;
		private System.Windows.Forms.TextBox defaultValue;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.CheckBox modifiableBtn;
		private System.Windows.Forms.CheckBox visibleBtn;
		private System.Windows.Forms.CheckBox expertBtn;
		private System.Windows.Forms.CheckBox requiredBtn;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Button closeBtn;
		private EnumeratedDataSet enumeratedDataSet1;
		private System.Windows.Forms.TabPage tabGeneral;
		private System.Windows.Forms.TabPage tabConstraints;
		private System.Windows.Forms.Panel pnlConstraints;

		/// <summary>
		/// Backing field for UseAutoAdd; the constructor sets it to false through the property.
		/// </summary>
		private bool m_useAutoAdd;
		/// <summary>
		/// Set to true at the end of initialisation.
		/// </summary>
		private bool m_useValidation;
		private string m_loadFromSASXML;
		private System.Windows.Forms.GroupBox gbxEnumeratedList;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.DataGrid enumeratedValuesGrid;
		private System.Windows.Forms.Button btnDelete;
		private System.Windows.Forms.Label lblPanelName;
		private System.Windows.Forms.GroupBox gbxOptions;
		private System.Windows.Forms.GroupBox gbxIntegerRange;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.GroupBox gbxVerticalLineInEnumeratedListGroup;
		private System.Windows.Forms.TextBox txtIntegerRangeMin;
		private System.Windows.Forms.TextBox txtIntegerRangeMax;
		private System.Windows.Forms.TextBox txtIntegerRangeIncr;
		private System.Windows.Forms.GroupBox gbxFloatingPointRange;
		private System.Windows.Forms.Label label22;
		private System.Windows.Forms.CheckBox ckbxMinValueExclusive;
		private System.Windows.Forms.CheckBox ckbxMaxValueExclusive;
		private System.Windows.Forms.TextBox txtFloatIncr;
		private System.Windows.Forms.TextBox txtFloatMin;
		private System.Windows.Forms.TextBox txtFloatMax;
		private System.Windows.Forms.TabPage tabText;
		private System.Windows.Forms.TextBox txtMultiLineText;
		private System.Windows.Forms.TabControl tabctrlParameterProperties;
		private System.Windows.Forms.DataGridTableStyle dataGridTableStyle1;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn1;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn2;
		private System.Windows.Forms.Label lblLocation;
		private DirectoryTreeComboBox cmbxFolderSelector;
		private System.Windows.Forms.ImageList ComboBoxItemImageList;
		private System.Windows.Forms.Button btnStartOver;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnSkip;
		private GARRETRA.SharedUI.Controls.GARRETRAColorSelector clrColorSelector;
		private System.Windows.Forms.ComboBox cbxBoolean;
		private System.Windows.Forms.CheckBox ckbxUseIntRangeMin;
		private System.Windows.Forms.CheckBox ckbxUseIntRangeMax;
		private System.Windows.Forms.CheckBox ckbxUseIntRangeIncrement;
		private System.Windows.Forms.Panel pnlDefaults;
		private System.Windows.Forms.Label lblGarretraVariableName;
		private System.Windows.Forms.CheckBox ckbxUseFloatMax;
		private System.Windows.Forms.CheckBox ckbxUseFloatIncr;
		private System.Windows.Forms.CheckBox ckbxUseFloatMin;
		private System.Windows.Forms.DateTimePicker dateTimePicker;
		private System.Windows.Forms.CheckBox ckbxUseDefaultValue;
		private System.Windows.Forms.ImageList ilistTinyArrow;

		/// <summary>
		/// The setter calls startOver on every assignment, even when the value does not change.
		/// </summary>
		public bool UseAutoAdd
		{
			get
			{
				return m_useAutoAdd;
			}
			set
			{
				m_useAutoAdd = value;
				// True selects the automatic-add title and false selects the plain "Add
				// Parameters" title, both looked up through SR.GetString.
				if (m_useAutoAdd)
					this.Text = SR.GetString("Automatically Add Parameters from GARRETRA Code");
				else
					this.Text = SR.GetString("Add Parameters");

				startOver();
			}
		}

		/// <summary>
		/// Fetches the full parameter table from m_commonApp on every read and passes it to
		/// getNextParameterFromCode. A returned name of length zero is read as "nothing left", so
		/// the property returns false.
		/// </summary>
		public bool IsUnassociatedMacroVariableAvailable
		{
			get
			{
				Hashtable SASmacros = m_commonApp.GetAllParameters();

				string macroName;
				string macroText;
				getNextParameterFromCode(out macroName, out macroText, SASmacros);

				if (0 == macroName.Length)
					return false;

				return true;
			}
		}

		/// <summary>
		/// True when m_parameter is null, which happens with the group constructor or when a null
		/// parameter is passed.
		/// </summary>
		private bool IsNewParameter
		{
			get
			{
				return (null == m_parameter);
			}
		}

		private CheckBox btnLoadValues;
		private Syncfusion.Windows.Forms.Tools.XPMenus.PopupMenu menuLoadFrom;
		private Syncfusion.Windows.Forms.Tools.XPMenus.ParentBarItem parentBarItem1;
		private Syncfusion.Windows.Forms.Tools.XPMenus.BarItem mitemLoadFromFilesystem;
		private Syncfusion.Windows.Forms.Tools.XPMenus.BarItem mitemLoadFromGARRETRA;
		private System.Windows.Forms.ImageList ilistIconsForLoadMenu;
		private System.Windows.Forms.CheckBox ckbxAllowAdditionalValues;
		private System.Windows.Forms.Button btnAddSave;
		private System.Windows.Forms.RadioButton rbtnSingleSelection;
		private System.Windows.Forms.RadioButton rbtnAllowMultipleSelections;
		private System.Windows.Forms.Panel pnlMultiSel;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.CheckBox ckbxUseMaxSelections;
		private System.Windows.Forms.TextBox txtMinSelections;
		private System.Windows.Forms.TextBox txtMaxSelections;
		private System.Windows.Forms.CheckBox ckbxUseMinSelections;
		private System.Windows.Forms.GroupBox divider1;
		private System.Windows.Forms.CheckBox ckbxUseStrLenMax;
		private System.Windows.Forms.TextBox txtStrLenMinimum;
		private System.Windows.Forms.TextBox txtStrLenMaximum;
		private System.Windows.Forms.CheckBox ckbxUseStrLenMin;
		private System.Windows.Forms.Panel pnlStringLength;
		private System.Windows.Forms.ComboBox constraintValueList;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		// Persist the icon of the dialog so it can be deleted when the form is disposed
		private Icon m_formIcon = null;

		// Icons that are desposed when ParameterEditor is disposed
		private Icon m_myComputerIcon = null;
		/// <summary>
		/// m_myComputerIcon and this icon fill slots 0 and 1 of the load menu's image list, and
		/// both are disposed in Dispose.
		/// </summary>
		private Icon m_garretraPyramidIcon = null;

		// Non-designer variables
		// Our only connection to the workspace
		private StpIntrnetCommon m_commonApp = null;

		// Holds the parameter being edited or null when adding new parameters.
		private Parameter m_parameter = null;
		/// <summary>
		/// Resolved in initParameterEditor; see the precedence there.
		/// </summary>
		private ParameterGroup m_parameterGroup = null;
		private Regex m_regex = null;
		private MatchEvaluator m_evaluator = null;

		/// <summary>
		///  Invoke the dialog to add a new parameter
		/// </summary>
		public ParameterEditor(StpIntrnetCommon commonApp, Parameter parameter)
		{
			// A non-null parameter puts the dialog in edit mode and targets that parameter's
			// Parent group, while null gives add mode with the workspace group.
			initParameterEditor(commonApp, parameter, null);
		}

		/// <summary>
		/// Invoke the dialog to add a new parameter group
		/// </summary>
		public ParameterEditor(StpIntrnetCommon commonApp, ParameterGroup parameterGroup)
		{
			// Always opens in add mode, because no parameter is passed.
			initParameterEditor(commonApp, null, parameterGroup);
		}

		/// <summary>
		/// The order matters: m_commonApp must be assigned before the group fallback and before
		/// UseAutoAdd triggers startOver, and InitializeComponent must run before any control is
		/// touched.
		/// </summary>
		private void initParameterEditor( StpIntrnetCommon commonApp, Parameter parameter, ParameterGroup parameterGroup )
		{
			m_commonApp = commonApp;

			m_parametersHashtable = new Hashtable();

			InitializeComponent();

			// The icon is kept in m_formIcon as well so that Dispose can release it.
			Icon = m_formIcon = GARRETRA.SharedImages.Images.GetIcon(GARRETRA.SharedImages.Images.IMAGEID.STPBROWSERINTRWIZTASK, 16, 16);

			visibleBtn.Checked = true;
			modifiableBtn.Checked = true;
			cbxBoolean.SelectedIndex = 0;
			defaultValue.Text = String.Empty;

			// Every row change in the enumerated-values table is routed to rowChange.
			enumeratedDataSet1.EnumeratedData.RowChanged += new DataRowChangeEventHandler(rowChange);

			// Put some items in the type combo box
			foreach ( Types value in Enum.GetValues(typeof(Types)) )
			{
				// Collection and Unknown are never offered as choices, so the user can only pick a
				// concrete scalar type.
				// Types carries older spellings as aliases of its values; each type is listed once.
				if ( ( Types.Collection != value ) && ( Types.Unknown != value ) && !typeList.Items.Contains(ParameterHelp.TypeEnumToTypeString(value)) )
				{
					typeList.Items.Add(ParameterHelp.TypeEnumToTypeString(value));
				}
			}

			// The group is chosen in this order: an explicit group first, then the parameter's
			// Parent, then the workspace's group. For example, editing a parameter with the
			// parameter constructor targets that parameter's own Parent.
			m_parameter = parameter;

			// Get the ParameterGroup
			if ( parameterGroup != null )
				m_parameterGroup = parameterGroup;
			else if ( parameter != null )
				m_parameterGroup = parameter.Parent;
			else
				m_parameterGroup = m_commonApp.ParameterGroup;

			setDefaultFieldsEnabled();

			if ( m_parameter != null )
			{
				// Edit mode labels the button "Save" and fills the fields from the existing
				// parameter through setupEntryFields.
				m_dialogType = EDialogType.EditParameter;
				btnAddSave.Text = SR.GetString("S&ave");
				setupEntryFields();
			}
			else
			{
				// Add mode labels the button "Add" and preselects the "String" entry in the type
				// list.
				m_dialogType = EDialogType.NewParameters;
				btnAddSave.Text = SR.GetString("&Add");

				typeList.SelectedItem = "String";
			}

			ClientSize = new Size(0, 0);
			gbxEnumeratedList.Visible = false;

			// Focus is set and ActiveControl is assigned as well, so the name box also gets focus
			// when the form is shown.
			parameterName.Focus();
			ActiveControl = parameterName;

			// This runs after setupEntryFields, so in edit mode startOver is called after the
			// fields have been filled. It also sets the title to "Add Parameters" in both modes.
			UseAutoAdd = false;
			m_useValidation = true;

			// The ImageIndex values 0 and 1 below only match if these two icons are the first
			// images added to the list.
			ilistIconsForLoadMenu.Images.Add(m_myComputerIcon = GARRETRA.SharedImages.Images.GetIcon(GARRETRA.SharedImages.Images.IMAGEID.COMPUTERSMALL, 16, 16));
			ilistIconsForLoadMenu.Images.Add(m_garretraPyramidIcon = GARRETRA.SharedImages.Images.GetIcon(GARRETRA.SharedImages.Images.IMAGEID.DATATASK, 16, 16));
			mitemLoadFromFilesystem.ImageIndex = 0;
			mitemLoadFromGARRETRA.ImageIndex = 1;

			// In edit mode the default-value checkbox reflects the stored default: null or ""
			// leaves it unchecked, and "5" checks it.
			if ( m_parameter != null )
			{
				// SelectBestConstraint receives the stored default even when it is null or empty.
				SelectBestConstraint(m_parameter.DefaultValue);
				ckbxUseDefaultValue.Checked = m_parameter.DefaultValue != null && m_parameter.DefaultValue.Length > 0;
			}
			else
			{
				ckbxUseDefaultValue.Checked = false;
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only a true disposing argument releases the managed resources: the designer
			// container and the three icons fetched with GetIcon in initParameterEditor.
			if ( disposing )
			{
				if ( components != null )
				{
					components.Dispose();
				}

				if ( m_formIcon != null )
				{
					m_formIcon.Dispose();
				}

				if ( m_myComputerIcon != null )
				{
					m_myComputerIcon.Dispose();
				}

				if ( m_garretraPyramidIcon != null )
				{
					m_garretraPyramidIcon.Dispose();
				}
			}
			// Runs in both cases so that the base Form can release its own resources.
			base.Dispose( disposing );
		}
	}
}
