using System;
using System.Windows.Forms;
using SolriNia.Controls;

namespace SolriNia.Dialoge
{
	/// <summary>
	/// The section symbol dialog's controls: the label text (start, auto-increment, text), the
	/// 15 frame shapes (1, 2, 3, 4, 8, each plain, with 16 or with 32), the alignment and the
	/// drawn ends, and the dimension-style overrides (style, text colour, arrow block, arrow
	/// size). Each control hands its key to textAction or symbolAction.
	/// </summary>
	public partial class CysatorDimCssymDlg
	{
		private System.ComponentModel.IContainer components = null;

		private GroupBox grpText;
		private Label lblStart;
		private cplTextBox startTb;
		private CheckBox isIncrChk;
		private cplTextBox incrTb;
		private Label lblTxt;
		private cplTextBox txtTb;
		private GroupBox grpFrame;
		private CplDisplayImage _1Img;
		private CplDisplayImage _1_16Img;
		private CplDisplayImage _1_32Img;
		private CplDisplayImage _2Img;
		private CplDisplayImage _2_16Img;
		private CplDisplayImage _2_32Img;
		private CplDisplayImage _3Img;
		private CplDisplayImage _3_16Img;
		private CplDisplayImage _3_32Img;
		private CplDisplayImage _4Img;
		private CplDisplayImage _4_16Img;
		private CplDisplayImage _4_32Img;
		private CplDisplayImage _8Img;
		private CplDisplayImage _8_16Img;
		private CplDisplayImage _8_32Img;
		private GroupBox grpSymbol;
		private RadioButton align0Radio;
		private RadioButton align1Radio;
		private Button isInvBtn;
		private CheckBox isStartChk;
		private CheckBox isEndChk;
		private CplDisplayImage cssymDp;
		private GroupBox grpStyle;
		private CheckBox isDimstyleChk;
		private ComboBox dimstyleCb;
		private CheckBox isSdimClrtChk;
		private PictureBox sdimclrtPb;
		private Label sdimclrtTxtLbl;
		private CheckBox isDimblkChk;
		private CplComboBox blkLstCb;
		private CplDisplayImage dimblkDp;
		private CheckBox isDimaszChk;
		private cplTextBox dimaszTb;

		public CysatorDimCssymDlg()
		{
			InitializeComponent();
			m_isInitialized = true;
		}

		/// <summary>
		/// The frame images in the order of their FRAME values (their Tag).
		/// </summary>
		private CplDisplayImage[] frameImages()
		{
			return new CplDisplayImage[] {
				this._1Img,
				this._1_16Img,
				this._1_32Img,
				this._2Img,
				this._2_16Img,
				this._2_32Img,
				this._3Img,
				this._3_16Img,
				this._3_32Img,
				this._4Img,
				this._4_16Img,
				this._4_32Img,
				this._8Img,
				this._8_16Img,
				this._8_32Img };
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Events
		private void isIncrChk_CheckedChanged(object sender, EventArgs e)
		{
			textAction("isIncr");
		}

		private void startTb_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			textAction("start");
		}

		private void incrTb_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			textAction("incr");
		}

