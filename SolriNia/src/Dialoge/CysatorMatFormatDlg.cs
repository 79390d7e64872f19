/*
 * Edits the display format of the current material: linear and angular decimal places, rounding,
 * and zero-suppression flags. DlgInit configures the two numeric boxes and then calls defaults().
 * defaults() takes the material name from the last MAT_SYS stack entry in the config, loads its
 * MatProp and fills the controls. Each control change goes through action(key), which writes into
 * the shared m_matProp working copy, and the OK handler stores that copy with MatMgr.propSet.
 * m_defaults_is_running blocks action() while defaults() sets control values, so filling the form
 * writes nothing back.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SolriNia.Interface;
using SolriNia.Basics;
using SolriNia.Controls;
using SolriNia.Rsc;
using SolriNia.Commands;
using Cpl_Net;


namespace SolriNia.Dialoge
	{
	public class CysatorMatFormatDlg : CplForm
		{
	private System.Windows.Forms.GroupBox gb1;
	private SolriNia.Controls.CplMatLongLabel mat_label_lbl;
	private System.Windows.Forms.Label lbl4;
	private System.Windows.Forms.Label lbl5;
	private System.Windows.Forms.Label lbl6;
	private System.Windows.Forms.Label lbl8;
	private System.Windows.Forms.ComboBox dec_cb;
	private SolriNia.Controls.cplTextBox rnd_tb;
	private System.Windows.Forms.Label dimzin1_lbl;
	private System.Windows.Forms.CheckBox dimzin_v_chk;
	private System.Windows.Forms.CheckBox dimzin_chk;
	private System.Windows.Forms.Label lbl12;
	private System.Windows.Forms.ComboBox adec_cb;
	private SolriNia.Controls.cplTextBox arnd_tb;
	private System.Windows.Forms.Label lbl16;
	private System.Windows.Forms.Label label3;
	private System.Windows.Forms.CheckBox dimazin_v_chk;
	private System.Windows.Forms.CheckBox dimazin_chk;
	private System.Windows.Forms.Label dimzin2_lbl;
	private System.Windows.Forms.Label dimzin3_lbl;



        /// <summary>
        /// m_matMgr loads and stores material properties; m_matProp is the working copy that
        /// defaults(), action() and the OK handler share.
        /// </summary>
        MatMgr m_matMgr = new MatMgr();
        MatProp m_matProp = new MatProp();




    System.ComponentModel.IContainer components = null;

public CysatorMatFormatDlg()
	{
	this.InitializeComponent();
	// m_isInitialized is set only after InitializeComponent has built every control.
	this.m_isInitialized = true;
	}



/// <summary>
/// Sets up the title, help, resource maps and numeric edit boxes; defaults() runs last, once every
/// control is configured.
/// </summary>
public override void DlgInit()
	{
	this.setFormText( "CYSATOR_DCL_MAT_015", "Format" );
	this.m_helpTopic = "cysator_mat_format";

	Main.cfgGet( "CURVER", ref this.m_curVer );

	this.m_bez = "MAT_FORMAT";

	this.setRscMAP();
	this.setHelpMAP();

	cplEditProp prop = new cplEditProp();

	prop.format = (lFormat) this.getFormat();
	prop.type = cplTextBox.type.kFloat;
	prop.prec = 6;
	prop.flag = 0x01 + 0x02 + 0x04;

	rnd_tb.setEditFlags( prop );

	// prop is reused, so arnd_tb gets the same type, precision and flags as rnd_tb, plus fixed
	// kLUnit_D units and the general format instead of the dialog format.
	prop.baseUnits = lUnit.kLUnit_D;
	prop.dispUnits = lUnit.kLUnit_D;


	arnd_tb.setEditFlags( prop );
	arnd_tb.setFormat( lFormat.kLGeneral );


	this.defaults();
	}


/// <summary>
/// Pairs each control name with a resource key and a fallback text; upd then applies the texts to
/// the controls.
/// </summary>
private void setRscMAP()
	{
	this.RSC_MAP.Add( new CtrlResourceItem( gb1.Name,				"cysator_dcl_0000_010",		"Darstellung"				));
	this.RSC_MAP.Add( new CtrlResourceItem( lbl4.Name,				"CYSATOR_DCL_MAT_138",		"Genauigkeit"				));
	this.RSC_MAP.Add( new CtrlResourceItem( lbl5.Name,				"CYSATOR_DCL_MAT_020",		"Rundung"					));
	this.RSC_MAP.Add( new CtrlResourceItem( lbl6.Name,				"CYSATOR_DCL_MAT_139",		"Null unterdrücken"			));
	this.RSC_MAP.Add( new CtrlResourceItem( lbl8.Name,				"CYSATOR_DCL_MAT_021",		"Linear"					));
	this.RSC_MAP.Add( new CtrlResourceItem( lbl12.Name,				"CYSATOR_DCL_MAT_022",		"Winkel"					));


	this.RSC_MAP.Add( new CtrlResourceItem( btn_OK.Name,			"DLG_001",				"Ok"						));
	this.RSC_MAP.Add( new CtrlResourceItem( btn_Cancel.Name,		"DLG_002",				"Abbrechen"					));

	// now call the method
	this.upd( "RSC", this.Controls );
	}


/// <summary>
/// Pairs the OK, Cancel and Help buttons with help-text keys and fallback texts.
/// </summary>
private void setHelpMAP()
	{
	this.HLP_MAP.Add( new CtrlResourceItem( this.btn_OK.Name,			"CYSATOR_ES_H_0017",	"Diese Funtkion beendet das Programm. Alle Änderungen werden temporär in der Zeichnung gehalten."));
	this.HLP_MAP.Add( new CtrlResourceItem( this.btn_Cancel.Name,		"CYSATOR_ES_H_0019",	"Diese Funtkion beendet das Programm. Alle Änderungen werden bis zur letzten Speicherung verworfen."));
	this.HLP_MAP.Add( new CtrlResourceItem( this.btn_Help.Name,			"CYSATOR_ES_H_0020",	"Mit dieser Funktion öffnen sie die themenbezogene Hilfe."));
	}



private void dec_cb_SelectedIndexChanged( object sender, EventArgs e )
	{
	this.action("dec");
	}


private void rnd_tb_Validating( object sender, System.ComponentModel.CancelEventArgs e )
	{
	// Acts only when the text was edited, so leaving the box untouched neither reformats it nor
	// writes the value.
	if ( ((cplTextBox) sender).Modified )
		this.action("rnd");
	}


private void dimzin_v_chk_CheckedChanged( object sender, EventArgs e )
	{
	this.action("dimzin_v");
	}


private void dimzin_chk_CheckedChanged( object sender, EventArgs e )
	{
	this.action("dimzin");
	}


private void adec_cb_SelectedIndexChanged( object sender, EventArgs e )
	{
	this.action("adec");
	}


private void arnd_tb_Validating( object sender, System.ComponentModel.CancelEventArgs e )
	{
	// Same rule as for rnd_tb: only an edited box is applied.
	if ( ((cplTextBox) sender).Modified )
		this.action("arnd");
	}


private void dimazin_v_chk_CheckedChanged( object sender, EventArgs e )
	{
	this.action("dimazin_v");
	}


private void dimazin_chk_CheckedChanged( object sender, EventArgs e )
	{
	this.action("dimazin");
	}



/// <summary>
/// Applies one control change, chosen by key, to m_matProp without storing it; storing happens only
/// on OK. An unknown key changes nothing.
/// </summary>
void action( string key )
	{
	// Setting control values in defaults() raises these events; the flag keeps them from rewriting
	// m_matProp.
	if ( this.m_defaults_is_running ) return;
	//
	string mname = string.Empty;
	string[] stack = new string[] {};
	// The last stack entry is the current material; only the part after the last backslash is
	// kept, e.g. dir\mat1 gives mat1. If cfgGet fails, mname stays empty.
	if ( Main.cfgGet( new object[] { "*MAT_SYS*", "STACK" }, ref stack ) )
		{
		mname = stack[ stack.Length - 1 ];
		mname = mname.Substring( mname.LastIndexOf('\\') + 1 );
		}
	// Reloaded only for another material: a reload would drop the edits not yet stored by OK.
	if ( this.m_matProp.name != mname )
		this.m_matMgr.propGet( mname, ref this.m_matProp );
	//
	DataItem units = new DataItem();
	units.set( "dec",	"DIMDEC" );
	units.set( "adec",	"DIMADEC" );
	units.set( "rnd",	"DIMRND" );
	units.set( "arnd",	"DIMRND" );
	//
	lUnit unit = lUnit.kLUnit_D;
	unit = Main.acadUnitGet();
	//
	int dimzin = this.m_matProp.dimzin;
	int dimazin = this.m_matProp.dimazin;
	//
	if ( key == "dec" )
		this.m_matProp.dec	= this.dec_cb.SelectedIndex;
	else if ( key == "rnd" )
		{
		double rnd = this.m_matProp.rnd;
		// rnd starts as the stored value and is passed by ref to getVal; the result is reformatted
		// to 6 places in the dialog format and written back, so the box shows what is kept.
		this.rnd_tb.getVal( ref rnd );
		string rnd_txt = string.Empty;
		Methods.LabelFormatVal( ref rnd_txt, rnd, "kFloat", 6, (lFormat) this.getFormat(), false );
		this.rnd_tb.Text = rnd_txt;
		this.m_matProp.rnd	= rnd;
		}
	else if ( key == "dimzin_v" )
		{
		// In architectural units dimzin is a code 0..3 rather than bits. dimzin_chk stands for a
		// code in {0,2} and dimzin_v_chk for one in {0,3}; each table row flips only this box's
		// part. E.g. code 1 (both clear) with dimzin_v checked gives 3, and code 2 gives 0.
		if ( unit == lUnit.kLUnit_Arch )
			{
			if ( this.dimzin_v_chk.Checked )
				{
				if ( dimzin == 0x00 )			dimzin	= 0x00;
				else if ( dimzin == 0x01 )		dimzin	= 0x03;
				else if ( dimzin == 0x02 )		dimzin	= 0x00;
				else if ( dimzin == 0x03 )		dimzin	= 0x03;
				}
			else
				{
				if ( dimzin == 0x00 )			dimzin	= 0x02;
				else if ( dimzin == 0x01 )		dimzin	= 0x01;
				else if ( dimzin == 0x02 )		dimzin	= 0x02;
				else if ( dimzin == 0x03 )		dimzin	= 0x01;
				}
			}
		else
			{
			// Other units use bits: 0x04 follows dimzin_v_chk and 0x08 is kept, e.g. 0x08 with the
			// box checked gives 0x0C.
			dimzin	= ( 0x08 & dimzin ) + ( this.dimzin_v_chk.Checked	? 0x04 : 0x00 );
			}
		this.m_matProp.dimzin	= dimzin;
		}
	else if ( key == "dimzin" )
		{
		// Same scheme for dimzin_chk: checking maps 1 to 2 and 3 to 0, and unchecking maps 0 to 3
		// and 2 to 1.
		if ( unit == lUnit.kLUnit_Arch )
			{
			if ( this.dimzin_chk.Checked )
				{
				if ( dimzin == 0x00 )			dimzin	= 0x00;
				else if ( dimzin == 0x01 )		dimzin	= 0x02;
				else if ( dimzin == 0x02 )		dimzin	= 0x02;
				else if ( dimzin == 0x03 )		dimzin	= 0x00;
				}
			else
				{
				if ( dimzin == 0x00 )			dimzin	= 0x03;
				else if ( dimzin == 0x01 )		dimzin	= 0x01;
				else if ( dimzin == 0x02 )		dimzin	= 0x01;
				else if ( dimzin == 0x03 )		dimzin	= 0x03;
				}
			}
		else
			{
			// Keeps bit 0x04 and sets 0x08 from dimzin_chk, e.g. 0x04 with the box unchecked stays
			// 0x04.
			dimzin	= ( 0x04 & dimzin ) + ( this.dimzin_chk.Checked	? 0x08 : 0x00 );
			}
		this.m_matProp.dimzin	= dimzin;
		}
	else if ( key == "adec" )
		this.m_matProp.adec	= this.adec_cb.SelectedIndex;
	else if ( key == "arnd" )
		{
		double arnd = this.m_matProp.arnd;
		this.arnd_tb.getVal( ref arnd );
		string arnd_txt = string.Empty;
		// Angular rounding is always shown in the general format, whatever the dialog format is.
		Methods.LabelFormatVal( ref arnd_txt, arnd, "kFloat", 6, lFormat.kLGeneral, false );
		this.arnd_tb.Text = arnd_txt;
		this.m_matProp.arnd	= arnd;
		}
	else if ( key == "dimazin_v" )
		{
		// dimazin uses two bits, 0x01 for dimazin_v_chk and 0x02 for dimazin_chk; each branch
		// keeps the other bit.
		dimazin				= ( dimazin & 0x02 ) + ( this.dimazin_v_chk.Checked	? 0x01 : 0x00 );
		this.m_matProp.dimazin	= dimazin;
		}
	else if ( key == "dimazin" )
		{
		dimazin				= ( dimazin & 0x01 ) + ( this.dimazin_chk.Checked	? 0x02 : 0x00 );
		this.m_matProp.dimazin	= dimazin;
		}

	}


/// <summary>
/// Loads the current material and fills all controls. In PropMode.Form the values come from the CAD
/// variables DIMDEC, DIMADEC, DIMRND, DIMZIN and DIMAZIN. In PropMode.Correct they come from
/// m_matProp.
/// </summary>
private void defaults()
	{
	this.m_defaults_is_running = true;
	//
	// get material props
	string mname = string.Empty;
	string[] stack = new string[] {};
	if ( Main.cfgGet( new object[] { "*MAT_SYS*", "STACK" }, ref stack ) )
		{
		mname = stack[ stack.Length - 1 ];
		mname = mname.Substring( mname.LastIndexOf('\\') + 1 );
		}

	// Unlike action(), this always reloads, so the form starts from the stored properties.
	this.m_matMgr.propGet( mname, ref this.m_matProp );

	//
	this.mat_label_lbl.updateText( mname, "-1" );

	//
	string mat_bez = string.Empty;
	mat_bez = Main.bezGet( this.m_matProp.label );
	//
	string[] dim_dec		= cpl.dim_dec_lst(false);
	string[] dim_dec_arch	= cpl.dim_dec_lst(true);
	//
	PropMode pmode = this.m_matProp.is_form;
	lUnit dist_unit = lUnit.kLUnit_D;
	dist_unit = Main.acadUnitGet();

	//decimal places
	int dec = 0;
	if ( pmode == PropMode.Form )		dec	= (int) Main.acadGetVar( "DIMDEC" );
	else
		{
		dec	= (int) this.m_matProp.dec;
		}
	//
	int adec = 0;
	if ( pmode == PropMode.Form )		adec	= (int) Main.acadGetVar( "DIMADEC" );
	else
		{
		adec = (int) this.m_matProp.adec;
		}


	//rounding
	double rnd = 0;
	if ( pmode == PropMode.Form )		rnd	= (double) Main.acadGetVar( "DIMRND" );
	else
		{
		rnd	= (double) this.m_matProp.rnd;
		}
	//
	double arnd = 0;
	if ( pmode == PropMode.Form )		arnd	= (double) Main.acadGetVar( "DIMRND" );
	else
		{
		arnd = (double) this.m_matProp.arnd;
		}


	//
	int dimzin		= pmode == PropMode.Form ? (int) Main.acadGetVar( "DIMZIN" )	: 	(int) this.m_matProp.dimzin;
	int dimazin		= pmode == PropMode.Form ? (int) Main.acadGetVar( "DIMAZIN" )	: 	(int) this.m_matProp.dimazin;
	// The labels beside the dimzin checkboxes change with the unit, because the architectural
	// codes and the bit flags describe different zero positions.
	if ( dist_unit == lUnit.kLUnit_Arch )
		{
		this.dimzin1_lbl.Text	= " ";
		this.dimzin2_lbl.Text	= "'";
		this.dimzin3_lbl.Text	= "\"";
		// Codes outside 0..3 fall back to 0. This keeps the checkbox mapping and the tables in
		// action() inside their known range.
		dimzin	= CplArray.Contains( new int[] { 0, 1, 2, 3 }, dimzin ) ? dimzin : 0x00;
		}
	else
		{
		this.dimzin1_lbl.Text	= " ";
		this.dimzin2_lbl.Text	= ".";
		this.dimzin3_lbl.Text	= " ";
		// Only 0, 0x04, 0x08 and 0x0C are kept; any other value, including one with further bits
		// set, becomes 0.
		dimzin	= CplArray.Contains( new int[] { 0x00, 0x04, 0x08, 0x0C }, dimzin ) ? dimzin : 0x00;
		}
	//
	if ( pmode == PropMode.Correct )
		{
		// In Correct mode the possibly normalized values go back into m_matProp, so OK stores what
		// the controls show.
		this.m_matProp.dec		= dec;
		this.m_matProp.rnd		= rnd;
		this.m_matProp.dimzin	= dimzin;
		//
		this.m_matProp.adec		= adec;
		this.m_matProp.arnd		= arnd;
		this.m_matProp.dimazin	= dimazin;
		}

	//
	this.mat_label_lbl.updateText( mname, "-1" );
	this.mat_label_lbl.Text = mname + " " + this.mat_label_lbl.Text;

	//
	this.dec_cb.Items.Clear();
	foreach ( string item in ( dist_unit == lUnit.kLUnit_Arch ? dim_dec_arch : dim_dec ) )
		this.dec_cb.Items.Add( item );
	// dec must be a valid index into the list just filled, or ComboBox throws; the change event it
	// raises is ignored while the flag is set.
	this.dec_cb.SelectedIndex = dec;
	//
	this.adec_cb.Items.Clear();
	// The angular list always uses the non-architectural entries.
	foreach ( string item in ( dim_dec ) )
		this.adec_cb.Items.Add( item );
	this.adec_cb.SelectedIndex = adec;

	//
	string rnd_txt = string.Empty;
	Methods.LabelFormatVal( ref rnd_txt, rnd, "kFloat", 6, (lFormat) this.getFormat(), false  );
	rnd_tb.Text = rnd_txt;
	//
	string arnd_txt = string.Empty;
	Methods.LabelFormatVal( ref arnd_txt, arnd, "kFloat", 6, lFormat.kLGeneral, false  );
	arnd_tb.Text = arnd_txt;


	//
	if ( dist_unit == lUnit.kLUnit_Arch )
		{
		//
		this.dimzin_chk.Checked		= CplArray.Contains( new int[] { 0x00, 0x02 }, dimzin );
		// Inverse of the architectural table in action(): code 0 checks both boxes, 1 neither, 2
		// only dimzin_chk, and 3 only dimzin_v_chk.
		this.dimzin_v_chk.Checked	= CplArray.Contains( new int[] { 0x00, 0x03 }, dimzin );
		}
	else
		{
		this.dimzin_chk.Checked		= 0x08 == ( 0x08 & dimzin );
		this.dimzin_v_chk.Checked	= 0x04 == ( 0x04 & dimzin );
		}
	//
	this.dimazin_chk.Checked		= 0x02 == ( 0x02 & dimazin );
	// The controls below are editable only in PropMode.Correct; in Form mode they show the CAD
	// values read-only.
	this.dimazin_v_chk.Checked		= 0x01 == ( 0x01 & dimazin );
	//
	foreach ( Control ctrl in new Control[] {	this.dec_cb,
												this.rnd_tb,
												this.dimzin_chk,
												this.dimzin_v_chk,
												this.adec_cb,
												this.arnd_tb,
												this.dimazin_chk,
												this.dimazin_v_chk } )
		ctrl.Enabled	= pmode == PropMode.Correct;

	//
	this.m_defaults_is_running = false;
	}


/// <summary>
/// Shows the dialog modally; m_ret starts at 5, and only a value of 1 after closing yields true.
/// </summary>
public static bool cysator_mat_format()
	{
	CysatorMatFormatDlg dlg = new CysatorMatFormatDlg();
	dlg.m_helpTopic = "cysator_mat_format";


	dlg.m_ret = 5;
	dlg.ShowDialog();
	//
	
	if ( dlg.m_ret == 1 )
		return true;

	return false;
	}

        private void btn_OK_Click_1(object sender, EventArgs e)
            {
            // The working copy is stored only here, when OK is clicked.
            this.m_matMgr.propSet( this.m_matProp );
            }




  #region Windows-generated Code

    /// <summary>
    /// Releases the components container when disposing, then lets the base form release the rest.
    /// </summary>
    protected override void Dispose( bool disposing )
	{
    // CleanUp
    if( disposing )
      {
      if( components != null )
	    {
        components.Dispose();
        }
      }
    base.Dispose( disposing );
    }




/// <summary>
/// Builds and lays out the controls and wires their events; panel4 and btn_OK are not declared in
/// this class and are only adjusted here.
/// </summary>
private void InitializeComponent()
	{
	this.mat_label_lbl = new SolriNia.Controls.CplMatLongLabel();
	this.gb1 = new System.Windows.Forms.GroupBox();
	this.label3 = new System.Windows.Forms.Label();
	this.dimazin_v_chk = new System.Windows.Forms.CheckBox();
	this.dimazin_chk = new System.Windows.Forms.CheckBox();
	this.dimzin2_lbl = new System.Windows.Forms.Label();
	this.dimzin3_lbl = new System.Windows.Forms.Label();
	this.lbl4 = new System.Windows.Forms.Label();
	this.lbl5 = new System.Windows.Forms.Label();
	this.lbl6 = new System.Windows.Forms.Label();
	this.lbl8 = new System.Windows.Forms.Label();
	this.dec_cb = new System.Windows.Forms.ComboBox();
	this.rnd_tb = new SolriNia.Controls.cplTextBox();
	this.dimzin1_lbl = new System.Windows.Forms.Label();
	this.dimzin_v_chk = new System.Windows.Forms.CheckBox();
	this.dimzin_chk = new System.Windows.Forms.CheckBox();
	this.lbl12 = new System.Windows.Forms.Label();
	this.adec_cb = new System.Windows.Forms.ComboBox();
	this.arnd_tb = new SolriNia.Controls.cplTextBox();
	this.lbl16 = new System.Windows.Forms.Label();
	this.panel4.SuspendLayout();
	this.gb1.SuspendLayout();
	this.SuspendLayout();
	// 
	// panel4
	// 
	this.panel4.Location = new System.Drawing.Point(224, 165);
	// 
	// btn_OK
	// 
	this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click_1);
	// 
	// mat_label_lbl
	// 
	this.mat_label_lbl.AutoSize = true;
	this.mat_label_lbl.Location = new System.Drawing.Point(12, 9);
	this.mat_label_lbl.Name = "mat_label_lbl";
	this.mat_label_lbl.Size = new System.Drawing.Size(442, 26);
	this.mat_label_lbl.TabIndex = 38;
	// 
	// gb1
	// 
	this.gb1.Controls.Add(this.label3);
	this.gb1.Controls.Add(this.dimazin_v_chk);
	this.gb1.Controls.Add(this.dimazin_chk);
	this.gb1.Controls.Add(this.dimzin2_lbl);
	this.gb1.Controls.Add(this.dimzin3_lbl);
	this.gb1.Controls.Add(this.lbl4);
	this.gb1.Controls.Add(this.lbl5);
	this.gb1.Controls.Add(this.lbl6);
	this.gb1.Controls.Add(this.lbl8);
	this.gb1.Controls.Add(this.dec_cb);
	this.gb1.Controls.Add(this.rnd_tb);
	this.gb1.Controls.Add(this.dimzin1_lbl);
	this.gb1.Controls.Add(this.dimzin_v_chk);
	this.gb1.Controls.Add(this.dimzin_chk);
	this.gb1.Controls.Add(this.lbl12);
	this.gb1.Controls.Add(this.adec_cb);
	this.gb1.Controls.Add(this.arnd_tb);
	this.gb1.Controls.Add(this.lbl16);
	this.gb1.Location = new System.Drawing.Point(12, 37);
	this.gb1.Name = "gb1";
	this.gb1.Size = new System.Drawing.Size(443, 122);
	this.gb1.TabIndex = 39;
	this.gb1.TabStop = false;
	this.gb1.Text = "Darstellung";
	// 
	// label3
	// 
	this.label3.AutoSize = true;
	this.label3.Location = new System.Drawing.Point(353, 91);
	this.label3.Name = "label3";
	this.label3.Size = new System.Drawing.Size(10, 13);
	this.label3.TabIndex = 26;
	this.label3.Text = ".";
	// 
	// dimazin_v_chk
	// 
	this.dimazin_v_chk.AutoSize = true;
	this.dimazin_v_chk.Location = new System.Drawing.Point(332, 90);
	this.dimazin_v_chk.Name = "dimazin_v_chk";
	this.dimazin_v_chk.Size = new System.Drawing.Size(15, 14);
	this.dimazin_v_chk.TabIndex = 23;
	this.dimazin_v_chk.UseVisualStyleBackColor = true;
	this.dimazin_v_chk.CheckedChanged += new System.EventHandler(this.dimazin_v_chk_CheckedChanged);
	// 
	// dimazin_chk
	// 
	this.dimazin_chk.AutoSize = true;
	this.dimazin_chk.Location = new System.Drawing.Point(376, 90);
	this.dimazin_chk.Name = "dimazin_chk";
	this.dimazin_chk.Size = new System.Drawing.Size(15, 14);
	this.dimazin_chk.TabIndex = 24;
	this.dimazin_chk.UseVisualStyleBackColor = true;
	this.dimazin_chk.CheckedChanged += new System.EventHandler(this.dimazin_chk_CheckedChanged);
	// 
	// dimzin2_lbl
	// 
	this.dimzin2_lbl.AutoSize = true;
	this.dimzin2_lbl.Location = new System.Drawing.Point(193, 91);
	this.dimzin2_lbl.Name = "dimzin2_lbl";
	this.dimzin2_lbl.Size = new System.Drawing.Size(10, 13);
	this.dimzin2_lbl.TabIndex = 21;
	this.dimzin2_lbl.Text = ".";
	// 
	// dimzin3_lbl
	// 
	this.dimzin3_lbl.AutoSize = true;
	this.dimzin3_lbl.Location = new System.Drawing.Point(237, 91);
	this.dimzin3_lbl.Name = "dimzin3_lbl";
	this.dimzin3_lbl.Size = new System.Drawing.Size(17, 13);
	this.dimzin3_lbl.TabIndex = 20;
	this.dimzin3_lbl.Text = " X";
	// 
	// lbl4
	// 
	this.lbl4.AutoSize = true;
	this.lbl4.Location = new System.Drawing.Point(17, 35);
	this.lbl4.Name = "lbl4";
	this.lbl4.Size = new System.Drawing.Size(64, 13);
	this.lbl4.TabIndex = 1;
	this.lbl4.Text = "Genauigkeit";
	// 
	// lbl5
	// 
	this.lbl5.AutoSize = true;
	this.lbl5.Location = new System.Drawing.Point(17, 65);
	this.lbl5.Name = "lbl5";
	this.lbl5.Size = new System.Drawing.Size(51, 13);
	this.lbl5.TabIndex = 2;
	this.lbl5.Text = "Rundung";
	// 
	// lbl6
	// 
	this.lbl6.AutoSize = true;
	this.lbl6.Location = new System.Drawing.Point(17, 94);
	this.lbl6.Name = "lbl6";
	this.lbl6.Size = new System.Drawing.Size(91, 13);
	this.lbl6.TabIndex = 3;
	this.lbl6.Text = "Null unterdrücken";
	// 
	// lbl8
	// 
	this.lbl8.AutoSize = true;
	this.lbl8.Location = new System.Drawing.Point(154, 13);
	this.lbl8.Name = "lbl8";
	this.lbl8.Size = new System.Drawing.Size(36, 13);
	this.lbl8.TabIndex = 4;
	this.lbl8.Text = "Linear";
	// 
	// dec_cb
	// 
	this.dec_cb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
	this.dec_cb.Location = new System.Drawing.Point(154, 32);
	this.dec_cb.Name = "dec_cb";
	this.dec_cb.Size = new System.Drawing.Size(100, 21);
	this.dec_cb.TabIndex = 5;
	this.dec_cb.SelectedIndexChanged += new System.EventHandler(this.dec_cb_SelectedIndexChanged);
	// 
	// rnd_tb
	// 
	this.rnd_tb.Location = new System.Drawing.Point(154, 59);
	this.rnd_tb.Name = "rnd_tb";
	this.rnd_tb.Size = new System.Drawing.Size(100, 20);
	this.rnd_tb.TabIndex = 6;
	this.rnd_tb.Validating += new System.ComponentModel.CancelEventHandler(this.rnd_tb_Validating);
	// 
	// dimzin1_lbl
	// 
	this.dimzin1_lbl.AutoSize = true;
	this.dimzin1_lbl.Location = new System.Drawing.Point(149, 91);
	this.dimzin1_lbl.Name = "dimzin1_lbl";
	this.dimzin1_lbl.Size = new System.Drawing.Size(17, 13);
	this.dimzin1_lbl.TabIndex = 7;
	this.dimzin1_lbl.Text = " X";
	// 
	// dimzin_v_chk
	// 
	this.dimzin_v_chk.AutoSize = true;
	this.dimzin_v_chk.Location = new System.Drawing.Point(172, 90);
	this.dimzin_v_chk.Name = "dimzin_v_chk";
	this.dimzin_v_chk.Size = new System.Drawing.Size(15, 14);
	this.dimzin_v_chk.TabIndex = 8;
	this.dimzin_v_chk.UseVisualStyleBackColor = true;
	this.dimzin_v_chk.CheckedChanged += new System.EventHandler(this.dimzin_v_chk_CheckedChanged);
	// 
	// dimzin_chk
	// 
	this.dimzin_chk.AutoSize = true;
	this.dimzin_chk.Location = new System.Drawing.Point(216, 90);
	this.dimzin_chk.Name = "dimzin_chk";
	this.dimzin_chk.Size = new System.Drawing.Size(15, 14);
	this.dimzin_chk.TabIndex = 10;
	this.dimzin_chk.UseVisualStyleBackColor = true;
	this.dimzin_chk.CheckedChanged += new System.EventHandler(this.dimzin_chk_CheckedChanged);
	// 
	// lbl12
	// 
	this.lbl12.AutoSize = true;
	this.lbl12.Location = new System.Drawing.Point(310, 13);
	this.lbl12.Name = "lbl12";
	this.lbl12.Size = new System.Drawing.Size(40, 13);
	this.lbl12.TabIndex = 12;
	this.lbl12.Text = "Winkel";
	// 
	// adec_cb
	// 
	this.adec_cb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
	this.adec_cb.Location = new System.Drawing.Point(310, 32);
	this.adec_cb.Name = "adec_cb";
	this.adec_cb.Size = new System.Drawing.Size(100, 21);
	this.adec_cb.TabIndex = 13;
	this.adec_cb.SelectedIndexChanged += new System.EventHandler(this.adec_cb_SelectedIndexChanged);
	// 
	// arnd_tb
	// 
	this.arnd_tb.Location = new System.Drawing.Point(310, 59);
	this.arnd_tb.Name = "arnd_tb";
	this.arnd_tb.Size = new System.Drawing.Size(100, 20);
	this.arnd_tb.TabIndex = 14;
	this.arnd_tb.Validating += new System.ComponentModel.CancelEventHandler(this.arnd_tb_Validating);
	// 
	// lbl16
	// 
	this.lbl16.AutoSize = true;
	this.lbl16.Location = new System.Drawing.Point(1186, 92);
	this.lbl16.Name = "lbl16";
	this.lbl16.Size = new System.Drawing.Size(10, 13);
	this.lbl16.TabIndex = 19;
	this.lbl16.Text = " ";
	// 
	// CysatorMatFormatDlg
	// 
	this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
	this.ClientSize = new System.Drawing.Size(466, 201);
	this.Controls.Add(this.mat_label_lbl);
	this.Controls.Add(this.gb1);
	this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
	this.Name = "CysatorMatFormatDlg";
	this.Text = "Format";
	this.Controls.SetChildIndex(this.panel4, 0);
	this.Controls.SetChildIndex(this.gb1, 0);
	this.Controls.SetChildIndex(this.mat_label_lbl, 0);
	this.panel4.ResumeLayout(false);
	this.gb1.ResumeLayout(false);
	this.gb1.PerformLayout();
	this.ResumeLayout(false);
	this.PerformLayout();

	}
#endregion // Windows-generated Code

        
}
}
