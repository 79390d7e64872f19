/*
 * Fills and maintains the dimension and LDR settings shown by this form, using the drawing data
 * opened for the object that editObj returns for "FRONT". cysator_front_setting_dim_defaults and
 * cysator_front_setting_ldr_defaults each open that data and copy values stored under SETTING keys
 * into check boxes, combos, text boxes and labels. Each then sets which controls are enabled,
 * redraws the images through cpl_dcl_image_front1 and closes the data again.
 * cysator_front_setting_ldr_action runs the other way: for a given key it writes control state
 * back, or passes a GEN data item through configuration entries to an external dialog, and then
 * calls cysator_front_setting_ldr_defaults to reload the controls. The shared field
 * m_defaults_is_running is true while a defaults method runs, so ldr_action returns at once if it
 * is entered during a reload.
 */
using System;
using System.Windows.Forms;

using Cpl_Net;
using Cpl_Dcl;

using SolriNia.Basics;

namespace SolriNia.Dialoge
{
    public partial class CysatorFrontDlg : CplForm
    {
        /// <summary>
        /// Each dimension category (axis, width, dlo, ro, frame, axro) has a make check box, a
        /// style check box with a dimension style combo, and a suffix box. The two defaults methods
        /// fill and enable these fields.
        /// </summary>
        private CheckBox chk_dim_axro;
        private CheckBox chk_dim_frame;
        private CheckBox chk_dim_ro;
        private CheckBox chk_dim_dlo;
        private CheckBox chk_dim_width;
        private CheckBox chk_dim_axis;
        private SolriNia.Controls.cplTextBox tb_suff_axro;
        private SolriNia.Controls.cplTextBox tb_suff_frame;
        private SolriNia.Controls.cplTextBox tb_suff_ro;
        private SolriNia.Controls.cplTextBox tb_suff_dlo;
        private Button btn_ldr_splice_edit;
        private CheckBox chk_ldr_splice;
        private Button btn_ldr_sect_edit;
        private CheckBox chk_ldr_sect;
        private Button btn_ldr_panel_edit;
        private CheckBox chk_ldr_panel;
        private ComboBox cb_style_axro;
        private ComboBox cb_style_frame;
        private CheckBox chk_is_style_axro;
        private CheckBox chk_is_style_frame;
        private ComboBox cb_style_ro;
        private ComboBox cb_style_dlo;
        private CheckBox chk_is_style_ro;
        private CheckBox chk_is_style_dlo;
        private ComboBox cb_style_width;
        private ComboBox cb_style_axis;
        private CheckBox chk_is_style_width;
        private CheckBox chk_is_style_axis;
        /// <summary>
        /// pb_annosymbol shows whether dimensions are annotative, and lbl_heff shows the effective
        /// text height computed in cysator_front_setting_dim_defaults.
        /// </summary>
        private PictureBox pb_annosymbol;
        private Label lbl_heff;
        private SolriNia.Controls.cplTextBox tb_tag;
        private SolriNia.Controls.cplTextBox tb_suff_width;
        private SolriNia.Controls.cplTextBox tb_suff_axis;
        /// <summary>
        /// There is one picture and one height label per LDR type (panel, sect, splice), filled in
        /// that order by the loop in cysator_front_setting_ldr_defaults.
        /// </summary>
        private PictureBox pb_splice;
        private Label lbl_splice_heff;
        private PictureBox pb_sect;
        private Label lbl_sect_heff;
        private PictureBox pb_panel;
        private Label lbl_panel_heff;
        /// <summary>
        /// These mirror SETTING LDR PANEL RANGE: radio_elev stands for "ELEV" and radio_infill for
        /// "INFILL".
        /// </summary>
        private RadioButton radio_elev;
        private RadioButton radio_infill;

