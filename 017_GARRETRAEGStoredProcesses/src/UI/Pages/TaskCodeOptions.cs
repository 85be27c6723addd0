/*
 * A wizard page with four check boxes that mirror boolean options in the shared common app's
 * Settings. Each time the page is shown, BeforeDisplay copies those settings into the boxes. Each
 * CheckedChanged handler writes its box back to Settings and fires UpdateCode so the generated
 * code is refreshed. The stored-process macro and portability boxes are enabled only when the
 * common app is a StoredProcess.
 */
using System;
using System.ComponentModel;
using System.Text;

using GARRETRA.EG.StoredProcessIntrNetCommon;
using static GARRETRA.BI.StoredProcess.Validate;

using GARRETRA.EG.StoredProcesses.API;
using GARRETRA.EG.IntrNet.API;


namespace GARRETRA.EG.StoredProcesses.UI.Pages
{
   /// <summary>
   /// Task Code Options page, based on BasePage.
   /// </summary>
   internal class TaskCodeOptions : BasePage
   {
      private const string c_newLine = "\r\n";
      private const string c_tab = "\t";

      private System.ComponentModel.IContainer components;
      private System.Windows.Forms.ImageList imageList1;
      private System.Windows.Forms.GroupBox groupBox1;
      private System.Windows.Forms.CheckBox includeLibrefs;
      private System.Windows.Forms.CheckBox includeGlobalMacroVars;
      private System.Windows.Forms.CheckBox includeStpMacros;
      private System.Windows.Forms.CheckBox includePortabilityCode;

      string r(string key)
      {
         return SR.GetString(key);
      }

      internal TaskCodeOptions( StpIntrnetCommon commonApp )
         : base( commonApp, EValidationFlag.None )
      {
         InitializeComponent();
      }

      protected override void Dispose( bool disposing )
      {
         if ( disposing && (components != null) )
         {
            components.Dispose();
         }

         base.Dispose( disposing );
      }

