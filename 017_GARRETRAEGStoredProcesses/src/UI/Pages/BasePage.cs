using System;
using System.ComponentModel;
using System.Windows.Forms;

using GARRETRA.SharedUI;
using GARRETRA.EG.StoredProcessIntrNetCommon;

namespace GARRETRA.EG.StoredProcesses.UI.Pages
{
   /// <summary>
   /// Summary description for BasePage.
   /// </summary>
   public class BasePage : GARRETRA.SharedUI.Page
   {
      /// <summary>
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.Container components = null;

      /// <summary>
      /// The StpIntrnetCommon instance.
      /// </summary>
      protected StpIntrnetCommon m_commonApp;

      /// <summary>
      /// The type of state changed event fired by the page.
      /// </summary>
      [Flags]
      public enum EPageStateChangeType
      {
         /// <summary>
         /// Values are single bits, so several requests can be combined in one state-change event.
         /// Uninitialized is the empty set.
         /// </summary>
         Uninitialized        = 0,
         UpdateButtons        = 0x1,    // The wizard buttons need to be updated.
         UpdateCode           = 0x2,    // The code field needs to be updated and the code output method executed for this page.
         UpdatePageOrder      = 0x4,    // The registered pages list needs to be reordered.
         FocusNextButton      = 0x8,    // The focus should be taken off the wizard and set to the "Next" button.
         FocusFinishButton    = 0x10    // The focus should be set on the wizard "Finish" button.
      }


      /// <summary>
      /// Set only by the internal constructor. The public constructor leaves it at the enum's zero
      /// value.
      /// </summary>
      private GARRETRA.BI.StoredProcess.Validate.EValidationFlag m_fieldsToValidate;
      public GARRETRA.BI.StoredProcess.Validate.EValidationFlag FieldsToValidate
      {
         get
         {
            return m_fieldsToValidate;
         }
      }

      /// <summary>
      /// Null when the current job is not a stored process or no job was given. Pages test this to
      /// tell the job kinds apart.
      /// </summary>
      protected GARRETRA.EG.StoredProcesses.API.StoredProcess StoredProcessApp
      {
         get
         {
            return m_commonApp as GARRETRA.EG.StoredProcesses.API.StoredProcess;
         }
      }

      /// <summary>
      /// Null unless the current job is an IntrNetApp.
      /// </summary>
      protected GARRETRA.EG.IntrNet.API.IntrNetApp IntrNetApp
      {
         get
         {
            return m_commonApp as GARRETRA.EG.IntrNet.API.IntrNetApp;
         }
      }

      internal StpIntrnetCommon CommonApp
      {
         get { return m_commonApp; }
         set { m_commonApp = value; }
      }

      /// <summary>
      /// Leaves CommonApp null and skips InitializeComponent, so components stays null; Dispose
      /// allows for that.
      /// </summary>
      public BasePage()
      {
      }

      internal BasePage(StpIntrnetCommon commonApp, GARRETRA.BI.StoredProcess.Validate.EValidationFlag fieldsToValidate) : base()
      {
         CommonApp = commonApp;

         m_fieldsToValidate = fieldsToValidate;

         //
         // Required for Windows Form Designer support
         //
         InitializeComponent();
      }

      #region Component Designer generated code
      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
      }
      #endregion

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose( bool disposing )
      {
         if( disposing && (components != null) )
         {
            components.Dispose();
         }
         base.Dispose( disposing );
      }

      /// <summary>
      /// Override from base class method.  Update the Next and Finish button status's to reflect this pages status.
      /// </summary>
      public override void BeforeDisplay()
      {
         // Overriding pages should call this first so the Next and Finish buttons follow the page
         // each time it is shown.
         this.FireStateChanged( this, EPageStateChangeType.UpdateButtons );
      }
   }
}
