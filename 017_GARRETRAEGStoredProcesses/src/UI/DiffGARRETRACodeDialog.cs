/*
 * Shows two versions of code side by side in rich text boxes, diff-marked by a shared utility, and
 * lets the user pick one. The constructor fills both boxes; the string properties then set the
 * label and button texts. Choosing either side stores the choice in CodeAction and closes the
 * dialog with DialogResult.OK. Cancelling leaves CodeAction at Undefined and returns
 * DialogResult.Cancel. Vertical scrolling in box B is mirrored in box A, and each resize splits
 * the width equally between the two boxes.
 */
using System.Runtime ;

using System ;
using System.Text ;
using System.Drawing ;
using System.ComponentModel ;
using System.Windows.Forms ;
using System.Data ;

using GARRETRA.Shared.AddIns;
using GARRETRA.SharedImages;

namespace GARRETRA.EG.StoredProcesses.UI
{
    internal class DiffGARRETRACodeDialog : System.Windows.Forms.Form
    {
        private System.Drawing.Icon m_formIcon = null ;
        /// <summary>
        /// Stays Undefined unless a Use button is clicked, so a caller should read it only when the
        /// dialog returned OK.
        /// </summary>
        private ECodeAction m_codeAction ;

        internal enum ECodeAction
        {
            Undefined, 
            UseCodeA, 
            UseCodeB
        }

        internal ECodeAction CodeAction
        {
            get { return m_codeAction ; }
        }

        private RichTextBoxEx richTextBoxCodeA;
        private RichTextBoxEx richTextBoxCodeB;
        private System.Windows.Forms.PictureBox pictIcon;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.GroupBox gbxDetailsDivider;
        private System.Windows.Forms.Button btnUseCodeB;
        private System.Windows.Forms.Button btnUseCodeA;
        private System.Windows.Forms.ImageList ilistIcons;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lblCodeBdescription;
        private System.Windows.Forms.Label lblCodeAdescription;
        private System.Windows.Forms.Label lblDescription;
        private System.ComponentModel.IContainer components;

        internal string CodeADescription
        {
            get { return this.lblCodeAdescription.Text ; }
            set { this.lblCodeAdescription.Text = value ; }
        }

        internal string CodeBDescription
        {
            get { return this.lblCodeBdescription.Text ; }
            set { this.lblCodeBdescription.Text = value ; }
        }

        internal string BtnAText
        {
            get { return this.btnUseCodeA.Text; }
            set { this.btnUseCodeA.Text = value; }
        }

        internal string BtnBText
        {
            get { return this.btnUseCodeB.Text; }
            set { this.btnUseCodeB.Text = value; }
        }

        internal string Description
        {
            get { return this.lblDescription.Text; }
            set { this.lblDescription.Text = value; }
        }
        

        internal DiffGARRETRACodeDialog(string serverSideCode, string clientSideCode)
        {
            InitializeComponent();
            
            // The icon is kept in m_formIcon so that Dispose can release it.
            base.Icon = m_formIcon =  SharedImages.Images.GetIcon((SharedImages.Images.IMAGEID)1628, 16, 16);

            pictIcon.Image = ilistIcons.Images[1] ;
            
            m_codeAction = ECodeAction.Undefined ;
            
            // The client-side text and box B are passed ahead of the server-side text and box A,
            // so swapping either pair changes which side each version appears on.
            GARRETRA.EG.StoredProcesses.Misc.Utilities.Diff.DiffRTF(clientSideCode, serverSideCode, this.richTextBoxCodeB, this.richTextBoxCodeA);
        }
 
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }

                // Releases only the icon fetched in the constructor; the designer's icon from
                // resources is left to the base form.
                if (m_formIcon != null)
                {
                    m_formIcon.Dispose() ;
                }
            }
            base.Dispose( disposing );
        }

        private void btnUseCodeA_Click(object sender, System.EventArgs e)
        {
            m_codeAction = ECodeAction.UseCodeA ;
            // Setting DialogResult on a modal form closes it, so the action must be stored first.
            this.DialogResult = DialogResult.OK ;            
        }

        private void btnUseCodeB_Click(object sender, System.EventArgs e)
        {
            m_codeAction = ECodeAction.UseCodeB ;
            this.DialogResult = DialogResult.OK ;            
        }

        /// <summary>
        /// Only box B raises this handler, so scrolling B drags A along, but scrolling A on its own
        /// does not move B.
        /// </summary>
        private void richTextBoxCodeB_VScrollEvent(object sender, System.EventArgs e)
        {
            Message msg = ((VScrollEventArgs) e).Message;
            // Replays B's scroll message on A so that both boxes show the same lines.
            this.richTextBoxCodeA.Scroll(ref msg) ;
        }

        private void DiffGARRETRACodeDialog_Resize(object sender, System.EventArgs e)
        {
            // Example: a form 821 pixels wide gives (821 - 21) / 2 = 400 pixels per box, with
            // integer division dropping any odd pixel.
            int width = (this.Width - 21)/2;
            this.richTextBoxCodeA.Width = width;
            // Box B is placed against A's right edge, so box A must be resized first.
            this.richTextBoxCodeB.Left = this.richTextBoxCodeA.Right;
            this.richTextBoxCodeB.Width = width;
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(DiffGARRETRACodeDialog));
            this.richTextBoxCodeA = new GARRETRA.EG.StoredProcesses.UI.RichTextBoxEx();
            this.richTextBoxCodeB = new GARRETRA.EG.StoredProcesses.UI.RichTextBoxEx();
            this.lblCodeBdescription = new System.Windows.Forms.Label();
            this.lblCodeAdescription = new System.Windows.Forms.Label();
            this.btnUseCodeB = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblDescription = new System.Windows.Forms.Label();
            this.pictIcon = new System.Windows.Forms.PictureBox();
            this.gbxDetailsDivider = new System.Windows.Forms.GroupBox();
            this.btnUseCodeA = new System.Windows.Forms.Button();
            this.ilistIcons = new System.Windows.Forms.ImageList(this.components);
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.SuspendLayout();
            // 
            // richTextBoxCodeA
            // 
            this.richTextBoxCodeA.AccessibleDescription = resources.GetString("richTextBoxCodeA.AccessibleDescription");
            this.richTextBoxCodeA.AccessibleName = resources.GetString("richTextBoxCodeA.AccessibleName");
            this.richTextBoxCodeA.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("richTextBoxCodeA.Anchor")));
            this.richTextBoxCodeA.AutoSize = ((bool)(resources.GetObject("richTextBoxCodeA.AutoSize")));
            this.richTextBoxCodeA.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("richTextBoxCodeA.BackgroundImage")));
            this.richTextBoxCodeA.BulletIndent = ((int)(resources.GetObject("richTextBoxCodeA.BulletIndent")));
            this.richTextBoxCodeA.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("richTextBoxCodeA.Dock")));
            this.richTextBoxCodeA.Enabled = ((bool)(resources.GetObject("richTextBoxCodeA.Enabled")));
            this.richTextBoxCodeA.Font = ((System.Drawing.Font)(resources.GetObject("richTextBoxCodeA.Font")));
            this.richTextBoxCodeA.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("richTextBoxCodeA.ImeMode")));
            this.richTextBoxCodeA.Location = ((System.Drawing.Point)(resources.GetObject("richTextBoxCodeA.Location")));
            this.richTextBoxCodeA.MaxLength = ((int)(resources.GetObject("richTextBoxCodeA.MaxLength")));
            this.richTextBoxCodeA.Multiline = ((bool)(resources.GetObject("richTextBoxCodeA.Multiline")));
            this.richTextBoxCodeA.Name = "richTextBoxCodeA";
            this.richTextBoxCodeA.RightMargin = ((int)(resources.GetObject("richTextBoxCodeA.RightMargin")));
            this.richTextBoxCodeA.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("richTextBoxCodeA.RightToLeft")));
            this.richTextBoxCodeA.ScrollBars = ((System.Windows.Forms.RichTextBoxScrollBars)(resources.GetObject("richTextBoxCodeA.ScrollBars")));
            this.richTextBoxCodeA.Size = ((System.Drawing.Size)(resources.GetObject("richTextBoxCodeA.Size")));
            this.richTextBoxCodeA.TabIndex = ((int)(resources.GetObject("richTextBoxCodeA.TabIndex")));
            this.richTextBoxCodeA.Text = resources.GetString("richTextBoxCodeA.Text");
            this.richTextBoxCodeA.Visible = ((bool)(resources.GetObject("richTextBoxCodeA.Visible")));
            this.richTextBoxCodeA.WordWrap = ((bool)(resources.GetObject("richTextBoxCodeA.WordWrap")));
            this.richTextBoxCodeA.ZoomFactor = ((float)(resources.GetObject("richTextBoxCodeA.ZoomFactor")));
            // 
            // richTextBoxCodeB
            // 
            this.richTextBoxCodeB.AccessibleDescription = resources.GetString("richTextBoxCodeB.AccessibleDescription");
            this.richTextBoxCodeB.AccessibleName = resources.GetString("richTextBoxCodeB.AccessibleName");
            this.richTextBoxCodeB.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("richTextBoxCodeB.Anchor")));
            this.richTextBoxCodeB.AutoSize = ((bool)(resources.GetObject("richTextBoxCodeB.AutoSize")));
            this.richTextBoxCodeB.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("richTextBoxCodeB.BackgroundImage")));
            this.richTextBoxCodeB.BulletIndent = ((int)(resources.GetObject("richTextBoxCodeB.BulletIndent")));
            this.richTextBoxCodeB.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("richTextBoxCodeB.Dock")));
            this.richTextBoxCodeB.Enabled = ((bool)(resources.GetObject("richTextBoxCodeB.Enabled")));
            this.richTextBoxCodeB.Font = ((System.Drawing.Font)(resources.GetObject("richTextBoxCodeB.Font")));
            this.richTextBoxCodeB.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("richTextBoxCodeB.ImeMode")));
            this.richTextBoxCodeB.Location = ((System.Drawing.Point)(resources.GetObject("richTextBoxCodeB.Location")));
            this.richTextBoxCodeB.MaxLength = ((int)(resources.GetObject("richTextBoxCodeB.MaxLength")));
            this.richTextBoxCodeB.Multiline = ((bool)(resources.GetObject("richTextBoxCodeB.Multiline")));
            this.richTextBoxCodeB.Name = "richTextBoxCodeB";
            this.richTextBoxCodeB.RightMargin = ((int)(resources.GetObject("richTextBoxCodeB.RightMargin")));
            this.richTextBoxCodeB.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("richTextBoxCodeB.RightToLeft")));
            this.richTextBoxCodeB.ScrollBars = ((System.Windows.Forms.RichTextBoxScrollBars)(resources.GetObject("richTextBoxCodeB.ScrollBars")));
            this.richTextBoxCodeB.Size = ((System.Drawing.Size)(resources.GetObject("richTextBoxCodeB.Size")));
            this.richTextBoxCodeB.TabIndex = ((int)(resources.GetObject("richTextBoxCodeB.TabIndex")));
            this.richTextBoxCodeB.Text = resources.GetString("richTextBoxCodeB.Text");
            this.richTextBoxCodeB.Visible = ((bool)(resources.GetObject("richTextBoxCodeB.Visible")));
            this.richTextBoxCodeB.WordWrap = ((bool)(resources.GetObject("richTextBoxCodeB.WordWrap")));
            this.richTextBoxCodeB.ZoomFactor = ((float)(resources.GetObject("richTextBoxCodeB.ZoomFactor")));
            this.richTextBoxCodeB.VScrollEvent += new System.EventHandler(this.richTextBoxCodeB_VScrollEvent);
            // 
            // lblCodeBdescription
            // 
            this.lblCodeBdescription.AccessibleDescription = resources.GetString("lblCodeBdescription.AccessibleDescription");
            this.lblCodeBdescription.AccessibleName = resources.GetString("lblCodeBdescription.AccessibleName");
            this.lblCodeBdescription.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblCodeBdescription.Anchor")));
            this.lblCodeBdescription.AutoSize = ((bool)(resources.GetObject("lblCodeBdescription.AutoSize")));
            this.lblCodeBdescription.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblCodeBdescription.Dock")));
            this.lblCodeBdescription.Enabled = ((bool)(resources.GetObject("lblCodeBdescription.Enabled")));
            this.lblCodeBdescription.Font = ((System.Drawing.Font)(resources.GetObject("lblCodeBdescription.Font")));
            this.lblCodeBdescription.Image = ((System.Drawing.Image)(resources.GetObject("lblCodeBdescription.Image")));
            this.lblCodeBdescription.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblCodeBdescription.ImageAlign")));
            this.lblCodeBdescription.ImageIndex = ((int)(resources.GetObject("lblCodeBdescription.ImageIndex")));
            this.lblCodeBdescription.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblCodeBdescription.ImeMode")));
            this.lblCodeBdescription.Location = ((System.Drawing.Point)(resources.GetObject("lblCodeBdescription.Location")));
            this.lblCodeBdescription.Name = "lblCodeBdescription";
            this.lblCodeBdescription.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblCodeBdescription.RightToLeft")));
            this.lblCodeBdescription.Size = ((System.Drawing.Size)(resources.GetObject("lblCodeBdescription.Size")));
            this.lblCodeBdescription.TabIndex = ((int)(resources.GetObject("lblCodeBdescription.TabIndex")));
            this.lblCodeBdescription.Text = resources.GetString("lblCodeBdescription.Text");
            this.lblCodeBdescription.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblCodeBdescription.TextAlign")));
            this.lblCodeBdescription.Visible = ((bool)(resources.GetObject("lblCodeBdescription.Visible")));
            // 
            // lblCodeAdescription
            // 
            this.lblCodeAdescription.AccessibleDescription = resources.GetString("lblCodeAdescription.AccessibleDescription");
            this.lblCodeAdescription.AccessibleName = resources.GetString("lblCodeAdescription.AccessibleName");
            this.lblCodeAdescription.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblCodeAdescription.Anchor")));
            this.lblCodeAdescription.AutoSize = ((bool)(resources.GetObject("lblCodeAdescription.AutoSize")));
            this.lblCodeAdescription.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblCodeAdescription.Dock")));
            this.lblCodeAdescription.Enabled = ((bool)(resources.GetObject("lblCodeAdescription.Enabled")));
            this.lblCodeAdescription.Font = ((System.Drawing.Font)(resources.GetObject("lblCodeAdescription.Font")));
            this.lblCodeAdescription.Image = ((System.Drawing.Image)(resources.GetObject("lblCodeAdescription.Image")));
            this.lblCodeAdescription.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblCodeAdescription.ImageAlign")));
            this.lblCodeAdescription.ImageIndex = ((int)(resources.GetObject("lblCodeAdescription.ImageIndex")));
            this.lblCodeAdescription.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblCodeAdescription.ImeMode")));
            this.lblCodeAdescription.Location = ((System.Drawing.Point)(resources.GetObject("lblCodeAdescription.Location")));
            this.lblCodeAdescription.Name = "lblCodeAdescription";
            this.lblCodeAdescription.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblCodeAdescription.RightToLeft")));
            this.lblCodeAdescription.Size = ((System.Drawing.Size)(resources.GetObject("lblCodeAdescription.Size")));
            this.lblCodeAdescription.TabIndex = ((int)(resources.GetObject("lblCodeAdescription.TabIndex")));
            this.lblCodeAdescription.Text = resources.GetString("lblCodeAdescription.Text");
            this.lblCodeAdescription.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblCodeAdescription.TextAlign")));
            this.lblCodeAdescription.Visible = ((bool)(resources.GetObject("lblCodeAdescription.Visible")));
            // 
            // btnUseCodeB
            // 
            this.btnUseCodeB.AccessibleDescription = resources.GetString("btnUseCodeB.AccessibleDescription");
            this.btnUseCodeB.AccessibleName = resources.GetString("btnUseCodeB.AccessibleName");
            this.btnUseCodeB.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnUseCodeB.Anchor")));
            this.btnUseCodeB.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnUseCodeB.BackgroundImage")));
            this.btnUseCodeB.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnUseCodeB.Dock")));
            this.btnUseCodeB.Enabled = ((bool)(resources.GetObject("btnUseCodeB.Enabled")));
            this.btnUseCodeB.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnUseCodeB.FlatStyle")));
            this.btnUseCodeB.Font = ((System.Drawing.Font)(resources.GetObject("btnUseCodeB.Font")));
            this.btnUseCodeB.Image = ((System.Drawing.Image)(resources.GetObject("btnUseCodeB.Image")));
            this.btnUseCodeB.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnUseCodeB.ImageAlign")));
            this.btnUseCodeB.ImageIndex = ((int)(resources.GetObject("btnUseCodeB.ImageIndex")));
            this.btnUseCodeB.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnUseCodeB.ImeMode")));
            this.btnUseCodeB.Location = ((System.Drawing.Point)(resources.GetObject("btnUseCodeB.Location")));
            this.btnUseCodeB.Name = "btnUseCodeB";
            this.btnUseCodeB.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnUseCodeB.RightToLeft")));
            this.btnUseCodeB.Size = ((System.Drawing.Size)(resources.GetObject("btnUseCodeB.Size")));
            this.btnUseCodeB.TabIndex = ((int)(resources.GetObject("btnUseCodeB.TabIndex")));
            this.btnUseCodeB.Text = resources.GetString("btnUseCodeB.Text");
            this.btnUseCodeB.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnUseCodeB.TextAlign")));
            this.btnUseCodeB.Visible = ((bool)(resources.GetObject("btnUseCodeB.Visible")));
            this.btnUseCodeB.Click += new System.EventHandler(this.btnUseCodeB_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleDescription = resources.GetString("btnCancel.AccessibleDescription");
            this.btnCancel.AccessibleName = resources.GetString("btnCancel.AccessibleName");
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnCancel.Anchor")));
            this.btnCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCancel.BackgroundImage")));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnCancel.Dock")));
            this.btnCancel.Enabled = ((bool)(resources.GetObject("btnCancel.Enabled")));
            this.btnCancel.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnCancel.FlatStyle")));
            this.btnCancel.Font = ((System.Drawing.Font)(resources.GetObject("btnCancel.Font")));
            this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
            this.btnCancel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnCancel.ImageAlign")));
            this.btnCancel.ImageIndex = ((int)(resources.GetObject("btnCancel.ImageIndex")));
            this.btnCancel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnCancel.ImeMode")));
            this.btnCancel.Location = ((System.Drawing.Point)(resources.GetObject("btnCancel.Location")));
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnCancel.RightToLeft")));
            this.btnCancel.Size = ((System.Drawing.Size)(resources.GetObject("btnCancel.Size")));
            this.btnCancel.TabIndex = ((int)(resources.GetObject("btnCancel.TabIndex")));
            this.btnCancel.Text = resources.GetString("btnCancel.Text");
            this.btnCancel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnCancel.TextAlign")));
            this.btnCancel.Visible = ((bool)(resources.GetObject("btnCancel.Visible")));
            // 
            // lblDescription
            // 
            this.lblDescription.AccessibleDescription = resources.GetString("lblDescription.AccessibleDescription");
            this.lblDescription.AccessibleName = resources.GetString("lblDescription.AccessibleName");
            this.lblDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblDescription.Anchor")));
            this.lblDescription.AutoSize = ((bool)(resources.GetObject("lblDescription.AutoSize")));
            this.lblDescription.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblDescription.Dock")));
            this.lblDescription.Enabled = ((bool)(resources.GetObject("lblDescription.Enabled")));
            this.lblDescription.Font = ((System.Drawing.Font)(resources.GetObject("lblDescription.Font")));
            this.lblDescription.Image = ((System.Drawing.Image)(resources.GetObject("lblDescription.Image")));
            this.lblDescription.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblDescription.ImageAlign")));
            this.lblDescription.ImageIndex = ((int)(resources.GetObject("lblDescription.ImageIndex")));
            this.lblDescription.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblDescription.ImeMode")));
            this.lblDescription.Location = ((System.Drawing.Point)(resources.GetObject("lblDescription.Location")));
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblDescription.RightToLeft")));
            this.lblDescription.Size = ((System.Drawing.Size)(resources.GetObject("lblDescription.Size")));
            this.lblDescription.TabIndex = ((int)(resources.GetObject("lblDescription.TabIndex")));
            this.lblDescription.Text = resources.GetString("lblDescription.Text");
            this.lblDescription.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblDescription.TextAlign")));
            this.lblDescription.Visible = ((bool)(resources.GetObject("lblDescription.Visible")));
            // 
            // pictIcon
            // 
            this.pictIcon.AccessibleDescription = resources.GetString("pictIcon.AccessibleDescription");
            this.pictIcon.AccessibleName = resources.GetString("pictIcon.AccessibleName");
            this.pictIcon.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pictIcon.Anchor")));
            this.pictIcon.BackColor = System.Drawing.Color.Transparent;
            this.pictIcon.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictIcon.BackgroundImage")));
            this.pictIcon.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pictIcon.Dock")));
            this.pictIcon.Enabled = ((bool)(resources.GetObject("pictIcon.Enabled")));
            this.pictIcon.Font = ((System.Drawing.Font)(resources.GetObject("pictIcon.Font")));
            this.pictIcon.Image = ((System.Drawing.Image)(resources.GetObject("pictIcon.Image")));
            this.pictIcon.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pictIcon.ImeMode")));
            this.pictIcon.Location = ((System.Drawing.Point)(resources.GetObject("pictIcon.Location")));
            this.pictIcon.Name = "pictIcon";
            this.pictIcon.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pictIcon.RightToLeft")));
            this.pictIcon.Size = ((System.Drawing.Size)(resources.GetObject("pictIcon.Size")));
            this.pictIcon.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(resources.GetObject("pictIcon.SizeMode")));
            this.pictIcon.TabIndex = ((int)(resources.GetObject("pictIcon.TabIndex")));
            this.pictIcon.TabStop = false;
            this.pictIcon.Text = resources.GetString("pictIcon.Text");
            this.pictIcon.Visible = ((bool)(resources.GetObject("pictIcon.Visible")));
            // 
            // gbxDetailsDivider
            // 
            this.gbxDetailsDivider.AccessibleDescription = resources.GetString("gbxDetailsDivider.AccessibleDescription");
            this.gbxDetailsDivider.AccessibleName = resources.GetString("gbxDetailsDivider.AccessibleName");
            this.gbxDetailsDivider.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gbxDetailsDivider.Anchor")));
            this.gbxDetailsDivider.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gbxDetailsDivider.BackgroundImage")));
            this.gbxDetailsDivider.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("gbxDetailsDivider.Dock")));
            this.gbxDetailsDivider.Enabled = ((bool)(resources.GetObject("gbxDetailsDivider.Enabled")));
            this.gbxDetailsDivider.Font = ((System.Drawing.Font)(resources.GetObject("gbxDetailsDivider.Font")));
            this.gbxDetailsDivider.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gbxDetailsDivider.ImeMode")));
            this.gbxDetailsDivider.Location = ((System.Drawing.Point)(resources.GetObject("gbxDetailsDivider.Location")));
            this.gbxDetailsDivider.Name = "gbxDetailsDivider";
            this.gbxDetailsDivider.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("gbxDetailsDivider.RightToLeft")));
            this.gbxDetailsDivider.Size = ((System.Drawing.Size)(resources.GetObject("gbxDetailsDivider.Size")));
            this.gbxDetailsDivider.TabIndex = ((int)(resources.GetObject("gbxDetailsDivider.TabIndex")));
            this.gbxDetailsDivider.TabStop = false;
            this.gbxDetailsDivider.Text = resources.GetString("gbxDetailsDivider.Text");
            this.gbxDetailsDivider.Visible = ((bool)(resources.GetObject("gbxDetailsDivider.Visible")));
            // 
            // btnUseCodeA
            // 
            this.btnUseCodeA.AccessibleDescription = resources.GetString("btnUseCodeA.AccessibleDescription");
            this.btnUseCodeA.AccessibleName = resources.GetString("btnUseCodeA.AccessibleName");
            this.btnUseCodeA.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnUseCodeA.Anchor")));
            this.btnUseCodeA.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnUseCodeA.BackgroundImage")));
            this.btnUseCodeA.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnUseCodeA.Dock")));
            this.btnUseCodeA.Enabled = ((bool)(resources.GetObject("btnUseCodeA.Enabled")));
            this.btnUseCodeA.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnUseCodeA.FlatStyle")));
            this.btnUseCodeA.Font = ((System.Drawing.Font)(resources.GetObject("btnUseCodeA.Font")));
            this.btnUseCodeA.Image = ((System.Drawing.Image)(resources.GetObject("btnUseCodeA.Image")));
            this.btnUseCodeA.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnUseCodeA.ImageAlign")));
            this.btnUseCodeA.ImageIndex = ((int)(resources.GetObject("btnUseCodeA.ImageIndex")));
            this.btnUseCodeA.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnUseCodeA.ImeMode")));
            this.btnUseCodeA.Location = ((System.Drawing.Point)(resources.GetObject("btnUseCodeA.Location")));
            this.btnUseCodeA.Name = "btnUseCodeA";
            this.btnUseCodeA.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnUseCodeA.RightToLeft")));
            this.btnUseCodeA.Size = ((System.Drawing.Size)(resources.GetObject("btnUseCodeA.Size")));
            this.btnUseCodeA.TabIndex = ((int)(resources.GetObject("btnUseCodeA.TabIndex")));
            this.btnUseCodeA.Text = resources.GetString("btnUseCodeA.Text");
            this.btnUseCodeA.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnUseCodeA.TextAlign")));
            this.btnUseCodeA.Visible = ((bool)(resources.GetObject("btnUseCodeA.Visible")));
            this.btnUseCodeA.Click += new System.EventHandler(this.btnUseCodeA_Click);
            // 
            // ilistIcons
            // 
            this.ilistIcons.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
            this.ilistIcons.ImageSize = ((System.Drawing.Size)(resources.GetObject("ilistIcons.ImageSize")));
            this.ilistIcons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilistIcons.ImageStream")));
            this.ilistIcons.TransparentColor = System.Drawing.Color.FromArgb(((System.Byte)(239)), ((System.Byte)(235)), ((System.Byte)(222)));
            // 
            // groupBox1
            // 
            this.groupBox1.AccessibleDescription = resources.GetString("groupBox1.AccessibleDescription");
            this.groupBox1.AccessibleName = resources.GetString("groupBox1.AccessibleName");
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("groupBox1.Anchor")));
            this.groupBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("groupBox1.BackgroundImage")));
            this.groupBox1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("groupBox1.Dock")));
            this.groupBox1.Enabled = ((bool)(resources.GetObject("groupBox1.Enabled")));
            this.groupBox1.Font = ((System.Drawing.Font)(resources.GetObject("groupBox1.Font")));
            this.groupBox1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("groupBox1.ImeMode")));
            this.groupBox1.Location = ((System.Drawing.Point)(resources.GetObject("groupBox1.Location")));
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("groupBox1.RightToLeft")));
            this.groupBox1.Size = ((System.Drawing.Size)(resources.GetObject("groupBox1.Size")));
            this.groupBox1.TabIndex = ((int)(resources.GetObject("groupBox1.TabIndex")));
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = resources.GetString("groupBox1.Text");
            this.groupBox1.Visible = ((bool)(resources.GetObject("groupBox1.Visible")));
            // 
            // DiffGARRETRACodeDialog
            // 
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.CancelButton = this.btnCancel;
            this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
            this.Controls.Add(this.gbxDetailsDivider);
            this.Controls.Add(this.btnUseCodeA);
            this.Controls.Add(this.btnUseCodeB);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.pictIcon);
            this.Controls.Add(this.lblCodeAdescription);
            this.Controls.Add(this.lblCodeBdescription);
            this.Controls.Add(this.richTextBoxCodeB);
            this.Controls.Add(this.richTextBoxCodeA);
            this.Controls.Add(this.groupBox1);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
            this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
            this.Name = "DiffGARRETRACodeDialog";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.ShowInTaskbar = false;
            this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
            this.Text = resources.GetString("$this.Text");
            this.Resize += new System.EventHandler(this.DiffGARRETRACodeDialog_Resize);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
