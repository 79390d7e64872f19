/*
 * Edits the attribute set of a pipe object, kept in _pipeData under "PIPE", through a details tab,
 * an admin tab and a column of view and display buttons. Handlers write attributes such as VIEW,
 * DRAW, MODE, STACK, LID, FROMLEN and ORDER, then call defaults0 and the defaults method of the
 * active tab to bring the controls back in line with those attributes. Each defaults method sets
 * m_defaults_is_running while it runs, and most handlers return at once while that flag is set.
 * This keeps the control changes a refresh makes from writing attributes again. Admin actions hand
 * the "PIPE" object to LspDlg or Cysator routines and then refresh the admin tab.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Cpl_Net;

using Cysator_Net;

using SolriNia.Basics;

namespace SolriNia.Dialoge
{
  public partial class CysatorPipeDlg : CplForm
  {
    /// <summary>
    /// Attribute store for this dialog. Every handler and refresh reads its state from here, so
    /// changes survive switching tabs.
    /// </summary>
    private AttributeMgr _pipeData = new AttributeMgr("PIPE");

    /************************/
    /*                      */
    /*  GENCAD Constructor  */
    /*                      */
    /************************/
    public CysatorPipeDlg()
    {
      // m_isInitialized is set only after every control exists, so code that checks it runs only
      // against a finished form.
      InitializeComponent();
      m_isInitialized = true;
    }

    /*********************/
    /*                   */
    /*  GENCAD Dlg_Init  */
    /*                   */
    /*********************/
    public override void DlgInit()
    {
      setFormText("CYSATOR_DCL_HLBZ_203", "Rohrleitung");
      m_helpTopic = "cysator_pipe";

      // CURVER is read from the configuration before the resource maps are filled, together with
      // m_bez.
      Main.cfgGet("CURVER", ref m_curVer);

      m_bez = "PIPE";
      setRscMAP();
      setTooltipMAP();
      setHelpMAP();

      // Builds the group tree under one root node, filled from the configuration pattern
      // "*CYSATOR_PIPE*".
      grpTv.createTree(grpTv.Nodes.Add("Rohrleitung"), new object[] { "*CYSATOR_PIPE*" });

      detailsDefaults();
    }
    #region Specific Methods

    private void setRscMAP()
    {
      // Each entry links a control name to a message key and the text to use as a fallback.
      // upd("RSC", ...) then applies the whole map to the control tree.
      RSC_MAP.Add(new CtrlResourceItem(axisChk.Name, "CYSATOR_DCL_HLBZ_232", "Achsen"));
      RSC_MAP.Add(new CtrlResourceItem(gb1.Name, "CYSATOR_DCL_HLBZ_122", "Darstellung"));
      RSC_MAP.Add(new CtrlResourceItem(hideRadio.Name, "CYSATOR_DCL_HLBZ_218", "Verdeckt"));
      RSC_MAP.Add(new CtrlResourceItem(sectRadio.Name, "CYSATOR_DCL_HLBZ_229", "Schnitt"));
      RSC_MAP.Add(new CtrlResourceItem(hatchedRadio.Name, "CYSATOR_DCL_HLBZ_220", "Schraffiert"));

      RSC_MAP.Add(new CtrlResourceItem(btn_OK.Name, "DLG_001", "Ok"));
      RSC_MAP.Add(new CtrlResourceItem(btn_Cancel.Name, "DLG_002", "Abbrechen"));

      RSC_MAP.Add(new CtrlResourceItem(detailsTab.Name, "CYSATOR_DCL_HLBZ_134", "Eigenschaften"));
      RSC_MAP.Add(new CtrlResourceItem(wLabelLbl.Name, "CYSATOR_PIPE_007", "Gewicht"));
      RSC_MAP.Add(new CtrlResourceItem(wUnitLbl.Name, "CYSATOR_PIPE_008", "kg/Stck"));
      RSC_MAP.Add(new CtrlResourceItem(orderDefBtn.Name, "CYSATOR_DCL_HLBZ_212", "Artikel..."));
      RSC_MAP.Add(new CtrlResourceItem(lenLbl.Name, "CYSATOR_DCL_HLBZ_211", "Länge"));
      RSC_MAP.Add(new CtrlResourceItem(loptChk.Name, "CYSATOR_PIPE_009", "Von Länge"));

      RSC_MAP.Add(new CtrlResourceItem(adminTab.Name, "CYSATOR_DCL_BGR_073", "Verwaltung"));
      RSC_MAP.Add(new CtrlResourceItem(gb2.Name, "CYSATOR_PIPE_012", "Eigenschaften"));
      RSC_MAP.Add(new CtrlResourceItem(nLbl.Name, "CYSATOR_DCL_BLCH_158", "Name"));
      RSC_MAP.Add(new CtrlResourceItem(fLbl.Name, "CYSATOR_PIPE_013", "Ordner"));
      RSC_MAP.Add(new CtrlResourceItem(lLbl.Name, "CYSATOR_DCL_BGR_007", "Bezeichnung"));
      RSC_MAP.Add(new CtrlResourceItem(oLbl.Name, "CYSATOR_DCL_BGR_008", "Artikel"));

      RSC_MAP.Add(new CtrlResourceItem(restoreBtn.Name, "CYSATOR_DCL_BGR_003", "Holen"));
      RSC_MAP.Add(new CtrlResourceItem(saveBtn.Name, "CYSATOR_DCL_BGR_004", "Speichern"));
      RSC_MAP.Add(new CtrlResourceItem(importBtn.Name, "CYSATOR_CS_ADMIN_001\\...", "Import..."));
      RSC_MAP.Add(new CtrlResourceItem(libBtn.Name, "CYSATOR_DCL_BLCH_161\\...", "Bibliotheken..."));
      RSC_MAP.Add(new CtrlResourceItem(ateBtn.Name, "CYSATOR_DCL_BLCH_162\\...", "Katalog..."));
      RSC_MAP.Add(new CtrlResourceItem(objectBtn.Name, "CYSATOR_PIPE_010\\ <", "Objekt <"));
      RSC_MAP.Add(new CtrlResourceItem(presetBtn.Name, "CYSATOR_PIPE_011", "Als Vorgabe"));
      RSC_MAP.Add(new CtrlResourceItem(presetRemBtn.Name, "CYSATOR_PIPE_307", "Vorgabe entfernen"));
      RSC_MAP.Add(new CtrlResourceItem(resetBtn.Name, "CYSATOR_DCL_BLCH_156", "Reset"));

      upd("RSC",Controls);
    }

    private void setTooltipMAP()
    {
      // Tooltips for the view buttons and the layer, hatch and label buttons. They are applied in
      // one pass by upd("TT", ...).
      TT_MAP.Add(new CtrlResourceItem(view1Btn.Name, "CYSATOR_MFC_VIEW_001", "2D Draufsicht"));
      TT_MAP.Add(new CtrlResourceItem(view33Btn.Name, "CYSATOR_MFC_VIEW_002", "2D Untersicht"));
      TT_MAP.Add(new CtrlResourceItem(view0Btn.Name, "CYSATOR_MFC_VIEW_003", "2D Seitenansicht von links"));
      TT_MAP.Add(new CtrlResourceItem(view32Btn.Name, "CYSATOR_MFC_VIEW_004", "2D Seitenansicht von rechts"));
      TT_MAP.Add(new CtrlResourceItem(view2Btn.Name, "CYSATOR_MFC_VIEW_005", "2D Vorderansicht"));
      TT_MAP.Add(new CtrlResourceItem(view34Btn.Name, "CYSATOR_MFC_VIEW_006", "2D Rückansicht"));
      TT_MAP.Add(new CtrlResourceItem(view3Btn.Name, "CYSATOR_MFC_VIEW_007", "3D Volumenkörper"));

      TT_MAP.Add(new CtrlResourceItem(axisBtn.Name, "CYSATOR_DCL_HLBZ_232", "Achsen"));
      TT_MAP.Add(new CtrlResourceItem(layerBtn.Name, "CYSATOR_MFC_MAT_009", "Layer"));
      TT_MAP.Add(new CtrlResourceItem(hatchBtn.Name, "CYSATOR_MFC_MAT_010", "Schraffur"));
      TT_MAP.Add(new CtrlResourceItem(txtgenBtn.Name, "CYSATOR_MFC_MAT_011", "Beschriftung"));
      
      upd("TT",Controls);
    }

    private void setHelpMAP()
    {
      HLP_MAP.Add(new CtrlResourceItem(btn_OK.Name, "CYSATOR_ES_H_0017", "Diese Funtkion beendet das Programm. Alle Änderungen werden temporär in der Zeichnung gehalten."));

      HLP_MAP.Add(new CtrlResourceItem(btn_Cancel.Name, "CYSATOR_ES_H_0019", "Diese Funtkion beendet das Programm. Alle Änderungen werden bis zur letzten Speicherung verworfen."));

      HLP_MAP.Add(new CtrlResourceItem(btn_Help.Name, "CYSATOR_ES_H_0020", "Mit dieser Funktion öffnen sie die themenbezogene Hilfe."));
    }

    #endregion Specific Methods

    #region Main
    /// <summary>
    /// Stores view 1 and runs both refreshes, so the shared controls and the details tab show the
    /// new view.
    /// </summary>
    private void view1Btn_Click(object sender, EventArgs e)
    {
      if (m_defaults_is_running)
        return;

      _pipeData.att_set("VIEW", 1);
      defaults0();
      detailsDefaults();
    }

    /// <summary>
    /// CheckedChanged fires when the button is checked and again when it is unchecked. Either
    /// change stores VIEW 33.
    /// </summary>
    private void view33Btn_CheckedChanged(object sender, EventArgs e)
    {
      if (m_defaults_is_running)
        return;

      _pipeData.att_set("VIEW", 33);
      defaults0();
      detailsDefaults();
    }

    #region Gruppe 1
    private void axisBtn_Click(object sender, EventArgs e)
    {
      if (m_defaults_is_running)
        return;

      // Toggles the flyout. The MouseMove and MouseLeave handlers below can also show or hide it.
      if (!panelFlyout.Visible)
        panelFlyout.Visible = true;
      else if (panelFlyout.Visible)
        panelFlyout.Visible = false;
    }

    private void axisBtn_MouseLeave(object sender, EventArgs e)
    {
      Button bt = (Button)sender;
      // Converts the screen position of the pointer into button coordinates. The checks below can
      // then test which edge the pointer left through.
      System.Drawing.Point pt = bt.PointToClient(MousePosition);

      bool ptXNeg = pt.X < 0;
      bool ptYNeg = pt.Y < 0;
      bool ptYBigger = !(pt.Y < bt.Height);

      // Hides the flyout when the pointer leaves through the left, top or bottom edge. Leaving
      // through the right edge keeps it visible, because the flyout sits at x 52, just right of
      // the 40-pixel button at x 10. Example: pt (45, 20) gives x >= 0 and 0 <= y < 40, so the
      // flyout stays shown.
      if (ptXNeg || ptYNeg || ptYBigger)
        panelFlyout.Visible = false;
      else
        panelFlyout.Visible = true;
    }

    private void axisBtn_MouseMove(object sender, MouseEventArgs e)
    {
      panelFlyout.Visible = true;
    }

    private void panelFlyout_MouseLeave(object sender, EventArgs e)
    {
      panelFlyout.Visible = true;
    }

    #endregion Gruppe 1


    private void axisChk_CheckedChanged(object sender, EventArgs e)
    {
      if (m_defaults_is_running)
        return;
    }

    private void layerBtn_Click(object sender, EventArgs e)
    {
      if (m_defaults_is_running)
        return;

      // Rebuilds the preview only when the layer dialog reports success.
      if (layerBtn.openDlg("PIPE"))
      {
        DataItem gen = _pipeData.gen_from_cfg(false);

        int view = 1;
        // View starts at 1 and keeps that value if the generated attributes hold no VIEW.
        gen.get("VIEW", ref view);

        DataItem obj = new DataItem();
        // The preview object carries the generated attributes under key {"1", "GEN"}. The view
        // goes in a separate parameter item.
        obj.set(new object[] { "1", "GEN" }, _pipeData.gen_from_cfg(false));
        DataItem parm = new DataItem();
        parm.set("VIEW", view);
        image(obj, parm);
      }
    }

    private void hatchBtn_Click(object sender, EventArgs e)
    {
      if (m_defaults_is_running)
        return;

      // Same preview rebuild as the layer button, run after the hatch dialog reports success.
      if (hatchBtn.openDlg("PIPE"))
      {
        DataItem gen = _pipeData.gen_from_cfg(false);

        int view = 1;
        gen.get("VIEW", ref view);

        DataItem obj = new DataItem();
        obj.set(new object[] { "1", "GEN" }, _pipeData.gen_from_cfg(false));
        DataItem parm = new DataItem();
        parm.set("VIEW", view);
        image(obj, parm);  
      }
    }

    private void txtgenBtn_Click(object sender, EventArgs e)
    {
      if (m_defaults_is_running)
        return;

      // The result of the label dialog is not checked, and no preview is redrawn.
      txtgenBtn.openDlg("PIPE");
    }

    #region Gruppe 2

    private void hideRadio_Click(object sender, EventArgs e)
    {
      if (m_defaults_is_running)
        return;
      
      // The display codes are "V" for hidden, "K" for section and "H" for hatched. defaults0 maps
      // the same codes back onto the radio buttons.
      _pipeData.att_set("DRAW", "V");
      detailsDefaults();
    }

    private void sectRadio_Click(object sender, EventArgs e)
    {
      if (m_defaults_is_running)
        return;
      
      _pipeData.att_set("DRAW", "K");
      detailsDefaults();
    }

    private void hatchedRadio_Click(object sender, EventArgs e)
    {
      if (m_defaults_is_running)
        return;
      
      _pipeData.att_set("DRAW", "H");
      detailsDefaults();
    }

    #endregion Gruppe 2

    private void TabCtrl_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (m_defaults_is_running)
        return;

      // MODE records the active tab. Each branch then refreshes the shared controls before the
      // controls of that tab.
      if (TabCtrl.SelectedTab == detailsTab)
      {
        _pipeData.att_set("MODE", "DETAILS");
        defaults0();
        detailsDefaults();
      }
      else if (TabCtrl.SelectedTab == adminTab)
      {
        _pipeData.att_set("MODE", "ADMIN");
        defaults0();
        adminDefaults();
      }
    }

    private void grpTv_AfterSelect(object sender, TreeViewEventArgs e)
    {
      if (m_defaults_is_running)
        return;
    }

    private void orderDefBtn_Click(object sender, EventArgs e)
    {
      if (m_defaults_is_running)
        return;

      // The attributes come from the configuration, so the article dialog sees the current pipe
      // settings.
      DataItem gen = _pipeData.gen_from_cfg(false);
      if (MfcDlg.Article(gen) == 1)
      {
        string order = "";
        // The order number is looked up through the object key that Main.objKey builds from the
        // attributes.
        Cysator.objOrderGet(Main.objKey(gen, 4), ref order);
        
        // An empty order is passed as null rather than an empty string. The label shows the raw
        // text in both cases.
        _pipeData.att_set("ORDER", order.Length > 0 ? order : null);
        orderLbl.Text = order;
      }
    }

    private void objLb_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (m_defaults_is_running)
        return;

      // The stack path defaults to {"POLO"} when no STACK attribute exists. If the TYPE entry
      // marks that path as a folder, the path is shortened with cpl.lst_cut before its objects are
      // listed.
      string[] prodSys = new string[] { "POLO" };
      _pipeData.att_get("STACK", ref prodSys);
      bool isFolder = false;
      DataItem typeD = Main.pipeGet(NetBase.CFG.Path(prodSys, "", "TYPE"));
      if (typeD != null)
        typeD.get(ref isFolder);
      if (isFolder)
        prodSys = cpl.lst_cut(prodSys, -1);
      // The list must match the entries in objLb, because the selected index is used to pick from
      // it. When no objects exist, obj0 stays "" and STACK becomes the folder path plus "".
      string[] obj = objLst(prodSys);
      string obj0 = "";
      if (obj.Length > 0 && obj.Length > objLb.SelectedIndex)
        obj0 = obj[objLb.SelectedIndex];

      _pipeData.att_set("STACK", NetBase.CFG.Path(prodSys, obj0));
      detailsDefaults();
    }

    private void lenCb_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (m_defaults_is_running)
        return;

      string[] prodSys = new string[] { };
      _pipeData.att_get("STACK", ref prodSys);
      // LL holds the available lengths for the current stack entry, and its keys are read in list
      // order.
      DataItem d = Main.pipeGet(NetBase.CFG.Path(prodSys, "", "LL"));

      object[] lStr = new object[] { };
      string lStr0 = "";
      if (d != null)
      {
        d.getKeyList(ref lStr);
        if (lStr.Length > 0)
          lStr0 = (string)lStr[0];
        // The current length is the stored LID, or the first LL key when no LID exists.
        _pipeData.att_get("LID", ref lStr0);
      }

      string str = "";
      if (lStr.Length > 0 && lStr.Length > lenCb.SelectedIndex)
        str = (string)lStr[lenCb.SelectedIndex];

      // LID is written and the details refreshed only when the selection differs. Example: keys
      // {"A","B"}, no LID, index 1 selected gives "B" != "A", so LID becomes "B".
      if (str != lStr0)
      {
        _pipeData.att_set("LID", str);
        detailsDefaults();
      }
    }


    private void loptChk_CheckedChanged(object sender, EventArgs e)
    {
      if (m_defaults_is_running)
        return;

      // FROMLEN exists only while the box is checked. Unchecking removes it, and neither case
      // triggers a refresh.
      if (loptChk.Checked)
        _pipeData.att_set("FROMLEN", 1);
      else
        _pipeData.att_remove("FROMLEN");
    }


    private void restoreBtn_Click(object sender, EventArgs e)
    {
      if (m_defaults_is_running)
        return;

      int ret = 0;

      // ObjRestore is given the window handle as its owner. A result of 1 means an object was
      // restored.
      ret = LspDlg.ObjRestore("PIPE", 1, Handle.ToInt32());
      if (ret == 1)
      {
        string[] prodSys = new String[] { };
        _pipeData.att_get("STACK", ref prodSys);
        // The tree selection is moved to the restored stack path before the refresh.
        grpTv.setTreeNode(prodSys);

        defaults0();
        adminDefaults();
      }
    }

    private void saveBtn_Click(object sender, EventArgs e)
    {
      if (m_defaults_is_running)
        return;

      DataItem gen = _pipeData.gen_from_cfg(false);
      // INSUNIT is cleared so the stored attributes carry no insertion unit.
      gen.set("INSUNIT", null);
      gen.set("VIEW", 1); // immer in der 2D Draufsicht speichern
      Ename objE = new Ename();
      DtaFilePointer objF = new DtaFilePointer();
      // GEN is written under key 0 only when Main.editObj finds a pipe object. ObjSave runs in
      // either case.
      if (Main.editObj(ref objE, "PIPE"))
      {
        objF = DtaFilePointer.open(DtaType.LOBJ, DtaFilePointer.kReadWrite, objE);
        objF.set(new object[] { 0, "GEN" }, gen);
      }
    
      if (LspDlg.ObjSave("PIPE"))
      {
        // After a successful save, the background label is reread from the object, then the admin
        // tab is refreshed.
        bgrLabelLbl.Text = Main.lobjLabel(objE);
        adminDefaults();
      }
    }

    private void importBtn_Click(object sender, EventArgs e)
    {
      if (m_defaults_is_running)
        return;

      LspDlg.dwgDictImport("PIPE");
      adminDefaults();
    }

    private void libBtn_Click(object sender, EventArgs e)
    {
      if (m_defaults_is_running)
        return;

      LspDlg.ObjLib1Init("PIPE");
      LspDlg.ObjLib1(Handle.ToInt32());
      adminDefaults();
    }

    private void ateBtn_Click(object sender, EventArgs e)
    {
      if (m_defaults_is_running)
        return;

      LspDlg.AteSelectInit("PIPE");
      LspDlg.AteSelect(Handle.ToInt32());
      adminDefaults();
    }

    private void objectBtn_Click(object sender, EventArgs e)
    {
      if (m_defaults_is_running)
        return;

      // Result code 4 is set before closing, so the code that opened the dialog can tell this exit
      // from OK or Cancel.
      m_ret = 4;
      Close();
    }

    private void presetBtn_Click(object sender, EventArgs e)
    {
      if (m_defaults_is_running)
        return;

      DataItem gen = _pipeData.gen_from_cfg(false);
      // The preset is saved from the same attributes as a save, also without INSUNIT.
      gen.set("INSUNIT", null);
      Cysator.ObjPresetSave("PIPE", gen);
      adminDefaults();
    }

    private void presetRemBtn_Click(object sender, EventArgs e)
    {
      if (m_defaults_is_running)
        return;

      // The message box is shown only when the removal returns 1. The admin tab is refreshed in
      // every case.
      if (Cysator.ObjPresetRem("PIPE") == 1)
      {
        string msg = Main.getMsg("CYSATOR_DCL_HLBZ_203", "Rohrleitung");
        msg += "\n" + Main.getMsg("CYSATOR_ELEM_049", "Voreinstellungen entfernt");
        MessageBox.Show(msg, "ATHENA", MessageBoxButtons.OK, MessageBoxIcon.Warning);
      }

      adminDefaults();
    }

    private void resetBtn_Click(object sender, EventArgs e)
    {
      if (m_defaults_is_running)
        return;

      Ename objE = new Ename();
      DtaFilePointer objF = new DtaFilePointer();
      if (Main.editObj(ref objE, "PIPE"))
        objF = DtaFilePointer.open(DtaType.LOBJ, DtaFilePointer.kReadWrite, objE);

      // Clears the stored tree state for pipes together with the attributes.
      Main.cfgSet("*PIPE*_TREE", null);

      _pipeData.att_reset();
      // MODE is set again after the reset so the admin tab remains the active mode.
      _pipeData.att_set("MODE", "ADMIN");
      // Name, label and order are blanked, and the OBJ, PROD and SYS links are set to null. This
      // happens before the refreshes so the admin tab reads the cleared values.
      objF.set(new object[] { "", "NAME" }, "");
      objF.set(new object[] { "", "LABEL" }, "");
      objF.set(new object[] { "", "ORDER" }, "");
      objF.set(new object[] { "", "OBJ" }, null);
      objF.set(new object[] { "", "PROD" }, null);
      objF.set(new object[] { "", "SYS" }, null);

      defaults0();
      adminDefaults();

      DtaFilePointer.close(ref objF);
    }
    #endregion Main

    #region Defaults
    private void defaults0()
    {
      // The flag stays set until the end of the method, so changes to the radio buttons and
      // enabled states here do not start their handlers.
      m_defaults_is_running = true;

      string mode = "";
      _pipeData.att_get("MODE", ref mode);

      Ename objE = new Ename();
      DtaFilePointer objF = new DtaFilePointer();
      if (Main.editObj(ref objE, "PIPE"))
        objF = DtaFilePointer.open(DtaType.LOBJ, DtaFilePointer.kReadWrite, objE);

      int view = -1;
      _pipeData.att_get("VIEW", ref view);
      int[] views = { 0, 1, 2 };
      // A view outside {0, 1, 2} falls back to 0.
      if (!CplArray.Contains(views, view))
        view = 0;

      string draw = "";
      _pipeData.att_get("DRAW", ref draw);
      string[] draws = { "V", "K", "H" };
      // A missing or unknown display code falls back to "K". Example: with no DRAW stored, only
      // sectRadio ends up checked.
      if (!CplArray.Contains(draws, draw))
        draw = "K";

      string[] prodSys = new string[] { "POLO" };
      _pipeData.att_get("STACK", ref prodSys);
      bool isFolder = false;
      // isFolder is read from the TYPE entry under the stack path and stays false when that entry
      // is absent.
      DataItem typeD = Main.pipeGet(NetBase.CFG.Path(prodSys, "", "TYPE"));
      if (typeD != null)
        typeD.get(ref isFolder);

      bgrLabelLbl.Text = Main.lobjLabel(objE);

      hideRadio.Checked = "V" == draw;
      sectRadio.Checked = "K" == draw;
      hatchedRadio.Checked = "H" == draw;
      view0Btn.Enabled = view3Btn.Enabled = view2Btn.Enabled =
      view32Btn.Enabled = view34Btn.Enabled = false;

      // Layer, hatch and label settings are enabled only when the stack path is a folder entry.
      txtgenBtn.Enabled = hatchBtn.Enabled = layerBtn.Enabled = isFolder;

      // The file pointer opened at the start is closed before the flag is cleared.
      DtaFilePointer.close(ref objF);

      m_defaults_is_running = false;
    }

    private void detailsDefaults()
    {
      m_defaults_is_running = true;

      
      m_defaults_is_running = false;
    }

    private void adminDefaults()
    {
      m_defaults_is_running = true;

      Ename objE = new Ename();
      DtaFilePointer objF = new DtaFilePointer();
      if (Main.editObj(ref objE, "PIPE"))
        objF = DtaFilePointer.open(DtaType.LOBJ, DtaFilePointer.kReadWrite, objE);

      string[] prodSys = new string[] { "POLO" };
      _pipeData.att_get("STACK", ref prodSys);
      bool isFolder = false;
      DataItem typeD = Main.pipeGet(NetBase.CFG.Path(prodSys, "", "TYPE"));
      if (typeD != null)
        typeD.get(ref isFolder);

      Ename obj = new Ename();
      // OBJ links the pipe to a second object. When the link exists, its file is opened so the
      // name and folder labels can read from it. Otherwise both labels are blanked.
      bool isObj = objF.get(new object[] { "", "OBJ" }, ref obj);
      DtaFilePointer proSys = new DtaFilePointer();
      if (isObj)
        proSys = DtaFilePointer.open(DtaType.LOBJ, DtaFilePointer.kReadWrite, obj);

      if (isObj)
      {
        nameLbl.setTxt(proSys);
        folderLbl.setTxt(proSys);
      }
      else
      {
        nameLbl.Text = "";
        folderLbl.Text = "";
      }

      // OK, save and preset are enabled only for a folder entry, and only then are the label and
      // order shown.
      if (isFolder)
      {
        DataItem gen = _pipeData.gen_from_cfg(false);
        labelLbl.Text = Main.objLabel(gen);
        string order = "";
        gen.get("ORDER", ref order);
        order2Lbl.Text = order;

        btn_OK.Enabled = true;
        saveBtn.Enabled = true;
        presetBtn.Enabled = true;
      }
      else
      {
        labelLbl.Text = "";
        order2Lbl.Text = "";

        btn_OK.Enabled = false;
        saveBtn.Enabled = false;
        presetBtn.Enabled = false;
      }

      // Preset removal is enabled only when the configuration entry read here holds at least one
      // key.
      DataItem dataKeys = Main.cfgGet("*CYSATOR_OBJ_PROP*", "*COAT*");
      object[] dataKeys0 = new object[] { };
      if (dataKeys != null)
        dataKeys.getKeyList(ref dataKeys0);

      presetRemBtn.Enabled = dataKeys0.Length > 0;

      DtaFilePointer.close(ref objF);

      m_defaults_is_running = false;
    }

    private void image(DataItem obj, DataItem parm)
    {
      // Clears the display graphics and zooms to extents.
      imgDp.gdx().clear();
      imgDp.zoomExtents();
    }
    #endregion Defaults

    #region Utilities
    private string[] objLst(string[] path)
    {
      // Collects, in directory order, only the entries whose TYPE is "OBJECT" and that
      // pipeReleased accepts.
      string[] lst = new string[] { };
      object[] objDir = Main.pipeDir(path);

      foreach (object obj in objDir)
      {
        string type = "";
        DataItem typeD = Main.pipeGet(NetBase.CFG.Path(path, obj, "", "TYPE"));
        if (typeD != null)
          typeD.get(ref type);
        
        bool rel = pipeReleased(NetBase.CFG.Path(path, obj));
        
        if (type == "OBJECT" && rel)
          lst = CplArray.Append(lst, (string)obj);
      }

      return lst;
    }

    private bool pipeReleased(string[] path)
    {
      string mask = "F";
      string relD = "";
      DataItem relDi = Main.pipeGet(NetBase.CFG.Path(path, "", "RELEASE"));
      if (relDi != null)
        relDi.get(ref relD);

      // An entry counts as released when Main.dXlogand of mask "F" and its RELEASE string returns
      // an empty string.
      return Main.dXlogand(mask, relD) == "";
    }

    private string[] dnSearch(string[] path, string dn)
    {
      string[] lst = new string[] { };
      // An empty dn returns an empty list without reading the directory. Otherwise each entry
      // whose DN value equals dn exactly is returned.
      if (dn.Length > 0)
      {
        object[] objDir = Main.pipeDir(path);
        foreach (object obj in objDir)
        {
          string dn0 = "";
          DataItem attDI = Main.pipeGet(NetBase.CFG.Path(path, obj, "", "DN"));
          if (attDI != null && attDI.get(ref dn0))
          {
            if (dn == dn0)
              lst = CplArray.Append(lst, (string)obj);
          }
        }
      }

      return lst;
    }
    #endregion Utilities
  }
}
