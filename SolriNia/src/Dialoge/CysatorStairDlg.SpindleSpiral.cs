/*
 * Handles the spindle and spiral course pages of the stair dialog. Each action method opens the
 * edited stair record read-write, resolves the active course, reads its current values, applies
 * the single change named by key, and then calls the matching defaults method. The spindle
 * defaults method reloads the controls, landing fields, lists, preview image and popup from the
 * stored record. It sets m_defaults_is_running while it runs, so any action call reached during
 * the refill returns at once. Configuration under "*STAIR*" holds the active course ("ACT") and
 * the open popups ("SPINDLE_POPUP", "SPIRAL_POPUP"), and both kinds of method read and write them.
 */
namespace SolriNia.Dialoge
{
  using System;
  using System.Windows.Forms;

  using SolriNia.Controls;
  using SolriNia.Basics;
  using SolriNia.Func_Tools;
  using SolriNia.Res;

  using Cpl_Net;
  using Cysator_Net;

  public partial class CysatorStairDlg : CplForm
  {

    #region Main

    /// <summary>
    /// Handles one spindle-stair control event named by key, writes the change into the stair
    /// record, then redraws everything through cysator_stair_main_spindle_defaults.
    /// </summary>
    private void cysator_stair_main_spindle_action(string key)
    {
      // Returns when the call comes from inside a defaults refill, so that setting control values
      // there cannot write back into the record.
      if (m_defaults_is_running) return;

      Ename enm = new Ename();
      DtaFilePointer fp = new DtaFilePointer();
      // fp stays a blank pointer when no stair object is being edited; the reads below then leave
      // their default values in place.
      if (Main.editObj(ref enm, "STAIR")) fp = DtaFilePointer.open(DtaType.kBase, DtaFilePointer.kReadWrite, enm);

      Object[] courses = new Object[0];
      if (fp.dir("C", ref courses)) Array.Sort(courses);
      int number = 0;
      Main.cfgGet("*STAIR*", "ACT", ref number);
      // A stale or missing active index falls back to course 0. For example, with courses {0, 1}
      // and ACT = 3, number becomes 0.
      number = CplArray.Contains(courses, number) ? number : 0;

      double height = 0; fp.lobjGet("C", number, "HEIGHT", ref height);
      double dir = 0; fp.lobjGet("C", number, "ANG", ref dir);
      string CPL_SIDE = ""; fp.lobjGet("C", number, "SEGM", 0, "SIDE", ref CPL_SIDE);
      double CPL_STEP = 0; fp.lobjGet("C", number, "SPINDLE", "RADIUS", ref CPL_STEP);
      double CPL_STEP_SPD = 0; fp.lobjGet("C", number, "SPINDLE", "STEP", ref CPL_STEP_SPD);

      // The whole stair is recalculated first, and only the "PROP" branch of the active course is
      // kept.
      DataItem prop = cpl_stair_calc(fp).get("C", number, "PROP");
      Object[] lands = new Object[0]; if (fp != null) fp.dir("C", number, "LANDING", ref lands);
      lands = CplArray.Remove(lands, "");
      // Only the first landing key, after empty keys are removed, is edited. With no landing,
      // lnd_number is 0 and angle and dir2 keep their zero defaults.
      int lnd_number = lands.Length > 0 ? (int)lands[0] : 0;
      double angle = 0; fp.lobjGet("C", number, "LANDING", lnd_number, "ANGLE", ref angle);
      double dir2 = 0; fp.lobjGet("C", number, "LANDING", lnd_number, "DIR", ref dir2);

      string v = "";
      Main.cfgGet("*STAIR*", "SPINDLE_POPUP", ref v);

      if (key == "main_course_prop")
      {
        // Toggles the popup: if "PROP" is already open it is cleared to null, otherwise it becomes
        // "PROP". The defaults method then opens or closes the panel to match.
        Main.cfgSet("*STAIR*", "SPINDLE_POPUP", (v != "PROP") ? ("PROP") : (null));
        cysator_stair_main_spindle_defaults();
      }
      else if (key == "dir")
      {
        // The box value replaces the stored angle only when it parses; otherwise dir_new keeps the
        // stored value.
        double dir_new = dir; dir2_tb.getVal(ref dir_new);
        // The angle is capped at Methods.C_TAU, and the box is rewritten with the capped value so
        // it shows what is stored.
        dir_new = Math.Min(dir_new, Methods.C_TAU);
        dir2_tb.setVal(dir_new);
        // Unchanged values skip both the write and the redraw. The same pattern holds for radius,
        // step, height and the landing fields.
        if (dir_new != dir)
        {
          fp.lobjSet("C", number, "ANG", dir_new);
          cysator_stair_main_spindle_defaults();
        }
      }
      else if (key == "radius")
      {
        double step_new = CPL_STEP; radius_tb.getVal(ref step_new);
        radius_tb.setVal(step_new);
        if (step_new != CPL_STEP)
        {
          fp.lobjSet("C", number, "SPINDLE", "RADIUS", step_new);
          cysator_stair_main_spindle_defaults();
        }
      }
      else if (key == "spd_step")
      {
        double step_spd_new = CPL_STEP_SPD; spd_step_tb.getVal(ref step_spd_new);
        spd_step_tb.setVal(step_spd_new);
        if (step_spd_new != CPL_STEP_SPD)
        {
          fp.lobjSet("C", number, "SPINDLE", "STEP", step_spd_new);
          cysator_stair_main_spindle_defaults();
        }
      }
      else if (key == "height_pick")
      //Высота (предворительная)
      {
        // Closes the dialog and leaves 10 in m_ret for the caller; nothing is written to the
        // record.
        m_ret = 10;
        Close();
      }
      else if (key == "height")
      //Высота
      {
        double height_new = height; height3_tb.getVal(ref height_new);
        height3_tb.setVal(height_new);
        if (height_new != height)
        {
          fp.lobjSet("C", number, "HEIGHT", height_new);
          cysator_stair_main_spindle_defaults();
        }
      }
      else if (key == "is_fix")
      {
        fp.lobjSet("C", number, "SPINDLE", "TYPE", "FIX");
        cysator_stair_main_spindle_defaults();
      }
      else if (key == "is_over")
      {
        fp.lobjSet("C", number, "SPINDLE", "TYPE", "OV");
        cysator_stair_main_spindle_defaults();
      }
      else if (key == "start_is_s")
      {
        fp.lobjSet("C", number, "START", "STEP", "S");
        cysator_stair_main_spindle_defaults();
      }
      else if (key == "start_is_a")
      {
        fp.lobjSet("C", number, "START", "STEP", "A");
        cysator_stair_main_spindle_defaults();
      }
      else if (key == "end_is_s")
      {
        fp.lobjSet("C", number, "END", "STEP", "S");
        cysator_stair_main_spindle_defaults();
      }
      else if (key == "end_is_a")
      {
        fp.lobjSet("C", number, "END", "STEP", "A");
        cysator_stair_main_spindle_defaults();
      }
      else if (key == "main_course_landing")
      //Параметры площадки
      {
        Main.cfgSet("*STAIR*", "SPINDLE_POPUP", (v != "LANDING") ? ("LANDING") : (null));
        cysator_stair_main_spindle_defaults();
      }
      else if (key == "is_landing")
      //Площадка: Да/Нет
      {
        // The checkbox already shows its new state when this runs, so checked means a landing is
        // being added.
        if (main_course_landing_chk_mp.InternalCheckBox.Checked)
        {
          // If the init helper returns null, nothing is written. The redraw below then resets the
          // checkbox from the unchanged record.
          DataItem init = cpl_stair_spindle_landing_init(fp, number);
          if (init != null)
          {
            // After a landing is added, its popup is opened unless it is already showing.
            fp.lobjSet("C", number, "LANDING", init);
            if (v != "LANDING") Main.cfgSet("*STAIR*", "SPINDLE_POPUP", "LANDING");
          }
        }
        else
        {
          // Unchecking removes the whole "LANDING" branch, and an open landing popup is closed
          // with it.
          fp.lobjSet("C", number, "LANDING", null);
          if (v == "LANDING") Main.cfgSet("*STAIR*", "SPINDLE_POPUP", null);
        }
        cysator_stair_main_spindle_defaults();
      }
      else if (key == "landing_lst") { }
      else if (key == "landing_angle")
      {
        double angle_new = angle; landing_angle_tb.getVal(ref angle_new);
        landing_angle_tb.setVal(angle_new);
        if (angle_new != angle)
        {
          fp.lobjSet("C", number, "LANDING", lnd_number, "ANGLE", angle_new);
          cysator_stair_main_spindle_defaults();
        }
      }
      else if (key == "landing_dir")
      {
        double dir2_new = dir2; landing_dir_tb.getVal(ref dir2_new);
        landing_dir_tb.setVal(dir2_new);
        if (dir2_new != dir2)
        {
          fp.lobjSet("C", number, "LANDING", lnd_number, "DIR", dir2_new);
          cysator_stair_main_spindle_defaults();
        }
      }
      else if (key == "landing-")
      {
        // The stair is recalculated so that the step angle reflects the current record.
        prop = cpl_stair_calc(fp);
        double dang = 0; prop.get("C", number, "PROP", "ANG", ref dang);
        // Moves the landing back by one step angle. For example, angle 0.5 and dang 0.2 give 0.3.
        double angle_new = angle - 1.0 * dang;
        fp.lobjSet("C", number, "LANDING", lnd_number, "ANGLE", angle_new);
        cysator_stair_main_spindle_defaults();
      }
      else if (key == "landing+")
      {
        prop = cpl_stair_calc(fp);
        double dang = 0; prop.get("C", number, "PROP", "ANG", ref dang);
        // Moves the landing forward by 1.1 step angles. For example, angle 0.5 and dang 0.2 give
        // 0.72.
        double angle_new = angle + 1.1 * dang;
        fp.lobjSet("C", number, "LANDING", lnd_number, "ANGLE", angle_new);
        cysator_stair_main_spindle_defaults();
      }

      // Reached on every key, including keys that write nothing, so the pointer opened above is
      // always released.
      DtaFilePointer.close(ref fp);
    }

