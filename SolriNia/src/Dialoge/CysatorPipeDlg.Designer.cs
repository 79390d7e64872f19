namespace SolriNia.Dialoge
{
  partial class CysatorPipeDlg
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

    #region Windows Form Designer generated code

    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CysatorPipeDlg));
      this.imgDp = new SolriNia.Controls.CplDisplayImage();
      this.panelFlyout = new System.Windows.Forms.Panel();
      this.axisChk = new System.Windows.Forms.CheckBox();
      this.axisBtn = new System.Windows.Forms.Button();
      this.view32Btn = new System.Windows.Forms.RadioButton();
      this.view2Btn = new System.Windows.Forms.RadioButton();
      this.view34Btn = new System.Windows.Forms.RadioButton();
      this.view3Btn = new System.Windows.Forms.RadioButton();
      this.view33Btn = new System.Windows.Forms.RadioButton();
      this.view0Btn = new System.Windows.Forms.RadioButton();
      this.view1Btn = new System.Windows.Forms.RadioButton();
      this.detailsTab = new System.Windows.Forms.TabPage();
      this.lenCb = new System.Windows.Forms.ComboBox();
      this.loptChk = new System.Windows.Forms.CheckBox();
      this.lenLbl = new System.Windows.Forms.Label();
      this.wUnitLbl = new System.Windows.Forms.Label();
      this.orderDefBtn = new System.Windows.Forms.Button();
      this.orderLbl = new System.Windows.Forms.Label();
      this.weightLbl = new System.Windows.Forms.Label();
      this.matLabelLbl = new System.Windows.Forms.Label();
      this.grpRemLbl = new System.Windows.Forms.Label();
      this.wLabelLbl = new System.Windows.Forms.Label();
      this.mLbl = new System.Windows.Forms.Label();
      this.objLb = new System.Windows.Forms.ListBox();
      this.grpTv = new SolriNia.Controls.CFGTreeControl();
      this.adminTab = new System.Windows.Forms.TabPage();
      this.importBtn = new System.Windows.Forms.Button();
      this.presetRemBtn = new System.Windows.Forms.Button();
      this.resetBtn = new System.Windows.Forms.Button();
      this.gb2 = new System.Windows.Forms.GroupBox();
      this.fLbl = new System.Windows.Forms.Label();
      this.nameLbl = new SolriNia.Controls.CplNameLabel();
      this.order2Lbl = new System.Windows.Forms.Label();
      this.labelLbl = new System.Windows.Forms.Label();
      this.folderLbl = new SolriNia.Controls.CplProdSysLabel();
      this.oLbl = new System.Windows.Forms.Label();
      this.lLbl = new System.Windows.Forms.Label();
      this.nLbl = new System.Windows.Forms.Label();
      this.presetBtn = new System.Windows.Forms.Button();
      this.ateBtn = new System.Windows.Forms.Button();
      this.libBtn = new System.Windows.Forms.Button();
      this.objectBtn = new System.Windows.Forms.Button();
      this.saveBtn = new System.Windows.Forms.Button();
      this.restoreBtn = new System.Windows.Forms.Button();
      this.TabCtrl = new System.Windows.Forms.TabControl();
      this.bgrLabelLbl = new System.Windows.Forms.Label();
      this.hatchBtn = new SolriNia.Controls.CplHatchButton();
      this.txtgenBtn = new SolriNia.Controls.CplTxtgenButton();
      this.layerBtn = new SolriNia.Controls.CplLayerButton();
      this.gb1 = new System.Windows.Forms.GroupBox();
      this.hatchedRadio = new System.Windows.Forms.RadioButton();
      this.sectRadio = new System.Windows.Forms.RadioButton();
      this.hideRadio = new System.Windows.Forms.RadioButton();
      this.panel4.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.imgDp)).BeginInit();
      this.panelFlyout.SuspendLayout();
      this.detailsTab.SuspendLayout();
      this.adminTab.SuspendLayout();
      this.gb2.SuspendLayout();
      this.TabCtrl.SuspendLayout();
      this.gb1.SuspendLayout();
      this.SuspendLayout();
      // 
      // panel4
      // 
      this.panel4.Location = new System.Drawing.Point(636, 503);
      this.panel4.TabIndex = 0;
      // 
      // imgDp
      // 
      this.imgDp.Anchor = System.Windows.Forms.AnchorStyles.None;
      this.imgDp.BackColor = System.Drawing.SystemColors.Control;
      this.imgDp.Cursor = System.Windows.Forms.Cursors.Default;
      this.imgDp.Location = new System.Drawing.Point(56, 34);
      this.imgDp.Name = "imgDp";
      this.imgDp.Size = new System.Drawing.Size(445, 396);
      this.imgDp.TabIndex = 1;
      this.imgDp.TabStop = false;
      // 
      // panelFlyout
      // 
      this.panelFlyout.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.panelFlyout.Controls.Add(this.axisChk);
      this.panelFlyout.Location = new System.Drawing.Point(52, 331);
      this.panelFlyout.Margin = new System.Windows.Forms.Padding(0);
      this.panelFlyout.Name = "panelFlyout";
      this.panelFlyout.Size = new System.Drawing.Size(110, 40);
      this.panelFlyout.TabIndex = 20;
      this.panelFlyout.Visible = false;
      this.panelFlyout.MouseLeave += new System.EventHandler(this.panelFlyout_MouseLeave);
      // 
      // axisChk
      // 
      this.axisChk.AutoSize = true;
      this.axisChk.Location = new System.Drawing.Point(17, 12);
      this.axisChk.Name = "axisChk";
      this.axisChk.Size = new System.Drawing.Size(62, 17);
      this.axisChk.TabIndex = 0;
      this.axisChk.Text = "Achsen";
      this.axisChk.UseVisualStyleBackColor = true;
      this.axisChk.CheckedChanged += new System.EventHandler(this.axisChk_CheckedChanged);
      // 
      // axisBtn
      // 
      this.axisBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
      this.axisBtn.Image = global::SolriNia.Properties.Resources.display_settings;
      this.axisBtn.Location = new System.Drawing.Point(10, 331);
      this.axisBtn.Margin = new System.Windows.Forms.Padding(1, 25, 0, 25);
      this.axisBtn.Name = "axisBtn";
      this.axisBtn.Size = new System.Drawing.Size(40, 40);
      this.axisBtn.TabIndex = 19;
      this.axisBtn.UseVisualStyleBackColor = true;
      this.axisBtn.MouseLeave += new System.EventHandler(this.axisBtn_MouseLeave);
      this.axisBtn.MouseMove += new System.Windows.Forms.MouseEventHandler(this.axisBtn_MouseMove);
      this.axisBtn.Click += new System.EventHandler(this.axisBtn_Click);
      // 
      // view32Btn
      // 
      this.view32Btn.Appearance = System.Windows.Forms.Appearance.Button;
      this.view32Btn.BackgroundImage = global::SolriNia.Properties.Resources.right_b_2d;
      this.view32Btn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
      this.view32Btn.Location = new System.Drawing.Point(10, 159);
      this.view32Btn.Margin = new System.Windows.Forms.Padding(1);
      this.view32Btn.Name = "view32Btn";
      this.view32Btn.Size = new System.Drawing.Size(40, 40);
      this.view32Btn.TabIndex = 15;
      this.view32Btn.UseVisualStyleBackColor = true;
      // 
      // view2Btn
      // 
      this.view2Btn.Appearance = System.Windows.Forms.Appearance.Button;
      this.view2Btn.BackgroundImage = global::SolriNia.Properties.Resources.front_b_2d;
      this.view2Btn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
      this.view2Btn.Location = new System.Drawing.Point(10, 204);
      this.view2Btn.Margin = new System.Windows.Forms.Padding(1);
      this.view2Btn.Name = "view2Btn";
      this.view2Btn.Size = new System.Drawing.Size(40, 40);
      this.view2Btn.TabIndex = 16;
      this.view2Btn.UseVisualStyleBackColor = true;
      // 
      // view34Btn
      // 
      this.view34Btn.Appearance = System.Windows.Forms.Appearance.Button;
      this.view34Btn.BackgroundImage = global::SolriNia.Properties.Resources.back_b_2d;
      this.view34Btn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
      this.view34Btn.Location = new System.Drawing.Point(10, 247);
      this.view34Btn.Margin = new System.Windows.Forms.Padding(1);
      this.view34Btn.Name = "view34Btn";
      this.view34Btn.Size = new System.Drawing.Size(40, 40);
      this.view34Btn.TabIndex = 17;
      this.view34Btn.UseVisualStyleBackColor = true;
      // 
      // view3Btn
      // 
      this.view3Btn.Appearance = System.Windows.Forms.Appearance.Button;
      this.view3Btn.BackgroundImage = global::SolriNia.Properties.Resources.iso_sw_b_3d;
      this.view3Btn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
      this.view3Btn.Location = new System.Drawing.Point(10, 289);
      this.view3Btn.Margin = new System.Windows.Forms.Padding(1);
      this.view3Btn.Name = "view3Btn";
      this.view3Btn.Size = new System.Drawing.Size(40, 40);
      this.view3Btn.TabIndex = 18;
      this.view3Btn.UseVisualStyleBackColor = true;
      // 
      // view33Btn
      // 
      this.view33Btn.Appearance = System.Windows.Forms.Appearance.Button;
      this.view33Btn.BackgroundImage = global::SolriNia.Properties.Resources.bottom_b_2d;
      this.view33Btn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
      this.view33Btn.Location = new System.Drawing.Point(10, 76);
      this.view33Btn.Margin = new System.Windows.Forms.Padding(1);
      this.view33Btn.Name = "view33Btn";
      this.view33Btn.Size = new System.Drawing.Size(40, 40);
      this.view33Btn.TabIndex = 13;
      this.view33Btn.UseVisualStyleBackColor = true;
      this.view33Btn.CheckedChanged += new System.EventHandler(this.view33Btn_CheckedChanged);
      // 
      // view0Btn
      // 
      this.view0Btn.Appearance = System.Windows.Forms.Appearance.Button;
      this.view0Btn.BackgroundImage = global::SolriNia.Properties.Resources.left_b_2d;
      this.view0Btn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
      this.view0Btn.Location = new System.Drawing.Point(10, 118);
      this.view0Btn.Margin = new System.Windows.Forms.Padding(1);
      this.view0Btn.Name = "view0Btn";
      this.view0Btn.Size = new System.Drawing.Size(40, 40);
      this.view0Btn.TabIndex = 14;
      this.view0Btn.UseVisualStyleBackColor = true;
      // 
      // view1Btn
      // 
      this.view1Btn.Appearance = System.Windows.Forms.Appearance.Button;
      this.view1Btn.BackgroundImage = global::SolriNia.Properties.Resources.top_b_2d;
      this.view1Btn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
      this.view1Btn.Location = new System.Drawing.Point(10, 34);
      this.view1Btn.Margin = new System.Windows.Forms.Padding(1);
      this.view1Btn.Name = "view1Btn";
      this.view1Btn.Size = new System.Drawing.Size(40, 40);
      this.view1Btn.TabIndex = 12;
      this.view1Btn.UseVisualStyleBackColor = true;
      this.view1Btn.Click += new System.EventHandler(this.view1Btn_Click);
      // 
      // detailsTab
      // 
      this.detailsTab.Controls.Add(this.lenCb);
      this.detailsTab.Controls.Add(this.loptChk);
      this.detailsTab.Controls.Add(this.lenLbl);
      this.detailsTab.Controls.Add(this.wUnitLbl);
      this.detailsTab.Controls.Add(this.orderDefBtn);
      this.detailsTab.Controls.Add(this.orderLbl);
      this.detailsTab.Controls.Add(this.weightLbl);
      this.detailsTab.Controls.Add(this.matLabelLbl);
      this.detailsTab.Controls.Add(this.grpRemLbl);
      this.detailsTab.Controls.Add(this.wLabelLbl);
      this.detailsTab.Controls.Add(this.mLbl);
      this.detailsTab.Controls.Add(this.objLb);
      this.detailsTab.Controls.Add(this.grpTv);
      this.detailsTab.Location = new System.Drawing.Point(4, 22);
      this.detailsTab.Name = "detailsTab";
      this.detailsTab.Padding = new System.Windows.Forms.Padding(3);
      this.detailsTab.Size = new System.Drawing.Size(344, 459);
      this.detailsTab.TabIndex = 3;
      this.detailsTab.Text = "Eigenschaften";
      this.detailsTab.UseVisualStyleBackColor = true;
      // 
      // lenCb
      // 
      this.lenCb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.lenCb.FormattingEnabled = true;
      this.lenCb.Location = new System.Drawing.Point(266, 342);
      this.lenCb.Name = "lenCb";
      this.lenCb.Size = new System.Drawing.Size(70, 21);
      this.lenCb.TabIndex = 16;
      this.lenCb.SelectedIndexChanged += new System.EventHandler(this.lenCb_SelectedIndexChanged);
      // 
      // loptChk
      // 
      this.loptChk.AutoSize = true;
      this.loptChk.Location = new System.Drawing.Point(214, 430);
      this.loptChk.Name = "loptChk";
      this.loptChk.Size = new System.Drawing.Size(78, 17);
      this.loptChk.TabIndex = 15;
      this.loptChk.Text = "Von Länge";
      this.loptChk.UseVisualStyleBackColor = true;
      this.loptChk.CheckedChanged += new System.EventHandler(this.loptChk_CheckedChanged);
      // 
      // lenLbl
      // 
      this.lenLbl.AutoSize = true;
      this.lenLbl.Location = new System.Drawing.Point(211, 345);
      this.lenLbl.Name = "lenLbl";
      this.lenLbl.Size = new System.Drawing.Size(37, 13);
      this.lenLbl.TabIndex = 14;
      this.lenLbl.Text = "Länge";
      // 
      // wUnitLbl
      // 
      this.wUnitLbl.AutoSize = true;
      this.wUnitLbl.Location = new System.Drawing.Point(128, 371);
      this.wUnitLbl.Name = "wUnitLbl";
      this.wUnitLbl.Size = new System.Drawing.Size(46, 13);
      this.wUnitLbl.TabIndex = 13;
      this.wUnitLbl.Text = "kg/Stck";
      // 
      // orderDefBtn
      // 
      this.orderDefBtn.Location = new System.Drawing.Point(6, 425);
      this.orderDefBtn.Name = "orderDefBtn";
      this.orderDefBtn.Size = new System.Drawing.Size(105, 23);
      this.orderDefBtn.TabIndex = 12;
      this.orderDefBtn.Text = "Artikel";
      this.orderDefBtn.UseVisualStyleBackColor = true;
      this.orderDefBtn.Click += new System.EventHandler(this.orderDefBtn_Click);
      // 
      // orderLbl
      // 
      this.orderLbl.AutoSize = true;
      this.orderLbl.Location = new System.Drawing.Point(128, 430);
      this.orderLbl.Name = "orderLbl";
      this.orderLbl.Size = new System.Drawing.Size(31, 13);
      this.orderLbl.TabIndex = 11;
      this.orderLbl.Text = "order";
      // 
      // weightLbl
      // 
      this.weightLbl.AutoSize = true;
      this.weightLbl.Location = new System.Drawing.Point(83, 371);
      this.weightLbl.Name = "weightLbl";
      this.weightLbl.Size = new System.Drawing.Size(28, 13);
      this.weightLbl.TabIndex = 10;
      this.weightLbl.Text = "XXX";
      // 
      // matLabelLbl
      // 
      this.matLabelLbl.AutoSize = true;
      this.matLabelLbl.Location = new System.Drawing.Point(83, 345);
      this.matLabelLbl.Name = "matLabelLbl";
      this.matLabelLbl.Size = new System.Drawing.Size(24, 13);
      this.matLabelLbl.TabIndex = 9;
      this.matLabelLbl.Text = "mat";
      // 
      // grpRemLbl
      // 
      this.grpRemLbl.AutoSize = true;
      this.grpRemLbl.Location = new System.Drawing.Point(15, 398);
      this.grpRemLbl.Name = "grpRemLbl";
      this.grpRemLbl.Size = new System.Drawing.Size(28, 13);
      this.grpRemLbl.TabIndex = 8;
      this.grpRemLbl.Text = "XXX";
      // 
      // wLabelLbl
      // 
      this.wLabelLbl.AutoSize = true;
      this.wLabelLbl.Location = new System.Drawing.Point(15, 371);
      this.wLabelLbl.Name = "wLabelLbl";
      this.wLabelLbl.Size = new System.Drawing.Size(46, 13);
      this.wLabelLbl.TabIndex = 7;
      this.wLabelLbl.Text = "Gewicht";
      // 
      // mLbl
      // 
      this.mLbl.AutoSize = true;
      this.mLbl.Location = new System.Drawing.Point(15, 345);
      this.mLbl.Name = "mLbl";
      this.mLbl.Size = new System.Drawing.Size(44, 13);
      this.mLbl.TabIndex = 6;
      this.mLbl.Text = "Material";
      // 
      // objLb
      // 
      this.objLb.FormattingEnabled = true;
      this.objLb.Location = new System.Drawing.Point(214, 6);
      this.objLb.Name = "objLb";
      this.objLb.Size = new System.Drawing.Size(122, 329);
      this.objLb.TabIndex = 1;
      this.objLb.SelectedIndexChanged += new System.EventHandler(this.objLb_SelectedIndexChanged);
      // 
      // grpTv
      // 
      this.grpTv.HideSelection = false;
      this.grpTv.Location = new System.Drawing.Point(6, 6);
      this.grpTv.Name = "grpTv";
      this.grpTv.Size = new System.Drawing.Size(201, 331);
      this.grpTv.TabIndex = 0;
      this.grpTv.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.grpTv_AfterSelect);
      // 
      // adminTab
      // 
      this.adminTab.Controls.Add(this.importBtn);
      this.adminTab.Controls.Add(this.presetRemBtn);
      this.adminTab.Controls.Add(this.resetBtn);
      this.adminTab.Controls.Add(this.gb2);
      this.adminTab.Controls.Add(this.presetBtn);
      this.adminTab.Controls.Add(this.ateBtn);
      this.adminTab.Controls.Add(this.libBtn);
      this.adminTab.Controls.Add(this.objectBtn);
      this.adminTab.Controls.Add(this.saveBtn);
      this.adminTab.Controls.Add(this.restoreBtn);
      this.adminTab.Location = new System.Drawing.Point(4, 22);
      this.adminTab.Name = "adminTab";
      this.adminTab.Padding = new System.Windows.Forms.Padding(3);
      this.adminTab.Size = new System.Drawing.Size(344, 459);
      this.adminTab.TabIndex = 2;
      this.adminTab.Text = "Verwaltung";
      this.adminTab.UseVisualStyleBackColor = true;
      // 
      // importBtn
      // 
      this.importBtn.Location = new System.Drawing.Point(214, 241);
      this.importBtn.Name = "importBtn";
      this.importBtn.Size = new System.Drawing.Size(120, 23);
      this.importBtn.TabIndex = 4;
      this.importBtn.Text = "Import";
      this.importBtn.UseVisualStyleBackColor = true;
      this.importBtn.Click += new System.EventHandler(this.importBtn_Click);
      // 
      // presetRemBtn
      // 
      this.presetRemBtn.Location = new System.Drawing.Point(214, 386);
      this.presetRemBtn.Name = "presetRemBtn";
      this.presetRemBtn.Size = new System.Drawing.Size(120, 23);
      this.presetRemBtn.TabIndex = 9;
      this.presetRemBtn.Text = "Vorgabe entfernen";
      this.presetRemBtn.UseVisualStyleBackColor = true;
      this.presetRemBtn.Click += new System.EventHandler(this.presetRemBtn_Click);
      // 
      // resetBtn
      // 
      this.resetBtn.Location = new System.Drawing.Point(214, 415);
      this.resetBtn.Name = "resetBtn";
      this.resetBtn.Size = new System.Drawing.Size(120, 23);
      this.resetBtn.TabIndex = 10;
      this.resetBtn.Text = "Reset";
      this.resetBtn.UseVisualStyleBackColor = true;
      this.resetBtn.Click += new System.EventHandler(this.resetBtn_Click);
      // 
      // gb2
      // 
      this.gb2.Controls.Add(this.fLbl);
      this.gb2.Controls.Add(this.nameLbl);
      this.gb2.Controls.Add(this.order2Lbl);
      this.gb2.Controls.Add(this.labelLbl);
      this.gb2.Controls.Add(this.folderLbl);
      this.gb2.Controls.Add(this.oLbl);
      this.gb2.Controls.Add(this.lLbl);
      this.gb2.Controls.Add(this.nLbl);
      this.gb2.Location = new System.Drawing.Point(12, 9);
      this.gb2.Name = "gb2";
      this.gb2.Size = new System.Drawing.Size(322, 155);
      this.gb2.TabIndex = 11;
      this.gb2.TabStop = false;
      this.gb2.Text = "Eigenschaften";
      // 
      // fLbl
      // 
      this.fLbl.AutoSize = true;
      this.fLbl.Location = new System.Drawing.Point(19, 59);
      this.fLbl.Name = "fLbl";
      this.fLbl.Size = new System.Drawing.Size(39, 13);
      this.fLbl.TabIndex = 7;
      this.fLbl.Text = "Ordner";
      // 
      // nameLbl
      // 
      this.nameLbl.AutoSize = true;
      this.nameLbl.Location = new System.Drawing.Point(128, 33);
      this.nameLbl.Name = "nameLbl";
      this.nameLbl.Size = new System.Drawing.Size(35, 13);
      this.nameLbl.TabIndex = 6;
      this.nameLbl.Text = "Name";
      // 
      // order2Lbl
      // 
      this.order2Lbl.AutoSize = true;
      this.order2Lbl.Location = new System.Drawing.Point(128, 118);
      this.order2Lbl.Name = "order2Lbl";
      this.order2Lbl.Size = new System.Drawing.Size(31, 13);
      this.order2Lbl.TabIndex = 3;
      this.order2Lbl.Text = "order";
      // 
      // labelLbl
      // 
      this.labelLbl.AutoSize = true;
      this.labelLbl.Location = new System.Drawing.Point(128, 92);
      this.labelLbl.Name = "labelLbl";
      this.labelLbl.Size = new System.Drawing.Size(69, 13);
      this.labelLbl.TabIndex = 1;
      this.labelLbl.Text = "Bezeichnung";
      // 
      // folderLbl
      // 
      this.folderLbl.AutoSize = true;
      this.folderLbl.Location = new System.Drawing.Point(128, 59);
      this.folderLbl.Name = "folderLbl";
      this.folderLbl.Size = new System.Drawing.Size(43, 13);
      this.folderLbl.TabIndex = 5;
      this.folderLbl.Text = "prodsys";
      // 
      // oLbl
      // 
      this.oLbl.AutoSize = true;
      this.oLbl.Location = new System.Drawing.Point(19, 118);
      this.oLbl.Name = "oLbl";
      this.oLbl.Size = new System.Drawing.Size(36, 13);
      this.oLbl.TabIndex = 2;
      this.oLbl.Text = "Artikel";
      // 
      // lLbl
      // 
      this.lLbl.AutoSize = true;
      this.lLbl.Location = new System.Drawing.Point(19, 92);
      this.lLbl.Name = "lLbl";
      this.lLbl.Size = new System.Drawing.Size(69, 13);
      this.lLbl.TabIndex = 0;
      this.lLbl.Text = "Bezeichnung";
      // 
      // nLbl
      // 
      this.nLbl.AutoSize = true;
      this.nLbl.Location = new System.Drawing.Point(19, 33);
      this.nLbl.Name = "nLbl";
      this.nLbl.Size = new System.Drawing.Size(35, 13);
      this.nLbl.TabIndex = 0;
      this.nLbl.Text = "Name";
      // 
      // presetBtn
      // 
      this.presetBtn.Location = new System.Drawing.Point(214, 357);
      this.presetBtn.Name = "presetBtn";
      this.presetBtn.Size = new System.Drawing.Size(120, 23);
      this.presetBtn.TabIndex = 8;
      this.presetBtn.Text = "Als Vorgabe";
      this.presetBtn.UseVisualStyleBackColor = true;
      this.presetBtn.Click += new System.EventHandler(this.presetBtn_Click);
      // 
      // ateBtn
      // 
      this.ateBtn.Location = new System.Drawing.Point(214, 299);
      this.ateBtn.Name = "ateBtn";
      this.ateBtn.Size = new System.Drawing.Size(120, 23);
      this.ateBtn.TabIndex = 6;
      this.ateBtn.Text = "Katalog...";
      this.ateBtn.UseVisualStyleBackColor = true;
      this.ateBtn.Click += new System.EventHandler(this.ateBtn_Click);
      // 
      // libBtn
      // 
      this.libBtn.Location = new System.Drawing.Point(214, 270);
      this.libBtn.Name = "libBtn";
      this.libBtn.Size = new System.Drawing.Size(120, 23);
      this.libBtn.TabIndex = 5;
      this.libBtn.Text = "Bibliotheken...";
      this.libBtn.UseVisualStyleBackColor = true;
      this.libBtn.Click += new System.EventHandler(this.libBtn_Click);
      // 
      // objectBtn
      // 
      this.objectBtn.Location = new System.Drawing.Point(214, 328);
      this.objectBtn.Name = "objectBtn";
      this.objectBtn.Size = new System.Drawing.Size(120, 23);
      this.objectBtn.TabIndex = 7;
      this.objectBtn.Text = "Objekt <";
      this.objectBtn.UseVisualStyleBackColor = true;
      this.objectBtn.Click += new System.EventHandler(this.objectBtn_Click);
      // 
      // saveBtn
      // 
      this.saveBtn.Location = new System.Drawing.Point(214, 212);
      this.saveBtn.Name = "saveBtn";
      this.saveBtn.Size = new System.Drawing.Size(120, 23);
      this.saveBtn.TabIndex = 3;
      this.saveBtn.Text = "Speichern...";
      this.saveBtn.UseVisualStyleBackColor = true;
      this.saveBtn.Click += new System.EventHandler(this.saveBtn_Click);
      // 
      // restoreBtn
      // 
      this.restoreBtn.Location = new System.Drawing.Point(214, 183);
      this.restoreBtn.Name = "restoreBtn";
      this.restoreBtn.Size = new System.Drawing.Size(120, 23);
      this.restoreBtn.TabIndex = 2;
      this.restoreBtn.Text = "Holen...";
      this.restoreBtn.UseVisualStyleBackColor = true;
      this.restoreBtn.Click += new System.EventHandler(this.restoreBtn_Click);
      // 
      // TabCtrl
      // 
      this.TabCtrl.Anchor = System.Windows.Forms.AnchorStyles.None;
      this.TabCtrl.Controls.Add(this.detailsTab);
      this.TabCtrl.Controls.Add(this.adminTab);
      this.TabCtrl.Location = new System.Drawing.Point(514, 12);
      this.TabCtrl.Name = "TabCtrl";
      this.TabCtrl.SelectedIndex = 0;
      this.TabCtrl.Size = new System.Drawing.Size(352, 485);
      this.TabCtrl.TabIndex = 23;
      this.TabCtrl.SelectedIndexChanged += new System.EventHandler(this.TabCtrl_SelectedIndexChanged);
      // 
      // bgrLabelLbl
      // 
      this.bgrLabelLbl.Anchor = System.Windows.Forms.AnchorStyles.None;
      this.bgrLabelLbl.AutoSize = true;
      this.bgrLabelLbl.Location = new System.Drawing.Point(12, 12);
      this.bgrLabelLbl.Name = "bgrLabelLbl";
      this.bgrLabelLbl.Size = new System.Drawing.Size(62, 13);
      this.bgrLabelLbl.TabIndex = 24;
      this.bgrLabelLbl.Text = "bgrLabelLbl";
      // 
      // hatchBtn
      // 
      this.hatchBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
      this.hatchBtn.Image = global::SolriNia.Properties.Resources.hatch_settings;
      this.hatchBtn.Location = new System.Drawing.Point(10, 415);
      this.hatchBtn.Margin = new System.Windows.Forms.Padding(1);
      this.hatchBtn.Name = "hatchBtn";
      this.hatchBtn.Size = new System.Drawing.Size(40, 40);
      this.hatchBtn.TabIndex = 26;
      this.hatchBtn.UseVisualStyleBackColor = true;
      this.hatchBtn.Click += new System.EventHandler(this.hatchBtn_Click);
      // 
      // txtgenBtn
      // 
      this.txtgenBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
      this.txtgenBtn.Image = global::SolriNia.Properties.Resources.label_settings;
      this.txtgenBtn.Location = new System.Drawing.Point(10, 457);
      this.txtgenBtn.Margin = new System.Windows.Forms.Padding(1);
      this.txtgenBtn.Name = "txtgenBtn";
      this.txtgenBtn.Size = new System.Drawing.Size(40, 40);
      this.txtgenBtn.TabIndex = 27;
      this.txtgenBtn.UseVisualStyleBackColor = true;
      this.txtgenBtn.Click += new System.EventHandler(this.txtgenBtn_Click);
      // 
      // layerBtn
      // 
      this.layerBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
      this.layerBtn.Image = global::SolriNia.Properties.Resources.layer_settings;
      this.layerBtn.Location = new System.Drawing.Point(10, 373);
      this.layerBtn.Margin = new System.Windows.Forms.Padding(1);
      this.layerBtn.Name = "layerBtn";
      this.layerBtn.Size = new System.Drawing.Size(40, 40);
      this.layerBtn.TabIndex = 25;
      this.layerBtn.UseVisualStyleBackColor = true;
      // 
      // gb1
      // 
      this.gb1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.gb1.Controls.Add(this.hatchedRadio);
      this.gb1.Controls.Add(this.sectRadio);
      this.gb1.Controls.Add(this.hideRadio);
      this.gb1.Location = new System.Drawing.Point(56, 436);
      this.gb1.Name = "gb1";
      this.gb1.Size = new System.Drawing.Size(445, 61);
      this.gb1.TabIndex = 28;
      this.gb1.TabStop = false;
      this.gb1.Text = "Darstellung";
      // 
      // hatchedRadio
      // 
      this.hatchedRadio.AutoSize = true;
      this.hatchedRadio.Location = new System.Drawing.Point(296, 26);
      this.hatchedRadio.Name = "hatchedRadio";
      this.hatchedRadio.Size = new System.Drawing.Size(73, 17);
      this.hatchedRadio.TabIndex = 2;
      this.hatchedRadio.TabStop = true;
      this.hatchedRadio.Text = "Schraffiert";
      this.hatchedRadio.UseVisualStyleBackColor = true;
      this.hatchedRadio.Click += new System.EventHandler(this.hatchedRadio_Click);
      // 
      // sectRadio
      // 
      this.sectRadio.AutoSize = true;
      this.sectRadio.Location = new System.Drawing.Point(155, 26);
      this.sectRadio.Name = "sectRadio";
      this.sectRadio.Size = new System.Drawing.Size(58, 17);
      this.sectRadio.TabIndex = 1;
      this.sectRadio.TabStop = true;
      this.sectRadio.Text = "Schnitt";
      this.sectRadio.UseVisualStyleBackColor = true;
      this.sectRadio.Click += new System.EventHandler(this.sectRadio_Click);
      // 
      // hideRadio
      // 
      this.hideRadio.AutoSize = true;
      this.hideRadio.Location = new System.Drawing.Point(14, 26);
      this.hideRadio.Name = "hideRadio";
      this.hideRadio.Size = new System.Drawing.Size(68, 17);
      this.hideRadio.TabIndex = 0;
      this.hideRadio.TabStop = true;
      this.hideRadio.Text = "Verdeckt";
      this.hideRadio.UseVisualStyleBackColor = true;
      this.hideRadio.Click += new System.EventHandler(this.hideRadio_Click);
      // 
      // CysatorPipeDlg
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.ClientSize = new System.Drawing.Size(873, 535);
      this.Controls.Add(this.gb1);
      this.Controls.Add(this.hatchBtn);
      this.Controls.Add(this.txtgenBtn);
      this.Controls.Add(this.layerBtn);
      this.Controls.Add(this.bgrLabelLbl);
      this.Controls.Add(this.panelFlyout);
      this.Controls.Add(this.TabCtrl);
      this.Controls.Add(this.imgDp);
      this.Controls.Add(this.axisBtn);
      this.Controls.Add(this.view32Btn);
      this.Controls.Add(this.view2Btn);
      this.Controls.Add(this.view34Btn);
      this.Controls.Add(this.view3Btn);
      this.Controls.Add(this.view33Btn);
      this.Controls.Add(this.view0Btn);
      this.Controls.Add(this.view1Btn);
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.Name = "CysatorPipeDlg";
      this.Text = "Rohrleitung";
      this.Controls.SetChildIndex(this.view1Btn, 0);
      this.Controls.SetChildIndex(this.view0Btn, 0);
      this.Controls.SetChildIndex(this.view33Btn, 0);
      this.Controls.SetChildIndex(this.view3Btn, 0);
      this.Controls.SetChildIndex(this.view34Btn, 0);
      this.Controls.SetChildIndex(this.view2Btn, 0);
      this.Controls.SetChildIndex(this.view32Btn, 0);
      this.Controls.SetChildIndex(this.axisBtn, 0);
      this.Controls.SetChildIndex(this.imgDp, 0);
      this.Controls.SetChildIndex(this.TabCtrl, 0);
      this.Controls.SetChildIndex(this.panelFlyout, 0);
      this.Controls.SetChildIndex(this.bgrLabelLbl, 0);
      this.Controls.SetChildIndex(this.layerBtn, 0);
      this.Controls.SetChildIndex(this.txtgenBtn, 0);
      this.Controls.SetChildIndex(this.hatchBtn, 0);
      this.Controls.SetChildIndex(this.gb1, 0);
      this.Controls.SetChildIndex(this.panel4, 0);
      this.panel4.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.imgDp)).EndInit();
      this.panelFlyout.ResumeLayout(false);
      this.panelFlyout.PerformLayout();
      this.detailsTab.ResumeLayout(false);
      this.detailsTab.PerformLayout();
      this.adminTab.ResumeLayout(false);
      this.gb2.ResumeLayout(false);
      this.gb2.PerformLayout();
      this.TabCtrl.ResumeLayout(false);
      this.gb1.ResumeLayout(false);
      this.gb1.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion

    private SolriNia.Controls.CplDisplayImage imgDp;
    private System.Windows.Forms.Panel panelFlyout;
    private System.Windows.Forms.CheckBox axisChk;
    private System.Windows.Forms.Button axisBtn;
    private System.Windows.Forms.RadioButton view32Btn;
    private System.Windows.Forms.RadioButton view2Btn;
    private System.Windows.Forms.RadioButton view34Btn;
    private System.Windows.Forms.RadioButton view3Btn;
    private System.Windows.Forms.RadioButton view33Btn;
    private System.Windows.Forms.RadioButton view0Btn;
    private System.Windows.Forms.RadioButton view1Btn;
    private System.Windows.Forms.TabPage detailsTab;
    private System.Windows.Forms.ListBox objLb;
    private SolriNia.Controls.CFGTreeControl grpTv;
    private System.Windows.Forms.TabPage adminTab;
    private System.Windows.Forms.Button importBtn;
    private System.Windows.Forms.Button presetRemBtn;
    private System.Windows.Forms.Button resetBtn;
    private System.Windows.Forms.GroupBox gb2;
    private System.Windows.Forms.Label fLbl;
    private SolriNia.Controls.CplNameLabel nameLbl;
    private System.Windows.Forms.Label order2Lbl;
    private System.Windows.Forms.Label labelLbl;
    private SolriNia.Controls.CplProdSysLabel folderLbl;
    private System.Windows.Forms.Label oLbl;
    private System.Windows.Forms.Label lLbl;
    private System.Windows.Forms.Label nLbl;
    private System.Windows.Forms.Button presetBtn;
    private System.Windows.Forms.Button ateBtn;
    private System.Windows.Forms.Button libBtn;
    private System.Windows.Forms.Button objectBtn;
    private System.Windows.Forms.Button saveBtn;
    private System.Windows.Forms.Button restoreBtn;
    private System.Windows.Forms.TabControl TabCtrl;
    private System.Windows.Forms.CheckBox loptChk;
    private System.Windows.Forms.Label lenLbl;
    private System.Windows.Forms.Label wUnitLbl;
    private System.Windows.Forms.Button orderDefBtn;
    private System.Windows.Forms.Label orderLbl;
    private System.Windows.Forms.Label weightLbl;
    private System.Windows.Forms.Label matLabelLbl;
    private System.Windows.Forms.Label grpRemLbl;
    private System.Windows.Forms.Label wLabelLbl;
    private System.Windows.Forms.Label mLbl;
    private System.Windows.Forms.ComboBox lenCb;
    private System.Windows.Forms.Label bgrLabelLbl;
    private SolriNia.Controls.CplHatchButton hatchBtn;
    private SolriNia.Controls.CplTxtgenButton txtgenBtn;
    private SolriNia.Controls.CplLayerButton layerBtn;
    private System.Windows.Forms.GroupBox gb1;
    private System.Windows.Forms.RadioButton hatchedRadio;
    private System.Windows.Forms.RadioButton sectRadio;
    private System.Windows.Forms.RadioButton hideRadio;
  }
}