      public override void BeforeDisplay()
      {
         // The base call fires UpdateButtons before the check boxes are loaded.
         base.BeforeDisplay();

         // StoredProcessApp is an 'as' cast, so it is null for any other common app type, such as
         // IntrNetApp.
         this.includeStpMacros.Enabled = this.StoredProcessApp != null;
         this.includePortabilityCode.Enabled = this.StoredProcessApp != null;

         // A disabled box is shown unchecked whatever the setting holds. Assigning Checked can
         // raise CheckedChanged, which writes the value back to Settings and fires UpdateCode.
         this.includeStpMacros.Checked = this.includeStpMacros.Enabled ? this.m_commonApp.Settings.AppendSTPMacros : false;
         this.includeGlobalMacroVars.Checked = this.m_commonApp.Settings.AppendGlobals;
         this.includeLibrefs.Checked = this.m_commonApp.Settings.AppendLibref;
         this.includePortabilityCode.Checked = this.includePortabilityCode.Enabled ? this.m_commonApp.Settings.AppendSpPortabilityCode : false;
      }

      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
         System.Resources.ResourceManager resources = new System.Resources.ResourceManager( typeof( TaskCodeOptions ) );
         this.imageList1 = new System.Windows.Forms.ImageList( this.components );
         this.groupBox1 = new System.Windows.Forms.GroupBox();
         this.includePortabilityCode = new System.Windows.Forms.CheckBox();
         this.includeLibrefs = new System.Windows.Forms.CheckBox();
         this.includeGlobalMacroVars = new System.Windows.Forms.CheckBox();
         this.includeStpMacros = new System.Windows.Forms.CheckBox();
         this.groupBox1.SuspendLayout();
         this.SuspendLayout();
         // 
         // imageList1
         // 
         this.imageList1.ImageSize = ( (System.Drawing.Size)( resources.GetObject( "imageList1.ImageSize" ) ) );
         this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
         // 
         // groupBox1
         // 
         this.groupBox1.AccessibleDescription = resources.GetString( "groupBox1.AccessibleDescription" );
         this.groupBox1.AccessibleName = resources.GetString( "groupBox1.AccessibleName" );
         this.groupBox1.Anchor = ( (System.Windows.Forms.AnchorStyles)( resources.GetObject( "groupBox1.Anchor" ) ) );
         this.groupBox1.BackgroundImage = ( (System.Drawing.Image)( resources.GetObject( "groupBox1.BackgroundImage" ) ) );
         this.groupBox1.Controls.Add( this.includePortabilityCode );
         this.groupBox1.Controls.Add( this.includeLibrefs );
         this.groupBox1.Controls.Add( this.includeGlobalMacroVars );
         this.groupBox1.Controls.Add( this.includeStpMacros );
         this.groupBox1.Dock = ( (System.Windows.Forms.DockStyle)( resources.GetObject( "groupBox1.Dock" ) ) );
         this.groupBox1.Enabled = ( (bool)( resources.GetObject( "groupBox1.Enabled" ) ) );
         this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
         this.groupBox1.Font = ( (System.Drawing.Font)( resources.GetObject( "groupBox1.Font" ) ) );
         this.groupBox1.ImeMode = ( (System.Windows.Forms.ImeMode)( resources.GetObject( "groupBox1.ImeMode" ) ) );
         this.groupBox1.Location = ( (System.Drawing.Point)( resources.GetObject( "groupBox1.Location" ) ) );
         this.groupBox1.Name = "groupBox1";
         this.groupBox1.RightToLeft = ( (System.Windows.Forms.RightToLeft)( resources.GetObject( "groupBox1.RightToLeft" ) ) );
         this.groupBox1.Size = ( (System.Drawing.Size)( resources.GetObject( "groupBox1.Size" ) ) );
         this.groupBox1.TabIndex = ( (int)( resources.GetObject( "groupBox1.TabIndex" ) ) );
         this.groupBox1.TabStop = false;
         this.groupBox1.Text = resources.GetString( "groupBox1.Text" );
         this.groupBox1.Visible = ( (bool)( resources.GetObject( "groupBox1.Visible" ) ) );
         // 
         // includePortabilityCode
         // 
         this.includePortabilityCode.AccessibleDescription = resources.GetString( "includePortabilityCode.AccessibleDescription" );
         this.includePortabilityCode.AccessibleName = resources.GetString( "includePortabilityCode.AccessibleName" );
         this.includePortabilityCode.Anchor = ( (System.Windows.Forms.AnchorStyles)( resources.GetObject( "includePortabilityCode.Anchor" ) ) );
         this.includePortabilityCode.Appearance = ( (System.Windows.Forms.Appearance)( resources.GetObject( "includePortabilityCode.Appearance" ) ) );
         this.includePortabilityCode.BackgroundImage = ( (System.Drawing.Image)( resources.GetObject( "includePortabilityCode.BackgroundImage" ) ) );
         this.includePortabilityCode.CheckAlign = ( (System.Drawing.ContentAlignment)( resources.GetObject( "includePortabilityCode.CheckAlign" ) ) );
         this.includePortabilityCode.Dock = ( (System.Windows.Forms.DockStyle)( resources.GetObject( "includePortabilityCode.Dock" ) ) );
         this.includePortabilityCode.Enabled = ( (bool)( resources.GetObject( "includePortabilityCode.Enabled" ) ) );
         this.includePortabilityCode.FlatStyle = ( (System.Windows.Forms.FlatStyle)( resources.GetObject( "includePortabilityCode.FlatStyle" ) ) );
         this.includePortabilityCode.Font = ( (System.Drawing.Font)( resources.GetObject( "includePortabilityCode.Font" ) ) );
         this.includePortabilityCode.Image = ( (System.Drawing.Image)( resources.GetObject( "includePortabilityCode.Image" ) ) );
         this.includePortabilityCode.ImageAlign = ( (System.Drawing.ContentAlignment)( resources.GetObject( "includePortabilityCode.ImageAlign" ) ) );
         this.includePortabilityCode.ImageIndex = ( (int)( resources.GetObject( "includePortabilityCode.ImageIndex" ) ) );
         this.includePortabilityCode.ImeMode = ( (System.Windows.Forms.ImeMode)( resources.GetObject( "includePortabilityCode.ImeMode" ) ) );
         this.includePortabilityCode.Location = ( (System.Drawing.Point)( resources.GetObject( "includePortabilityCode.Location" ) ) );
         this.includePortabilityCode.Name = "includePortabilityCode";
         this.includePortabilityCode.RightToLeft = ( (System.Windows.Forms.RightToLeft)( resources.GetObject( "includePortabilityCode.RightToLeft" ) ) );
         this.includePortabilityCode.Size = ( (System.Drawing.Size)( resources.GetObject( "includePortabilityCode.Size" ) ) );
         this.includePortabilityCode.TabIndex = ( (int)( resources.GetObject( "includePortabilityCode.TabIndex" ) ) );
         this.includePortabilityCode.Text = resources.GetString( "includePortabilityCode.Text" );
         this.includePortabilityCode.TextAlign = ( (System.Drawing.ContentAlignment)( resources.GetObject( "includePortabilityCode.TextAlign" ) ) );
         this.includePortabilityCode.Visible = ( (bool)( resources.GetObject( "includePortabilityCode.Visible" ) ) );
         this.includePortabilityCode.CheckedChanged += new System.EventHandler( this.includePortabilityCode_CheckedChanged );
         // 
         // includeLibrefs
         // 
         this.includeLibrefs.AccessibleDescription = resources.GetString( "includeLibrefs.AccessibleDescription" );
         this.includeLibrefs.AccessibleName = resources.GetString( "includeLibrefs.AccessibleName" );
         this.includeLibrefs.Anchor = ( (System.Windows.Forms.AnchorStyles)( resources.GetObject( "includeLibrefs.Anchor" ) ) );
         this.includeLibrefs.Appearance = ( (System.Windows.Forms.Appearance)( resources.GetObject( "includeLibrefs.Appearance" ) ) );
         this.includeLibrefs.BackgroundImage = ( (System.Drawing.Image)( resources.GetObject( "includeLibrefs.BackgroundImage" ) ) );
         this.includeLibrefs.CheckAlign = ( (System.Drawing.ContentAlignment)( resources.GetObject( "includeLibrefs.CheckAlign" ) ) );
         this.includeLibrefs.Dock = ( (System.Windows.Forms.DockStyle)( resources.GetObject( "includeLibrefs.Dock" ) ) );
         this.includeLibrefs.Enabled = ( (bool)( resources.GetObject( "includeLibrefs.Enabled" ) ) );
         this.includeLibrefs.FlatStyle = ( (System.Windows.Forms.FlatStyle)( resources.GetObject( "includeLibrefs.FlatStyle" ) ) );
         this.includeLibrefs.Font = ( (System.Drawing.Font)( resources.GetObject( "includeLibrefs.Font" ) ) );
         this.includeLibrefs.Image = ( (System.Drawing.Image)( resources.GetObject( "includeLibrefs.Image" ) ) );
         this.includeLibrefs.ImageAlign = ( (System.Drawing.ContentAlignment)( resources.GetObject( "includeLibrefs.ImageAlign" ) ) );
         this.includeLibrefs.ImageIndex = ( (int)( resources.GetObject( "includeLibrefs.ImageIndex" ) ) );
         this.includeLibrefs.ImeMode = ( (System.Windows.Forms.ImeMode)( resources.GetObject( "includeLibrefs.ImeMode" ) ) );
         this.includeLibrefs.Location = ( (System.Drawing.Point)( resources.GetObject( "includeLibrefs.Location" ) ) );
         this.includeLibrefs.Name = "includeLibrefs";
         this.includeLibrefs.RightToLeft = ( (System.Windows.Forms.RightToLeft)( resources.GetObject( "includeLibrefs.RightToLeft" ) ) );
         this.includeLibrefs.Size = ( (System.Drawing.Size)( resources.GetObject( "includeLibrefs.Size" ) ) );
         this.includeLibrefs.TabIndex = ( (int)( resources.GetObject( "includeLibrefs.TabIndex" ) ) );
         this.includeLibrefs.Text = resources.GetString( "includeLibrefs.Text" );
         this.includeLibrefs.TextAlign = ( (System.Drawing.ContentAlignment)( resources.GetObject( "includeLibrefs.TextAlign" ) ) );
         this.includeLibrefs.Visible = ( (bool)( resources.GetObject( "includeLibrefs.Visible" ) ) );
         this.includeLibrefs.CheckedChanged += new System.EventHandler( this.includeLibrefs_CheckedChanged );
         // 
         // includeGlobalMacroVars
         // 
         this.includeGlobalMacroVars.AccessibleDescription = resources.GetString( "includeGlobalMacroVars.AccessibleDescription" );
         this.includeGlobalMacroVars.AccessibleName = resources.GetString( "includeGlobalMacroVars.AccessibleName" );
         this.includeGlobalMacroVars.Anchor = ( (System.Windows.Forms.AnchorStyles)( resources.GetObject( "includeGlobalMacroVars.Anchor" ) ) );
         this.includeGlobalMacroVars.Appearance = ( (System.Windows.Forms.Appearance)( resources.GetObject( "includeGlobalMacroVars.Appearance" ) ) );
         this.includeGlobalMacroVars.BackgroundImage = ( (System.Drawing.Image)( resources.GetObject( "includeGlobalMacroVars.BackgroundImage" ) ) );
         this.includeGlobalMacroVars.CheckAlign = ( (System.Drawing.ContentAlignment)( resources.GetObject( "includeGlobalMacroVars.CheckAlign" ) ) );
         this.includeGlobalMacroVars.Dock = ( (System.Windows.Forms.DockStyle)( resources.GetObject( "includeGlobalMacroVars.Dock" ) ) );
         this.includeGlobalMacroVars.Enabled = ( (bool)( resources.GetObject( "includeGlobalMacroVars.Enabled" ) ) );
         this.includeGlobalMacroVars.FlatStyle = ( (System.Windows.Forms.FlatStyle)( resources.GetObject( "includeGlobalMacroVars.FlatStyle" ) ) );
         this.includeGlobalMacroVars.Font = ( (System.Drawing.Font)( resources.GetObject( "includeGlobalMacroVars.Font" ) ) );
         this.includeGlobalMacroVars.Image = ( (System.Drawing.Image)( resources.GetObject( "includeGlobalMacroVars.Image" ) ) );
         this.includeGlobalMacroVars.ImageAlign = ( (System.Drawing.ContentAlignment)( resources.GetObject( "includeGlobalMacroVars.ImageAlign" ) ) );
         this.includeGlobalMacroVars.ImageIndex = ( (int)( resources.GetObject( "includeGlobalMacroVars.ImageIndex" ) ) );
         this.includeGlobalMacroVars.ImeMode = ( (System.Windows.Forms.ImeMode)( resources.GetObject( "includeGlobalMacroVars.ImeMode" ) ) );
         this.includeGlobalMacroVars.Location = ( (System.Drawing.Point)( resources.GetObject( "includeGlobalMacroVars.Location" ) ) );
         this.includeGlobalMacroVars.Name = "includeGlobalMacroVars";
         this.includeGlobalMacroVars.RightToLeft = ( (System.Windows.Forms.RightToLeft)( resources.GetObject( "includeGlobalMacroVars.RightToLeft" ) ) );
         this.includeGlobalMacroVars.Size = ( (System.Drawing.Size)( resources.GetObject( "includeGlobalMacroVars.Size" ) ) );
         this.includeGlobalMacroVars.TabIndex = ( (int)( resources.GetObject( "includeGlobalMacroVars.TabIndex" ) ) );
         this.includeGlobalMacroVars.Text = resources.GetString( "includeGlobalMacroVars.Text" );
         this.includeGlobalMacroVars.TextAlign = ( (System.Drawing.ContentAlignment)( resources.GetObject( "includeGlobalMacroVars.TextAlign" ) ) );
         this.includeGlobalMacroVars.Visible = ( (bool)( resources.GetObject( "includeGlobalMacroVars.Visible" ) ) );
         this.includeGlobalMacroVars.CheckedChanged += new System.EventHandler( this.includeGlobalMacroVars_CheckedChanged );
         // 
         // includeStpMacros
         // 
         this.includeStpMacros.AccessibleDescription = resources.GetString( "includeStpMacros.AccessibleDescription" );
         this.includeStpMacros.AccessibleName = resources.GetString( "includeStpMacros.AccessibleName" );
         this.includeStpMacros.Anchor = ( (System.Windows.Forms.AnchorStyles)( resources.GetObject( "includeStpMacros.Anchor" ) ) );
         this.includeStpMacros.Appearance = ( (System.Windows.Forms.Appearance)( resources.GetObject( "includeStpMacros.Appearance" ) ) );
         this.includeStpMacros.BackgroundImage = ( (System.Drawing.Image)( resources.GetObject( "includeStpMacros.BackgroundImage" ) ) );
         this.includeStpMacros.CheckAlign = ( (System.Drawing.ContentAlignment)( resources.GetObject( "includeStpMacros.CheckAlign" ) ) );
         this.includeStpMacros.Dock = ( (System.Windows.Forms.DockStyle)( resources.GetObject( "includeStpMacros.Dock" ) ) );
         this.includeStpMacros.Enabled = ( (bool)( resources.GetObject( "includeStpMacros.Enabled" ) ) );
         this.includeStpMacros.FlatStyle = ( (System.Windows.Forms.FlatStyle)( resources.GetObject( "includeStpMacros.FlatStyle" ) ) );
         this.includeStpMacros.Font = ( (System.Drawing.Font)( resources.GetObject( "includeStpMacros.Font" ) ) );
         this.includeStpMacros.Image = ( (System.Drawing.Image)( resources.GetObject( "includeStpMacros.Image" ) ) );
         this.includeStpMacros.ImageAlign = ( (System.Drawing.ContentAlignment)( resources.GetObject( "includeStpMacros.ImageAlign" ) ) );
         this.includeStpMacros.ImageIndex = ( (int)( resources.GetObject( "includeStpMacros.ImageIndex" ) ) );
         this.includeStpMacros.ImeMode = ( (System.Windows.Forms.ImeMode)( resources.GetObject( "includeStpMacros.ImeMode" ) ) );
         this.includeStpMacros.Location = ( (System.Drawing.Point)( resources.GetObject( "includeStpMacros.Location" ) ) );
         this.includeStpMacros.Name = "includeStpMacros";
         this.includeStpMacros.RightToLeft = ( (System.Windows.Forms.RightToLeft)( resources.GetObject( "includeStpMacros.RightToLeft" ) ) );
         this.includeStpMacros.Size = ( (System.Drawing.Size)( resources.GetObject( "includeStpMacros.Size" ) ) );
         this.includeStpMacros.TabIndex = ( (int)( resources.GetObject( "includeStpMacros.TabIndex" ) ) );
         this.includeStpMacros.Text = resources.GetString( "includeStpMacros.Text" );
         this.includeStpMacros.TextAlign = ( (System.Drawing.ContentAlignment)( resources.GetObject( "includeStpMacros.TextAlign" ) ) );
         this.includeStpMacros.Visible = ( (bool)( resources.GetObject( "includeStpMacros.Visible" ) ) );
         this.includeStpMacros.CheckedChanged += new System.EventHandler( this.includeStpMacros_CheckedChanged );
         // 
         // $this
         // 
         this.AccessibleDescription = resources.GetString( "$this.AccessibleDescription" );
         this.AccessibleName = resources.GetString( "$this.AccessibleName" );
         this.AutoScroll = ( (bool)( resources.GetObject( "$this.AutoScroll" ) ) );
         this.AutoScrollMargin = ( (System.Drawing.Size)( resources.GetObject( "$this.AutoScrollMargin" ) ) );
         this.AutoScrollMinSize = ( (System.Drawing.Size)( resources.GetObject( "$this.AutoScrollMinSize" ) ) );
         this.BackgroundImage = ( (System.Drawing.Image)( resources.GetObject( "$this.BackgroundImage" ) ) );
         this.Controls.Add( this.groupBox1 );
         this.Enabled = ( (bool)( resources.GetObject( "$this.Enabled" ) ) );
         this.Font = ( (System.Drawing.Font)( resources.GetObject( "$this.Font" ) ) );
         this.ImeMode = ( (System.Windows.Forms.ImeMode)( resources.GetObject( "$this.ImeMode" ) ) );
         this.Location = ( (System.Drawing.Point)( resources.GetObject( "$this.Location" ) ) );
         this.Name = "TaskCodeOptions";
         this.PageDescription = resources.GetString( "$this.PageDescription" );
         this.RightToLeft = ( (System.Windows.Forms.RightToLeft)( resources.GetObject( "$this.RightToLeft" ) ) );
         this.Size = ( (System.Drawing.Size)( resources.GetObject( "$this.Size" ) ) );
         this.Title = resources.GetString( "$this.Title" );
         this.groupBox1.ResumeLayout( false );
         this.ResumeLayout( false );

      }