        /// <summary>
        /// Loads the FRONT drawing's dimension settings into the dimension controls.
        /// m_defaults_is_running stays true for the whole run so that cysator_front_setting_ldr_action
        /// ignores the change events these assignments raise.
        /// </summary>
        void cysator_front_setting_dim_defaults()
        {
            // This must be set before any control is touched, because the assignments below raise
            // change events. It is reset only after the data is closed at the end.
            m_defaults_is_running = true;
            object[] _ks;


            // profil aktiv
            Ename _profilename = new Ename();
            DtaFilePointer _dpt_draw = new DtaFilePointer();
            // If editObj returns false, _dpt_draw stays a fresh, unopened DtaFilePointer, and the
            // reads below run against it.
            if (Cpl_Net.Main.editObj(ref _profilename, "FRONT")) _dpt_draw =  DtaFilePointer.open(DtaType.DRAW, DtaFilePointer.kReadWrite, _profilename);
            
            bool  _is_profil = false;
            int   _mode = 0;

            _ks = new object[] { "SETTING", "DRAW", "PROFIL" };
            // Profil mode is on only when PROFIL is stored and equals 0. A missing key or any
            // other value leaves it off.
            if (_dpt_draw.lobjGet(_ks, ref _mode) && _mode == 0) _is_profil = true;

            int   _is_axis = 1;

            _ks = new object[] { "SETTING", "DRAW", "AXIS" };
            // Defaults to true: only a stored AXIS of 0 turns the axis option off. _is_axis is
            // then reused as scratch for the next reads.
            bool  _is_axis_offset_val = !_dpt_draw.lobjGet(_ks, ref _is_axis) || _is_axis != 0;

            _ks = new object[] { "SETTING", "DIM", "IS_DIM" };
            // Same rule for IS_DIM: a missing key counts as dimensioning on. Only a stored 0
            // disables every dimension control further down.
            bool  _is_dim_set = !_dpt_draw.lobjGet(_ks, ref _is_axis) || _is_axis != 0;

            // ldr gefunden?
            bool _is_ldr = false;
            _ks = new object[] { "SETTING", "LDR", "IS_LDR" };
            if (_dpt_draw.lobjGet(_ks, ref _is_axis) && _is_axis == 1) _is_ldr = true;

            bool  _is_anno_scale = false;
            // DIMANNO is the drawing variable that tells whether the current dimension style is
            // annotative. It selects which scale drives the height label.
            if ((int)Cpl_Net.Main.acadGetVar("dimanno") == 1) _is_anno_scale = true;

            double _drawingscale;
 
            // Annotative drawings use the inverse of CANNOSCALEVALUE; others use DIMSCALE.
            // Example: CANNOSCALEVALUE 0.02 gives 50, and with DIMTXT 2.5 lbl_heff shows 125.0.
            // Non-annotative with DIMSCALE 20 and DIMTXT 2.5 shows 50.0.
            if (_is_anno_scale)  _drawingscale = ( 1.00 / (double)Cpl_Net.Main.acadGetVar("cannoscalevalue"));
            else                 _drawingscale = ((double)Cpl_Net.Main.acadGetVar("dimscale"));

            // DIMTXT is read once, from the drawing, and does not depend on any stored category
            // style.
            double _text_height = (double)Cpl_Net.Main.acadGetVar("DIMTXT");

            string  _dimstyle_saved_axis = "";
            bool    _dimstyle_saved_axis_found = false;
            // Every later read in this method goes through _dpt, which is assigned the FRONT
            // pointer before each style read.
            DtaFilePointer _dpt = _dpt_draw;
            _ks = new object[] { "SETTING", "DIM", "AXIS", "DIMSTYLE" };
            // The found flag records only whether a style name is stored for the category. Whether
            // that name still exists in the drawing is checked later against _dimstyles.
            if (_dpt.lobjGet(_ks, ref _dimstyle_saved_axis)) _dimstyle_saved_axis_found = true;


            string  _dimstyle_saved_width = "";
            bool    _dimstyle_saved_width_found = false;
            _dpt = _dpt_draw;
            _ks = new object[] { "SETTING", "DIM", "WIDTH", "DIMSTYLE" };
            if (_dpt.lobjGet(_ks, ref _dimstyle_saved_width)) _dimstyle_saved_width_found = true;

            string  _dimstyle_saved_dlo = "";
            bool    _dimstyle_saved_dlo_found = false;
            _dpt = _dpt_draw;
            _ks = new object[] { "SETTING", "DIM", "DLO", "DIMSTYLE" };
            if (_dpt.lobjGet(_ks, ref _dimstyle_saved_dlo)) _dimstyle_saved_dlo_found = true;

            string  _dimstyle_saved_ro = "";
            bool    _dimstyle_saved_ro_found = false;
            _dpt = _dpt_draw;
            _ks = new object[] { "SETTING", "DIM", "RO", "DIMSTYLE" };
            if (_dpt.lobjGet(_ks, ref _dimstyle_saved_ro)) _dimstyle_saved_ro_found = true;

            string  _dimstyle_saved_frame = "";
            bool    _dimstyle_saved_frame_found = false;
            _dpt = _dpt_draw;
            _ks = new object[] { "SETTING", "DIM", "FRAME", "DIMSTYLE" };
            if (_dpt.lobjGet(_ks, ref _dimstyle_saved_frame)) _dimstyle_saved_frame_found = true;

            string  _dimstyle_saved_axro = "";
            bool    _dimstyle_saved_axro_found = false;
            _dpt = _dpt_draw;
            _ks = new object[] { "SETTING", "DIM", "AXRO", "DIMSTYLE" };
            if (_dpt.lobjGet(_ks, ref _dimstyle_saved_axro)) _dimstyle_saved_axro_found = true;

  

            // The drawing's style names. The same array fills every combo, so an index into it is
            // also a valid combo index.
            string[] _dimstyles = Cpl_Net.Main.acad_dimstyles(false);
            string _dimstyle_current = (string)Cpl_Net.Main.acadGetVar("dimstyle");

            // anno symbol sichtbar oder nicht
            lbl_heff.Text = (_drawingscale * _text_height).ToString("0.0");
            // The height label always shows the product with one decimal. The symbol appears only
            // for annotative dimensions.
            pb_annosymbol.Visible = _is_anno_scale;

            // achsen texte
            // dim achsen generieren

            _mode = 0;
            _ks = new object[] { "SETTING", "DIM", "AXIS", "MAKE" };
            // _mode is shared by these six reads. When a MAKE key is absent, the check box keeps
            // whatever state it already had.
            if (_dpt.lobjGet(_ks, ref _mode)) chk_dim_axis.Checked = (_mode !=0 ? true : false);

            _ks = new object[] { "SETTING", "DIM", "WIDTH", "MAKE" };
            if (_dpt.lobjGet(_ks, ref _mode)) chk_dim_width.Checked = (_mode != 0 ? true : false);

            _ks = new object[] { "SETTING", "DIM", "DLO", "MAKE" };
            if (_dpt.lobjGet(_ks, ref _mode)) chk_dim_dlo.Checked = (_mode != 0 ? true : false);

            _ks = new object[] { "SETTING", "DIM", "RO", "MAKE" };
            if (_dpt.lobjGet(_ks, ref _mode)) chk_dim_ro.Checked = (_mode != 0 ? true : false);

            _ks = new object[] { "SETTING", "DIM", "FRAME", "MAKE" };
            if (_dpt.lobjGet(_ks, ref _mode)) chk_dim_frame.Checked = (_mode != 0 ? true : false);

            _ks = new object[] { "SETTING", "DIM", "AXRO", "MAKE" };
            if (_dpt.lobjGet(_ks, ref _mode)) chk_dim_axro.Checked = (_mode != 0 ? true : false);


            // alle dimstyle combos aufbauen
            ComboBox[] _cb_arr = new ComboBox[] { 
                cb_style_axis,
                cb_style_width,
                cb_style_dlo,
                cb_style_ro,
                cb_style_frame,
                cb_style_axro
            };

            // Clearing first prevents duplicates on repeated calls. It also resets SelectedIndex
            // to -1, which stays that way for a combo when neither the saved nor the current style
            // is in the list.
            foreach (ComboBox _cb in _cb_arr) _cb.Items.Clear();

            foreach (string _dimstyle in _dimstyles)
            {
                // Items are added to each combo in _dimstyles order, which keeps combo indexes
                // aligned with the array.
                foreach (ComboBox _cb in _cb_arr) _cb.Items.Add(_dimstyle);
            }

            // dlg
            chk_is_style_axis.Checked = _dimstyle_saved_axis_found;
            // A stored style that is still defined is selected and its combo enabled. Otherwise
            // the current style is shown in a disabled combo. The check box still reflects the
            // stored flag, so it can be checked while the combo is disabled if the stored name is
            // no longer a drawing style. The same pattern repeats for width, dlo, ro, frame and
            // axro.
            if (_dimstyle_saved_axis_found && CplArray.Contains<string>(_dimstyles, _dimstyle_saved_axis))
            {
                cb_style_axis.SelectedIndex = CplArray.IndexOf<string>(_dimstyles, _dimstyle_saved_axis);
                cb_style_axis.Enabled = true;
            }
            else
            {
                if (CplArray.Contains<string>(_dimstyles, _dimstyle_current)) cb_style_axis.SelectedIndex = CplArray.IndexOf<string>(_dimstyles, _dimstyle_current);
                cb_style_axis.Enabled = false;
            }

            chk_is_style_width.Checked = _dimstyle_saved_width_found;
            if (_dimstyle_saved_width_found && CplArray.Contains<string>(_dimstyles, _dimstyle_saved_width))
            {
                cb_style_width.SelectedIndex = CplArray.IndexOf<string>(_dimstyles, _dimstyle_saved_width);
                cb_style_width.Enabled = true;
            }
            else
            {
                if (CplArray.Contains<string>(_dimstyles, _dimstyle_current)) cb_style_width.SelectedIndex = CplArray.IndexOf<string>(_dimstyles, _dimstyle_current);
                cb_style_width.Enabled = false;
            }


            chk_is_style_dlo.Checked = _dimstyle_saved_dlo_found;
            if (_dimstyle_saved_dlo_found && CplArray.Contains<string>(_dimstyles, _dimstyle_saved_dlo))
            {
                cb_style_dlo.SelectedIndex = CplArray.IndexOf<string>(_dimstyles, _dimstyle_saved_dlo);
                cb_style_dlo.Enabled = true;
            }
            else
            {
                if (CplArray.Contains<string>(_dimstyles, _dimstyle_current)) cb_style_dlo.SelectedIndex = CplArray.IndexOf<string>(_dimstyles, _dimstyle_current);
                cb_style_dlo.Enabled = false;
            }



            chk_is_style_ro.Checked = _dimstyle_saved_ro_found;
            if (_dimstyle_saved_ro_found && CplArray.Contains<string>(_dimstyles, _dimstyle_saved_ro))
            {
                cb_style_ro.SelectedIndex = CplArray.IndexOf<string>(_dimstyles, _dimstyle_saved_ro);
                cb_style_ro.Enabled = true;
            }
            else
            {
                if (CplArray.Contains<string>(_dimstyles, _dimstyle_current)) cb_style_ro.SelectedIndex = CplArray.IndexOf<string>(_dimstyles, _dimstyle_current);
                cb_style_ro.Enabled = false;
            }



            chk_is_style_frame.Checked = _dimstyle_saved_frame_found;
            if (_dimstyle_saved_frame_found && CplArray.Contains<string>(_dimstyles, _dimstyle_saved_frame))
            {
                cb_style_frame.SelectedIndex = CplArray.IndexOf<string>(_dimstyles, _dimstyle_saved_frame);
                cb_style_frame.Enabled = true;
            }
            else
            {
                if (CplArray.Contains<string>(_dimstyles, _dimstyle_current)) cb_style_frame.SelectedIndex = CplArray.IndexOf<string>(_dimstyles, _dimstyle_current);
                cb_style_frame.Enabled = false;
            }



            chk_is_style_axro.Checked = _dimstyle_saved_axro_found;
            if (_dimstyle_saved_axro_found && CplArray.Contains<string>(_dimstyles, _dimstyle_saved_axro))
            {
                cb_style_axro.SelectedIndex = CplArray.IndexOf<string>(_dimstyles, _dimstyle_saved_axro);
                cb_style_axro.Enabled = true;
            }
            else
            {
                if (CplArray.Contains<string>(_dimstyles, _dimstyle_current)) cb_style_axro.SelectedIndex = CplArray.IndexOf<string>(_dimstyles, _dimstyle_current);
                cb_style_axro.Enabled = false;
            }

            // alle suffixe

            string _str = "";

            _ks = new object[] { "SETTING", "DIM", "AXIS", "SUFFIX" };
            if (_dpt.lobjGet(_ks, ref _str)) tb_suff_axis.Text = _str;

            _ks = new object[] { "SETTING", "DIM", "WIDTH", "SUFFIX" };
            if (_dpt.lobjGet(_ks, ref _str)) tb_suff_width.Text = _str;

            _ks = new object[] { "SETTING", "DIM", "DLO", "SUFFIX" };
            if (_dpt.lobjGet(_ks, ref _str)) tb_suff_dlo.Text = _str;

            _ks = new object[] { "SETTING", "DIM", "RO", "SUFFIX" };
            if (_dpt.lobjGet(_ks, ref _str)) tb_suff_ro.Text = _str;

            _ks = new object[] { "SETTING", "DIM", "FRAME", "SUFFIX" };
            if (_dpt.lobjGet(_ks, ref _str)) tb_suff_frame.Text = _str;

            _ks = new object[] { "SETTING", "DIM", "AXRO", "SUFFIX" };
            if (_dpt.lobjGet(_ks, ref _str)) tb_suff_axro.Text = _str;

            // seten aktivieren oder nicht!

            if (_is_dim_set)
            {
                // Only the axis check box follows the AXIS flag, and it ignores profil mode. The
                // other five make check boxes are disabled in profil mode.
                chk_dim_axis.Enabled        = (_is_axis_offset_val ? true : false);
                chk_dim_width.Enabled       = (_is_profil ? false : true);
                chk_dim_dlo.Enabled         = (_is_profil ? false : true);
                chk_dim_ro.Enabled          = (_is_profil ? false : true);
                chk_dim_frame.Enabled       = (_is_profil ? false : true);
                chk_dim_axro.Enabled        = (_is_profil ? false : true);

                // axro needs one more condition: it stays enabled only when the stored AXIS MAKE
                // equals 1, read from the data rather than from chk_dim_axis. Example: outside
                // profil mode, with AXIS MAKE stored as 0, the axro box is disabled even though
                // width, dlo, ro and frame are enabled.
                if (chk_dim_axro.Enabled)
                {
                    _ks = new object[] { "SETTING", "DIM", "AXIS", "MAKE" };
                    if (_dpt.lobjGet(_ks, ref _mode) && _mode == 1) chk_dim_axro.Enabled = true;
                    else chk_dim_axro.Enabled = false;
                }
                // The suffix boxes, the axis one included, follow profil mode only.
                tb_suff_axis.Enabled        = (_is_profil ? false : true);
                tb_suff_width.Enabled       = (_is_profil ? false : true);
                tb_suff_dlo.Enabled         = (_is_profil ? false : true);
                tb_suff_ro.Enabled          = (_is_profil ? false : true);
                tb_suff_frame.Enabled       = (_is_profil ? false : true);
                tb_suff_axro.Enabled        = (_is_profil ? false : true);
            }
            else
            {
                // IS_DIM stored as 0 disables every make check box and suffix box, whatever profil
                // mode is.
                chk_dim_axis.Enabled        = false;
                chk_dim_width.Enabled       = false;
                chk_dim_dlo.Enabled         = false;
                chk_dim_ro.Enabled          = false;
                chk_dim_frame.Enabled       = false;
                chk_dim_axro.Enabled        = false;

                tb_suff_axis.Enabled        = false;
                tb_suff_width.Enabled       = false;
                tb_suff_dlo.Enabled         = false;
                tb_suff_ro.Enabled          = false;
                tb_suff_frame.Enabled       = false;
                tb_suff_axro.Enabled        = false;
            }


            // seten mit iamges aufbauen
            cpl_dcl_image_front1(_dpt_draw, null);


            // cpl_dcl_image_front1 has already used the pointer, so it can be closed here.
            DtaFilePointer.close(ref _dpt_draw);

            // From here on, change events reach cysator_front_setting_ldr_action again.
            m_defaults_is_running = false;
        }

