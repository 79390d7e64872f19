namespace SolriNia.Dialoge
{
    partial class CysatorObjRestoreDlg
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CysatorObjRestoreDlg));
            this.compatError = new SolriNia.Controls.CplErrorMsg();
            this.useGb = new System.Windows.Forms.GroupBox();
            this.panel5 = new System.Windows.Forms.FlowLayoutPanel();
            this.newRadio = new System.Windows.Forms.RadioButton();
            this.attachRadio = new System.Windows.Forms.RadioButton();
            this.detachRadio = new System.Windows.Forms.RadioButton();
            this.updateRadio = new System.Windows.Forms.RadioButton();
            this.csInsertRadio = new System.Windows.Forms.RadioButton();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.gb1 = new System.Windows.Forms.GroupBox();
            this.imgDp = new SolriNia.Controls.CplDisplayImage();
            this.panel6 = new System.Windows.Forms.Panel();
            this.project_SWITCH = new System.Windows.Forms.RadioButton();
            this.viewPanel = new System.Windows.Forms.Panel();
            this.project_NW = new System.Windows.Forms.RadioButton();
            this.project_NE = new System.Windows.Forms.RadioButton();
            this.project_SE = new System.Windows.Forms.RadioButton();
            this.project_SW = new System.Windows.Forms.RadioButton();
            this.project_E = new System.Windows.Forms.RadioButton();
            this.project_S = new System.Windows.Forms.RadioButton();
            this.project_N = new System.Windows.Forms.RadioButton();
            this.project_U = new System.Windows.Forms.RadioButton();
            this.project_W = new System.Windows.Forms.RadioButton();
            this.project_0 = new System.Windows.Forms.RadioButton();
            this.project_FULL = new System.Windows.Forms.RadioButton();
            this.gb2 = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.filterPanel = new System.Windows.Forms.Panel();
            this.filterChk = new System.Windows.Forms.CheckBox();
            this.subtypeLbl = new System.Windows.Forms.Label();
            this.bgrLb = new CysatorObjectsTreeControl();
            this.flowLayoutPanel4 = new System.Windows.Forms.FlowLayoutPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.flowLayoutPanel5 = new System.Windows.Forms.FlowLayoutPanel();
            this.importBtn = new System.Windows.Forms.Button();
            this.libraryBtn = new System.Windows.Forms.Button();
            this.ateBtn = new System.Windows.Forms.Button();
            this.defaultBtn = new System.Windows.Forms.Button();
            this.labelBtn = new System.Windows.Forms.Button();
            this.piecesBtn = new System.Windows.Forms.Button();
            this.dxfGb = new System.Windows.Forms.GroupBox();
            this.dxfChk = new System.Windows.Forms.CheckBox();
            this.usePanel = new System.Windows.Forms.Panel();
            this.csPropBtn = new System.Windows.Forms.Button();
            this.useBgrPanel = new System.Windows.Forms.Panel();
            this.useBgrGb = new System.Windows.Forms.GroupBox();
            this.updateRadio2 = new System.Windows.Forms.RadioButton();
            this.projectRadio = new System.Windows.Forms.RadioButton();
            this.solidifyRadio = new System.Windows.Forms.RadioButton();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panel4.SuspendLayout();
            this.useGb.SuspendLayout();
            this.panel5.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.gb1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgDp)).BeginInit();
            this.panel6.SuspendLayout();
            this.viewPanel.SuspendLayout();
            this.gb2.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.filterPanel.SuspendLayout();
            this.flowLayoutPanel4.SuspendLayout();
            this.panel2.SuspendLayout();
            this.flowLayoutPanel5.SuspendLayout();
            this.dxfGb.SuspendLayout();
            this.usePanel.SuspendLayout();
            this.useBgrPanel.SuspendLayout();
            this.useBgrGb.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel4
            // 
            this.panel4.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left;
            this.panel4.Location = new System.Drawing.Point(4, 672);
            this.panel4.Margin = new System.Windows.Forms.Padding(4);
            this.panel4.Size = new System.Drawing.Size(784, 24);
            this.panel4.TabIndex = 0;
            // 
            // btn_OK
            // 
            this.btn_OK.Location = new System.Drawing.Point(555, 0);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Location = new System.Drawing.Point(632, 0);
            // 
            // btn_Help
            // 
            this.btn_Help.Location = new System.Drawing.Point(709, 0);
            // 
            // compatError
            // 
            this.compatError.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.compatError.Location = new System.Drawing.Point(4, 4);
            this.compatError.Margin = new System.Windows.Forms.Padding(4);
            this.compatError.Name = "compatError";
            this.compatError.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.compatError.Size = new System.Drawing.Size(775, 26);
            this.compatError.TabIndex = 0;
            this.compatError.Visible = false;
            // 
            // useGb
            // 
            this.useGb.Controls.Add(this.panel5);
            this.useGb.Location = new System.Drawing.Point(6, 3);
            this.useGb.Name = "useGb";
            this.useGb.Size = new System.Drawing.Size(628, 53);
            this.useGb.TabIndex = 0;
            this.useGb.TabStop = false;
            this.useGb.Text = "Anwenden";
            // 
            // panel5
            // 
            this.panel5.AutoSize = true;
            this.panel5.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panel5.Controls.Add(this.newRadio);
            this.panel5.Controls.Add(this.attachRadio);
            this.panel5.Controls.Add(this.detachRadio);
            this.panel5.Controls.Add(this.updateRadio);
            this.panel5.Controls.Add(this.csInsertRadio);
            this.panel5.Location = new System.Drawing.Point(13, 19);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(597, 23);
            this.panel5.TabIndex = 5;
            // 
            // newRadio
            // 
            this.newRadio.Location = new System.Drawing.Point(3, 3);
            this.newRadio.Name = "newRadio";
            this.newRadio.Size = new System.Drawing.Size(87, 17);
            this.newRadio.TabIndex = 0;
            this.newRadio.TabStop = true;
            this.newRadio.Text = "Neu";
            this.newRadio.UseVisualStyleBackColor = true;
            this.newRadio.CheckedChanged += new System.EventHandler(this.newRadio_CheckedChanged);
            // 
            // attachRadio
            // 
            this.attachRadio.Location = new System.Drawing.Point(96, 3);
            this.attachRadio.Name = "attachRadio";
            this.attachRadio.Size = new System.Drawing.Size(113, 17);
            this.attachRadio.TabIndex = 1;
            this.attachRadio.TabStop = true;
            this.attachRadio.Text = "Zuweisen";
            this.attachRadio.UseVisualStyleBackColor = true;
            this.attachRadio.CheckedChanged += new System.EventHandler(this.attachRadio_CheckedChanged);
            // 
            // detachRadio
            // 
            this.detachRadio.Location = new System.Drawing.Point(215, 3);
            this.detachRadio.Name = "detachRadio";
            this.detachRadio.Size = new System.Drawing.Size(96, 17);
            this.detachRadio.TabIndex = 2;
            this.detachRadio.TabStop = true;
            this.detachRadio.Text = "Lösen";
            this.detachRadio.UseVisualStyleBackColor = true;
            this.detachRadio.CheckedChanged += new System.EventHandler(this.detachRadio_CheckedChanged);
            // 
            // updateRadio
            // 
            this.updateRadio.Location = new System.Drawing.Point(317, 3);
            this.updateRadio.Name = "updateRadio";
            this.updateRadio.Size = new System.Drawing.Size(127, 17);
            this.updateRadio.TabIndex = 3;
            this.updateRadio.TabStop = true;
            this.updateRadio.Text = "Aktualisieren";
            this.updateRadio.UseVisualStyleBackColor = true;
            this.updateRadio.CheckedChanged += new System.EventHandler(this.updateRadio_CheckedChanged);
            // 
            // csInsertRadio
            // 
            this.csInsertRadio.Location = new System.Drawing.Point(450, 3);
            this.csInsertRadio.Name = "csInsertRadio";
            this.csInsertRadio.Size = new System.Drawing.Size(144, 17);
            this.csInsertRadio.TabIndex = 4;
            this.csInsertRadio.TabStop = true;
            this.csInsertRadio.Text = "Schnitt einfügen";
            this.csInsertRadio.UseVisualStyleBackColor = true;
            this.csInsertRadio.CheckedChanged += new System.EventHandler(this.csInsertRadio_CheckedChanged);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel1.Controls.Add(this.compatError);
            this.flowLayoutPanel1.Controls.Add(this.panel1);
            this.flowLayoutPanel1.Controls.Add(this.usePanel);
            this.flowLayoutPanel1.Controls.Add(this.useBgrPanel);
            this.flowLayoutPanel1.Controls.Add(this.panel4);
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(3, 1);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(792, 700);
            this.flowLayoutPanel1.TabIndex = 14;
            this.flowLayoutPanel1.Controls.SetChildIndex(this.panel4, 0);
            this.flowLayoutPanel1.Controls.SetChildIndex(this.useBgrPanel, 0);
            this.flowLayoutPanel1.Controls.SetChildIndex(this.usePanel, 0);
            this.flowLayoutPanel1.Controls.SetChildIndex(this.panel1, 0);
            this.flowLayoutPanel1.Controls.SetChildIndex(this.compatError, 0);
            // 
            // panel1
            // 
            this.panel1.AutoSize = true;
            this.panel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panel1.Controls.Add(this.gb1);
            this.panel1.Controls.Add(this.gb2);
            this.panel1.Location = new System.Drawing.Point(3, 37);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(781, 496);
            this.panel1.TabIndex = 15;
            // 
            // gb1
            // 
            this.gb1.AutoSize = true;
            this.gb1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gb1.Controls.Add(this.imgDp);
            this.gb1.Controls.Add(this.panel6);
            this.gb1.Location = new System.Drawing.Point(6, 3);
            this.gb1.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.gb1.Name = "gb1";
            this.gb1.Padding = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.gb1.Size = new System.Drawing.Size(493, 426);
            this.gb1.TabIndex = 3;
            this.gb1.TabStop = false;
            // 
            // imgDp
            // 
            this.imgDp.BackColor = System.Drawing.SystemColors.Control;
            this.imgDp.Cursor = System.Windows.Forms.Cursors.Default;
            this.imgDp.Location = new System.Drawing.Point(51, 17);
            this.imgDp.Name = "imgDp";
            this.imgDp.Size = new System.Drawing.Size(436, 393);
            this.imgDp.TabIndex = 1;
            this.imgDp.TabStop = false;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.project_SWITCH);
            this.panel6.Controls.Add(this.viewPanel);
            this.panel6.Controls.Add(this.project_FULL);
            this.panel6.Location = new System.Drawing.Point(9, 17);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(35, 393);
            this.panel6.TabIndex = 4;
            // 
            // project_SWITCH
            // 
            this.project_SWITCH.Appearance = System.Windows.Forms.Appearance.Button;
            this.project_SWITCH.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.project_SWITCH.Location = new System.Drawing.Point(3, 357);
            this.project_SWITCH.Margin = new System.Windows.Forms.Padding(1);
            this.project_SWITCH.Name = "project_SWITCH";
            this.project_SWITCH.Size = new System.Drawing.Size(30, 30);
            this.project_SWITCH.TabIndex = 11;
            this.project_SWITCH.UseVisualStyleBackColor = true;
            this.project_SWITCH.Visible = false;
            this.project_SWITCH.Click += new System.EventHandler(this.project_SWITCH_Click);
            // 
            // viewPanel
            // 
            this.viewPanel.Controls.Add(this.project_NW);
            this.viewPanel.Controls.Add(this.project_NE);
            this.viewPanel.Controls.Add(this.project_SE);
            this.viewPanel.Controls.Add(this.project_SW);
            this.viewPanel.Controls.Add(this.project_E);
            this.viewPanel.Controls.Add(this.project_S);
            this.viewPanel.Controls.Add(this.project_N);
            this.viewPanel.Controls.Add(this.project_U);
            this.viewPanel.Controls.Add(this.project_W);
            this.viewPanel.Controls.Add(this.project_0);
            this.viewPanel.Location = new System.Drawing.Point(3, 4);
            this.viewPanel.Name = "viewPanel";
            this.viewPanel.Size = new System.Drawing.Size(33, 322);
            this.viewPanel.TabIndex = 3;
            // 
            // project_NW
            // 
            this.project_NW.Appearance = System.Windows.Forms.Appearance.Button;
            this.project_NW.BackgroundImage = global::SolriNia.Properties.Resources.iso_nw_b_3d;
            this.project_NW.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.project_NW.Location = new System.Drawing.Point(0, 288);
            this.project_NW.Margin = new System.Windows.Forms.Padding(1);
            this.project_NW.Name = "project_NW";
            this.project_NW.Size = new System.Drawing.Size(30, 30);
            this.project_NW.TabIndex = 9;
            this.project_NW.UseVisualStyleBackColor = true;
            this.project_NW.Click += new System.EventHandler(this.project_NW_Click);
            // 
            // project_NE
            // 
            this.project_NE.Appearance = System.Windows.Forms.Appearance.Button;
            this.project_NE.BackgroundImage = global::SolriNia.Properties.Resources.iso_ne_b_3d;
            this.project_NE.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.project_NE.Location = new System.Drawing.Point(0, 256);
            this.project_NE.Margin = new System.Windows.Forms.Padding(1);
            this.project_NE.Name = "project_NE";
            this.project_NE.Size = new System.Drawing.Size(30, 30);
            this.project_NE.TabIndex = 8;
            this.project_NE.UseVisualStyleBackColor = true;
            this.project_NE.Click += new System.EventHandler(this.project_NE_Click);
            // 
            // project_SE
            // 
            this.project_SE.Appearance = System.Windows.Forms.Appearance.Button;
            this.project_SE.BackgroundImage = global::SolriNia.Properties.Resources.iso_es_b_3d;
            this.project_SE.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.project_SE.Location = new System.Drawing.Point(0, 224);
            this.project_SE.Margin = new System.Windows.Forms.Padding(1);
            this.project_SE.Name = "project_SE";
            this.project_SE.Size = new System.Drawing.Size(30, 30);
            this.project_SE.TabIndex = 7;
            this.project_SE.UseVisualStyleBackColor = true;
            this.project_SE.Click += new System.EventHandler(this.project_SE_Click);
            // 
            // project_SW
            // 
            this.project_SW.Appearance = System.Windows.Forms.Appearance.Button;
            this.project_SW.BackgroundImage = global::SolriNia.Properties.Resources.iso_sw_b_3d;
            this.project_SW.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.project_SW.Location = new System.Drawing.Point(1, 192);
            this.project_SW.Margin = new System.Windows.Forms.Padding(1);
            this.project_SW.Name = "project_SW";
            this.project_SW.Size = new System.Drawing.Size(30, 30);
            this.project_SW.TabIndex = 6;
            this.project_SW.UseVisualStyleBackColor = true;
            this.project_SW.Click += new System.EventHandler(this.project_SW_Click);
            // 
            // project_E
            // 
            this.project_E.Appearance = System.Windows.Forms.Appearance.Button;
            this.project_E.BackgroundImage = global::SolriNia.Properties.Resources.right_b_2d;
            this.project_E.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.project_E.Location = new System.Drawing.Point(1, 96);
            this.project_E.Margin = new System.Windows.Forms.Padding(1);
            this.project_E.Name = "project_E";
            this.project_E.Size = new System.Drawing.Size(30, 30);
            this.project_E.TabIndex = 3;
            this.project_E.Tag = "";
            this.project_E.UseVisualStyleBackColor = true;
            this.project_E.Click += new System.EventHandler(this.project_E_Click);
            // 
            // project_S
            // 
            this.project_S.Appearance = System.Windows.Forms.Appearance.Button;
            this.project_S.BackgroundImage = global::SolriNia.Properties.Resources.front_b_2d;
            this.project_S.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.project_S.Location = new System.Drawing.Point(1, 128);
            this.project_S.Margin = new System.Windows.Forms.Padding(1);
            this.project_S.Name = "project_S";
            this.project_S.Size = new System.Drawing.Size(30, 30);
            this.project_S.TabIndex = 4;
            this.project_S.Tag = "";
            this.project_S.UseVisualStyleBackColor = true;
            this.project_S.Click += new System.EventHandler(this.project_S_Click);
            // 
            // project_N
            // 
            this.project_N.Appearance = System.Windows.Forms.Appearance.Button;
            this.project_N.BackgroundImage = global::SolriNia.Properties.Resources.back_b_2d;
            this.project_N.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.project_N.Location = new System.Drawing.Point(1, 160);
            this.project_N.Margin = new System.Windows.Forms.Padding(1);
            this.project_N.Name = "project_N";
            this.project_N.Size = new System.Drawing.Size(30, 30);
            this.project_N.TabIndex = 5;
            this.project_N.Tag = "";
            this.project_N.UseVisualStyleBackColor = true;
            this.project_N.Click += new System.EventHandler(this.project_N_Click);
            // 
            // project_U
            // 
            this.project_U.Appearance = System.Windows.Forms.Appearance.Button;
            this.project_U.BackgroundImage = global::SolriNia.Properties.Resources.bottom_b_2d;
            this.project_U.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.project_U.Location = new System.Drawing.Point(1, 32);
            this.project_U.Margin = new System.Windows.Forms.Padding(1);
            this.project_U.Name = "project_U";
            this.project_U.Size = new System.Drawing.Size(30, 30);
            this.project_U.TabIndex = 1;
            this.project_U.Tag = "";
            this.project_U.UseVisualStyleBackColor = true;
            this.project_U.Click += new System.EventHandler(this.project_U_Click);
            // 
            // project_W
            // 
            this.project_W.Appearance = System.Windows.Forms.Appearance.Button;
            this.project_W.BackgroundImage = global::SolriNia.Properties.Resources.left_b_2d;
            this.project_W.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.project_W.Location = new System.Drawing.Point(1, 64);
            this.project_W.Margin = new System.Windows.Forms.Padding(1);
            this.project_W.Name = "project_W";
            this.project_W.Size = new System.Drawing.Size(30, 30);
            this.project_W.TabIndex = 2;
            this.project_W.Tag = "";
            this.project_W.UseVisualStyleBackColor = true;
            this.project_W.Click += new System.EventHandler(this.project_W_Click);
            // 
            // project_0
            // 
            this.project_0.Appearance = System.Windows.Forms.Appearance.Button;
            this.project_0.BackgroundImage = global::SolriNia.Properties.Resources.top_b_2d;
            this.project_0.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.project_0.Location = new System.Drawing.Point(1, 0);
            this.project_0.Margin = new System.Windows.Forms.Padding(1);
            this.project_0.Name = "project_0";
            this.project_0.Size = new System.Drawing.Size(30, 30);
            this.project_0.TabIndex = 0;
            this.project_0.Tag = "";
            this.project_0.UseVisualStyleBackColor = true;
            this.project_0.Click += new System.EventHandler(this.project_0_Click);
            // 
            // project_FULL
            // 
            this.project_FULL.Appearance = System.Windows.Forms.Appearance.Button;
            this.project_FULL.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.project_FULL.Location = new System.Drawing.Point(3, 325);
            this.project_FULL.Margin = new System.Windows.Forms.Padding(1);
            this.project_FULL.Name = "project_FULL";
            this.project_FULL.Size = new System.Drawing.Size(30, 30);
            this.project_FULL.TabIndex = 10;
            this.project_FULL.UseVisualStyleBackColor = true;
            this.project_FULL.Visible = false;
            this.project_FULL.Click += new System.EventHandler(this.project_FULL_Click);
            // 
            // gb2
            // 
            this.gb2.AutoSize = true;
            this.gb2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gb2.Controls.Add(this.flowLayoutPanel2);
            this.gb2.Location = new System.Drawing.Point(514, 3);
            this.gb2.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.gb2.Name = "gb2";
            this.gb2.Padding = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.gb2.Size = new System.Drawing.Size(264, 493);
            this.gb2.TabIndex = 4;
            this.gb2.TabStop = false;
            this.gb2.Text = "Auswahl";
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.AutoSize = true;
            this.flowLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel2.Controls.Add(this.filterPanel);
            this.flowLayoutPanel2.Controls.Add(this.bgrLb);
            this.flowLayoutPanel2.Controls.Add(this.flowLayoutPanel4);
            this.flowLayoutPanel2.Controls.Add(this.dxfGb);
            this.flowLayoutPanel2.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel2.Location = new System.Drawing.Point(9, 17);
            this.flowLayoutPanel2.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(249, 463);
            this.flowLayoutPanel2.TabIndex = 15;
            // 
            // filterPanel
            // 
            this.filterPanel.Controls.Add(this.filterChk);
            this.filterPanel.Controls.Add(this.subtypeLbl);
            this.filterPanel.Location = new System.Drawing.Point(3, 3);
            this.filterPanel.Name = "filterPanel";
            this.filterPanel.Size = new System.Drawing.Size(243, 21);
            this.filterPanel.TabIndex = 19;
            // 
            // filterChk
            // 
            this.filterChk.Location = new System.Drawing.Point(6, 3);
            this.filterChk.Name = "filterChk";
            this.filterChk.Size = new System.Drawing.Size(110, 18);
            this.filterChk.TabIndex = 0;
            this.filterChk.Text = "Filter";
            this.filterChk.UseVisualStyleBackColor = true;
            this.filterChk.CheckedChanged += new System.EventHandler(this.filterChk_CheckedChanged);
            // 
            // subtypeLbl
            // 
            this.subtypeLbl.AutoSize = true;
            this.subtypeLbl.Location = new System.Drawing.Point(122, 3);
            this.subtypeLbl.Name = "subtypeLbl";
            this.subtypeLbl.Size = new System.Drawing.Size(44, 13);
            this.subtypeLbl.TabIndex = 1;
            this.subtypeLbl.Text = "subtype";
            // 
            // bgrLb
            // 
            this.bgrLb.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bgrLb.Filter = false;
            this.bgrLb.LibraryType = CysatorObjectLibTypeEnum.Drawing;
            this.bgrLb.Location = new System.Drawing.Point(2, 29);
            this.bgrLb.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.bgrLb.Name = "bgrLb";
            this.bgrLb.ObjectCategory = "";
            this.bgrLb.ObjectCategoryElement = "";
            this.bgrLb.ShowReferenceCount = true;
            this.bgrLb.ShowSelectedNodePath = true;
            this.bgrLb.Size = new System.Drawing.Size(245, 207);
            this.bgrLb.TabIndex = 0;
            this.bgrLb.NodeClick += new CysatorNodeClickEventHandler(this.bgrLb_NodeClick);
            // 
            // flowLayoutPanel4
            // 
            this.flowLayoutPanel4.AutoSize = true;
            this.flowLayoutPanel4.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel4.Controls.Add(this.panel2);
            this.flowLayoutPanel4.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel4.Location = new System.Drawing.Point(3, 241);
            this.flowLayoutPanel4.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.flowLayoutPanel4.Name = "flowLayoutPanel4";
            this.flowLayoutPanel4.Size = new System.Drawing.Size(239, 180);
            this.flowLayoutPanel4.TabIndex = 15;
            // 
            // panel2
            // 
            this.panel2.AutoSize = true;
            this.panel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panel2.Controls.Add(this.flowLayoutPanel5);
            this.panel2.Location = new System.Drawing.Point(3, 3);
            this.panel2.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(233, 177);
            this.panel2.TabIndex = 0;
            // 
            // flowLayoutPanel5
            // 
            this.flowLayoutPanel5.Controls.Add(this.importBtn);
            this.flowLayoutPanel5.Controls.Add(this.libraryBtn);
            this.flowLayoutPanel5.Controls.Add(this.ateBtn);
            this.flowLayoutPanel5.Controls.Add(this.defaultBtn);
            this.flowLayoutPanel5.Controls.Add(this.labelBtn);
            this.flowLayoutPanel5.Controls.Add(this.piecesBtn);
            this.flowLayoutPanel5.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel5.Location = new System.Drawing.Point(103, 0);
            this.flowLayoutPanel5.Name = "flowLayoutPanel5";
            this.flowLayoutPanel5.Size = new System.Drawing.Size(127, 174);
            this.flowLayoutPanel5.TabIndex = 6;
            // 
            // importBtn
            // 
            this.importBtn.Location = new System.Drawing.Point(3, 3);
            this.importBtn.Name = "importBtn";
            this.importBtn.Size = new System.Drawing.Size(120, 23);
            this.importBtn.TabIndex = 0;
            this.importBtn.Tag = "";
            this.importBtn.Text = "Import...";
            this.importBtn.UseVisualStyleBackColor = true;
            this.importBtn.Click += new System.EventHandler(this.importBtn_Click);
            // 
            // libraryBtn
            // 
            this.libraryBtn.Location = new System.Drawing.Point(3, 32);
            this.libraryBtn.Name = "libraryBtn";
            this.libraryBtn.Size = new System.Drawing.Size(121, 23);
            this.libraryBtn.TabIndex = 2;
            this.libraryBtn.Tag = "";
            this.libraryBtn.Text = "Bibliothek...";
            this.libraryBtn.UseVisualStyleBackColor = true;
            this.libraryBtn.Click += new System.EventHandler(this.libraryBtn_Click);
            // 
            // ateBtn
            // 
            this.ateBtn.Location = new System.Drawing.Point(3, 61);
            this.ateBtn.Name = "ateBtn";
            this.ateBtn.Size = new System.Drawing.Size(121, 23);
            this.ateBtn.TabIndex = 3;
            this.ateBtn.Tag = "";
            this.ateBtn.Text = "Katalog...";
            this.ateBtn.UseVisualStyleBackColor = true;
            this.ateBtn.Click += new System.EventHandler(this.ateBtn_Click);
            // 
            // defaultBtn
            // 
            this.defaultBtn.Location = new System.Drawing.Point(3, 90);
            this.defaultBtn.Name = "defaultBtn";
            this.defaultBtn.Size = new System.Drawing.Size(121, 23);
            this.defaultBtn.TabIndex = 1;
            this.defaultBtn.Tag = "";
            this.defaultBtn.Text = "Objekt <";
            this.defaultBtn.UseVisualStyleBackColor = true;
            this.defaultBtn.Click += new System.EventHandler(this.defaultBtn_Click);
            // 
            // labelBtn
            // 
            this.labelBtn.Location = new System.Drawing.Point(3, 119);
            this.labelBtn.Name = "labelBtn";
            this.labelBtn.Size = new System.Drawing.Size(121, 23);
            this.labelBtn.TabIndex = 4;
            this.labelBtn.Tag = "";
            this.labelBtn.Text = "Bezeichnung...";
            this.labelBtn.UseVisualStyleBackColor = true;
            this.labelBtn.Click += new System.EventHandler(this.labelBtn_Click);
            // 
            // piecesBtn
            // 
            this.piecesBtn.Location = new System.Drawing.Point(3, 148);
            this.piecesBtn.Name = "piecesBtn";
            this.piecesBtn.Size = new System.Drawing.Size(121, 23);
            this.piecesBtn.TabIndex = 5;
            this.piecesBtn.Tag = "";
            this.piecesBtn.Text = "Info...";
            this.piecesBtn.UseVisualStyleBackColor = true;
            this.piecesBtn.Click += new System.EventHandler(this.piecesBtn_Click);
            // 
            // dxfGb
            // 
            this.dxfGb.Controls.Add(this.dxfChk);
            this.dxfGb.Location = new System.Drawing.Point(0, 421);
            this.dxfGb.Margin = new System.Windows.Forms.Padding(0);
            this.dxfGb.Name = "dxfGb";
            this.dxfGb.Padding = new System.Windows.Forms.Padding(0);
            this.dxfGb.Size = new System.Drawing.Size(246, 42);
            this.dxfGb.TabIndex = 1;
            this.dxfGb.TabStop = false;
            this.dxfGb.Text = "Eigenschaften übernehmen";
            // 
            // dxfChk
            // 
            this.dxfChk.AutoSize = true;
            this.dxfChk.Location = new System.Drawing.Point(15, 16);
            this.dxfChk.Name = "dxfChk";
            this.dxfChk.Size = new System.Drawing.Size(47, 17);
            this.dxfChk.TabIndex = 0;
            this.dxfChk.Text = "DXF";
            this.dxfChk.UseVisualStyleBackColor = true;
            this.dxfChk.CheckedChanged += new System.EventHandler(this.dxfChk_CheckedChanged);
            // 
            // usePanel
            // 
            this.usePanel.Controls.Add(this.useGb);
            this.usePanel.Controls.Add(this.csPropBtn);
            this.usePanel.Location = new System.Drawing.Point(3, 539);
            this.usePanel.Name = "usePanel";
            this.usePanel.Size = new System.Drawing.Size(784, 60);
            this.usePanel.TabIndex = 16;
            // 
            // csPropBtn
            // 
            this.csPropBtn.Location = new System.Drawing.Point(652, 19);
            this.csPropBtn.Name = "csPropBtn";
            this.csPropBtn.Size = new System.Drawing.Size(120, 23);
            this.csPropBtn.TabIndex = 1;
            this.csPropBtn.Text = "Schnitt...";
            this.csPropBtn.UseVisualStyleBackColor = true;
            this.csPropBtn.Click += new System.EventHandler(this.csPropBtn_Click);
            // 
            // useBgrPanel
            // 
            this.useBgrPanel.Controls.Add(this.useBgrGb);
            this.useBgrPanel.Location = new System.Drawing.Point(3, 605);
            this.useBgrPanel.Name = "useBgrPanel";
            this.useBgrPanel.Size = new System.Drawing.Size(784, 60);
            this.useBgrPanel.TabIndex = 17;
            // 
            // useBgrGb
            // 
            this.useBgrGb.Controls.Add(this.updateRadio2);
            this.useBgrGb.Controls.Add(this.projectRadio);
            this.useBgrGb.Controls.Add(this.solidifyRadio);
            this.useBgrGb.Location = new System.Drawing.Point(6, 3);
            this.useBgrGb.Name = "useBgrGb";
            this.useBgrGb.Size = new System.Drawing.Size(775, 53);
            this.useBgrGb.TabIndex = 0;
            this.useBgrGb.TabStop = false;
            this.useBgrGb.Text = "Anwenden";
            // 
            // updateRadio2
            // 
            this.updateRadio2.AutoSize = true;
            this.updateRadio2.Location = new System.Drawing.Point(472, 19);
            this.updateRadio2.Name = "updateRadio2";
            this.updateRadio2.Size = new System.Drawing.Size(85, 17);
            this.updateRadio2.TabIndex = 2;
            this.updateRadio2.TabStop = true;
            this.updateRadio2.Text = "Aktualisieren";
            this.updateRadio2.UseVisualStyleBackColor = true;
            this.updateRadio2.CheckedChanged += new System.EventHandler(this.updateRadio2_CheckedChanged);
            // 
            // projectRadio
            // 
            this.projectRadio.AutoSize = true;
            this.projectRadio.Location = new System.Drawing.Point(311, 19);
            this.projectRadio.Name = "projectRadio";
            this.projectRadio.Size = new System.Drawing.Size(72, 17);
            this.projectRadio.TabIndex = 1;
            this.projectRadio.TabStop = true;
            this.projectRadio.Text = "Projektion";
            this.projectRadio.UseVisualStyleBackColor = true;
            this.projectRadio.CheckedChanged += new System.EventHandler(this.projectRadio_CheckedChanged);
            // 
            // solidifyRadio
            // 
            this.solidifyRadio.AutoSize = true;
            this.solidifyRadio.Location = new System.Drawing.Point(172, 19);
            this.solidifyRadio.Name = "solidifyRadio";
            this.solidifyRadio.Size = new System.Drawing.Size(48, 17);
            this.solidifyRadio.TabIndex = 0;
            this.solidifyRadio.TabStop = true;
            this.solidifyRadio.Text = "Solid";
            this.solidifyRadio.UseVisualStyleBackColor = true;
            this.solidifyRadio.CheckedChanged += new System.EventHandler(this.solidifyRadio_CheckedChanged);
            // 
            // CysatorObjRestoreDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(800, 705);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "CysatorObjRestoreDlg";
            this.Text = "CysatorObjRestore";
            this.Load += new System.EventHandler(this.CysatorObjRestoreDlg_Load);
            this.Controls.SetChildIndex(this.flowLayoutPanel1, 0);
            this.panel4.ResumeLayout(false);
            this.useGb.ResumeLayout(false);
            this.useGb.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.gb1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imgDp)).EndInit();
            this.panel6.ResumeLayout(false);
            this.viewPanel.ResumeLayout(false);
            this.gb2.ResumeLayout(false);
            this.gb2.PerformLayout();
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel2.PerformLayout();
            this.filterPanel.ResumeLayout(false);
            this.filterPanel.PerformLayout();
            this.flowLayoutPanel4.ResumeLayout(false);
            this.flowLayoutPanel4.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.flowLayoutPanel5.ResumeLayout(false);
            this.dxfGb.ResumeLayout(false);
            this.dxfGb.PerformLayout();
            this.usePanel.ResumeLayout(false);
            this.useBgrPanel.ResumeLayout(false);
            this.useBgrGb.ResumeLayout(false);
            this.useBgrGb.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private SolriNia.Controls.CplErrorMsg compatError;
        private System.Windows.Forms.GroupBox useGb;
        private System.Windows.Forms.RadioButton csInsertRadio;
        private System.Windows.Forms.RadioButton updateRadio;
        private System.Windows.Forms.RadioButton detachRadio;
        private System.Windows.Forms.RadioButton attachRadio;
        private System.Windows.Forms.RadioButton newRadio;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Button csPropBtn;
        private System.Windows.Forms.Panel usePanel;
        private System.Windows.Forms.Panel useBgrPanel;
        private System.Windows.Forms.GroupBox useBgrGb;
        private System.Windows.Forms.RadioButton updateRadio2;
        private System.Windows.Forms.RadioButton projectRadio;
        private System.Windows.Forms.RadioButton solidifyRadio;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox gb1;
        private SolriNia.Controls.CplDisplayImage imgDp;
        private System.Windows.Forms.GroupBox gb2;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private System.Windows.Forms.Panel filterPanel;
        private System.Windows.Forms.CheckBox filterChk;
        private System.Windows.Forms.Label subtypeLbl;
        private CysatorObjectsTreeControl bgrLb;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel4;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button importBtn;
        private System.Windows.Forms.Button piecesBtn;
        private System.Windows.Forms.Button labelBtn;
        private System.Windows.Forms.Button defaultBtn;
        private System.Windows.Forms.Button ateBtn;
        private System.Windows.Forms.Button libraryBtn;
        private System.Windows.Forms.GroupBox dxfGb;
        private System.Windows.Forms.CheckBox dxfChk;
        private System.Windows.Forms.Panel viewPanel;
        private System.Windows.Forms.RadioButton project_SWITCH;
        private System.Windows.Forms.RadioButton project_FULL;
        private System.Windows.Forms.RadioButton project_NW;
        private System.Windows.Forms.RadioButton project_NE;
        private System.Windows.Forms.RadioButton project_SE;
        private System.Windows.Forms.RadioButton project_SW;
        private System.Windows.Forms.RadioButton project_E;
        private System.Windows.Forms.RadioButton project_S;
        private System.Windows.Forms.RadioButton project_N;
        private System.Windows.Forms.RadioButton project_U;
        private System.Windows.Forms.RadioButton project_W;
        private System.Windows.Forms.RadioButton project_0;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel5;
        private System.Windows.Forms.FlowLayoutPanel panel5;
        private System.Windows.Forms.Panel panel6;
    }
}
