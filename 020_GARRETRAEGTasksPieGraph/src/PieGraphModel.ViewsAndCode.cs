/*
 * Builds the pie graph task's model. It registers custom code slots and a sorted temp-table
 * output, sets both as input data, and lays out the tabbed view and a four-page wizard. It then
 * turns the stored properties, roles, titles and custom code into a sort step followed by a PROC
 * GCHART program. GARRETRACode first sorts the active data into the "Sorted" table. It then
 * switches CurrentInputData to created data so the chart statement refers to it.
 * DefineStateObjectDependencies attaches condition expressions that tie placeholder properties and
 * statistic options to other property values and to the RoleSUM variable count.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using GARRETRA;
using GARRETRA.EG.Tasks.TaskSDK;
using GARRETRA.EG.Tasks.CommonTaskClasses;
using GARRETRA.EG.Tasks.BaseGraph;
using GARRETRA.EG.Tasks.GraphAppearance;
using GARRETRA.EG.Tasks.PieGraph;
using CustomCode = GARRETRA.EG.Tasks.TaskSDK.CustomCodeCollection;
using Datasets = GARRETRA.EG.Tasks.TaskSDK.OutputDataCollection;

namespace GARRETRA.EG.Tasks.PieGraph
{
    public partial class PieGraphModel : BaseGraphModel
    {
        /// <summary>
        /// Adds no titles of its own, yet GARRETRACode reads "TitleGraph" and "Footnote" from
        /// State.Titles, so those keys have to be present once the base has run.
        /// </summary>
        public override void DefineTitles()
        {
            base.DefineTitles();
        }

        public override void DefineCustomCode()
        {
            // The base pieces go in first. Each of the five added here is read by name in
            // GARRETRACode at a fixed spot: BeforeLegend before the legend code, BeforeGraphProc
            // before PROC GCHART, InGraphProc inside that statement before its semicolon,
            // BeforeGraphOptions right after the slash, and InGraphOptions just before the
            // options' closing semicolon.
            base.DefineCustomCode();
            // The names given here are the keys GARRETRACode uses to place each piece in the
            // generated code, so they have to match those lookups exactly.
            CustomCodePiece csBeforeGraph =new CustomCodePiece("BeforeGraphProc",this);
            State.CustomCode.Add(csBeforeGraph);
            CustomCodePiece csInGraphProc =new CustomCodePiece("InGraphProc",this);
            State.CustomCode.Add(csInGraphProc);
            CustomCodePiece csBeforeGraphOpts =new CustomCodePiece("BeforeGraphOptions",this);
            State.CustomCode.Add(csBeforeGraphOpts);
            CustomCodePiece csInGraphOpts =new CustomCodePiece("InGraphOptions",this);
            State.CustomCode.Add(csInGraphOpts);
            CustomCodePiece csBeforeLegend = new CustomCodePiece("BeforeLegend", this);
            State.CustomCode.Add(csBeforeLegend);
        }

        public override void DefineOutputDatasets()
        {
            // The key "Sorted" is looked up by name here and in GARRETRACode, so renaming it means
            // changing every lookup.
            Dataset dsSorted =new Dataset("Sorted",this);
            // A temp table is used for the sorted copy of the input; with AutoName set, RootName
            // is the base the table name is built from.
            dsSorted.DatasetType = Dataset.DatasetTypes.TempTable;
            dsSorted.RootName = "SORTTempTableSorted";
            dsSorted.AutoName = true;
            State.OutputData.Add(dsSorted);
        }
        
        public override void DefineCurrentInputData()
        {
            base.DefineCurrentInputData();        
            // Slot 0 is the data the user selected and slot 1 the sorted table. The lookup of
            // "Sorted" needs DefineOutputDatasets to have added it before this runs.
            CurrentInputData.Set(0, ActiveData);
            CurrentInputData.Set(1, State.OutputData["Sorted"]);
        }

        public override void DefineViews()
        {
            TaskView tskView1=new TaskView();

            LegendPanel tskLegendPnl = new LegendPanel();

            // Only the scheme panel title is read from this task's own resource set; the wizard
            // texts further down come from TaskTranslate.
            System.Resources.ResourceManager Translate = new System.Resources.ResourceManager(
                "GARRETRA.EG.Tasks.PieGraph.Translate", System.Reflection.Assembly.GetExecutingAssembly());

                //--- Display Panel
                tskView1.AddPanel (new PieGraphPanel());
                // The standard display panel is registered with help ID 10420; the scheme, data
                // selection and advanced panels use 10422, 10421 and 10423.
                tskView1.AddPanel(TaskView.StandardPanels.DisplayPanel,10420);
 
                // add property control for BY panel
                tskView1.SetPropertyControlForRoleVariables(State.Roles["RoleBY"], new ByPropertiesPanel(this));
                // AppearancePst is passed as the second argument when the scheme, layout, legend,
                // chart area and advanced panels are added, so it has to be created before them.
                PieAppearancePanel AppearancePst = new PieAppearancePanel();

                //--- Appearance Panel
                tskView1.AddPanel(AppearancePst);
                //--- Scheme Panel
                SchemePanel SchSchemePst1 = new SchemePanel();
                SchSchemePst1.Title = Translate.GetString("SchemePanel.Title");
                SchSchemePst1.HelpID = 10422;
                tskView1.AddPanel(SchSchemePst1, AppearancePst);

                //--- Pie Layout Panel
                PieLayout PieLayouPnl1 = new PieLayout();
                tskView1.AddPanel(PieLayouPnl1, AppearancePst );
                //--- Legend Panel
                tskView1.AddPanel(tskLegendPnl, AppearancePst );
                //--- Chart Area Panel
                tskView1.AddPanel(new ChartArea(), AppearancePst );

                //--- Advanced Panel
                PDAdvancedPanel tskAdvPnl = new PDAdvancedPanel();
                tskAdvPnl.HelpID = 10423;
                tskView1.AddPanel(tskAdvPnl, AppearancePst );

                //--- Code Panel
                tskView1.AddPanel(TaskView.StandardPanels.CodePanel);

            // The tabbed view is added before the wizard; OnViewOpening later compares
            // Views.ActiveView against Views.WizardView to tell them apart.
            Views.Add(tskView1);

            TaskWizard tskWiz=new TaskWizard();

            DataSelectionPanel tpSelectDataPage=new DataSelectionPanel();
            tpSelectDataPage.HelpID = 10421;
            tpSelectDataPage.WizardSummary=TaskTranslate.GetString("DataSelectionPage.WizardSummary");

            tskWiz.AddPage(tpSelectDataPage);

            TaskWizardPage tpAssignVariablesPage=new AssignVariablesPanel();
            tpAssignVariablesPage.PageDescription=TaskTranslate.GetString("AssignVariablesPanel.PageDescription");

            tskWiz.AddPage(tpAssignVariablesPage);

            TaskWizardPage tpSpecifyAppearancePage=new SpecifyAppearancePanel();
            tpSpecifyAppearancePage.PageDescription=TaskTranslate.GetString("SpecifyAppearancePanel.PageDescription");
            tskWiz.AddPage(tpSpecifyAppearancePage);

            TaskWizardPage tpTitleAndFootnotePage=new TitleAndFootnotePanel();
            tpTitleAndFootnotePage.PageDescription=TaskTranslate.GetString("TitleAndFootnotePanel.PageDescription");
            tskWiz.AddPage(tpTitleAndFootnotePage);
            // The wizard window cannot shrink below 675 by 475 pixels.
            tskWiz.MinimumSize = new Size (675,475);

            Views.Add(tskWiz);
        }  

        public override void OnViewOpening(CancelEventArgs e)
        {

            base.OnViewOpening(e);

            // The property is looked up by the exact key "Properites_IsWizardView", so any code
            // reading it must use the same spelling.
            PropertyBool pneuIsWizard=GetPropertyBool("Properites_IsWizardView");
            // With no active view the flag is set to false, the same as for the tabbed view.
            if (Views.ActiveView != null && Views.ActiveView == Views.WizardView)
            {
                pneuIsWizard.Value=true;
            }
            else
            { 
                pneuIsWizard.Value=false;
            }
        }

        /// <summary>
        /// This is called to convert the PropertyCollection into actual GARRETRA code.
        /// The default implementation is to create the code from invoking GARRETRACode on
        /// each Property in this.Properties. If you have more complex code you need
        /// to generate this method is what you change.
        /// </summary>
        public override string GARRETRACode()
        {
            PropertyCollection Pst=State.Properties;
            RoleCollection RolesPst=State.Roles;
            CustomCode CCPst=State.CustomCode;
            Datasets dsPst=State.OutputData;
            Dataset ds2Pst=ActiveData;
            StringBuilder code=new StringBuilder(8192); // initial size 8k.

            code.Append(TaskCodeStart());

            // The sort step is generated while the input state is ActiveData, so it reads the
            // user's data and writes the "Sorted" output.
            CurrentInputData.State=InputData.States.ActiveData;
            code.Append(SortByVariables(CurrentInputData, State.OutputData["Sorted"]));

            // From here on the input state is CreatedData, so CurrentInputData.GARRETRACode(true)
            // in the PROC statement names the created data rather than the original.
            CurrentInputData.State=InputData.States.CreatedData;
            code.Append(Pst["PropCustomChart"].GARRETRACode());
            code.Append(Pst["PropCustomWidth"].GARRETRACode());
            code.Append(Pst["PropCustomHeight"].GARRETRACode());
            code.Append(Pst["PropSchemeCode"].GARRETRACode()); 				
            code.Append(Pst["PropBackgroundColor"].GARRETRACode());     
            
    		// BeforeLegend text is placed right before the legend group code, after the scheme and
    		// background color settings.
    		code.Append(CCPst["BeforeLegend"].Code);
            code.Append(Pst["PropLegendGroup"].GARRETRACode().TrimStart());
            // trim the leading space of the legend group code
            
            code.Append(State.Titles["TitleGraph"].GARRETRACode());
            code.Append(State.Titles["Footnote"].GARRETRACode());
            code.Append(CCPst["BeforeGraphProc"].Code);
            // The PROC line ends with only a line break, so InGraphProc text lands inside the
            // statement before the semicolon appended next.
            code.Append("PROC GCHART DATA =" + CurrentInputData.GARRETRACode(true) + "\r\n");
            code.Append(CCPst["InGraphProc"].Code);
            code.Append(";\r\n");

            // Dimension and CHART role code form the chart request; the " /" that follows opens
            // the option list, which the later semicolon closes.
            code.Append(Pst["PropDimension"].GARRETRACode());
            code.Append(RolesPst["RoleCHART"].GARRETRACode(this));
            code.Append(" /\r\n ");
            code.Append(CCPst["BeforeGraphOptions"].Code);
            code.Append(RolesPst["RoleSUM"].GARRETRACode(this));
            code.Append(RolesPst["RoleSTACK"].GARRETRACode(this));
            code.Append(RolesPst["RoleGROUP"].GARRETRACode(this));

            // Statistic, label, color, layout and chart-tip options are appended in this order
            // inside the option list, before InGraphOptions.
            code.Append(Pst["PropStatistics"].GARRETRACode());
            code.Append(Pst["PropShowLegend"].GARRETRACode());
            code.Append(Pst["PropSliceName"].GARRETRACode());
            code.Append(Pst["PropSlicePercentage"].GARRETRACode());
            code.Append(Pst["PropSliceStatVal"].GARRETRACode());
            code.Append(Pst["PropSliceColors"].GARRETRACode());
            code.Append(Pst["PropOtherNumber"].GARRETRACode());
            code.Append(Pst["PropOtherLabel"].GARRETRACode());
            code.Append(Pst["PropGroupedLayout"].GARRETRACode());
            code.Append(Pst["PropNumberAcrossDown"].GARRETRACode());
            code.Append(Pst["PropLayoutSpecifyOutlineColor"].GARRETRACode());
            code.Append(Pst["PropLayoutOutlineColor"].GARRETRACode());
            code.Append(Pst["PropChartTips"].GARRETRACode());
            code.Append(Pst["PropChartTipString"].GARRETRACode());
            code.Append(Pst["PropNumberPartsGroup"].GARRETRACode());
            code.Append(CCPst["InGraphOptions"].Code);
            code.Append(";\r\n");
            // Format and label code and the BY role come after the option list's semicolon, so
            // they follow the chart request rather than joining its options.
            code.Append(RolesPst.FormatLabelCode());
            code.Append(RolesPst["RoleBY"].GARRETRACode(this));
            // TaskCodeEnd closes what TaskCodeStart opened at the top, so both bracket all the
            // generated text.
            code.Append(TaskCodeEnd());

            return(code.ToString());
        }


        /// <summary>
        /// Main has an empty body, so running the assembly directly does nothing.
        /// </summary>
        [STAThread]
        static void Main() 
        {
        }

        /// <summary>
        /// Loads the pie image list from the "PieImageList.ImageStream" resource, with each image
        /// sized 64 by 48 pixels.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager (typeof (PieGraphModel));
            this.PieImageList = new System.Windows.Forms.ImageList(this.components);
            // 
            // PieImageList
            // 
            this.PieImageList.ImageSize = new System.Drawing.Size(64, 48);
            this.PieImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("PieImageList.ImageStream")));
            this.PieImageList.TransparentColor = System.Drawing.Color.Transparent;

        }

        /// <summary>
        /// Returns its argument unchanged.
        /// </summary>
        public string TaskString1(string taskStr) 
        {		
			
            return taskStr;  				
        }

        public override void GARRETRACodeValidity(out bool isValid, out string reason)
        {
            // Validity is whatever the base reports; this model adds no checks of its own.
            base.GARRETRACodeValidity (out isValid, out reason);
        }

        public override void DefineStateObjectDependencies()
        {
            // Each key must name a PropertyNull, since the cast result is used directly. The eight
            // layout placeholders split on the across/down count and the grouping flag. With
            // PropNumberAcrossDown=3 and PropGroupedLayout=true, only PropNull3 is true. With the
            // count at 6 and grouping false, only PropNull8 is true. A count of 0 or less matches
            // none.
            PropertyNull neuPieLayoutQ1= State.Properties["PropNull1_PieLayoutPB"] as PropertyNull; neuPieLayoutQ1.Condition.SetExpression("pInt:PropNumberAcrossDown=1 & pBool:PropGroupedLayout=true",this);
            PropertyNull neuPieLayoutQ2= State.Properties["PropNull2_PieLayoutPB"] as PropertyNull; neuPieLayoutQ2.Condition.SetExpression("pInt:PropNumberAcrossDown=2 & pBool:PropGroupedLayout=true",this);
            PropertyNull neuPieLayoutQ3= State.Properties["PropNull3_PieLayoutPB"] as PropertyNull; neuPieLayoutQ3.Condition.SetExpression("pInt:PropNumberAcrossDown=3 & pBool:PropGroupedLayout=true",this);
            PropertyNull neuPieLayoutQ4= State.Properties["PropNull4_PieLayoutPB"] as PropertyNull; neuPieLayoutQ4.Condition.SetExpression("pInt:PropNumberAcrossDown>=4 & pBool:PropGroupedLayout=true",this);
            PropertyNull neuPieLayoutQ5= State.Properties["PropNull5_PieLayoutPB"] as PropertyNull; neuPieLayoutQ5.Condition.SetExpression("(pInt:PropNumberAcrossDown=1) & (pBool:PropGroupedLayout=false)",this);
            PropertyNull neuPieLayoutQ6= State.Properties["PropNull6_PieLayoutPB"] as PropertyNull; neuPieLayoutQ6.Condition.SetExpression("(pInt:PropNumberAcrossDown=2) & (pBool:PropGroupedLayout=false)",this);
            PropertyNull neuPieLayoutQ7= State.Properties["PropNull7_PieLayoutPB"] as PropertyNull; neuPieLayoutQ7.Condition.SetExpression("(pInt:PropNumberAcrossDown=3) & (pBool:PropGroupedLayout=false)",this);
            PropertyNull neuPieLayoutQ8= State.Properties["PropNull8_PieLayoutPB"] as PropertyNull; neuPieLayoutQ8.Condition.SetExpression("(pInt:PropNumberAcrossDown>=4) & (pBool:PropGroupedLayout=false)",this);       


            // Each slice label property (name, percentage, statistic value) gets three
            // placeholders, one per placement value ONSLICE, OUTSIDE and ARROWSLICE, so the chosen
            // placement selects which one applies.
            PropertyNull neuPieNameQ1=State.Properties["PropNull1_PieNamePB"] as PropertyNull; neuPieNameQ1.Condition.SetExpression("pOpList:PropSliceName.ONSLICE",this);
            PropertyNull neuPieNameQ2=State.Properties["PropNull2_PieNamePB"] as PropertyNull; neuPieNameQ2.Condition.SetExpression("pOpList:PropSliceName.OUTSIDE",this);
            PropertyNull neuPieNameQ3=State.Properties["PropNull3_PieNamePB"] as PropertyNull; neuPieNameQ3.Condition.SetExpression("pOpList:PropSliceName.ARROWSLICE",this);

            PropertyNull neuPiePcntQ1=State.Properties["PropNull1_PiePcntPB"] as PropertyNull; neuPiePcntQ1.Condition.SetExpression("pOpList:PropSlicePercentage.ONSLICE",this);
            PropertyNull neuPiePcntQ2=State.Properties["PropNull2_PiePcntPB"] as PropertyNull; neuPiePcntQ2.Condition.SetExpression("pOpList:PropSlicePercentage.OUTSIDE",this);
            PropertyNull neuPiePcntQ3=State.Properties["PropNull3_PiePcntPB"] as PropertyNull; neuPiePcntQ3.Condition.SetExpression("pOpList:PropSlicePercentage.ARROWSLICE",this);

            PropertyNull neuPieStatQ1=State.Properties["PropNull1_PieStatPB"] as PropertyNull; neuPieStatQ1.Condition.SetExpression("pOpList:PropSliceStatVal.ONSLICE",this);
            PropertyNull neuPieStatQ2=State.Properties["PropNull2_PieStatPB"] as PropertyNull; neuPieStatQ2.Condition.SetExpression("pOpList:PropSliceStatVal.OUTSIDE",this);
            PropertyNull neuPieStatQ3=State.Properties["PropNull3_PieStatPB"] as PropertyNull; neuPieStatQ3.Condition.SetExpression("pOpList:PropSliceStatVal.ARROWSLICE",this);

            PropertyOptionList neuPieStatList=State.Properties["PropStatistics"] as PropertyOptionList;
            // Statistic options 0 and 1 apply only when RoleSUM holds at least one variable, and
            // options 2 and 3 only when it holds none. With one SUM variable, only the first two
            // are available.
            neuPieStatList.Options[0].Condition.SetExpression("(roleCount:RoleSUM>0)",this);
            neuPieStatList.Options[1].Condition.SetExpression("(roleCount:RoleSUM>0)",this);
            neuPieStatList.Options[2].Condition.SetExpression("(roleCount:RoleSUM=0)",this);
            neuPieStatList.Options[3].Condition.SetExpression("(roleCount:RoleSUM=0)",this);

            // The base runs after all the conditions above have been set.
            base.DefineStateObjectDependencies();
        }        
    }
}