    /// <summary>
    /// Rebuilds the spindle page from the stored record. Every action branch that changes data
    /// calls it, and it must run completely so that the flag is cleared at the end.
    /// </summary>
    private void cysator_stair_main_spindle_defaults()
    {
      // Set before any control is touched, so action calls triggered by setVal or by the Checked
      // assignments return early.
      m_defaults_is_running = true;

      Ename enm = new Ename();
      DtaFilePointer fp = new DtaFilePointer();
      if (Main.editObj(ref enm, "STAIR")) fp = DtaFilePointer.open(DtaType.kBase, DtaFilePointer.kReadWrite, enm);

      Object[] courses = new Object[0];
      if (fp.dir("C", ref courses)) Array.Sort(courses);
      int number = 0;
      Main.cfgGet("*STAIR*", "ACT", ref number);
      // Uses the same fallback as the action method, so both methods resolve the same course.
      number = CplArray.Contains(courses, number) ? number : 0;
      double height = 0; fp.lobjGet("C", number, "HEIGHT", ref height);
      double dir = 0; fp.lobjGet("C", number, "ANG", ref dir);
      string CPL_SIDE = ""; fp.lobjGet("C", number, "SEGM", 0, "SIDE", ref CPL_SIDE);
      double CPL_STEP = 0;
      fp.lobjGet("C", number, "SPINDLE", "RADIUS", ref CPL_STEP);
      double CPL_STEP_SPD = 0; fp.lobjGet("C", number, "SPINDLE", "STEP", ref CPL_STEP_SPD);
      string CPL_TYPE = "";    fp.lobjGet("C", number, "SPINDLE", "TYPE", ref CPL_TYPE);
      DataItem calc = cpl_stair_calc(fp);
      DataItem prop = calc.get("C", number, "PROP");
      Object[] lands = new Object[0]; if (fp != null) fp.dir("C", number, "LANDING", ref lands);
      lands = CplArray.Remove(lands, "");
      // Landing state comes from the record, not from the checkbox, so the checkbox always ends up
      // matching the stored data.
      bool is_landing = lands.Length > 0;
      int lnd_number = is_landing ? (int)lands[0] : 0;
      double angle = 0; fp.lobjGet("C", number, "LANDING", lnd_number, "ANGLE", ref angle);
      double dir2 = 0; fp.lobjGet("C", number, "LANDING", lnd_number, "DIR", ref dir2);

      // Writes the resolved index back, so a stale ACT is replaced by the course actually shown.
      Main.cfgSet("*STAIR*", "ACT", number);

      string v = "";
      Main.cfgGet("*STAIR*", "SPINDLE_POPUP", ref v);

      cysator_stair_main_clst_defaults();
      cysator_stair_course_type_image("SPINDLE", CPL_SIDE);
      dir2_tb.setVal(dir); 
      height3_tb.setVal(height); 
      radius_tb.setVal(CPL_STEP);
      spd_step_tb.setVal(CPL_STEP_SPD);

      string s = "";
      fp.lobjGet("C", number, "START", "STEP", ref s);
      // Any value other than "A", including an empty string, selects the "S" radio.
      start_is_a3_radio.Checked = (s == "A");
      start_is_s3_radio.Checked = (s != "A");
      s = "";
      fp.lobjGet("C", number, "END", "STEP", ref s);
      end_is_a3_radio.Checked = (s == "A");
      end_is_s3_radio.Checked = (s != "A");

      // A type other than "OV" or "FIX" leaves both radios unchecked.
      is_over_radio.Checked = (CPL_TYPE == "OV");
      is_fix_radio.Checked = (CPL_TYPE == "FIX");

      if (is_landing)
      {
        main_course_landing_chk_mp.InternalCheckBox.Checked = true;
        landing_angle_tb.setVal(angle);
        landing_angle_tb.Enabled = true;
        landing_dir_tb.setVal(dir2);
        landing_dir_tb.Enabled = true;
        landing_plus_btn.Enabled = true;
        landing_minus_btn.Enabled = true;

        s = "";
        // The label shows the course height multiplied by m_scale, formatted as a float with one
        // decimal in the dialog's current format.
        Methods.LabelFormatVal(ref s, height * m_scale, "kFloat", 1, (lFormat)getFormat(), true);
        height4_lbl.Text = s;
      }
      else
      {
        main_course_landing_chk_mp.InternalCheckBox.Checked = false;
        // Without a landing, the landing fields are blanked and disabled so their stale values
        // cannot be edited.
        landing_angle_tb.Text = ""; landing_angle_tb.Enabled = false;
        landing_dir_tb.Text = ""; landing_dir_tb.Enabled = false;
        landing_plus_btn.Enabled = false;
        landing_minus_btn.Enabled = false;
        height4_lbl.Text = "";
      }

      cysator_stair_segm_txt_lst(fp, number);
      cysator_stair_landing_txt_lst(fp, number);

      error_pb.Visible = false;
      err_msg_lbl.Text = "";

      // The preview is drawn from the record together with the whole "*STAIR*" configuration.
      cpl_dcl_image_stair(fp, Main.cfgGet("*STAIR*"));

      // Opens the panel named by the stored popup key; null or any other value closes all panels.
      switch (v)
      {
        case "PROP": cplFlowLayoutForPopup2.UpdateView(main_course_prop_mp); break;
        case "LANDING": cplFlowLayoutForPopup2.UpdateView(main_course_landing_chk_mp); break;
        default: cplFlowLayoutForPopup2.CloseAll(); break;
      }

      DtaFilePointer.close(ref fp);
      // Cleared only at the end; an exception earlier would leave action calls blocked.
      m_defaults_is_running = false;
    }