		private void txtTb_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			textAction("txt");
		}

		private void _1Img_Click(object sender, EventArgs e)
		{
			symbolAction("1");
		}

		private void _1_16Img_Click(object sender, EventArgs e)
		{
			symbolAction("1-16");
		}

		private void _1_32Img_Click(object sender, EventArgs e)
		{
			symbolAction("1-32");
		}

		private void _2Img_Click(object sender, EventArgs e)
		{
			symbolAction("2");
		}

		private void _2_16Img_Click(object sender, EventArgs e)
		{
			symbolAction("2-16");
		}

		private void _2_32Img_Click(object sender, EventArgs e)
		{
			symbolAction("2-32");
		}

		private void _3Img_Click(object sender, EventArgs e)
		{
			symbolAction("3");
		}

		private void _3_16Img_Click(object sender, EventArgs e)
		{
			symbolAction("3-16");
		}

		private void _3_32Img_Click(object sender, EventArgs e)
		{
			symbolAction("3-32");
		}

		private void _4Img_Click(object sender, EventArgs e)
		{
			symbolAction("4");
		}

		private void _4_16Img_Click(object sender, EventArgs e)
		{
			symbolAction("4-16");
		}

		private void _4_32Img_Click(object sender, EventArgs e)
		{
			symbolAction("4-32");
		}

		private void _8Img_Click(object sender, EventArgs e)
		{
			symbolAction("8");
		}

		private void _8_16Img_Click(object sender, EventArgs e)
		{
			symbolAction("8-16");
		}

		private void _8_32Img_Click(object sender, EventArgs e)
		{
			symbolAction("8-32");
		}

		private void align0Radio_Click(object sender, EventArgs e)
		{
			symbolAction("align0");
		}

		private void align1Radio_Click(object sender, EventArgs e)
		{
			symbolAction("align1");
		}

		private void isInvBtn_Click(object sender, EventArgs e)
		{
			symbolAction("isInv");
		}

		private void isStartChk_CheckedChanged(object sender, EventArgs e)
		{
			symbolAction("isStart");
		}

		private void isEndChk_CheckedChanged(object sender, EventArgs e)
		{
			symbolAction("isEnd");
		}

		private void isDimstyleChk_CheckedChanged(object sender, EventArgs e)
		{
			symbolAction("isDimstyle");
		}

		private void dimstyleCb_SelectedIndexChanged(object sender, EventArgs e)
		{
			symbolAction("dimstyle");
		}

		private void isSdimClrtChk_CheckedChanged(object sender, EventArgs e)
		{
			symbolAction("isSdimclrt");
		}

		private void sdimclrtPb_Click(object sender, EventArgs e)
		{
			symbolAction("sdimclrt");
		}

		private void isDimblkChk_CheckedChanged(object sender, EventArgs e)
		{
			symbolAction("isDimblk");
		}

		private void blkLstCb_SelectedIndexChanged(object sender, EventArgs e)
		{
			symbolAction("blkLst");
		}

		private void isDimaszChk_CheckedChanged(object sender, EventArgs e)
		{
			symbolAction("isDimasz");
		}

		private void dimaszTb_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			symbolAction("dimasz");
		}
		#endregion

		#region Designer generated code
		private void InitializeComponent()
		{
			this.grpText = new System.Windows.Forms.GroupBox();
			this.lblStart = new System.Windows.Forms.Label();
			this.startTb = new SolriNia.Controls.cplTextBox();
			this.isIncrChk = new System.Windows.Forms.CheckBox();
			this.incrTb = new SolriNia.Controls.cplTextBox();
			this.lblTxt = new System.Windows.Forms.Label();
			this.txtTb = new SolriNia.Controls.cplTextBox();
			this.grpFrame = new System.Windows.Forms.GroupBox();
			this._1Img = new SolriNia.Controls.CplDisplayImage();
			this._1_16Img = new SolriNia.Controls.CplDisplayImage();
			this._1_32Img = new SolriNia.Controls.CplDisplayImage();
			this._2Img = new SolriNia.Controls.CplDisplayImage();
			this._2_16Img = new SolriNia.Controls.CplDisplayImage();
			this._2_32Img = new SolriNia.Controls.CplDisplayImage();
			this._3Img = new SolriNia.Controls.CplDisplayImage();
			this._3_16Img = new SolriNia.Controls.CplDisplayImage();
			this._3_32Img = new SolriNia.Controls.CplDisplayImage();
			this._4Img = new SolriNia.Controls.CplDisplayImage();
			this._4_16Img = new SolriNia.Controls.CplDisplayImage();
			this._4_32Img = new SolriNia.Controls.CplDisplayImage();
			this._8Img = new SolriNia.Controls.CplDisplayImage();
			this._8_16Img = new SolriNia.Controls.CplDisplayImage();
			this._8_32Img = new SolriNia.Controls.CplDisplayImage();
			this.grpSymbol = new System.Windows.Forms.GroupBox();
			this.align0Radio = new System.Windows.Forms.RadioButton();
			this.align1Radio = new System.Windows.Forms.RadioButton();
			this.isInvBtn = new System.Windows.Forms.Button();
			this.isStartChk = new System.Windows.Forms.CheckBox();
			this.isEndChk = new System.Windows.Forms.CheckBox();
			this.cssymDp = new SolriNia.Controls.CplDisplayImage();
			this.grpStyle = new System.Windows.Forms.GroupBox();
			this.isDimstyleChk = new System.Windows.Forms.CheckBox();
			this.dimstyleCb = new System.Windows.Forms.ComboBox();
			this.isSdimClrtChk = new System.Windows.Forms.CheckBox();
			this.sdimclrtPb = new System.Windows.Forms.PictureBox();
			this.sdimclrtTxtLbl = new System.Windows.Forms.Label();
			this.isDimblkChk = new System.Windows.Forms.CheckBox();
			this.blkLstCb = new SolriNia.Controls.CplComboBox();
			this.dimblkDp = new SolriNia.Controls.CplDisplayImage();
			this.isDimaszChk = new System.Windows.Forms.CheckBox();
			this.dimaszTb = new SolriNia.Controls.cplTextBox();
			this.panel4.SuspendLayout();
			this.grpText.SuspendLayout();
			this.grpFrame.SuspendLayout();
			this.grpSymbol.SuspendLayout();
			this.grpStyle.SuspendLayout();
			this.SuspendLayout();
			//
			// grpText
			//
			this.grpText.Location = new System.Drawing.Point(8, 8);
			this.grpText.Name = "grpText";
			this.grpText.Size = new System.Drawing.Size(210, 110);
			this.grpText.TabIndex = 1;
			this.grpText.TabStop = false;
			this.grpText.Text = "Beschriftung";
			this.lblStart.Location = new System.Drawing.Point(10, 22);
			this.lblStart.Name = "lblStart";
			this.lblStart.Size = new System.Drawing.Size(80, 20);
			this.lblStart.Text = "Start";
			this.startTb.Location = new System.Drawing.Point(100, 20);
			this.startTb.Name = "startTb";
			this.startTb.Size = new System.Drawing.Size(100, 20);
			this.startTb.TabIndex = 0;
			this.startTb.Validating += new System.ComponentModel.CancelEventHandler(this.startTb_Validating);
			this.isIncrChk.Location = new System.Drawing.Point(10, 48);
			this.isIncrChk.Name = "isIncrChk";
			this.isIncrChk.Size = new System.Drawing.Size(88, 20);
			this.isIncrChk.TabIndex = 1;
			this.isIncrChk.Text = "Schrittweite";
			this.isIncrChk.CheckedChanged += new System.EventHandler(this.isIncrChk_CheckedChanged);
			this.incrTb.Location = new System.Drawing.Point(100, 48);
			this.incrTb.Name = "incrTb";
			this.incrTb.Size = new System.Drawing.Size(100, 20);
			this.incrTb.TabIndex = 2;
			this.incrTb.Validating += new System.ComponentModel.CancelEventHandler(this.incrTb_Validating);
			this.lblTxt.Location = new System.Drawing.Point(10, 78);
			this.lblTxt.Name = "lblTxt";
			this.lblTxt.Size = new System.Drawing.Size(80, 20);
			this.lblTxt.Text = "Text";
			this.txtTb.Location = new System.Drawing.Point(100, 76);
			this.txtTb.Name = "txtTb";
			this.txtTb.Size = new System.Drawing.Size(100, 20);
			this.txtTb.TabIndex = 3;
			this.txtTb.Validating += new System.ComponentModel.CancelEventHandler(this.txtTb_Validating);
			this.grpText.Controls.Add(this.lblStart);
			this.grpText.Controls.Add(this.startTb);
			this.grpText.Controls.Add(this.isIncrChk);
			this.grpText.Controls.Add(this.incrTb);
			this.grpText.Controls.Add(this.lblTxt);
			this.grpText.Controls.Add(this.txtTb);
			//
			// grpFrame: one row per shape (1, 2, 3, 4, 8), one column per variant (-, 16, 32)
			//
			this.grpFrame.Location = new System.Drawing.Point(8, 124);
			this.grpFrame.Name = "grpFrame";
			this.grpFrame.Size = new System.Drawing.Size(210, 276);
			this.grpFrame.TabIndex = 2;
			this.grpFrame.TabStop = false;
			this.grpFrame.Text = "Rahmen";
			// _1Img: FRAME 1
			this._1Img.BackColor = System.Drawing.SystemColors.Window;
			this._1Img.Location = new System.Drawing.Point(10, 20);
			this._1Img.Name = "_1Img";
			this._1Img.Size = new System.Drawing.Size(56, 44);
			this._1Img.TabStop = false;
			this._1Img.Tag = 1;
			this._1Img.Click += new System.EventHandler(this._1Img_Click);
			this.grpFrame.Controls.Add(this._1Img);
			// _1_16Img: FRAME 17
			this._1_16Img.BackColor = System.Drawing.SystemColors.Window;
			this._1_16Img.Location = new System.Drawing.Point(72, 20);
			this._1_16Img.Name = "_1_16Img";
			this._1_16Img.Size = new System.Drawing.Size(56, 44);
			this._1_16Img.TabStop = false;
			this._1_16Img.Tag = 17;
			this._1_16Img.Click += new System.EventHandler(this._1_16Img_Click);
			this.grpFrame.Controls.Add(this._1_16Img);
			// _1_32Img: FRAME 33
			this._1_32Img.BackColor = System.Drawing.SystemColors.Window;
			this._1_32Img.Location = new System.Drawing.Point(134, 20);
			this._1_32Img.Name = "_1_32Img";
			this._1_32Img.Size = new System.Drawing.Size(56, 44);
			this._1_32Img.TabStop = false;
			this._1_32Img.Tag = 33;
			this._1_32Img.Click += new System.EventHandler(this._1_32Img_Click);
			this.grpFrame.Controls.Add(this._1_32Img);
			// _2Img: FRAME 2
			this._2Img.BackColor = System.Drawing.SystemColors.Window;
			this._2Img.Location = new System.Drawing.Point(10, 70);
			this._2Img.Name = "_2Img";
			this._2Img.Size = new System.Drawing.Size(56, 44);
			this._2Img.TabStop = false;
			this._2Img.Tag = 2;
			this._2Img.Click += new System.EventHandler(this._2Img_Click);
			this.grpFrame.Controls.Add(this._2Img);
			// _2_16Img: FRAME 18
			this._2_16Img.BackColor = System.Drawing.SystemColors.Window;
			this._2_16Img.Location = new System.Drawing.Point(72, 70);
			this._2_16Img.Name = "_2_16Img";
			this._2_16Img.Size = new System.Drawing.Size(56, 44);
			this._2_16Img.TabStop = false;
			this._2_16Img.Tag = 18;
			this._2_16Img.Click += new System.EventHandler(this._2_16Img_Click);
			this.grpFrame.Controls.Add(this._2_16Img);
			// _2_32Img: FRAME 34
			this._2_32Img.BackColor = System.Drawing.SystemColors.Window;
			this._2_32Img.Location = new System.Drawing.Point(134, 70);
			this._2_32Img.Name = "_2_32Img";
			this._2_32Img.Size = new System.Drawing.Size(56, 44);
			this._2_32Img.TabStop = false;
			this._2_32Img.Tag = 34;
			this._2_32Img.Click += new System.EventHandler(this._2_32Img_Click);
			this.grpFrame.Controls.Add(this._2_32Img);
			// _3Img: FRAME 3
			this._3Img.BackColor = System.Drawing.SystemColors.Window;
			this._3Img.Location = new System.Drawing.Point(10, 120);
			this._3Img.Name = "_3Img";
			this._3Img.Size = new System.Drawing.Size(56, 44);
			this._3Img.TabStop = false;
			this._3Img.Tag = 3;
			this._3Img.Click += new System.EventHandler(this._3Img_Click);
			this.grpFrame.Controls.Add(this._3Img);
			// _3_16Img: FRAME 19
			this._3_16Img.BackColor = System.Drawing.SystemColors.Window;
			this._3_16Img.Location = new System.Drawing.Point(72, 120);
			this._3_16Img.Name = "_3_16Img";
			this._3_16Img.Size = new System.Drawing.Size(56, 44);
			this._3_16Img.TabStop = false;
			this._3_16Img.Tag = 19;
			this._3_16Img.Click += new System.EventHandler(this._3_16Img_Click);
			this.grpFrame.Controls.Add(this._3_16Img);
			// _3_32Img: FRAME 35
			this._3_32Img.BackColor = System.Drawing.SystemColors.Window;
			this._3_32Img.Location = new System.Drawing.Point(134, 120);
			this._3_32Img.Name = "_3_32Img";
			this._3_32Img.Size = new System.Drawing.Size(56, 44);
			this._3_32Img.TabStop = false;
			this._3_32Img.Tag = 35;
			this._3_32Img.Click += new System.EventHandler(this._3_32Img_Click);
			this.grpFrame.Controls.Add(this._3_32Img);
			// _4Img: FRAME 4
			this._4Img.BackColor = System.Drawing.SystemColors.Window;
			this._4Img.Location = new System.Drawing.Point(10, 170);
			this._4Img.Name = "_4Img";
			this._4Img.Size = new System.Drawing.Size(56, 44);
			this._4Img.TabStop = false;
			this._4Img.Tag = 4;
			this._4Img.Click += new System.EventHandler(this._4Img_Click);
			this.grpFrame.Controls.Add(this._4Img);
			// _4_16Img: FRAME 20
			this._4_16Img.BackColor = System.Drawing.SystemColors.Window;
			this._4_16Img.Location = new System.Drawing.Point(72, 170);
			this._4_16Img.Name = "_4_16Img";
			this._4_16Img.Size = new System.Drawing.Size(56, 44);
			this._4_16Img.TabStop = false;
			this._4_16Img.Tag = 20;
			this._4_16Img.Click += new System.EventHandler(this._4_16Img_Click);
			this.grpFrame.Controls.Add(this._4_16Img);
			// _4_32Img: FRAME 36
			this._4_32Img.BackColor = System.Drawing.SystemColors.Window;
			this._4_32Img.Location = new System.Drawing.Point(134, 170);
			this._4_32Img.Name = "_4_32Img";
			this._4_32Img.Size = new System.Drawing.Size(56, 44);
			this._4_32Img.TabStop = false;
			this._4_32Img.Tag = 36;
			this._4_32Img.Click += new System.EventHandler(this._4_32Img_Click);
			this.grpFrame.Controls.Add(this._4_32Img);
			// _8Img: FRAME 8
			this._8Img.BackColor = System.Drawing.SystemColors.Window;
			this._8Img.Location = new System.Drawing.Point(10, 220);
			this._8Img.Name = "_8Img";
			this._8Img.Size = new System.Drawing.Size(56, 44);
			this._8Img.TabStop = false;
			this._8Img.Tag = 8;
			this._8Img.Click += new System.EventHandler(this._8Img_Click);
			this.grpFrame.Controls.Add(this._8Img);
			// _8_16Img: FRAME 24
			this._8_16Img.BackColor = System.Drawing.SystemColors.Window;
			this._8_16Img.Location = new System.Drawing.Point(72, 220);
			this._8_16Img.Name = "_8_16Img";
			this._8_16Img.Size = new System.Drawing.Size(56, 44);
			this._8_16Img.TabStop = false;
			this._8_16Img.Tag = 24;
			this._8_16Img.Click += new System.EventHandler(this._8_16Img_Click);
			this.grpFrame.Controls.Add(this._8_16Img);
			// _8_32Img: FRAME 40
			this._8_32Img.BackColor = System.Drawing.SystemColors.Window;
			this._8_32Img.Location = new System.Drawing.Point(134, 220);
			this._8_32Img.Name = "_8_32Img";
			this._8_32Img.Size = new System.Drawing.Size(56, 44);
			this._8_32Img.TabStop = false;
			this._8_32Img.Tag = 40;
			this._8_32Img.Click += new System.EventHandler(this._8_32Img_Click);
			this.grpFrame.Controls.Add(this._8_32Img);
			//
			// grpSymbol
			//
			this.grpSymbol.Location = new System.Drawing.Point(226, 8);
			this.grpSymbol.Name = "grpSymbol";
			this.grpSymbol.Size = new System.Drawing.Size(300, 170);
			this.grpSymbol.TabIndex = 3;
			this.grpSymbol.TabStop = false;
			this.grpSymbol.Text = "Symbol";
			this.align0Radio.Location = new System.Drawing.Point(10, 20);
			this.align0Radio.Name = "align0Radio";
			this.align0Radio.Size = new System.Drawing.Size(120, 20);
			this.align0Radio.TabIndex = 0;
			this.align0Radio.Text = "Waagerecht";
			this.align0Radio.Click += new System.EventHandler(this.align0Radio_Click);
			this.align1Radio.Location = new System.Drawing.Point(10, 44);
			this.align1Radio.Name = "align1Radio";
			this.align1Radio.Size = new System.Drawing.Size(120, 20);
			this.align1Radio.TabIndex = 1;
			this.align1Radio.Text = "Ausgerichtet";
			this.align1Radio.Click += new System.EventHandler(this.align1Radio_Click);
			this.isInvBtn.Location = new System.Drawing.Point(10, 70);
			this.isInvBtn.Name = "isInvBtn";
			this.isInvBtn.Size = new System.Drawing.Size(120, 23);
			this.isInvBtn.TabIndex = 2;
			this.isInvBtn.Text = "Umkehren";
			this.isInvBtn.Click += new System.EventHandler(this.isInvBtn_Click);
			this.isStartChk.Location = new System.Drawing.Point(10, 100);
			this.isStartChk.Name = "isStartChk";
			this.isStartChk.Size = new System.Drawing.Size(120, 20);
			this.isStartChk.TabIndex = 3;
			this.isStartChk.Text = "Anfang";
			this.isStartChk.CheckedChanged += new System.EventHandler(this.isStartChk_CheckedChanged);
			this.isEndChk.Location = new System.Drawing.Point(10, 124);
			this.isEndChk.Name = "isEndChk";
			this.isEndChk.Size = new System.Drawing.Size(120, 20);
			this.isEndChk.TabIndex = 4;
			this.isEndChk.Text = "Ende";
			this.isEndChk.CheckedChanged += new System.EventHandler(this.isEndChk_CheckedChanged);
			this.cssymDp.BackColor = System.Drawing.SystemColors.Window;
			this.cssymDp.Location = new System.Drawing.Point(140, 20);
			this.cssymDp.Name = "cssymDp";
			this.cssymDp.Size = new System.Drawing.Size(150, 140);
			this.cssymDp.TabStop = false;
			this.grpSymbol.Controls.Add(this.align0Radio);
			this.grpSymbol.Controls.Add(this.align1Radio);
			this.grpSymbol.Controls.Add(this.isInvBtn);
			this.grpSymbol.Controls.Add(this.isStartChk);
			this.grpSymbol.Controls.Add(this.isEndChk);
			this.grpSymbol.Controls.Add(this.cssymDp);
			//
			// grpStyle
			//
			this.grpStyle.Location = new System.Drawing.Point(226, 184);
			this.grpStyle.Name = "grpStyle";
			this.grpStyle.Size = new System.Drawing.Size(300, 216);
			this.grpStyle.TabIndex = 4;
			this.grpStyle.TabStop = false;
			this.grpStyle.Text = "Bemaßungsstil";
			this.isDimstyleChk.Location = new System.Drawing.Point(10, 22);
			this.isDimstyleChk.Name = "isDimstyleChk";
			this.isDimstyleChk.Size = new System.Drawing.Size(110, 20);
			this.isDimstyleChk.TabIndex = 0;
			this.isDimstyleChk.Text = "Stil";
			this.isDimstyleChk.CheckedChanged += new System.EventHandler(this.isDimstyleChk_CheckedChanged);
			this.dimstyleCb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.dimstyleCb.Location = new System.Drawing.Point(130, 20);
			this.dimstyleCb.Name = "dimstyleCb";
			this.dimstyleCb.Size = new System.Drawing.Size(160, 21);
			this.dimstyleCb.TabIndex = 1;
			this.dimstyleCb.SelectedIndexChanged += new System.EventHandler(this.dimstyleCb_SelectedIndexChanged);
			this.isSdimClrtChk.Location = new System.Drawing.Point(10, 54);
			this.isSdimClrtChk.Name = "isSdimClrtChk";
			this.isSdimClrtChk.Size = new System.Drawing.Size(110, 20);
			this.isSdimClrtChk.TabIndex = 2;
			this.isSdimClrtChk.Text = "Textfarbe";
			this.isSdimClrtChk.CheckedChanged += new System.EventHandler(this.isSdimClrtChk_CheckedChanged);
			this.sdimclrtPb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.sdimclrtPb.Location = new System.Drawing.Point(130, 54);
			this.sdimclrtPb.Name = "sdimclrtPb";
			this.sdimclrtPb.Size = new System.Drawing.Size(20, 20);
			this.sdimclrtPb.TabStop = false;
			this.sdimclrtPb.Click += new System.EventHandler(this.sdimclrtPb_Click);
			this.sdimclrtTxtLbl.Location = new System.Drawing.Point(156, 56);
			this.sdimclrtTxtLbl.Name = "sdimclrtTxtLbl";
			this.sdimclrtTxtLbl.Size = new System.Drawing.Size(134, 18);
			this.isDimblkChk.Location = new System.Drawing.Point(10, 86);
			this.isDimblkChk.Name = "isDimblkChk";
			this.isDimblkChk.Size = new System.Drawing.Size(110, 20);
			this.isDimblkChk.TabIndex = 3;
			this.isDimblkChk.Text = "Pfeil";
			this.isDimblkChk.CheckedChanged += new System.EventHandler(this.isDimblkChk_CheckedChanged);
			this.blkLstCb.Location = new System.Drawing.Point(130, 84);
			this.blkLstCb.Name = "blkLstCb";
			this.blkLstCb.Size = new System.Drawing.Size(160, 21);
			this.blkLstCb.TabIndex = 4;
			this.blkLstCb.SelectedIndexChanged += new System.EventHandler(this.blkLstCb_SelectedIndexChanged);
			this.dimblkDp.BackColor = System.Drawing.SystemColors.Window;
			this.dimblkDp.Location = new System.Drawing.Point(130, 112);
			this.dimblkDp.Name = "dimblkDp";
			this.dimblkDp.Size = new System.Drawing.Size(60, 60);
			this.dimblkDp.TabStop = false;
			this.isDimaszChk.Location = new System.Drawing.Point(10, 182);
			this.isDimaszChk.Name = "isDimaszChk";
			this.isDimaszChk.Size = new System.Drawing.Size(110, 20);
			this.isDimaszChk.TabIndex = 5;
			this.isDimaszChk.Text = "Pfeilgröße";
			this.isDimaszChk.CheckedChanged += new System.EventHandler(this.isDimaszChk_CheckedChanged);
			this.dimaszTb.Location = new System.Drawing.Point(130, 180);
			this.dimaszTb.Name = "dimaszTb";
			this.dimaszTb.Size = new System.Drawing.Size(100, 20);
			this.dimaszTb.TabIndex = 6;
			this.dimaszTb.Validating += new System.ComponentModel.CancelEventHandler(this.dimaszTb_Validating);
			this.grpStyle.Controls.Add(this.isDimstyleChk);
			this.grpStyle.Controls.Add(this.dimstyleCb);
			this.grpStyle.Controls.Add(this.isSdimClrtChk);
			this.grpStyle.Controls.Add(this.sdimclrtPb);
			this.grpStyle.Controls.Add(this.sdimclrtTxtLbl);
			this.grpStyle.Controls.Add(this.isDimblkChk);
			this.grpStyle.Controls.Add(this.blkLstCb);
			this.grpStyle.Controls.Add(this.dimblkDp);
			this.grpStyle.Controls.Add(this.isDimaszChk);
			this.grpStyle.Controls.Add(this.dimaszTb);
			//
			// panel4
			//
			this.panel4.Location = new System.Drawing.Point(295, 410);
			this.panel4.TabIndex = 5;
			//
			// CysatorDimCssymDlg
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(534, 442);
			this.Controls.Add(this.grpText);
			this.Controls.Add(this.grpFrame);
			this.Controls.Add(this.grpSymbol);
			this.Controls.Add(this.grpStyle);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CysatorDimCssymDlg";
			this.Text = "Schnittsymbol";
			this.Controls.SetChildIndex(this.panel4, 0);
			this.panel4.ResumeLayout(false);
			this.grpText.ResumeLayout(false);
			this.grpText.PerformLayout();
			this.grpFrame.ResumeLayout(false);
			this.grpSymbol.ResumeLayout(false);
			this.grpStyle.ResumeLayout(false);
			this.grpStyle.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
