/*
 * Holds two static helpers of this form. One draws bar and glazing images into a display control.
 * The other walks the attachment entries of a data file. imageBarFront clears the display and, for
 * each non-empty name, opens its object and parameter data, adds the display list built from them
 * and closes both pointers. It then marks the origin and zooms to the extents. attachReset lists
 * the MULLION, TRANSOM, RECEPTOR and FIELD keys through dir and calls lobjSet with each OBJ and
 * PARM key path it finds, then with ATTACH.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using SolriNia.Controls;
using Cpl_Net;

namespace SolriNia.Dialoge
{
    public partial class CysatorFrontPlusDlg : Basics.CplForm
    {
        /**/
        /*--------------------------------------------------------------*//**
        <summary>imageBarFront.</summary>
        -----------------------------------------------------------------*/
        /**/
        public static void imageBarFront(
          CplDisplayImage dpImg,
          Cpl_Net.Ename bar,
          Cpl_Net.DataItem barParm,
          Cpl_Net.Ename glazing,
          Cpl_Net.DataItem glazingParm)
        {
            // Clearing first keeps display lists from an earlier call out of the new image.
            dpImg.gdx().clear();
            Cpl_Net.DtaFilePointer fp, fpParm;

            if (!Cpl_Net.Ename.isNullOrEmpty(bar))
            {
                fp = Cpl_Net.DtaFilePointer.open(
                  Cpl_Net.DtaType.kObjData, Cpl_Net.DtaFilePointer.kReadWrite, bar);
                fpParm = Cpl_Net.DtaFilePointer.open(
                  Cpl_Net.DtaType.kParmData, Cpl_Net.DtaFilePointer.kReadWrite, barParm);

                // The bar and glazing lists are added in turn, so with both names set the image
                // shows both.
                dpImg.gdx().AddDisplayList(Cpl_Net.Main.gdx_image_bar(fp, fpParm));

                // Both pointers are closed once the display list is built.
                Cpl_Net.DtaFilePointer.close(ref fp);
                    Cpl_Net.DtaFilePointer.close( ref fpParm ) ;
            }

            if (!Cpl_Net.Ename.isNullOrEmpty(glazing))
            {
                fp = Cpl_Net.DtaFilePointer.open(
                  Cpl_Net.DtaType.kObjData, Cpl_Net.DtaFilePointer.kReadWrite, glazing);
                fpParm = Cpl_Net.DtaFilePointer.open(
                  Cpl_Net.DtaType.kParmData, Cpl_Net.DtaFilePointer.kReadWrite, glazingParm);

                dpImg.gdx().AddDisplayList(Cpl_Net.Main.gdx_image_bar(fp, fpParm));

                    Cpl_Net.DtaFilePointer.close( ref fp ) ;
                    Cpl_Net.DtaFilePointer.close( ref fpParm ) ;
            }

                int VP_NO = 4;
            // Shift binds tighter than &, so 4 << 8 gives 0x400, and masking with 0xF00 keeps it,
            // for a mode of 1024.
            uint uDrawMode = (uint)(VP_NO << 8 & 0xF00) ;
            Cpl_Net.Color ptColor = new Cpl_Net.Color();
            ptColor.setColorIndex(7);
            dpImg.gdx().imagePt(null,  // layer none
              uDrawMode,
              Cpl_Net.Point3d.kOrigin,
              ptColor,
              Cpl_Net.Matrix3d.kIdentity) ;
            // This runs last, so the extents cover the bar, the glazing and the origin point.
            dpImg.zoomExtents();
        }

        /**/
        /*--------------------------------------------------------------*//**
        <summary>attachReset.</summary>
        -----------------------------------------------------------------*/
        /**/
        public static void attachReset(Cpl_Net.DtaFilePointer objFpXr)
        {
            foreach (string oName in new string[] { "MULLION", "TRANSOM", "RECEPTOR" })
            {
                object[] uNames = new object[0];
                // When objFpXr is null, uNames stays empty, so the lobjSet calls below on objFpXr
                // are never reached.
                if (objFpXr != null) objFpXr.dir(oName, ref uNames);
                foreach (string uName in uNames)
                    foreach (string eName in new string[] {"BAR", "GLAZING" })
                    {
                        objFpXr.lobjSet(new object[] { oName, uName, eName, "OBJ" });
                        objFpXr.lobjSet(new object[] { oName, uName, eName, "PARM" });
                    }

                // The DIFFER entries of each host are listed by their numbers.
                object[] hostNos = new object[0];
                if (objFpXr != null) objFpXr.dir(new object[] { oName, "DIFFER" }, ref hostNos);
                // Each listed entry is cast to int by foreach, so DIFFER entries must be numbered
                // keys.
                foreach(int hostNo in hostNos)
                    foreach(string eName in new string[] {"BAR", "GLAZING" })
                    {
                        objFpXr.lobjSet(new object[] { oName, "DIFFER", hostNo,eName, "OBJ" });
                        objFpXr.lobjSet(new object[] { oName, "DIFFER", hostNo,eName, "PARM" });
                    }
            }
            
            object[] gpNos = new object[0];
            if (objFpXr != null) objFpXr.dir("FIELD", ref gpNos);
            // FIELD is listed in two levels, first by group number and then by member number
            // within each group. Only the INFILL OBJ path is set here, with no PARM entry.
            foreach (int gpNo in gpNos)
            {
                object[] gmNos = new object[0];
                if (objFpXr != null) objFpXr.dir(new object[]{ "FIELD",gpNo }, ref gmNos);
                foreach (int gmNo in gmNos)
                    objFpXr.lobjSet(new object[] { "FIELD", gpNo, gmNo, "INFILL", "OBJ" });
            }

            // ATTACH itself is set only after every nested entry has been visited.
            if (objFpXr != null) objFpXr.lobjSet("ATTACH");
        }

    #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when it exists and this call comes from an explicit
            // Dispose rather than finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    #endregion
    }
}