    /// <summary>
    /// Spiral counterpart of the spindle action. It uses the same key handling, but the fields are
    /// width and "RC" and it redraws through cysator_stair_main_spiral_defaults.
    /// </summary>
    private void cysator_stair_main_spiral_action(string key)
    {
      // Same guard as the spindle action: it prevents writes during a spiral refill.
      if (m_defaults_is_running) return;

      Ename enm = new Ename();
      DtaFilePointer fp = new DtaFilePointer();
      if (Main.editObj(ref enm, "STAIR")) fp = DtaFilePointer.open(DtaType.kBase, DtaFilePointer.kReadWrite, enm);

      Object[] courses = new Object[0];
      if (fp.dir("C", ref courses)) Array.Sort(courses);
      int number = 0;
      Main.cfgGet("*STAIR*", "ACT", ref number);
      number = CplArray.Contains(courses, number) ? number : 0;

      Object[] segms = new Object[0];
      if (fp != null)
      {
        fp.dir("C", number, "SEGM", ref segms);
        if (segms.Length > 0) Array.Sort(segms);
      }
      // Width is always read from and written to segment 0 of the active course.
      int segm_number = 0;
      // Calculated values are read here from the cached "*STAIR_CALC*" configuration, not
      // recomputed.
      DataItem calc = Main.cfgGet("*STAIR_CALC*");
      double height = 0; fp.lobjGet("C", number, "HEIGHT", ref height);
      double HEIGHT = 0; calc.get("C", number, "END", "HEIGHT", ref HEIGHT);
      double width = 0; fp.lobjGet("C", number, "SEGM", segm_number, "WIDTH", ref width);
      double dir = 0; fp.lobjGet("C", number, "ANG", ref dir);
      double rc = 0; fp.lobjGet("C", number, "RC", ref rc);

      Object[] lands = new Object[0]; if (fp != null) fp.dir("C", number, "LANDING", ref lands);
      lands = CplArray.Remove(lands, "");
      int lnd_number = lands.Length > 0 ? (int)lands[0] : 0;
      double angle = 0; fp.lobjGet("C", number, "LANDING", lnd_number, "ANGLE", ref angle);
      double dir2 = 0; fp.lobjGet("C", number, "LANDING", lnd_number, "DIR", ref dir2);

      string v = "";
      Main.cfgGet("*STAIR*", "SPIRAL_POPUP", ref v);

      if (key == "main_course_prop")
      {
        Main.cfgSet("*STAIR*", "SPIRAL_POPUP", (v != "PROP") ? ("PROP") : (null));
        cysator_stair_main_spiral_defaults();
      }
      else if (key == "dir")
      {
        // The entered angle is capped at Methods.C_TAU before it is compared with the stored one
        // and saved.
        double dir_new = dir; dir3_tb.getVal(ref dir_new);
        dir_new = Math.Min(dir_new, Methods.C_TAU);
        dir3_tb.setVal(dir_new);
        if (dir_new != dir)
        {
          fp.lobjSet("C", number, "ANG", dir_new);
          cysator_stair_main_spiral_defaults();
        }
      }
      else if (key == "width")
      {
        // Only a value that parses and differs from the stored one changes segment 0's width.
        double width_new = width; width3_tb.getVal(ref width_new);
        width3_tb.setVal(width_new);
        if (width_new != width)
        {
          fp.lobjSet("C", number, "SEGM", segm_number, "WIDTH", width_new);
          cysator_stair_main_spiral_defaults();
        }
      }
      else if (key == "rc")
      {
        // RC is stored on the course itself, not per segment.
        double rc_new = rc; rc2_tb.getVal(ref rc_new);
        rc2_tb.setVal(rc_new);
        if (rc_new != rc)
        {
          fp.lobjSet("C", number, "RC", rc_new);
          cysator_stair_main_spiral_defaults();
        }
      }
      else if (key == "height_pick")
      //Высота (предворительная)
      {
        m_ret = 10;
        Close();
      }
      else if (key == "height")
      //Высота
      {
        double height_new = height; height4_tb.getVal(ref height_new);
        height4_tb.setVal(height_new);
        if (height_new != height)
        {
          fp.lobjSet("C", number, "HEIGHT", height_new);
          cysator_stair_main_spiral_defaults();
        }
      }
      else if (key == "start_is_s")
      {
        fp.lobjSet("C", number, "START", "STEP", "S");
        cysator_stair_main_spiral_defaults();
      }
      else if (key == "start_is_a")
      {
        fp.lobjSet("C", number, "START", "STEP", "A");
        cysator_stair_main_spiral_defaults();
      }
      else if (key == "end_is_s")
      {
        fp.lobjSet("C", number, "END", "STEP", "S");
        cysator_stair_main_spiral_defaults();
      }
      else if (key == "end_is_a")
      {
        fp.lobjSet("C", number, "END", "STEP", "A");
        cysator_stair_main_spiral_defaults();
      }
      else if (key == "main_course_landing")
      //Параметры площадки
      {
        // Uses the same toggle as the spindle page, but keyed by "SPIRAL_POPUP", so the two pages
        // keep separate popup states.
        Main.cfgSet("*STAIR*", "SPIRAL_POPUP", (v != "LANDING") ? ("LANDING") : (null));
        cysator_stair_main_spiral_defaults();
      }
      else if (key == "is_landing")
      //Площадка: Да/Нет
      {
        // Same add and remove logic as the spindle landing, but with the spiral init helper.
        if (main_course_landing_chk_mp.InternalCheckBox.Checked)
        {
          DataItem init = cpl_stair_spiral_landing_init(fp, number);
          if (init != null)
          {
            fp.lobjSet("C", number, "LANDING", init);
            if (v != "LANDING") Main.cfgSet("*STAIR*", "SPIRAL_POPUP", "LANDING");
          }
        }
        else
        {
          fp.lobjSet("C", number, "LANDING", null);
          if (v == "LANDING") Main.cfgSet("*STAIR*", "SPIRAL_POPUP", null);
        }
        cysator_stair_main_spiral_defaults();
      }
      else if (key == "landing_lst") { }
      else if (key == "landing_angle")
      {
        double angle_new = angle; landing_angle2_tb.getVal(ref angle_new);
        landing_angle2_tb.setVal(angle_new);
        if (angle_new != angle)
        {
          fp.lobjSet("C", number, "LANDING", lnd_number, "ANGLE", angle_new);
          cysator_stair_main_spiral_defaults();
        }
      }
      else if (key == "landing_dir")
      {
        double dir2_new = dir2; landing_dir2_tb.getVal(ref dir2_new);
        landing_dir2_tb.setVal(dir2_new);
        if (dir2_new != dir2)
        {
          fp.lobjSet("C", number, "LANDING", lnd_number, "DIR", dir2_new);
          cysator_stair_main_spiral_defaults();
        }
      }
      else if (key == "landing-")
      {
        // The landing buttons recalculate instead of using the cached calc, so the step angle
        // matches the current record.
        calc = cpl_stair_calc(fp);
        double dang = 0; calc.get("C", number, "PROP", "ANG", ref dang);
        double angle_new = angle - 1.0 * dang;
        fp.lobjSet("C", number, "LANDING", lnd_number, "ANGLE", angle_new);
        cysator_stair_main_spiral_defaults();
      }
      else if (key == "landing+")
      {
        calc = cpl_stair_calc(fp);
        double dang = 0; calc.get("C", number, "PROP", "ANG", ref dang);
        // The step is asymmetric: minus subtracts exactly one step angle, while plus adds 1.1
        // times it.
        double angle_new = angle + 1.1 * dang;
        fp.lobjSet("C", number, "LANDING", lnd_number, "ANGLE", angle_new);
        cysator_stair_main_spiral_defaults();
      }

      // Closed after any redraw has finished, so the pointer is released on every key.
      DtaFilePointer.close(ref fp);
    }


    #endregion

  }
}
