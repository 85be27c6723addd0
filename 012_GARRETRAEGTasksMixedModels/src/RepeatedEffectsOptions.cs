using System.ComponentModel;
using System.Windows.Forms;

namespace GARRETRA.EG.Tasks.MixedModels
{
   public partial class RepeatedEffectsOptions : GARRETRA.EG.Tasks.TaskSDK.TaskPanel
   {
       public RepeatedEffectsOptions()
       {
           // This call is required by the Windows Form Designer.
           InitializeComponent();
           // This must follow InitializeComponent, which assigns Title from resources. Here that
           // value is replaced with the task string.
           Title = TaskString("RepeatedEffectsOptions.Title");
       }

       /// <summary>
       /// Clean up any resources being used.
       /// </summary>
       protected override void Dispose( bool disposing )
       {
           if(disposing && components != null)
               components.Dispose();

           base.Dispose(disposing);
       }

       protected override void UpdateControlProperties()
       {
           // The grid edits the model's repeated-effects property group directly, rebinding on
           // each update.
           this._RepeatedEffectsOptions.Property = Model.State.Properties["PropRepeatedEffectsGroup"];
       }
   }
}
