/*
 * Prepares the stored settings of a grid object and its two leader kinds before the grid dialog
 * works with them. cysator_grid_init opens the picked GRID object's data read-write and fills
 * missing GRID, POS, OUTL and LIST entries with defaults. It also builds the general data item.
 * For each leader kind it copies the object's stored leader settings into the configuration under
 * the subtype's SOURCE name, runs the matching init routine, and writes the resulting
 * configuration back into the object. cysator_grid_ldr_outl_init is that routine for the outline
 * leader, and both dialog buttons reset the grid mode to MAIN.
 */
using System;
using SolriNia.Basics;

namespace SolriNia.Dialoge {
public partial class CysatorGridDlg : CplForm {
/// <summary>
/// Holds the form's components; Dispose releases them only when disposing is true and the container
/// is not null.
/// </summary>
private System.ComponentModel.IContainer components;
        public static Cpl_Net.DataItem cysator_grid_ldr_outl_init() {
                    bool isInit = false;
                    // isInit holds the LDR_HIDE flag; when it ends false, a DIMTFILL or SFILL
                    // value of 1 is turned to 0 further down.
                    Cpl_Net.Main.cfgGet("LDR_HIDE", ref isInit);
                    // all LDR subtypes
                    Cpl_Net.DataItem di = Cpl_Net.Main.ldrSubtypes();
                    // A null subtype list is replaced by an empty item so the SOURCE lookup below
                    // can still run.
                    if (di == null)
                        di = new Cpl_Net.DataItem();
                    string subtype = "";
                    // subtype names the configuration entry that is read, saved and returned;
                    // cysator_grid_init reads the same key, so the object's stored outline
                    // settings land in the entry read here.
                    di.get(new object[] {"GRID_OUTL", "SOURCE"}, ref subtype);
                    // settings
                    Cpl_Net.DataItem settings = Cpl_Net.Main.cfgGet(subtype);
                    if (settings == null)
                        settings = Cpl_Net.Main.cfgGet(new object[] {"*CYSATOR_OBJ_PROP*", "*DIM_GRID_OUTL*"});
                    int  isanno = 0;
                    if (settings == null) {
                        settings = new Cpl_Net.DataItem();
                        // ANNOSCALE is only copied in when settings start empty; the annotative
                        // check near the end reads it from settings, not from isanno.
                        if (Cpl_Net.Main.cfgGet("ANNOSCALE", ref isanno))
                            settings.set("ANNOSCALE", isanno);
                    }
                    string dimstyle = "";
                    settings.get("DIMSTYLE", ref dimstyle);
                    // A stored dimstyle that is not in the drawing's dimstyle list is dropped, and
                    // the current dimstyle system variable is used instead.
                    if (!CplArray.Contains(Cpl_Net.Main.acad_dimstyles(false), dimstyle))
                        dimstyle = "";
                    if (dimstyle.Length == 0)
                        dimstyle = (string)Cpl_Net.Main.acadGetVar("dimstyle");
                    int  baseline = 0;
                    settings.get("BASELINE", ref baseline);
                    // These initial values are the defaults kept when a key is missing from
                    // settings.
                    int  frame = 130;
                    settings.get("FRAME", ref frame);
                    int  sfillclr = 0;
                    // A missing SFILLCLR is stored as 254 at once, so the write-back below finds
                    // it present.
                    if (!settings.get("SFILLCLR", ref sfillclr)) settings.set("SFILLCLR", sfillclr = 254);
                    int  dimclrs = 256;
                    settings.get("DIMCLRS", ref dimclrs);
                    int  dimtfill = 1;
                    settings.get("DIMTFILL", ref dimtfill);
                    string align = "CC";
                    settings.get("ALIGN", ref align);
                    // Both text style names are checked against the one style list fetched here; a
                    // name not in it is cleared and later stored as null.
                    string[] styles = Cpl_Net.Main.acad_styles(false);
                    string dimtxsty = "";
                    settings.get("DIMTXSTY", ref dimtxsty);
                    if (!CplArray.Contains(styles, dimtxsty))
                        dimtxsty = "";
                    string dimtxsym = "";
                    settings.get("DIMTXSYM", ref dimtxsym);
                    if (!CplArray.Contains(styles, dimtxsym))
                        dimtxsym = "";
                    string layer = "";
                    settings.get("LAYER", ref layer);
                    // DIMTFILL is read a second time to learn whether the key exists at all.
                    bool isDimtfill = settings.get("DIMTFILL", ref dimtfill);
                    if (!isDimtfill) {
                        isDimtfill = true;
                        // A missing DIMTFILL takes the drawing's dimtfill, raised to at least 1: a
                        // drawing value of 0 gives 1, and 2 stays 2.
                        dimtfill = Math.Max((int)Cpl_Net.Main.acadGetVar("dimtfill"), 1);
                    }
                    int  sfill = 0;
                    bool isSfill = settings.get("SFILL", ref sfill);
                    // A missing SFILL defaults to 1.
                    if (!isSfill) {
                        isSfill = true;
                        sfill = 1;
                    }
                    double dimscale = 1;
                    // dimscale comes from settings, else from the dimscale system variable; it is
                    // stored only when annotative scaling is off.
                    if (!settings.get("DIMSCALE", ref dimscale)) dimscale = (double)Cpl_Net.Main.acadGetVar("dimscale");
                    // The named layer is created before the settings are saved.
                    if (layer.Length > 0)
                        Cpl_Net.Main.matLayerMake(layer);
                    // With LDR_HIDE false, a fill of 1 becomes 0: a missing DIMTFILL whose drawing
                    // value is 0 becomes 1 above and then 0 here, while a value of 2 is kept.
                    if (!isInit && (!isDimtfill || 1 == dimtfill)) {
                        isDimtfill = true;
                        dimtfill = 0;
                    }
                    if (!isInit && (!isSfill || 1 == sfill)) {
                        isSfill = true;
                        sfill = 0;
                    }
                    // change
                    settings.set("TYPE", "LDR");
                    settings.set("SUBTYPE", "GRID_OUTL");
                    // Empty names are written as null rather than as empty strings.
                    settings.set("DIMSTYLE", dimstyle.Length == 0 ? null : dimstyle);
                    settings.set("FRAME", frame);
                    settings.set("BASELINE", baseline);
                    settings.set("SFILL", isSfill ? (object)sfill : null);
                    // SFILLCLR is written back with its stored value or the default 254 set
                    // above.
                    if (!settings.get("SFILLCLR", ref sfillclr))
                        settings.set("SFILLCLR", null);
                    else
                        settings.set("SFILLCLR", sfillclr);
                    settings.set("DIMCLRS", dimclrs);
                    settings.set("DIMTFILL", isDimtfill ? (object)dimtfill : null);
                    settings.set("ALIGN", align);
                    settings.set("DIMTXSTY", dimtxsty.Length == 0 ? null : dimtxsty);
                    settings.set("DIMTXSYM", dimtxsym.Length == 0 ? null : dimtxsym);
                    // With ANNOSCALE 1, SCALES comes from settings, else from LDR_SCALES in the
                    // configuration, else is one entry equal to the reciprocal of cannoscalevalue
                    // (0.02 gives {50}), and DIMSCALE is cleared. Otherwise SCALES is cleared and
                    // dimscale is stored.
                    if (settings.get("ANNOSCALE", ref isanno) && isanno == 1) {
                        double[] scales = new double[0];
                        if (!settings.get("SCALES", ref scales))
                            if (!Cpl_Net.Main.cfgGet("LDR_SCALES", ref scales))
                                scales = new double[] {1 / (double)Cpl_Net.Main.acadGetVar("cannoscalevalue")};
                        settings.set("SCALES", scales);
                        settings.set("DIMSCALE", null);
                    } else {
                        settings.set("SCALES", null);
                        settings.set("DIMSCALE", dimscale);
                    }
                    // Settings are saved before cpl_dim_init_new runs on the same name, and the
                    // return value is read back from the configuration after that call rather than
                    // taken from settings.
                    Cpl_Net.Main.cfgSet(subtype, settings);
                    CysatorGridDlg.cpl_dim_init_new(subtype);
                    return Cpl_Net.Main.cfgGet(subtype);
        }
        /// <summary>
        /// Opens the picked GRID object, fills missing entries with defaults, rebuilds GRID/GEN,
        /// runs both leader inits through the configuration, and returns the general data item.
        /// When no object is picked, reads and writes go to the new, unopened pointer created
        /// first.
        /// </summary>
        public static Cpl_Net.DataItem cysator_grid_init() {
                    Cpl_Net.Ename en = new Cpl_Net.Ename();
                    Cpl_Net.DtaFilePointer file = new Cpl_Net.DtaFilePointer();
                    if (Cpl_Net.Main.editObj(ref en, "GRID"))
                        file = Cpl_Net.DtaFilePointer.open(Cpl_Net.DtaType.OBJ, Cpl_Net.DtaFilePointer.kReadWrite, en, null);
                    double x = 0;
                    // X and Y get a default from acad_unit4_scale(500, 1) only when that call
                    // returns true; otherwise they stay unset.
                    if (!file.lobjGet(new object[] {"GRID", "X"}, ref x))
                        if (Cpl_Net.Main.acad_unit4_scale(500, 1, ref x))
                            file.lobjSet(new object[] {"GRID", "X"}, x);
                    double y = 0;
                    if (!file.lobjGet(new object[] {"GRID", "Y"}, ref y))
                        if (Cpl_Net.Main.acad_unit4_scale(500, 1, ref y))
                            file.lobjSet(new object[] {"GRID", "Y"}, y);
                    double dx = 0;
                    // Offsets, width and moves default to 0.0.
                    if (!file.lobjGet(new object[] {"GRID", "DX"}, ref dx))
                        file.lobjSet(new object[] {"GRID", "DX"}, 0.0);
                    double dy = 0;
                    if (!file.lobjGet(new object[] {"GRID", "DY"}, ref dy))
                        file.lobjSet(new object[] {"GRID", "DY"}, 0.0);
                    double w = 0;
                    if (!file.lobjGet(new object[] {"GRID", "W"}, ref w))
                        file.lobjSet(new object[] {"GRID", "W"}, 0.0);
                    double offset = 0;
                    if (!file.lobjGet(new object[] {"GRID", "OFFSET"}, ref offset))
                        file.lobjSet(new object[] {"GRID", "OFFSET"}, 0.0);
                    double movx = 0;
                    if (!file.lobjGet(new object[] {"GRID", "MOVX"}, ref movx))
                        file.lobjSet(new object[] {"GRID", "MOVX"}, 0.0);
                    double movy = 0;
                    if (!file.lobjGet(new object[] {"GRID", "MOVY"}, ref movy))
                        file.lobjSet(new object[] {"GRID", "MOVY"}, 0.0);
                    string mat = "";
                    // MAT defaults to SYSTEM and is then copied into gen below.
                    if (!file.lobjGet(new object[] {"GRID", "MAT"}, ref mat))
                        file.lobjSet(new object[] {"GRID", "MAT"}, "SYSTEM");
                    bool is_txt = false;
                    if (!file.lobjGet(new object[] {"GRID", "IS_TXT"}, ref is_txt))
                        file.lobjSet(new object[] {"GRID", "IS_TXT"}, 1);
                    
                    // base item generals
                    Cpl_Net.DataItem gen = new Cpl_Net.DataItem();
                    Cpl_Net.DataKey key = new Cpl_Net.DataKey();
                    key.set(new object[] {"GRID", "GEN"});
                    // gen starts from the stored GRID/GEN item, or a new item when there is none.
                    if (file != null) gen = file.get(key);
                    if (gen == null) gen = new Cpl_Net.DataItem();
                    gen.set("TYPE", "GRID");
                    // system
                    if (file.lobjGet(new object[] {"GRID", "MAT"}, ref mat))
                        gen.set("MAT", mat);
                    string order = "";
                    if (file.lobjGet(new object[] {"", "ORDER"}, ref order))
                        gen.set("ORDER", order);
                    string prod = "";
                    if (file.lobjGet(new object[] {"", "PROD"}, ref prod))
                        gen.set("PROD", prod);
                    string sys = "";
                    if (file.lobjGet(new object[] {"", "SYS"}, ref sys))
                        gen.set("SYS", sys);
                    // geometry
                    if (file.lobjGet(new object[] {"GRID", "X"}, ref x))
                        gen.set("X", x);
                    if (file.lobjGet(new object[] {"GRID", "Y"}, ref y))
                        gen.set("Y", y);
                    // symbol
                    string label = "";
                    if (file.lobjGet(new object[] {"", "LABEL"}, ref label))
                        gen.set("LABEL", label);
                    string name = "";
                    if (file.lobjGet(new object[] {"", "NAME"}, ref name))
                        gen.set("NAME", name);
                    int txtgen = 64;
                    // TXTGEN keeps its stored value or becomes 64.
                    gen.get("TXTGEN", ref txtgen);
                    gen.set("TXTGEN", txtgen);
                    // objGen receives gen by reference, so the item defaulted for HATCH and stored
                    // at GRID/GEN is whatever it leaves there.
                    Cpl_Net.Main.objGen(ref gen);
                    int hatch = 0;
                    if (!gen.get("HATCH", ref hatch))
                        gen.set("HATCH", 0);
                    file.lobjSet(new object[] {"GRID", "GEN"}, gen);
                    
                    // LDR1: number and hor. line
                        // subtype list
                        Cpl_Net.DataItem ldrdi = Cpl_Net.Main.ldrSubtypes();
                        if (ldrdi == null) ldrdi = new Cpl_Net.DataItem();
                        string src = "";
                        ldrdi.get(new object[] {"GRID", "SOURCE"}, ref src);
                        // settings
                        ldrdi = null;
                        key = new Cpl_Net.DataKey();
                        key.set(new object[] {"GRID", "LDR"});
                        if (file != null) ldrdi = file.get(key);
                        if (ldrdi != null) Cpl_Net.Main.cfgSet(src, ldrdi);
                        CysatorGridDlg.cysator_grid_ldr_init();
                        file.lobjSet(new object[] {"GRID", "LDR"}, Cpl_Net.Main.cfgGet(src));
                    // POS
                    string prefix = "";
                    // POS defaults: empty prefix, start "1", increment 1, orientation 0.
                    if (!file.lobjGet(new object[] {"POS", "PREFIX"}, ref prefix))
                        file.lobjSet(new object[] {"POS", "PREFIX"}, "");
                    string start = "";
                    if (!file.lobjGet(new object[] {"POS", "START"}, ref start))
                        file.lobjSet(new object[] {"POS", "START"}, "1");
                    int incr = 1;
                    if (!file.lobjGet(new object[] {"POS", "INCR"}, ref incr))
                        file.lobjSet(new object[] {"POS", "INCR"}, 1);
                    int orient = 0;
                    if (!file.lobjGet(new object[] {"POS", "ORIENT"}, ref orient))
                        file.lobjSet(new object[] {"POS", "ORIENT"}, 0);
                    
                    // OUTL
                    string ins = "";
                    if (!file.lobjGet(new object[] {"OUTL", "INS"}, ref ins))
                        file.lobjSet(new object[] {"OUTL", "INS"}, "HOR");
                    int full = 1;
                    if (!file.lobjGet(new object[] {"OUTL", "FULL"}, ref full))
                        file.lobjSet(new object[] {"OUTL", "FULL"}, 1);
                    if (!file.lobjGet(new object[] {"OUTL", "IS_TXT"}, ref is_txt))
                        file.lobjSet(new object[] {"OUTL", "IS_TXT"}, 1);
                    int is_dim = 1;
                    if (!file.lobjGet(new object[] {"OUTL", "IS_DIM"}, ref is_dim))
                        file.lobjSet(new object[] {"OUTL", "IS_DIM"}, 1);
                    // txtgen holds gen's TXTGEN value here, but a missing OUTL TXTGEN is defaulted
                    // to 108.
                    if (!file.lobjGet(new object[] {"OUTL", "TXTGEN"}, ref txtgen))
                        file.lobjSet(new object[] {"OUTL", "TXTGEN"}, 108);
                    int[] txtline = new int[] {0, 64};
                    if (!file.lobjGet(new object[] {"OUTL", "TXTLINE"}, ref txtline))
                        file.lobjSet(new object[] {"OUTL", "TXTLINE"}, txtline);
                    int[] txtsequ = new int[] {};
                    // TXTSEQU is copied from gen only when the object lacks it and gen has it;
                    // otherwise it stays absent.
                    if (!file.lobjGet(new object[] {"OUTL", "TXTSEQU"}, ref txtsequ))
                        if (gen.get("TXTSEQU", ref txtsequ)) 
                            file.lobjSet(new object[] {"OUTL", "TXTSEQU"}, txtsequ);
                    // LDR2: outline
                        // subtype list
                        ldrdi = Cpl_Net.Main.ldrSubtypes();
                        if (ldrdi == null) ldrdi = new Cpl_Net.DataItem();
                        src = "";
                        ldrdi.get(new object[] {"GRID_OUTL", "SOURCE"}, ref src);
                        // settings
                        ldrdi = null;
                        key = new Cpl_Net.DataKey();
                        key.set(new object[] {"OUTL", "LDR"});
                        if (file != null) ldrdi = file.get(key);
                        object[] keys = new object[] {};
                        if (ldrdi != null) ldrdi.getKeyList(ref keys);
                        // The stored OUTL/LDR item is pushed only when it has a key other than "";
                        // an empty or ""-only item leaves the configuration unchanged.
                        keys = CplArray.Remove(keys, "");
                        if (keys.Length > 0) {
                            Cpl_Net.DataItem ldrdi_new = null;
                            key = new Cpl_Net.DataKey();
                            key.set(new object[] {"OUTL", "LDR"});
                            if (file != null) ldrdi_new = file.get(key);
                            Cpl_Net.Main.cfgSet(src, ldrdi_new);
                        }
                        CysatorGridDlg.cysator_grid_ldr_outl_init();
                        // The normalised configuration entry replaces the object's OUTL/LDR item.
                        file.lobjSet(new object[] {"OUTL", "LDR"}, Cpl_Net.Main.cfgGet(src));
                    
                    // LIST
                    if (!file.lobjGet(new object[] {"LIST", "FULL"}, ref full))
                        file.lobjSet(new object[] {"LIST", "FULL"}, 1);
                    int tab = 2;
                    if (!file.lobjGet(new object[] {"LIST", "TAB"}, ref tab))
                        file.lobjSet(new object[] {"LIST", "TAB"}, 2);
                    string ibRect = "";
                    // Missing list identifiers get their default characters.
                    if (!file.lobjGet(new object[] {"LIST", "ID_RECT"}, ref ibRect))
                        file.lobjSet(new object[] {"LIST", "ID_RECT"}, "№");
                    string ibSlant = "/";
                    if (!file.lobjGet(new object[] {"LIST", "ID_SLANT"}, ref ibSlant))
                        file.lobjSet(new object[] {"LIST", "ID_SLANT"}, "/");
                    string ibArc = ")";
                    if (!file.lobjGet(new object[] {"LIST", "ID_ARC"}, ref ibArc))
                        file.lobjSet(new object[] {"LIST", "ID_ARC"}, ")");
                    string ibNotch = "<";
                    if (!file.lobjGet(new object[] {"LIST", "ID_NOTCH"}, ref ibNotch))
                        file.lobjSet(new object[] {"LIST", "ID_NOTCH"}, "<");
                    // country
                    string country = "";
                    // COUNTRY is copied once from _COUNTRY when the grid entry lacks it; later
                    // calls keep the stored value.
                    if (!Cpl_Net.Main.cfgGet(new object[] {"*GRID*", "COUNTRY"}, ref country)) {
                        string country_0 = "";
                        Cpl_Net.Main.cfgGet("_COUNTRY", ref country_0);
                        Cpl_Net.Main.cfgSet(new object[] {"*GRID*", "COUNTRY"}, country_0);
                    }
                    // The file is closed after all writes, and gen is returned as it stood after
                    // objGen and HATCH defaulting.
                    Cpl_Net.DtaFilePointer.close(ref file);
                    return gen;
        }
        /// <summary>
        /// OK and Cancel both only set the grid MODE back to MAIN in the configuration.
        /// </summary>
        private void btn_OK_Click(object sender, EventArgs e) {
            Cpl_Net.Main.cfgSet(new object[] {"*GRID*", "MODE"}, "MAIN");
        }
        private void btn_Cancel_Click(object sender, EventArgs e) {
            Cpl_Net.Main.cfgSet(new object[] {"*GRID*", "MODE"}, "MAIN");
        }
        /// <summary>
        /// Releases components when disposing and it is not null, then hands over to the base form.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