        /// <summary>
        /// Dispatches on a key sent by the LDR controls. Each branch writes to the FRONT data and
        /// then calls cysator_front_setting_ldr_defaults, which reopens the data itself and
        /// refreshes all LDR controls. An unrecognised key only opens and closes the data.
        /// </summary>
        void cysator_front_setting_ldr_action(string key)
        {
            // wenn gerade in defaults gelaufen wird. raus
            if (m_defaults_is_running) return; ;

            object[] _ks;

            Ename _profilename = new Ename();
            DtaFilePointer _dpt_draw = new DtaFilePointer();
            if (Cpl_Net.Main.editObj(ref _profilename, "FRONT")) _dpt_draw = DtaFilePointer.open(DtaType.DRAW, DtaFilePointer.kReadWrite, _profilename);

            if (key == "tag")
            {
                // Tag by String
                string _old_tag = "";
                _ks = new object[] { "SETTING", "LDR", "PANEL", "TAG" };
                _dpt_draw.lobjGet(_ks, ref _old_tag);

                string _new_tag = tb_tag.Text;
                // strIncrement0 may rewrite _new_tag through ref. The resulting text is stored as
                // TAG only when it returns true.
                if (Cpl_Net.Main.strIncrement0(ref _new_tag, 0))
                {
                    _ks = new object[] { "SETTING", "LDR", "PANEL", "TAG" };
                    _dpt_draw.lobjSet(_ks, _new_tag);
                }
                else
                {
                    // On rejection the box is reset to the stored tag, so the box and the data do
                    // not diverge.
                    tb_tag.Text = _old_tag;
                }


                // The reload copies the stored TAG back into tb_tag. It enables the range radios
                // only when that stored tag is non-empty.
                cysator_front_setting_ldr_defaults();
            }

            if (key == "infill")
            {
                // Clicking a radio stores its range name, and the reload then checks exactly the
                // matching radio.
                _ks = new object[] { "SETTING", "LDR", "PANEL", "RANGE" };
                _dpt_draw.lobjSet(_ks, "INFILL");
                cysator_front_setting_ldr_defaults();
            }

            if (key == "elev")
            {
                _ks = new object[] { "SETTING", "LDR", "PANEL", "RANGE" };
                _dpt_draw.lobjSet(_ks, "ELEV");
                cysator_front_setting_ldr_defaults();
            }

            else if (key == "ldr_panel")
            {
                _ks = new object[] { "SETTING", "LDR", "PANEL", "MAKE" };
                // MAKE is stored as 1 or 0. ldr_defaults treats only 1 as on, and then enables the
                // matching edit button.
                _dpt_draw.lobjSet(_ks, chk_ldr_panel.Checked ? 1 : 0);
                cysator_front_setting_ldr_defaults();
            }

            else if (key == "ldr_sect")
            {
                _ks = new object[] { "SETTING", "LDR", "SECT", "MAKE" };
                _dpt_draw.lobjSet(_ks, chk_ldr_sect.Checked ? 1 : 0);
                cysator_front_setting_ldr_defaults();
            }

            else if (key == "ldr_splice")
            {
                _ks = new object[] { "SETTING", "LDR", "SPLICE", "MAKE" };
                _dpt_draw.lobjSet(_ks, chk_ldr_splice.Checked ? 1 : 0);
                cysator_front_setting_ldr_defaults();
            }

            else if (key == "ldr_panel_edit")
            {
                // The stored panel GEN item is passed through the configuration entry
                // *DIM_FRONT_PANEL*, together with *LDR* APPL, TYPE and RELEASE. LspDlg.Ldr then
                // opens with this form's window handle.
                _ks = new object[] { "SETTING", "LDR", "PANEL", "GEN" };
                DataKey _lkey = new DataKey();
                _lkey.set(_ks);

                DataItem _ldi = new DataItem();
                if (_dpt_draw != null) _ldi = _dpt_draw.get(_lkey);

                // If GEN is absent, cfgSet is skipped, and the dialog sees whatever
                // *DIM_FRONT_PANEL* already holds.
                if (_ldi != null) Cpl_Net.Main.cfgSet("*DIM_FRONT_PANEL*", _ldi);


                Object[] _obj;

                _obj = new object[] { "*LDR*", "APPL" };
                Cpl_Net.Main.cfgSet(_obj, "CYSATOR");

                _obj = new object[] { "*LDR*", "TYPE" };
                Cpl_Net.Main.cfgSet(_obj, "FRONT_PANEL");


                int[] _il = new int[] { 2, 3 };
                _obj = new object[] { "*LDR*", "RELEASE" };
                Cpl_Net.Main.cfgSet(_obj, _il);


                bool _iserr = false;

                _iserr = (Cysator_Net.LspDlg.Ldr(true, Handle.ToInt32()));
                // Only when Ldr returns true is the item read back from *DIM_FRONT_PANEL* and
                // stored under GEN. A null result from cfgGet leaves GEN as it was.
                if (_iserr)
                {
                    _ldi = new DataItem();
                    _ldi = Cpl_Net.Main.cfgGet("*DIM_FRONT_PANEL*");

                    _lkey = new DataKey();
                    _ks = new object[] { "SETTING", "LDR", "PANEL", "GEN" };
                    _lkey.set(_ks);
                    if (_ldi != null) _dpt_draw.set(_lkey, _ldi);
                }

                cysator_front_setting_ldr_defaults();
            }

            else if (key == "ldr_sect_edit")
            {
                // Same round trip for sections, through *CSSYM* and LspDlg.DimCssym. No *LDR*
                // entries are set for this dialog.
                _ks = new object[] { "SETTING", "LDR", "SECT", "GEN" };
                DataKey _lkey = new DataKey();
                _lkey.set(_ks);

                DataItem _ldi = new DataItem();
                if (_dpt_draw != null) _ldi = _dpt_draw.get(_lkey);

                if (_ldi != null) Cpl_Net.Main.cfgSet("*CSSYM*", _ldi);


                bool _iserr = false;

                _iserr = (Cysator_Net.LspDlg.DimCssym(true, Handle.ToInt32()));
                if (_iserr)
                {
                    _ldi = new DataItem();
                    _ldi = Cpl_Net.Main.cfgGet("*CSSYM*");

                    _lkey = new DataKey();
                    _ks = new object[] { "SETTING", "LDR", "SECT", "GEN" };
                    _lkey.set(_ks);
                    if (_ldi != null) _dpt_draw.set(_lkey, _ldi);
                }

                cysator_front_setting_ldr_defaults();
            }

            else if (key == "ldr_splice_edit")
            {
                // Splice editing uses *DIM_BAR_SPLICE*, TYPE "BAR_SPLICE", and a RELEASE list with
                // one more entry than the panel's.
                _ks = new object[] { "SETTING", "LDR", "SPLICE", "GEN" };
                DataKey _lkey = new DataKey();
                _lkey.set(_ks);

                DataItem _ldi = new DataItem();
                if (_dpt_draw != null) _ldi = _dpt_draw.get(_lkey);

                if (_ldi != null) Cpl_Net.Main.cfgSet("*DIM_BAR_SPLICE*", _ldi);


                Point3dArray _v3a = new Point3dArray();
                _v3a.append(new Cpl_Net.Point3d(-5.00,  0.00, 0.00));
                _v3a.append(new Cpl_Net.Point3d( 0.00,  0.00, 0.00));
                VertexArray _va = new Cpl_Net.VertexArray();
                _va.fromPoints(_v3a);

                Object[] _obj;

                _obj = new object[] { "*LDR*", "APPL" };
                Cpl_Net.Main.cfgSet(_obj, "CYSATOR");

                _obj = new object[] { "*LDR*", "TYPE" };
                Cpl_Net.Main.cfgSet(_obj, "BAR_SPLICE");


                int[] _il = new int[] { 2, 3, 4 };
                _obj = new object[] { "*LDR*", "RELEASE" };
                Cpl_Net.Main.cfgSet(_obj, _il);




                bool _iserr = false;

                _iserr = (Cysator_Net.LspDlg.Ldr(true, Handle.ToInt32()));
                if (_iserr)
                {
                    _ldi = new DataItem();
                    _ldi = Cpl_Net.Main.cfgGet("*DIM_BAR_SPLICE*");

                    _lkey = new DataKey();
                    _ks = new object[] { "SETTING", "LDR", "SPLICE", "GEN" };
                    _lkey.set(_ks);
                    if (_ldi != null) _dpt_draw.set(_lkey, _ldi);
                }


                // This runs whatever Ldr returned. The VL entry is cleared both in the
                // configuration item and inside the stored GEN item, so none is left after the
                // edit.
                _obj = new object[] { "*DIM_BAR_SPLICE*", "VL"};
                Cpl_Net.Main.cfgSet(_obj, null);


                _obj = new object[] { "SETTING", "LDR", "SPLICE", "GEN", "VL" };
                _dpt_draw.lobjSet(_obj, null);


                cysator_front_setting_ldr_defaults();
            }

            // The file is closed after the reload in each branch. cysator_front_setting_ldr_defaults
            // opens and closes its own pointer.
            DtaFilePointer.close(ref _dpt_draw);
        }