      /// <summary>
      /// All four handlers follow the same pattern: store the new state in the shared Settings,
      /// then ask the wizard to regenerate the code.
      /// </summary>
      private void includeStpMacros_CheckedChanged( object sender, System.EventArgs e )
      {
         this.m_commonApp.Settings.AppendSTPMacros = this.includeStpMacros.Checked;
         this.FireStateChanged( this, EPageStateChangeType.UpdateCode );
      }

      private void includeGlobalMacroVars_CheckedChanged( object sender, System.EventArgs e )
      {
         this.m_commonApp.Settings.AppendGlobals = this.includeGlobalMacroVars.Checked;
         this.FireStateChanged( this, EPageStateChangeType.UpdateCode );
      }

      private void includeLibrefs_CheckedChanged( object sender, System.EventArgs e )
      {
         this.m_commonApp.Settings.AppendLibref = this.includeLibrefs.Checked;
         this.FireStateChanged( this, EPageStateChangeType.UpdateCode );
      }

      private void includePortabilityCode_CheckedChanged( object sender, System.EventArgs e )
      {
         this.m_commonApp.Settings.AppendSpPortabilityCode = this.includePortabilityCode.Checked;
         this.FireStateChanged( this, EPageStateChangeType.UpdateCode );
      }
   }
}
