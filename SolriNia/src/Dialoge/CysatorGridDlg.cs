/*
 * Reads and writes the properties of a grid object through a DtaFilePointer and mirrors them into
 * the dialog's WinForms controls. The four action and defaults methods each open the object again
 * through Main.editObj and close it when they finish. Each action method writes one control change
 * into the object, or runs a sub-dialog, and then calls its matching defaults method. That method
 * rereads the object and refills the controls while m_defaults_is_running is set, so the control
 * events this raises are ignored. Admin actions can also set m_ret and close the form to pass a
 * code back to the caller. The two static helpers build leader and dimension items in the global
 * config store through Main.cfgGet and Main.cfgSet.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using cpl=Cpl_CSharp.Basics.cpl;
using CplArray=Cpl_CSharp.Basics.CplArray;

using Cpl_CSharp.Basics;
using Cpl_CSharp.Dialoge;
using SolriNia.Basics;
using SolriNia.Controls;
using Cpl_Net;
using Cysator_Net;

namespace SolriNia.Dialoge
{
    public partial class CysatorGridDlg : CplForm
    {
        /// <summary>
        /// Handler for the outline controls. It returns at once while cysator_grid_outl_parm_defaults
        /// is refilling the controls. Setting Checked there raises the change events that lead back
        /// here, and without this guard they would write the values being displayed straight back
        /// into the object.
        /// </summary>
        void cysator_grid_outl_parm_action(string key)
        {
            // Markierung fuer laufende Vorgang
            if(m_defaults_is_running) return;

            // If Main.editObj returns false, obj_obj stays the freshly constructed pointer and not
            // null, so the lobjGet and lobjSet calls below still run against it.
            Ename obj_en=new Ename();
            DtaFilePointer obj_obj=new DtaFilePointer();
            if(Main.editObj(ref obj_en,"GRID"))
                obj_obj=DtaFilePointer.open(DtaType.OBJ,DtaFilePointer.kReadWrite,obj_en);

            double obj_htxt=Main.dim_htxt();
            obj_obj.lobjGet(new object[]{"OUTL","HTXT"},ref obj_htxt);

            // Gitterrahmen
            if(key=="full")
            {
                // The flag is stored as 1 when checked and as null otherwise, not as a bool;
                // cysator_grid_outl_parm_defaults reads it back into a bool for chk_full2.
                obj_obj.lobjSet(new object[]{"OUTL","FULL"},chk_full2.Checked ? (object)1 : null);
            }

            // einzeiliger Gitterrahmen
            else if(key=="single")
                obj_obj.lobjSet(new object[]{"OUTL","INS"},"SINGLE");

            // horizontaler Gitterrahmen
            else if(key=="hor")
                obj_obj.lobjSet(new object[]{"OUTL","INS"},"HOR");

            // vertikalen Gitterrahmen
            else if(key=="ver")
                obj_obj.lobjSet(new object[]{"OUTL","INS"},"VER");

            // rechteckigen Gitterrahmen
            else if(key=="rect")
                obj_obj.lobjSet(new object[]{"OUTL","INS"},"RECT");

            // Gitterrahmen als schraffierte Flaeche
            else if(key=="is_hatch")
            {
                // Same 1-or-null encoding as FULL, read back into chk_is_hatch by the defaults
                // method.
                obj_obj.lobjSet(new object[]{"OUTL","HATCH"},chk_is_hatch.Checked ? (object)1 : null);
            }

            // Beschriftungsgruppe als Bemassung
            else if(key=="is_dim")
            {
                // After IS_DIM is stored, the defaults call refreshes the dimension labels and the
                // enabled state of btn_dim_mode, which depend on this flag.
                obj_obj.lobjSet(new object[]{"OUTL","IS_DIM"},chk_is_dim.Checked ? (object)1 : null);
                cysator_grid_outl_parm_defaults();
            }

            // Dialog aufrufen
            else if(key=="dim_mode")
                CplDlDimsetOutlADlg.cpl_dl_dimset_outl_a(true,"CYSATOR",m_helpTopic);

            // Beschriftungsgruppe als CPL-Text
            else if(key=="is_txt")
            {
                // IS_TXT controls the text-generator group; the refresh that follows enables or
                // clears btn_outl_ldr, btn_outl_txtgen and the leader labels to match.
                obj_obj.lobjSet(new object[]{"OUTL","IS_TXT"},chk_is_txt2.Checked ? (object)1 : null);
                cysator_grid_outl_parm_defaults();
            }


            // Textgenerator fuer die Gruppenelemente
            else if(key=="outl_txtgen")
            {
                // The item returned by cysator_grid_init is seeded with the object's current
                // TXTGEN, TXTSEQU and TXTLINE, each only if the object holds it, and is then
                // passed to the Label dialog.
                DataItem data=cysator_grid_init();
                int txtgen=0;
                if(obj_obj.lobjGet(new object[]{"OUTL","TXTGEN"},ref txtgen))
                    data.set("TXTGEN",txtgen);
                int[] txtsequ=new int[]{};
                if(obj_obj.lobjGet(new object[]{"OUTL","TXTSEQU"},ref txtsequ))
                    data.set("TXTSEQU",txtsequ);
                int[] txtline=new int[]{};
                if(obj_obj.lobjGet(new object[]{"OUTL","TXTLINE"},ref txtline))
                    data.set("TXTLINE",txtline);
                // Only a return of 1 copies results back; any other value leaves the object
                // unchanged.
                int ret=Cysator_Net.MfcDlg.Label(new Cysator_Net.CysatorDlgEnv(){typ="GRID"},data);
                if(ret==1)
                {
                    // The dialog hands its results back through the *CYSATOR_OBJ_TXT* config entry,
                    // not through data. Each value is copied only if the dialog set it.
                    if(Main.cfgGet(new object[]{"*CYSATOR_OBJ_TXT*","GEN","TXTGEN"},ref txtgen))
                        obj_obj.lobjSet(new object[]{"OUTL","TXTGEN"},txtgen);
                    if(Main.cfgGet(new object[]{"*CYSATOR_OBJ_TXT*","GEN","TXTSEQU"},ref txtsequ))
                        obj_obj.lobjSet(new object[]{"OUTL","TXTSEQU"},txtsequ);
                    if(Main.cfgGet(new object[]{"*CYSATOR_OBJ_TXT*","GEN","TXTLINE"},ref txtline))
                        obj_obj.lobjSet(new object[]{"OUTL","TXTLINE"},txtline);
                    // Clearing the entry afterwards stops a later run of the dialog from picking
                    // up these results again.
                    Main.cfgSet("*CYSATOR_OBJ_TXT*",null);
                }
            }

            // Leader fuer Grundlinienbemassung
            else if(key=="outl_ldr")
            {
                // The stored OUTL/LDR item, which may be null, is published under *DIM_GRID_OUTL*
                // as the leader dialog's working copy. The *LDR* entries below describe the
                // calling context for that dialog.
                DataItem data=null;
                DataKey key_ldr=new DataKey();
                key_ldr.set(new object[]{"OUTL","LDR"});
                if(obj_obj!=null)
                    data=obj_obj.get(key_ldr);

                // AppData erstellen
                Main.cfgSet("*DIM_GRID_OUTL*",data);
                Main.cfgSet(new object[]{"*LDR*","APPL"},"CYSATOR");
                Main.cfgSet(new object[]{"*LDR*","TYPE"},"GRID_OUTL");
                Main.cfgSet(new object[]{"*LDR*","TXTGEN"},0);
                Main.cfgSet(new object[]{"*LDR*","ROWS"},2);
                Main.cfgSet(new object[]{"*LDR*","IS_DIM"},1);
                Main.cfgSet(new object[]{"*LDR*","RELEASE"},new int[]{2,3});

                bool ret=false;
                // The leader dialog runs with this form's window handle; a true result means its
                // edits should be kept.
                ret=LspDlg.Ldr(true,Handle.ToInt32());

                if(ret)
                {
                    // Dialogwerte merken
                    DataItem data1=null;
                    // The edited item is read back from the same config key it was published
                    // under, stored on the object and then shown by the refresh.
                    data1=Main.cfgGet("*DIM_GRID_OUTL*");
                    obj_obj.lobjSet(new object[]{"OUTL","LDR"},data1);
                    cysator_grid_outl_parm_defaults();
                }
            }

            // Datei schliessen
            DtaFilePointer.close(ref obj_obj);
        }

        /// <summary>
        /// Refills the outline controls from the object's OUTL entries and from its LDR sub-item.
        /// The guard flag is set before any control is touched and cleared only after the object is
        /// closed.
        /// </summary>
        void cysator_grid_outl_parm_defaults()
        {
            // Markierung fuer laufende Vorgang
            m_defaults_is_running=true;

            Ename obj_en=new Ename();
            DtaFilePointer obj_obj=new DtaFilePointer();
            if(Main.editObj(ref obj_en,"GRID"))
                obj_obj=DtaFilePointer.open(DtaType.OBJ,DtaFilePointer.kReadWrite,obj_en);

            // Felder einlesen
            // die momentane Auspraegung von INS
            string obj_ins="";
            // If INS is absent, obj_ins stays empty and none of the four radio buttons ends up
            // checked.
            obj_obj.lobjGet(new object[]{"OUTL","INS"},ref obj_ins);

            // Bemassung
            bool obj_isDim=false;
            obj_obj.lobjGet(new object[]{"OUTL","IS_DIM"},ref obj_isDim);

            // Textgenerator
            bool obj_isText=false;
            obj_obj.lobjGet(new object[]{"OUTL","IS_TXT"},ref obj_isText);

            // VollqaAise
            bool obj_full=false;
            obj_obj.lobjGet(new object[]{"OUTL","FULL"},ref obj_full);

            // Schraffur
            bool obj_hatch=false;
            obj_obj.lobjGet(new object[]{"OUTL","HATCH"},ref obj_hatch);

            // Gemeinsame AppData-Beschriftung
            DataKey key_ldr=new DataKey();
            key_ldr.set(new object[]{"OUTL","LDR"});
            // A missing LDR sub-item is replaced by an empty DataItem, so the reads below keep
            // their initial defaults instead of failing on null.
            DataItem data=obj_obj.get(key_ldr);
            if(data==null) data=new DataItem();

            // Massstaeblichkeit und Bemassungsstil
            bool isAnno=false;
            data.get("ANNOSCALE",ref isAnno);
            string ldr_bemstyle="";
            data.get("DIMSTYLE",ref ldr_bemstyle);

            // Zeichenschicht
            string ldr_layer="";
            data.get("LAYER",ref ldr_layer);
            // An empty LAYER falls back to Main.ldrLayer, chosen by the item's ANNOSCALE flag.
            if(ldr_layer.Length==0)
                ldr_layer=Main.ldrLayer(false,isAnno);

            // Texthoehe
            double ldr_htxt=cpl.ldrTxtHeff(data);

            // Bemassung
            string textlay=Main.dimLayer(false,((int)Main.acadGetVar("dimanno")==1));

            // Anzeigen

            // Rahmenart
            radio_single.Checked=false;
            radio_hor.Checked=false;
            radio_ver.Checked=false;
            radio_rect.Checked=false;
            // All four radio buttons are cleared first, so any INS value other than the four known
            // strings leaves the group with nothing selected.
            if(obj_ins=="SINGLE")
                radio_single.Checked=true;
            else if(obj_ins=="HOR")
                radio_hor.Checked=true;
            else if(obj_ins=="VER")
                radio_ver.Checked=true;
            else if(obj_ins=="RECT")
                radio_rect.Checked=true;

            // Vollqaise
            chk_full2.Checked=obj_full;

            // andere Schritte, je nachdem ob Bemassung oder Textgenerator

            // Dimensionen
            if(obj_isDim)
            {
                // With IS_DIM set, the style, annotative marker, text height, layer and layer
                // colour shown all come from the current drawing settings.
                chk_is_dim.Checked=true;
                btn_dim_mode.Enabled=true;
                lbl_dimstyle2.Text=(string)Main.acadGetVar("dimstyle");
                pb_dim_annoscale.Visible=((int)Main.acadGetVar("dimanno")==1);
                lbl_dim_heff.Text=Main.dim_htxt().ToString("0.0");
                lbl_dim_layertxt.Text=textlay;
                Cpl_Net.Color color=new Cpl_Net.Color();
                Main.layerColor(ref color,textlay);
                pb_dim_color.Visible=true;
                pb_dim_color.BackColor=color.asColor();
            }
            else
            {
                chk_is_dim.Checked=false;
                btn_dim_mode.Enabled=false;
                lbl_dimstyle2.Text="";
                lbl_dim_heff.Text="";
                lbl_dim_layertxt.Text="";
                pb_dim_color.Visible=false;
                pb_dim_annoscale.Visible=false;
            }

            // Textgenerator

            if(obj_isText)
            {
                // With IS_TXT set, the style, layer, height and colour shown come from the LDR
                // sub-item read above, and both leader buttons are enabled.
                chk_is_txt2.Checked=true;
                lbl_dimstyle3.Text=ldr_bemstyle;
                pb_annoscale2.Visible=(isAnno ? true : false);
                lbl_layertxt2.Text=ldr_layer;
                lbl_heff2.Text=ldr_htxt.ToString("0.0");
                Cpl_Net.Color color=new Cpl_Net.Color();
                Main.layerColor(ref color,ldr_layer);
                pb_color2.Visible=true;
                pb_color2.BackColor=color.asColor();
                btn_outl_ldr.Enabled=true;
                btn_outl_txtgen.Enabled=true;
            }
            else
            {
                chk_is_txt2.Checked=false;
                lbl_dimstyle3.Text="";
                lbl_layertxt2.Text="";
                lbl_heff2.Text="";
                pb_color2.Visible=false;
                pb_annoscale2.Visible=false;
                btn_outl_ldr.Enabled=false;
                btn_outl_txtgen.Enabled=false;
            }

            // Schraffur
            chk_is_hatch.Checked=obj_hatch;

            // Datei schliessen
            DtaFilePointer.close(ref obj_obj);

            // Dialog wieder freigeben
            m_defaults_is_running=false;
        }

        /// <summary>
        /// Handles the object-management controls and is ignored while a defaults refresh is
        /// running. Name, order, label and the configured *GRID* country are read before the key is
        /// dispatched, so the label branches work on the values stored before this click.
        /// </summary>
        void cysator_grid_admin_action(string key)
        {
            // Markierung fuer laufende Vorgang
            if(m_defaults_is_running) return;

            // Datei oeffnen
            Ename obj_en=new Ename();
            DtaFilePointer obj_obj=new DtaFilePointer();
            if(Main.editObj(ref obj_en,"GRID"))
                obj_obj=DtaFilePointer.open(DtaType.OBJ,DtaFilePointer.kReadWrite,obj_en);
            DataItem obj_orig=null;
            DataKey key_grid_gen=new DataKey();
            key_grid_gen.set(new object[]{"GRID","GEN"});
            if(obj_obj!=null)
                obj_orig=obj_obj.get(key_grid_gen);

            // Bezeichnung und Ordnungsnummer merken
            string obj_name="";
            obj_obj.lobjGet(new object[]{"","NAME"},ref obj_name);
            string obj_order="";
            obj_obj.lobjGet(new object[]{"","ORDER"},ref obj_order);

            // Bezeichnung
            string obj_label="";
            obj_obj.lobjGet(new object[]{"","LABEL"},ref obj_label);

            // Landescode
            string country="";
            Main.cfgGet(new object[]{"*GRID*","COUNTRY"},ref country);

            // Objekt wiederherstellen
            if(key=="restore")
            {
                int ret=0;
                // A return of 1 from the restore dialog triggers a full refresh of the admin
                // controls.
                ret=LspDlg.ObjRestore("GRID",1,Handle.ToInt32());
                if(ret==1)
                {
                    cysator_grid_admin_defaults();
                }
            }

            // Objektseite -> Datenbasis
            else if(key=="save")
            {
                // The label display and the controls are refreshed only when saving succeeds.
                if(LspDlg.ObjSave("GRID"))
                {
                    lbl_obj_label.Text=Main.lobjLabel(obj_en,"-1");
                    cysator_grid_admin_defaults();
                }
            }

            // Zeichnung -> Objektseite
            else if(key=="import")
            {
                LspDlg.dwgDictImport("GRID");
                cysator_grid_admin_defaults();
            }

            // Bibliothek ausführen
            else if(key=="lib")
            {
                // The library dialog's result is not checked here; the controls are refreshed
                // whatever it returns.
                LspDlg.ObjLib1Init("GRID");
                bool ret=false;
                ret=LspDlg.ObjLib1(Handle.ToInt32());
                cysator_grid_admin_defaults();
            }

            // ATE ausführen
            if(key=="ate")
            {
                LspDlg.AteSelectInit("GRID");
                bool ret=false;
                ret=LspDlg.AteSelect(Handle.ToInt32());
                cysator_grid_admin_defaults();
            }

            // Key values are unique, so this separate if-chain and the one before it never both
            // act on one key. The codes set in m_ret are 2 for start, 3 for object, 4 for isle_add
            // and 5 for a confirmed grid_del.
            if(key=="object")
            {
                m_ret=3;
                Close();
            }

            // Bearbeitungsmodus "Objekt zerlegen"
            else if(key=="reset")
            {
                // damit die hinterlegten Daten
                // (zB. Tabelleninhalt) nicht verloren gehen
                DataItem data=obj_obj.get(null);
                // The whole item is captured before it is replaced by one holding only TYPE=GRID.
                // Only the REG subtree is then copied back from that capture after
                // cysator_grid_init, so the stored data survives the reset.
                DataItem copy=new DataItem();
                copy.set(new object[]{"","TYPE"},"GRID");
                obj_obj.set(null,copy);
                cysator_grid_init();
                key_grid_gen=new DataKey();
                key_grid_gen.set("REG");
                DataItem reg=data.get(key_grid_gen);
                if(reg!=null)
                    obj_obj.set(key_grid_gen,reg);
                cysator_grid_admin_defaults();
            }

            // Landescode GRID
            else if(key=="country")
            {
                string country1=cb_country.getCountryCode(cb_country.SelectedIndex);
                tb_label.Text=Main.bezGet(obj_label,country1);
                lbl_obj_label.Text=Main.lobjLabel(obj_en,country1);
                Main.cfgSet(new object[]{"*GRID*","COUNTRY"},country1);
            }

            // Bezeichnung Edit-Button
            else if(key=="label_edit")
            {
                // An empty result from the edit button means there is nothing to store, and the
                // label stays as it was.
                string obj_label_txt=btn_label_edit.Clicked(obj_label,country);

                if(obj_label_txt.Length>0)
                {
                    tb_label.Text=Main.bezGet(obj_label_txt,country);
                    obj_obj.lobjSet(new object[]{"","LABEL"},obj_label_txt);
                    lbl_obj_label.Text=Main.lobjLabel(obj_en,country);
                }
            }

            // Bezeichnung
            else if(key=="label")
            {
                // Validate updates obj_label through the ref before the value is written to the
                // object.
                tb_label.Validate(ref obj_label,country);
                obj_obj.lobjSet(new object[]{"","LABEL"},obj_label);
                lbl_obj_label.Text=Main.lobjLabel(obj_en,country);
            }

            // Ordnungsnummer
            else if(key=="order")
            {
                // The trimmed value is written back to the text box so the display matches what is
                // stored.
                string obj_order1=tb_order.Text.Trim();
                tb_order.Text=obj_order1;
                obj_obj.lobjSet(new object[]{"","ORDER"},obj_order1);
                lbl_obj_label.Text=Main.lobjLabel(obj_en,country);
            }

            // starte Raster-Axe
            else if(key=="start")
            {
                m_ret=2;
                Close();
            }

            // Insel hinzufuegen
            else if(key=="isle_add")
            {
                m_ret=4;
                Close();
            }

            // Rasterplan loeschen
            else if(key=="grid_del")
            {
                // Only a Yes answer sets the return code and closes; No leaves the dialog open
                // with the grid untouched.
                DialogResult result=MessageBox.Show(Main.getMsg("CYSATOR_GRID_015","Rasterplan wirklich loeschen"),
                    "ATHENA",MessageBoxButtons.YesNo,MessageBoxIcon.Question);
                if(result==DialogResult.Yes)
                {
                    m_ret=5;
                    Close();
                }
            }

            // Datei schliessen
            DtaFilePointer.close(ref obj_obj);
        }

        /// <summary>
        /// Refills the admin controls from the object and config under the same guard flag as the
        /// outline refresh, then redraws the preview unless previews are disabled.
        /// </summary>
        void cysator_grid_admin_defaults()
        {
            // Markierung fuer laufende Vorgang
            m_defaults_is_running=true;

            // Datei oeffnen
            Ename obj_en=new Ename();
            DtaFilePointer obj_obj=new DtaFilePointer();
            if(Main.editObj(ref obj_en,"GRID"))
                obj_obj=DtaFilePointer.open(DtaType.OBJ,DtaFilePointer.kReadWrite,obj_en);
            DataItem obj_orig=null;
            DataKey key_grid_gen=new DataKey();
            key_grid_gen.set(new object[]{"GRID","GEN"});
            if(obj_obj!=null)
                obj_orig=obj_obj.get(key_grid_gen);

            // Reihenfolge
            string obj_order="";
            obj_obj.lobjGet(new object[]{"","ORDER"},ref obj_order);

            // Bezeichnung
            string obj_label="";
            obj_obj.lobjGet(new object[]{"","LABEL"},ref obj_label);

            // Landescode
            string country="";
            Main.cfgGet(new object[]{"*GRID*","COUNTRY"},ref country);

            // Anzeigen
            lbl_name.setTxt(obj_obj);
            lbl_prodsys.setTxt(obj_obj);
            tb_order.Text=obj_order;
            tb_label.Text=Main.bezGet(obj_label,country);
            if(obj_obj!=null)
            {
                lbl_obj_label.Text=Main.lobjLabel(obj_en,country);
                // A label consisting only of "*" is shown as blank.
                if(lbl_obj_label.Text.Trim()=="*")
                    lbl_obj_label.Text="";
            }

            // Landeskode
            int selIndex0=int.MaxValue;
            int selIndex1=int.MaxValue;
            Cpl_Net.DataItem country1=Cpl_Net.Dlg.countrys();
            object[] country1Keys=null;
            if (country1 != null)
                country1.getKeyList(ref country1Keys);
            cb_country.Items.Clear();
            if (country1Keys != null)
                for (int i = 0; i < country1Keys.Length; i++)
                {
                    string country2 = "";
                    country1.get(country1Keys[i], ref country2);
                    cb_country.Items.Insert(i, country2);
                    if ((string) country1Keys[i] == country) selIndex0=i;
                    if ((string) country1Keys[i]=="49") selIndex1=i;
                }

            if(selIndex0!=int.MaxValue)
                cb_country.SelectedIndex=selIndex0;
            else if(selIndex1!=int.MaxValue)
                cb_country.SelectedIndex=selIndex1;

            // Dialogelemente
            Ename orig=null;
            // The delete button is enabled only when the config holds an ORIG entry under *GRID*.
            Main.cfgGet(new object[]{"*GRID*","ORIG"},ref orig);
            btn_grid_del.Enabled=(orig!=null);

            // Bildanzeige
            int? preview=null;
            // preview stays null when PREVIEW is not configured, and null != 0 is true, so only an
            // explicit 0 disables the image.
            Main.cfgGet(new object[]{"*GRID*","PREVIEW"},ref preview);
            if(preview!=0)
            {
                dp_img.Enabled=true;
                // A PARM pointer with COORD set to 1 is opened only for drawing the image and is
                // closed right after.
                DtaFilePointer parm=DtaFilePointer.open(DtaType.PARM,DtaFilePointer.kReadWrite);
                key_grid_gen=new DataKey();
                key_grid_gen.set("COORD");
                parm.set(key_grid_gen,1);
                cpl_dcl_image_grid(obj_obj,parm);
                DtaFilePointer.close(ref parm);
            }
            else
                dp_img.Enabled=false;

            // Datei schliessen
            DtaFilePointer.close(ref obj_obj);

            // Dialog wieder freigeben
            m_defaults_is_running=false;
        }

        /// <summary>
        /// Runs Main.gridCalc on the object before building the display list from it, then clears
        /// the old drawing, adds the new list and zooms to fit.
        /// </summary>
        void cpl_dcl_image_grid(DtaFilePointer obj,DtaFilePointer parm)
        {
            Main.gridCalc(obj);
            dp_img.gdx().clear();
            dp_img.gdx().AddDisplayList(Main.gdx_image_grid(obj,parm));
            dp_img.zoomExtents();
        }

        // Initialisieren der CPL-Datenobjekt der Bemassung,
        // falls noetig
        public static DataItem cpl_dim_init_new(string source)
        {
            // For an annotative source, the current scale is combined with the configured
            // LDR_SCALES through cpl.lst_cons_uniq with a tolerance of 0.0001, sorted ascending
            // and stored as SCALES. Otherwise the drawing's dimscale is stored as DIMSCALE.
            int isAnno=0;
            if(Main.cfgGet(new object[]{source,"ANNOSCALE"},ref isAnno) &&
                isAnno==1)
            {
                double[] scales=new double[]{};
                Main.cfgGet("LDR_SCALES",ref scales);
                // The reciprocal of cannoscalevalue is used; for example 0.5 gives a temscale of
                // 2.
                double temscale=1/(double)Main.acadGetVar("cannoscalevalue");
                scales=cpl.lst_cons_uniq(temscale,scales,0.0001);
                Array.Sort(scales);
                Main.cfgSet(new object[]{source,"SCALES"},scales);
            }
            else
            {
                Main.cfgSet(new object[]{source,"DIMSCALE"},(double)Main.acadGetVar("dimscale"));
            }
            // Returns the whole source item from the config after the update, not only the fields
            // set here.
            return Main.cfgGet(source);
        }

        // Initialisieren der CPL-Datenobjekt des Ausgabebeschrifters,
        // falls noetig
        public static DataItem cysator_grid_ldr_init()
        {
            // Testversion=1; Verkaufsversion=0
            bool hide=false;
            // hide is false unless LDR_HIDE is set, and it decides whether the DIMTFILL and SFILL
            // values get corrected further down.
            Main.cfgGet("LDR_HIDE",ref hide);

            // Subtype
            DataItem data=Main.ldrSubtypes();
            // Without subtypes, cpl_typ stays empty and the source is looked up under that empty
            // key.
            if(data==null) data=new DataItem();
            string cpl_typ="";

            // Source
            data.get(new object[]{"GRID","SOURCE"},ref cpl_typ);
            // The source item comes from the config key named by GRID/SOURCE. If that is missing,
            // the *CYSATOR_OBJ_PROP* default is used; if that is missing too, an empty item carrying
            // only the global ANNOSCALE is used.
            DataItem cpl_item=Main.cfgGet(cpl_typ);
            if(cpl_item==null)
                cpl_item=Main.cfgGet(new object[]{"*CYSATOR_OBJ_PROP*","*DIM_GRID*"});
            int isAnno=0;
            if(cpl_item==null)
            {
                cpl_item=new DataItem();
                if(Main.cfgGet("ANNOSCALE",ref isAnno))
                    cpl_item.set("ANNOSCALE",isAnno);
            }

            // Setzen/Pruefen der Ausgabeparameter
            // Bemassungsstil
            string div_style="";
            cpl_item.get("DIMSTYLE",ref div_style);
            // A DIMSTYLE that is not among the drawing's dimension styles is discarded, and the
            // current dimstyle is used instead.
            if(!CplArray.Contains(Main.acad_dimstyles(false),div_style)) div_style="";
            if(div_style.Length==0) div_style=(string)Main.acadGetVar("dimstyle");

            // AppData-Ausgabemodus MC09-6
            int baseline=0;
            cpl_item.get("BASELINE",ref baseline);

            // Frame: Farbe fuer das Informationsfenster und den Pfeil
            int frame_clr=130;
            cpl_item.get("FRAME",ref frame_clr);

            // AppData-SFILL MC09-6
            int sfill1=0;
            // A missing SFILLCLR is written into the item at once with its default, so the final
            // write block finds a value there.
            if(!cpl_item.get("SFILLCLR",ref sfill1))
                cpl_item.set("SFILLCLR",sfill1=254);

            // AppData-DIMCLRS MC09-6
            int dim_clrs=256;
            cpl_item.get("DIMCLRS",ref dim_clrs);

            // Zielflaechen ausrichten
            string align="CC";
            cpl_item.get("ALIGN",ref align);

            // AppData-DIMTXSTY MC09-6
            string[] styles=Main.acad_styles(false);
            string div_txsty="";
            cpl_item.get("DIMTXSTY",ref div_txsty);
            if(!CplArray.Contains(styles,div_txsty)) div_txsty="";

            // AppData-DIMTXSYM
            string div_txsym="";
            cpl_item.get("DIMTXSYM",ref div_txsym);
            if(!CplArray.Contains(styles,div_txsym)) div_txsym="";

            // Zeichenschicht
            string layer="";
            cpl_item.get("LAYER",ref layer);

            // Hinterlegung; kann auch var="DIMTFILL" aber nicht wirksam werden
            int DIMTFILL1=1;
            // A missing DIMTFILL takes the drawing's dimtfill but never less than 1; with dimtfill
            // 0 this gives 1, which the correction below turns into 0 when hide is false.
            bool isDIMTFILL=cpl_item.get("DIMTFILL",ref DIMTFILL1);
            if(!isDIMTFILL)
            {
                isDIMTFILL=true;
                DIMTFILL1=Math.Max((int)Main.acadGetVar("dimtfill"),1);
            }

            // Spaeter
            int SFILL1=0;
            // SFILL is not given a fallback; when it is absent and hide is true, isSFILL stays
            // false and SFILL is written as null.
            bool isSFILL=cpl_item.get("SFILL",ref SFILL1);
            double DIMSCALE1=1;
            // A missing DIMSCALE falls back to the drawing's dimscale.
            if(!cpl_item.get("DIMSCALE",ref DIMSCALE1))
                DIMSCALE1=(double)Main.acadGetVar("dimscale");

            // Kontrolle
            if(layer.Length>0) Main.matLayerMake(layer);

            // Ausgabewerte korrigieren
            if(!hide && (!isDIMTFILL || 1==DIMTFILL1))
            {
                // When hide is false, a DIMTFILL of 1 becomes 0; for example, a stored 2 stays 2.
                isDIMTFILL=true;DIMTFILL1=0;
            }
            if(!hide && (!isSFILL || 1==SFILL1))
            {
                isSFILL=true;SFILL1=0;
            }

            // Not Visible
            cpl_item.set("TYPE","LDR");
            cpl_item.set("SUBTYPE","GRID");

            // Schreiben
            cpl_item.set("DIMSTYLE",(div_style.Length>0 ? div_style : null));
            cpl_item.set("FRAME",frame_clr);
            // BASELINE auch setzen wenn es mit 0 voreingestellt ist - bewirkt deutlichere Textdarstellung
            cpl_item.set("BASELINE",baseline);
            cpl_item.set("SFILL",(isSFILL ? SFILL1 : (object)null));
            // SFILLCLR is read again and written back as found, or cleared when it is absent.
            if(!cpl_item.get("SFILLCLR",ref sfill1))
                cpl_item.set("SFILLCLR",null);
            else
                cpl_item.set("SFILLCLR",sfill1);
            cpl_item.set("DIMCLRS",dim_clrs);
            cpl_item.set("DIMTFILL",(isDIMTFILL ? DIMTFILL1 : (object)null));
            cpl_item.set("ALIGN",(align.Length>0 ? align : null));
            cpl_item.set("DIMTXSTY",(div_txsty.Length>0 ? div_txsty : null));
            cpl_item.set("DIMTXSYM",(div_txsym.Length>0 ? div_txsym : null));

            int isAnno1=0;
            // An annotative item keeps its own SCALES, or else takes LDR_SCALES, or else the
            // single current scale, and DIMSCALE is cleared. After the item is stored,
            // cpl_dim_init_new rebuilds SCALES from LDR_SCALES for an annotative item, or replaces
            // DIMSCALE with the drawing's dimscale for a non-annotative one.
            if(cpl_item.get("ANNOSCALE",ref isAnno1) && isAnno1==1)
            {
                double[] scales=new double[]{};
                if(!cpl_item.get("SCALES",ref scales))
                {
                    if(!Main.cfgGet("LDR_SCALES",ref scales))
                        scales=new double[]{1/(double)Main.acadGetVar("cannoscalevalue")};
                }
                cpl_item.set("SCALES",scales);
                cpl_item.set("DIMSCALE",null);
            }
            else
            {
                cpl_item.set("SCALES",null);
                cpl_item.set("DIMSCALE",DIMSCALE1);
            }

            // Abschlussarbeiten
            Main.cfgSet(cpl_typ,cpl_item);

            // fehlende Werte eintragen
            cpl_dim_init_new(cpl_typ);

            // Ergebnis
            return Main.cfgGet(cpl_typ);
        }
    }
}