        /// <summary>
        /// Reads the LDR flags, tag and range from the FRONT data and sets check state, enabling,
        /// annotation pictures and effective text heights of the LDR controls. It writes to the
        /// data only to store a default RANGE. Every ldr_action branch ends by calling it.
        /// </summary>
        void cysator_front_setting_ldr_defaults()
        {
            // Set before any control is touched, so the Checked and Text assignments below do not
            // re-enter cysator_front_setting_ldr_action.
            m_defaults_is_running = true;
            object[] _ks;

            // profil aktiv
            Ename _profilename = new Ename();
            DtaFilePointer _dpt_draw = new DtaFilePointer();
            if (Cpl_Net.Main.editObj(ref _profilename, "FRONT")) _dpt_draw = DtaFilePointer.open(DtaType.DRAW, DtaFilePointer.kReadWrite, _profilename);
            
            bool _is_profil = false;
            int mode = 0;
            _ks = new object[] { "SETTING", "DRAW", "PROFIL" };
            // As in dim_defaults, profil mode means PROFIL is stored as 0.
            if (_dpt_draw.lobjGet(_ks, ref mode) && mode == 0) _is_profil = true;

            int _is_axis = 1;

            _ks = new object[] { "SETTING", "DRAW", "AXIS" };
            bool _is_axis_set = !_dpt_draw.lobjGet(_ks, ref _is_axis) || _is_axis != 0;

            _ks = new object[] { "SETTING", "DIM", "IS_DIM" };
            bool _is_dim_set = !_dpt_draw.lobjGet(_ks, ref _is_axis) || _is_axis != 0;

            // ldr gefunden?

            bool _is_ldr = false;
            _ks = new object[] { "SETTING", "LDR", "IS_LDR" };
            // IS_LDR must be stored as exactly 1. Otherwise every LDR control is disabled in the
            // else branch at the end.
            if (_dpt_draw.lobjGet(_ks, ref _is_axis) && _is_axis == 1) _is_ldr = true;

            string _tag = "";
            _ks = new object[] { "SETTING", "LDR", "PANEL", "TAG" };
            // A missing TAG leaves _tag empty, which later keeps the range radios disabled.
            _dpt_draw.lobjGet(_ks, ref _tag);

            string _range = "";
            _ks = new object[] { "SETTING", "LDR", "PANEL", "RANGE" };
            _dpt_draw.lobjGet(_ks, ref _range);

            // A missing or empty RANGE is written back as "ELEV". The first load therefore stores
            // the default, and radio_elev ends up checked.
            if (_range == "")
            {
                _ks = new object[] { "SETTING", "LDR", "PANEL", "RANGE" };
                _dpt_draw.lobjSet(_ks, "ELEV");

                _range = "ELEV";
            }

            _ks = new object[] { "SETTING", "LDR", "SECT", "MAKE" };
            // _is_axis is reset before each MAKE read. Only a stored 1 turns the flag on; a
            // missing key or any other value leaves it off.
            _is_axis = 0;
            bool _is_sect = false;
            if (_dpt_draw.lobjGet(_ks, ref _is_axis) && _is_axis == 1) _is_sect = true;

            _ks = new object[] { "SETTING", "LDR", "PANEL", "MAKE" };
            _is_axis = 0;
            bool _is_panel = false;
            if (_dpt_draw.lobjGet(_ks, ref _is_axis) && _is_axis == 1) _is_panel = true;

            _ks = new object[] { "SETTING", "LDR", "SPLICE", "MAKE" };
            _is_axis = 0;
            bool _is_splice = false;
            if (_dpt_draw.lobjGet(_ks, ref _is_axis) && _is_axis == 1) _is_splice = true;

            // profil front
            chk_ldr_sect.Checked = (_is_sect ? true : false);
            chk_ldr_panel.Checked = (_is_panel ? true : false);
            chk_ldr_splice.Checked = (_is_splice ? true : false);

            tb_tag.Text = _tag;

            // A RANGE other than "INFILL" or "ELEV" leaves both radios unchecked.
            radio_infill.Checked = (_range == "INFILL" ? true : false);
            radio_elev.Checked = (_range == "ELEV" ? true : false);

            if (_is_ldr)
            {
                // In profil mode sect and splice are unavailable, but panel is not. Each edit
                // button also needs its MAKE flag. Example: profil on and PANEL MAKE 1 enable the
                // panel check box and its edit button, while both sect controls stay disabled.
                chk_ldr_sect.Enabled = (_is_profil ? false : true);
                btn_ldr_sect_edit.Enabled = (_is_profil || !_is_sect ? false : true);
                chk_ldr_panel.Enabled = true;
                btn_ldr_panel_edit.Enabled = (_is_panel ? true : false);
                chk_ldr_splice.Enabled = (_is_profil ? false : true);
                btn_ldr_splice_edit.Enabled = (_is_profil || !_is_splice ? false : true);

                // Parallel arrays: index i picks the GEN key, picture and label of the same LDR
                // type.
                string[]                _ar_blkname = new string[] { "PANEL", "SECT", "SPLICE" };
                PictureBox[]            _ar_pb = new PictureBox[] { pb_panel, pb_sect, pb_splice };
                System.Windows.Forms.Label[]       _ar_lbl = new System.Windows.Forms.Label[] { lbl_panel_heff, lbl_sect_heff, lbl_splice_heff };

                for (int i = 0; i < _ar_blkname.Length; i++)
                {

                    _ks = new object[] { "SETTING", "LDR", _ar_blkname[i], "GEN" };
                    DataKey _lkey = new DataKey();
                    _lkey.set(_ks);

                    // Without a GEN item, that type's picture and label keep their previous state
                    // until the MAKE filtering below.
                    DataItem _ldi = _dpt_draw.get(_lkey);


                    if (_ldi == null)
                    {
                    }
                    else
                    {


                        // Starts from the drawing's current style. _ldi.get may replace it with
                        // the style stored in the item, which then supplies DIMTXT below.
                        string _str = (string)Cpl_Net.Main.acadGetVar("dimstyle");
                        _ldi.get("DIMSTYLE", ref _str);


                        bool _is_anno = false;
                        _ldi.get("ANNOSCALE", ref _is_anno);


                        // This is the inverse of CANNOSCALEVALUE, so 0.01 gives 100.
                        double _scale_anno = (1.00 / (double)Cpl_Net.Main.acadGetVar("cannoscalevalue"));


                        // For a non-annotative item the scale starts at 1.0, and _ldi.get may
                        // replace it with the item's own DIMSCALE.
                        double _scale_nonanno = 1.00;
                        if (_is_anno) _scale_nonanno = (double)Cpl_Net.Main.acadGetVar("dimscale");
                        else _ldi.get("DIMSCALE", ref _scale_nonanno);

                        // The text height comes from DIMTXT of the chosen style and may be
                        // overridden by the item's own DIMTXT.
                        double _ra_text_height = (double)Cpl_Net.Main.acadDimstyleGet(_str, "DIMTXT", true);
                        _ldi.get("DIMTXT", ref _ra_text_height);

                        // Example: annotative with CANNOSCALEVALUE 0.01 and DIMTXT 2.5 gives
                        // 250.0. Non-annotative with DIMSCALE 20 and DIMTXT 3 gives 60.0.
                        double dim_follheff = (_is_anno) ? _scale_anno * _ra_text_height : _scale_nonanno * _ra_text_height;                    
                        

                        // PIC anno
                        _ar_pb[i].Visible = _is_anno;

                        _ar_lbl[i].Text = dim_follheff.ToString("0.0");
                    }
                }

                // After the loop, a picture stays shown and a label keeps its text only for types
                // whose MAKE flag is on. The others are hidden and blanked.
                pb_panel.Visible = (_is_panel && pb_panel.Visible ? true : false);
                pb_sect.Visible = (_is_sect && pb_sect.Visible ? true : false);
                pb_splice.Visible = (_is_splice && pb_splice.Visible ? true : false);

                lbl_panel_heff.Text     =  (_is_panel   ?   lbl_panel_heff.Text : "");
                lbl_sect_heff.Text      =   (_is_sect   ?    lbl_sect_heff.Text : "");
                lbl_splice_heff.Text    =    (_is_splice ? lbl_splice_heff.Text : "");  

                // The tag box needs panel MAKE on. The range radios need that plus a non-empty
                // stored tag. Example: panel on with TAG "" enables tb_tag but leaves both radios
                // disabled.
                tb_tag.Enabled = (_is_panel ? true : false);
                radio_infill.Enabled = (_is_panel && _tag.Length > 0 ? true : false);
                radio_elev.Enabled = (_is_panel && _tag.Length > 0 ? true : false);
            }
            else
            {
                // IS_LDR is not 1 here, so every LDR control is disabled, the pictures hidden and
                // the height labels cleared, whatever else is stored.
                chk_ldr_sect.Enabled        = false;
                btn_ldr_sect_edit.Enabled   = false;
                chk_ldr_panel.Enabled       = false;
                btn_ldr_panel_edit.Enabled  = false;
                chk_ldr_splice.Enabled      = false;
                btn_ldr_splice_edit.Enabled = false;

                pb_panel.Visible            = false;
                pb_sect.Visible             = false;
                pb_splice.Visible           = false;

                lbl_panel_heff.Text          = "";
                lbl_sect_heff.Text           = "";
                lbl_splice_heff.Text         = "";

                tb_tag.Enabled              = false;
                radio_infill.Enabled        = false;
                radio_elev.Enabled          = false;
            }


            // seten mit iamges aufbauen
            cpl_dcl_image_front1(_dpt_draw, null);


            // Closed only after cpl_dcl_image_front1 has used it. The flag is cleared last, so
            // later user changes reach ldr_action again.
            DtaFilePointer.close(ref _dpt_draw);

            m_defaults_is_running = false;
        }



    }
}
