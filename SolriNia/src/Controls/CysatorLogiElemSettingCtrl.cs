/*
 * Keeps the *LOGI_ELEM* settings and the controls in step. InitializeComponent builds the controls
 * and routes each change event to action(name). action writes the one setting that belongs to that
 * control, then calls cysator_logi_elem_setting_defaults to reload every control from the stored
 * settings and redraw the preview. That reload sets Checked and SelectedIndex values, which fire
 * the same events again, so m_defaults_is_running blocks action while it runs. The constructor
 * reads no settings, so the controls show stored values only after
 * cysator_logi_elem_setting_defaults has run.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Cpl_Net;

namespace SolriNia.Controls
{
    /// <summary>
    /// The settings of the LOGI elements a dialog creates (*LOGI_ELEM*): view or solid (3D),
    /// symbol, and the dimensioning (DIM) and labelling (LABEL) with their dimension style,
    /// effective text height and layer. Every change is written at once; the preview image shows
    /// the element with these settings unless the host sets do_image false.
    /// The child controls are named with the prefix "CysatorLogiElemSettingCtrl_", the names the
    /// host's resource map uses.
    /// </summary>
    public class CysatorLogiElemSettingCtrl : UserControl
    {
        /// <summary>
        /// Draw the preview image (the import dialog has none to show and sets false).
        /// </summary>
        public bool do_image = true;

        /// <summary>
        /// True only while cysator_logi_elem_setting_defaults writes into the controls; action
        /// returns at once while it is set, so those writes are neither stored again nor trigger
        /// another reload.
        /// </summary>
        private bool m_defaults_is_running;

        /// <summary>
        /// action tells the controls apart by these prefixed names.
        /// </summary>
        private const string P = "CysatorLogiElemSettingCtrl_";

        private GroupBox gb3, gb4, gb5, gb6;
        private RadioButton radio_2D, radio_3D;
        private CheckBox chk_is_symbol, chk_is_dim, chk_is_elem_label, chk_is_panel_label, chk_is_bar_label;
        private Label lbl1, lbl2, lbl3, lbl4, lbl5, lbl6;
        private ComboBox cb_dim_dimstyle, cb_label_dimstyle;
        private cplTextBox tb_dim_txtheff, tb_label_txtheff;
        private TextBox tb_dim_layer, tb_label_layer;
        private CplDisplayImage img_dp;

        public CysatorLogiElemSettingCtrl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// For example, Make&lt;Label&gt;("lbl1", ...) gives a Label named
        /// "CysatorLogiElemSettingCtrl_lbl1" at the given location and size.
        /// </summary>
        private static T Make<T>(string name, string text, int x, int y, int w, int h) where T : Control, new()
        {
            T c = new T();
            c.Name = P + name;
            c.Text = text;
            c.Location = new Point(x, y);
            c.Size = new Size(w, h);
            return c;
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            gb3 = Make<GroupBox>("gb3", "Erzeugen", 0, 0, 190, 70);
            radio_2D = Make<RadioButton>("radio_2D", "Ansicht", 10, 18, 170, 20);
            radio_3D = Make<RadioButton>("radio_3D", "Volumenkörper", 10, 42, 170, 20);
            gb3.Controls.Add(radio_2D);
            gb3.Controls.Add(radio_3D);

            gb4 = Make<GroupBox>("gb4", "Darstellen", 200, 0, 194, 70);
            chk_is_symbol = Make<CheckBox>("chk_is_symbol", "Symbol", 10, 18, 170, 20);
            gb4.Controls.Add(chk_is_symbol);

            gb5 = Make<GroupBox>("gb5", "Bemaßung", 0, 76, 394, 110);
            chk_is_dim = Make<CheckBox>("chk_is_dim", "Element", 10, 18, 170, 20);
            lbl1 = Make<Label>("lbl1", "Bemaßungsstil", 10, istY(0), 120, 20);
            cb_dim_dimstyle = Make<ComboBox>("cb_dim_dimstyle", "", 140, istY(0), 240, 21);
            lbl2 = Make<Label>("lbl2", "Texthöhe eff.", 10, istY(1), 120, 20);
            tb_dim_txtheff = Make<cplTextBox>("tb_dim_txtheff", "", 140, istY(1), 100, 20);
            lbl3 = Make<Label>("lbl3", "Layer", 10, istY(2), 120, 20);
            tb_dim_layer = Make<TextBox>("tb_dim_layer", "", 140, istY(2), 240, 20);
            gb5.Controls.AddRange(new Control[] { chk_is_dim, lbl1, cb_dim_dimstyle, lbl2, tb_dim_txtheff, lbl3, tb_dim_layer });

            gb6 = Make<GroupBox>("gb6", "Beschriftung", 0, 192, 394, 134);
            chk_is_elem_label = Make<CheckBox>("chk_is_elem_label", "Element", 10, 18, 120, 20);
            chk_is_panel_label = Make<CheckBox>("chk_is_panel_label", "Einsätze", 135, 18, 120, 20);
            chk_is_bar_label = Make<CheckBox>("chk_is_bar_label", "Stäbe", 260, 18, 120, 20);
            lbl4 = Make<Label>("lbl4", "Bemaßungsstil", 10, istY(0) + 24, 120, 20);
            cb_label_dimstyle = Make<ComboBox>("cb_label_dimstyle", "", 140, istY(0) + 24, 240, 21);
            lbl5 = Make<Label>("lbl5", "Texthöhe eff.", 10, istY(1) + 24, 120, 20);
            tb_label_txtheff = Make<cplTextBox>("tb_label_txtheff", "", 140, istY(1) + 24, 100, 20);
            lbl6 = Make<Label>("lbl6", "Layer", 10, istY(2) + 24, 120, 20);
            tb_label_layer = Make<TextBox>("tb_label_layer", "", 140, istY(2) + 24, 240, 20);
            gb6.Controls.AddRange(new Control[] { chk_is_elem_label, chk_is_panel_label, chk_is_bar_label, lbl4, cb_label_dimstyle, lbl5, tb_label_txtheff, lbl6, tb_label_layer });

            img_dp = Make<CplDisplayImage>("img_dp", "", 0, 332, 394, 63);

            cb_dim_dimstyle.DropDownStyle = ComboBoxStyle.DropDownList;
            cb_label_dimstyle.DropDownStyle = ComboBoxStyle.DropDownList;

            radio_2D.Click += (s, e) => action(radio_2D.Name);
            radio_3D.Click += (s, e) => action(radio_3D.Name);
            foreach (CheckBox c in new CheckBox[] { chk_is_symbol, chk_is_dim, chk_is_elem_label, chk_is_panel_label, chk_is_bar_label })
            {
                CheckBox chk = c;
                chk.CheckedChanged += (s, e) => action(chk.Name);
            }
            cb_dim_dimstyle.SelectedIndexChanged += (s, e) => action(cb_dim_dimstyle.Name);
            cb_label_dimstyle.SelectedIndexChanged += (s, e) => action(cb_label_dimstyle.Name);
            foreach (TextBox t in new TextBox[] { tb_dim_txtheff, tb_label_txtheff, tb_dim_layer, tb_label_layer })
            {
                TextBox tb = t;
                tb.Leave += (s, e) => action(tb.Name);
            }

            Controls.AddRange(new Control[] { gb3, gb4, gb5, gb6, img_dp });
            Name = "CysatorLogiElemSettingCtrl";
            Size = new Size(394, 395);
            ResumeLayout(false);
        }

        /// <summary>
        /// Row y of the value lines in a group box.
        /// </summary>
        private static int istY(int row)
        {
            // Rows 0, 1 and 2 give 42, 64 and 86. The label group adds 24, so its last row sits at
            // 110, inside gb6's height of 134.
            return 42 + 22 * row;
        }

        /// <summary>
        /// key("DIM", "LAYER") gives { "*LOGI_ELEM*", "DIM", "LAYER" }; the section name always
        /// comes first.
        /// </summary>
        private static object[] key(params object[] k)
        {
            object[] r = new object[k.Length + 1];
            r[0] = "*LOGI_ELEM*";
            k.CopyTo(r, 1);
            return r;
        }

        private void action(string name)
        {
            if (m_defaults_is_running) return;

            double d = 0.0;
            // Both radio buttons write the same key, and its value is read from radio_3D alone: 1
            // for a solid, 0 for a view.
            if (name == radio_2D.Name || name == radio_3D.Name)
                Main.cfgSet(key("3D"), radio_3D.Checked ? 1 : 0);
            else if (name == chk_is_symbol.Name)
                Main.cfgSet(key("IS_SYMBOL"), chk_is_symbol.Checked ? 1 : 0);
            else if (name == chk_is_dim.Name)
                Main.cfgSet(key("DIM", "IS_ELEM"), chk_is_dim.Checked ? 1 : 0);
            else if (name == chk_is_elem_label.Name)
                Main.cfgSet(key("LABEL", "IS_ELEM"), chk_is_elem_label.Checked ? 1 : 0);
            else if (name == chk_is_panel_label.Name)
                Main.cfgSet(key("LABEL", "IS_PANEL"), chk_is_panel_label.Checked ? 1 : 0);
            else if (name == chk_is_bar_label.Name)
                Main.cfgSet(key("LABEL", "IS_BAR"), chk_is_bar_label.Checked ? 1 : 0);
            else if (name == cb_dim_dimstyle.Name)
                Main.cfgSet(key("DIM", "DIMSTYLE"), cb_dim_dimstyle.SelectedItem as string);
            else if (name == cb_label_dimstyle.Name)
                Main.cfgSet(key("LABEL", "DIMSTYLE"), cb_label_dimstyle.SelectedItem as string);
            else if (name == tb_dim_txtheff.Name)
            {
                // The value is stored only where the text reads as a number. Otherwise the old
                // value stays, and the reload below puts it back into the box, so the typed text
                // is replaced.
                if (tb_dim_txtheff.getVal(ref d)) Main.cfgSet(key("DIM", "TXTHEFF"), d);
            }
            else if (name == tb_label_txtheff.Name)
            {
                if (tb_label_txtheff.getVal(ref d)) Main.cfgSet(key("LABEL", "TXTHEFF"), d);
            }
            else if (name == tb_dim_layer.Name)
                Main.cfgSet(key("DIM", "LAYER"), tb_dim_layer.Text.Length > 0 ? tb_dim_layer.Text : null);
            else if (name == tb_label_layer.Name)
                Main.cfgSet(key("LABEL", "LAYER"), tb_label_layer.Text.Length > 0 ? tb_label_layer.Text : null);

            // The reload runs after every change, whatever control it came from. It re-enables or
            // disables the value rows to match the check boxes and redraws the preview.
            cysator_logi_elem_setting_defaults();
        }

        /// <summary>Shows the stored settings; the dimensioning and label values are enabled only where they are drawn.</summary>
        public void cysator_logi_elem_setting_defaults()
        {
            m_defaults_is_running = true;

            int is3d = 0, isSymbol = 0, isDim = 0, isElemLabel = 0, isPanelLabel = 0, isBarLabel = 0;
            Main.cfgGet(key("3D"), ref is3d);
            Main.cfgGet(key("IS_SYMBOL"), ref isSymbol);
            Main.cfgGet(key("DIM", "IS_ELEM"), ref isDim);
            Main.cfgGet(key("LABEL", "IS_ELEM"), ref isElemLabel);
            Main.cfgGet(key("LABEL", "IS_PANEL"), ref isPanelLabel);
            Main.cfgGet(key("LABEL", "IS_BAR"), ref isBarLabel);

            radio_2D.Checked = is3d == 0;
            radio_3D.Checked = is3d != 0;
            chk_is_symbol.Checked = isSymbol != 0;
            chk_is_dim.Checked = isDim != 0;
            chk_is_elem_label.Checked = isElemLabel != 0;
            chk_is_panel_label.Checked = isPanelLabel != 0;
            chk_is_bar_label.Checked = isBarLabel != 0;

            // The same style list fills both combo boxes.
            string[] styles = Main.acad_dimstyles();
            values("DIM", cb_dim_dimstyle, tb_dim_txtheff, tb_dim_layer, styles, isDim != 0);
            values("LABEL", cb_label_dimstyle, tb_label_txtheff, tb_label_layer, styles,
                   isElemLabel != 0 || isPanelLabel != 0 || isBarLabel != 0);

            img_dp.Visible = do_image;
            if (do_image)
            {
                DataItem parm = null;
                // The preview generator gets the whole *LOGI_ELEM* section, not just the changed
                // value.
                Main.cfgGet("*LOGI_ELEM*", ref parm);
                img_dp.gdx().clear();
                img_dp.gdx().AddDisplayList(Main.gdx_image_logi(null, parm));
                img_dp.zoomExtents();
            }

            m_defaults_is_running = false;
        }

        private void values(string group, ComboBox cb, cplTextBox txtheff, TextBox layer, string[] styles, bool enabled)
        {
            string style = "", lay = "";
            double heff = 0.0;
            Main.cfgGet(key(group, "DIMSTYLE"), ref style);
            Main.cfgGet(key(group, "TXTHEFF"), ref heff);
            Main.cfgGet(key(group, "LAYER"), ref lay);

            cb.Items.Clear();
            cb.Items.AddRange(styles);
            // A stored style that is not in the list gives index -1, which leaves the combo box
            // with no selection.
            cb.SelectedIndex = Array.IndexOf(styles, style);
            // Flags are set again on each reload: a float with 2 decimals and no base unit, so the
            // value is shown without any unit conversion.
            txtheff.setEditFlags(new cplEditProp { type = cplTextBox.type.kFloat, prec = 2 });
            txtheff.setVal(heff);
            layer.Text = lay;

            // The style, height and layer of a group can be edited only while that group is drawn:
            // for DIM its one check box, for LABEL any of its three.
            cb.Enabled = txtheff.Enabled = layer.Enabled = enabled;
        }
    }
}
