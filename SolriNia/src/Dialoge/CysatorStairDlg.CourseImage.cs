/*
 * Draws the stair preview for the stair dialog and copies beam settings along chains of landings.
 * The static cysator_stair_image reads the dialog configuration "*STAIR*" and uses its MODE to
 * pick parameters and a drawing routine for the stair being edited. The plan routine
 * cpl_dcl_image_stair takes its geometry from the calculated data in "*STAIR_CALC*", and its
 * switches and marker sizes from the stair file. The instance methods clear the dialog's image,
 * draw into it and zoom to extents. The *_interface methods draw into a fresh Gdx and wrap its
 * display list, returning null when nothing was drawn.
 */
using System;
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using Cpl_Net;
using SolriNia.Controls;
using SolriNia.Basics;
/* 3D front-end part ---------------------------------------- CysatorStairDlg ---------- */
namespace SolriNia.Dialoge
{
    public partial class CysatorStairDlg : CplForm
    {
        /// <summary>
        /// Copies selected beam keys of course c to landings and the courses beyond them. The
        /// downward loop runs while course jx-1 exists and its ARRIVE/CONS reads LANDING, writing
        /// to jx-1 and jx-2 and stepping jx by 2. With c=5 and C4 a landing, C4 and C3 are written,
        /// then C2 is tested; the walk stops at the first course that is not a landing. A null obj
        /// changes nothing.
        /// </summary>
        private void cysator_stair_course_update(DtaFilePointer obj, int c)
        { if (obj == null) return; ArrayList d = new ArrayList();
            // Only these key paths below BEAM are overwritten; any other key in a target beam
            // keeps its own or its DEFAULT/BEAM value.
            d.Add(new object[] { "MOUNT" });
            d.Add(new object[] { "SIDE" });
            d.Add(new object[] { "STRING", "WIDTH" });
            d.Add(new object[] { "STRING", "DIST" });
            d.Add(new object[] { "STRING", "HEIGHT" });
            d.Add(new object[] { "STRING", "IS_BOT" });
        // The condition holds only when the course exists, lobjGet reports success and the value
        // read into nc is LANDING.
        int jx; string nc = ""; for (jx=c; obj.get(new object[] {"C",jx-1}) != null && (obj.lobjGet(
                new object[] {"C",jx-1,"ARRIVE","CONS"}, ref nc) && nc == "LANDING"); jx-=2)
            { if (obj.get(new object[] {"C",jx-1,"BEAM"}) == null)
                    obj.set(new object[] {"C",jx-1,"BEAM"}, obj.get(new object[] {"DEFAULT", "BEAM"}));
              // The course below the landing may be absent when the chain ends on a landing. It is
              // only initialized and written when it exists. Any missing BEAM gets DEFAULT/BEAM
              // first, so the key-by-key copy below writes into an existing beam record.
              if (obj.get(new object[] {"C",jx-2}) != null &&
                        obj.get(new object[] {"C",jx-2,"BEAM"}) == null)
                    obj.set(new object[] {"C",jx-2,"BEAM"}, obj.get(new object[] {"DEFAULT", "BEAM"}));
                // Each value is read from course c every time, so every landing and course in the
                // chain ends up with c's value, not its neighbour's.
                foreach (object[] k in d)
                { DataItem i = obj.get(CplArray.Append<object>(
                            new object[] {"C", c, "BEAM"}, k));
                    obj.set(CplArray.Append<object>(
                            new object[] {"C", jx-1, "BEAM"}, k), i);
                    if (obj.get(new object[] {"C",jx-2}) != null)
                        obj.set(CplArray.Append<object>(
                            new object[] {"C", jx-2, "BEAM"}, k), i);
                } }
        // The upward walk mirrors the downward one using DEPART/CONS of course jx+1; with c=5 and
        // C6 a landing it writes C6 and C7, then tests C8.
        for (jx=c; obj.get(new object[] {"C",jx+1}) != null && (obj.lobjGet(
                new object[] {"C",jx+1,"DEPART","CONS"}, ref nc) && nc == "LANDING"); jx+=2)
            { if (obj.get(new object[] {"C",jx+1,"BEAM"}) == null)
                    obj.set(new object[] {"C",jx+1,"BEAM"}, obj.get(new object[] {"DEFAULT", "BEAM"}));
              if (obj.get(new object[] {"C",jx+2}) != null &&
                        obj.get(new object[] {"C",jx+2,"BEAM"}) == null)
                    obj.set(new object[] {"C",jx+2,"BEAM"}, obj.get(new object[] {"DEFAULT", "BEAM"}));
                foreach (object[] k in d)
                { DataItem i = obj.get(CplArray.Append<object>(
                            new object[] {"C", c, "BEAM"}, k));
                    obj.set(CplArray.Append<object>(
                            new object[] {"C", jx+1, "BEAM"}, k), i);
                    if (obj.get(new object[] {"C",jx+2}) != null)
                        obj.set(CplArray.Append<object>(
                            new object[] {"C", jx+2, "BEAM"}, k), i);
                }
        }
        }

        /* called before a derived dialog has been closed */
        protected override void Dispose(bool disposing)
        {
            // The designer components are released only on explicit disposal, not on the finalizer
            // path; base.Dispose runs in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /* -------------------- images */
        /* called during dialogue entry */
        public void cysator_stair_image()
        { img_dp.gdx().clear();
            // The image is cleared first so the previous stair does not stay behind, and zoomed
            // afterwards so the view fits the new content.
            cysator_stair_image(img_dp.gdx());
            img_dp.zoomExtents();
        }
        /* called from GUI */
        public static void cysator_stair_image(Gdx gdx)
        { DataItem env = Main.cfgGet("*STAIR*");
            // Nothing is drawn unless the configuration is a directory holding a MODE value.
            if (env == null || !env.isDir()) return;
            string mode = "";
            if (!env.get("MODE", ref mode)) return;
            Ename obj = new Ename();
            // Without a stair object from the editor, or if the file cannot be opened for reading,
            // the method returns with nothing drawn.
            if (!Main.editObj(ref obj, "STAIR"))
              return;
            DtaFilePointer ptnr = DtaFilePointer.open(DtaType.STAIR,
                DtaFilePointer.kRead, obj);
            if (ptnr == null) return;
            /* set the current course */
            int? act;
            object[] gelenk;
            // The active course must be one of the stair's course keys. If ACT is missing or not
            // among them, the keys are sorted and the smallest is taken; keys {3,1,2} with ACT 7
            // give 1. The choice is written back to the configuration, which is then passed as the
            // drawing parameters.
            if (mode == "COURSE" || mode == "PLATFORM")
            { act = null;
                gelenk = new object[0];
                ptnr.dir("C", ref gelenk);
                if (gelenk.Length > 0 && (!env.get("ACT", ref act) ||
                        !CplArray.Contains<object>(gelenk, act)))
                { Array.Sort<object>(gelenk); act = (int)gelenk[0];
                }
                env.set("ACT", act);
                cpl_dcl_image_stair(gdx, ptnr, env);
            }
            else if (mode == "PRESET")
            { string presetMode = "", def = "", view = "CS";
                env.get("PRESET_MODE", ref presetMode);
                ptnr.get(new string[] { "DEFAULT", "BEAM", "MOUNT" }, ref def);
                env.get("CS_VIEW", ref view);
                DataItem parm = new DataItem();
                // A preset mode outside these six forces MODE "N" and view "CS", discarding the
                // mount and view just read.
                if (!(presetMode == "COURSE" ||
                        presetMode == "STEP" ||
                        presetMode == "STRING" ||
                        presetMode == "GIRDER" ||
                        presetMode == "LADDER" ||
                        presetMode == "RAIL"))
                { def = "N"; view = "CS";
                }
                parm.set("MODE", def);
                parm.set("VIEW", view);
                // Only the RAIL preset asks the cross-section drawing for the railing.
                if (presetMode == "RAIL")
                    parm.set("RAIL", 1);
                cpl_dcl_image_stair_cs(gdx, ptnr, parm);
            }
            else if (mode == "BEAM" || mode == "RAILING")
            { act = null;
                gelenk = new object[0];
                ptnr.dir("C", ref gelenk);
                if (gelenk.Length > 0 && (!env.get("ACT", ref act) ||
                        !CplArray.Contains<object>(gelenk, act)))
                {
                    Array.Sort<object>(gelenk); act = (int)gelenk[0];
                }
                string def = "", view = "CS";
                // BEAM uses the mount of the active course and RAILING the default mount; unlike
                // COURSE mode, the chosen course is not written back to the configuration.
                ptnr.get(mode == "BEAM" ? new object[] { "C", act, "BEAM", "MOUNT" } :
                    new object[] { "DEFAULT", "BEAM", "MOUNT" }, ref def);
                env.get("CS_VIEW", ref view);
                DataItem parm = new DataItem();
                // View "0" selects the plan drawing with the dialog mode as MODE; any other view
                // draws a cross-section with the mount as MODE and RAIL set.
                parm.set("MODE", view == "0" ? mode : def);
                parm.set("VIEW", view);
                parm.set("ACT", act);
                if (view == "0")
                    cpl_dcl_image_stair(gdx, ptnr, parm);
                else
                {
                    parm.set("RAIL", 1);
                    cpl_dcl_image_stair_cs(gdx, ptnr, parm);
                }
            }
            else if (mode == "DISTORT" || mode == "STEP")
            { string view = "CS";
                env.get("CS_VIEW", ref view);
                DataItem parm = new DataItem();
                // Only STEP in the "CS" view draws the step detail of the active course. All other
                // cases set VIEW "0" in the configuration itself, so it keeps that value, and draw
                // the plan.
                if (mode == "STEP" && view == "CS")
                { act = null;
                    gelenk = new object[0];
                    ptnr.dir("C", ref gelenk);
                    if (gelenk.Length > 0 && (!env.get("ACT", ref act) ||
                            !CplArray.Contains<object>(gelenk, act)))
                    { Array.Sort<object>(gelenk); act = (int)gelenk[0];
                    }
                    parm.set("ACT", act);
                    cpl_dcl_image_stair_step(gdx, ptnr, parm);
                }
                else
                { env.set("VIEW", "0");
                    cpl_dcl_image_stair(gdx, ptnr, env);
                }
            }
            else if (mode == "OUTPUT")
            { act = null;
                gelenk = new object[0];
                ptnr.dir("C", ref gelenk);
                if (gelenk.Length > 0 && (!env.get("ACT", ref act) ||
                        !CplArray.Contains<object>(gelenk, act)))
                { Array.Sort<object>(gelenk); act = (int)gelenk[0];
                }
                env.set("ACT", act);
                cpl_dcl_image_stair(gdx, ptnr, env);
            }
            else if (mode == "ADMIN")
            { string view = "0";
                env.get("VIEW", ref view);
                DataItem parm = new DataItem();
                parm.set("MODE", "COURSE");
                parm.set("VIEW", view);
                cpl_dcl_image_stair(gdx, ptnr, parm);
            }
        }
        /* assemble interface object, called from GUI */
        public static GdxInterface cysator_stair_image_interface()
        { GdxInterface itcp = null; Gdx gdx = new Gdx();
            cysator_stair_image(gdx);
            if (gdx.lenGet() > 0) /* content */
            { itcp = new GdxInterface();
                itcp.setDisplayList(gdx.getDisplayList());
            }
            return itcp;
        }
        /* parameters: obj, parm */
        public void cpl_dcl_image_stair(DtaFilePointer obj, DataItem parm)
        { img_dp.gdx().clear();
            cpl_dcl_image_stair(img_dp.gdx(), obj, parm);
            img_dp.zoomExtents();
        }
        /* implementation: parm (VIEW ACT SEGM MODE COURSE_MODE OUTPUT_MODE COURSE_POPUP) */
        public static void cpl_dcl_image_stair(Gdx gdx, DtaFilePointer obj, DataItem parm)
        { if (gdx == null || obj == null || parm == null || !parm.isDir()) return;
            string view = ""; parm.get("VIEW", ref view);
            DataItem env = Main.cfgGet("*STAIR_CALC*");
            // Any view other than "0" shows a projected solid. It is built from the stair and the
            // calculated data, then projected with the inverted view matrix, and each projected
            // polyline is drawn in the axis colour. This path returns early, so markers and
            // highlights appear only in the plan view; a failed projection draws nothing.
            if (view != "0")
            { Vertex2ArrayEx points = new Vertex2ArrayEx();
                Solid solid = new Solid();
                cpl_stair_slx(ref solid, obj, env); env = null;
                Matrix3d mtx = GdxBasics.cpl_g_mtx_view_dir(view);
                mtx.invert();
                Vertex2ArrayEx confine = new Vertex2ArrayEx();
                if (!solid.project(mtx, false, ref points, ref confine)) return;
                uint col = GdxBasics.flag_make(0, Gdx.color.COLOR_AXIS);
                for (int j = 0; j < points.len(); j++)
                    gdx.imageVl(null, col, points.getVertexArrayEx(j).getVl());
                return;
            }
            int? act, segm;
            act = null; segm = null;
            string mode = "", courseMode = "", outputMode = "", coursePop = "";
            parm.get("ACT", ref act);
            parm.get("SEGM", ref segm);
            parm.get("MODE", ref mode); /* mode = N COURSE BEAM ... */
            parm.get("COURSE_MODE", ref courseMode);
            parm.get("OUTPUT_MODE", ref outputMode);
            parm.get("COURSE_POPUP", ref coursePop);
        // ii is shared by the three reads. Each flag is true when the entry is missing or
        // non-zero, so display is on by default, and DISPLAY/BEAM = 0 turns the stringer lines
        // off. A failed read makes the flag true regardless of what ii holds.
        int ii = 1; /* pnumber |0 350 no|display images of stair */
            bool dcourse = (!obj.lobjGet(new string[]
                { "OUTPUT", "DISPLAY", "COURSE" }, ref ii) || ii != 0);
            bool dbeam = (!obj.lobjGet(new string[]
                { "OUTPUT", "DISPLAY", "BEAM" }, ref ii) || ii != 0);
            bool drail = (!obj.lobjGet(new string[]
                { "OUTPUT", "DISPLAY", "RAIL" }, ref ii) || ii != 0);
        VertexArray way = null; VertexArray point = null;
            // The markers are built once and reused for every course; when course display is off
            // they stay null and the marker code below is skipped too.
            if (dcourse)
            { way = cpl_stair_course_arrow(obj);
                point = cpl_stair_course_point(obj);
            }
        VertexArray img = new VertexArray();
            Vertex2Array imgs = new Vertex2Array();
            // Highlight colour marks walking lines, markers and the active course; axis colour
            // marks outlines and stringers; base colour marks risers; the auxiliary colour marks
            // step and railing lines.
            uint colorHL = GdxBasics.flag_make(0, Gdx.color.COLOR_HL);
            uint colorAxis = GdxBasics.flag_make(0, Gdx.color.COLOR_AXIS);
            uint colorRiser = GdxBasics.flag_make(0, Gdx.color.COLOR_BASE);
            uint colorRest = GdxBasics.flag_make(0, Gdx.color.COLOR_AUX);
            object[] gelenk = new object[0];
            obj.dir("C", ref gelenk);
            // Course keys come from the stair file, but geometry comes from the calculated entry
            // with the same key; courses without one are skipped. MTX places the course's local
            // geometry and stays a default Matrix3d when missing.
            for (int i = 0; i < gelenk.Length; i++)
            { DataItem zc = env.get(new object[] { "C", gelenk[i] });
                if (zc == null || !zc.isDir()) continue;
                Matrix3d mtx = new Matrix3d();
                zc.get("MTX", ref mtx);
                if (zc.get("OUTL", ref img))
                    gdx.imageVl(null, colorAxis, img.transformBy(mtx));
                if (zc.get(new string[] { "LEFT", "VL0" }, ref img))
                    gdx.imageVl(null, colorAxis, img.transformBy(mtx));
                if (zc.get(new string[] { "RIGHT", "VL0" }, ref img))
                    gdx.imageVl(null, colorAxis, img.transformBy(mtx));
                /* beam lines only along the stringers */
                if (dbeam)
                {   if (zc.get(new string[] { "LEFT", "VL_STRING" }, ref img))
                        gdx.imageVl(null, colorAxis, img.transformBy(mtx));
                    if (zc.get(new string[] { "RIGHT", "VL_STRING" }, ref img))
                        gdx.imageVl(null, colorAxis, img.transformBy(mtx));
                } /* part 2 */
            // Each directory entry under STEP draws INVIS and VL in the auxiliary colour, RISER in
            // the base colour and VIS in the axis colour. gelenk2 stays empty without a STEP
            // directory, which also disables the distortion fill below.
            object[] gelenk2 = new object[] { };
            DataItem zc2 = zc.get("STEP");
            if (zc2 != null && zc2.isDir()) zc2.getKeyList(ref gelenk2);
                for (int j = 0; j < gelenk2.Length; j++)
                { DataItem zc3 = zc2.get(gelenk2[j]);
                    if (zc3 == null || !zc3.isDir()) continue;
                    if (zc3.get("INVIS", ref img))
                        gdx.imageVl(null, colorRest, img.transformBy(mtx));
                    if (zc3.get("VL", ref img))
                        gdx.imageVl(null, colorRest, img.transformBy(mtx));
                    if (zc3.get("RISER", ref img))
                        gdx.imageVl(null, colorRiser, img.transformBy(mtx));
                    if (zc3.get("VIS", ref img))
                        gdx.imageVl(null, colorAxis, img.transformBy(mtx));
                } /* end part 2 */
            // Each walking line is drawn with an arrow at its end, placed by cpl_stair_arrow_mtx,
            // and a reference point marker at its start. Without WALK, only the END/POINT marker
            // is drawn, moved through the course matrix.
            if (dcourse)
            { if (zc.get("WALK", ref imgs))
                { for (int j = 0; j < imgs.len(); j++)
                    { VertexArray vl = imgs.getVertexArray(j).transformBy(mtx);
                        gdx.imageVl(null, colorHL, vl);
                  Matrix3d arrowMtx = cpl_stair_arrow_mtx(vl);
                        gdx.imageReg(null, colorHL | 1, new Vertex2Array(way).transformBy(arrowMtx));
                        Matrix3d mx = new Matrix3d();
                        zc.get(new string[] { "END", "MTX" }, ref mx);
                        // The marker keeps the rotation from END/MTX but is moved to the start of
                        // the already transformed walking line.
                        mx.setTranslation(vl.getVertex(0).p1.asVector());
                        gdx.imageReg(null, colorHL | 1, new Vertex2Array(point).transformBy(mx));
                    }
                }
                else
                { Point3d pt = new Point3d();
                    if (zc.get(new string[] { "END", "POINT" }, ref pt))
                    { Matrix3d mx = new Matrix3d();
                        zc.get(new string[] { "END", "MTX" }, ref mx);
                        mx.setTranslation(pt.transformBy(mtx).asVector());
                        gdx.imageReg(null, colorHL | 1, new Vertex2Array(point).transformBy(mx));
                    }
                }
            }
            // Only the active course is highlighted, and only if its key is a boxed int equal to
            // ACT; with ACT null nothing is highlighted.
            if (act != null && gelenk[i].GetType() == typeof(int) &&
                    (int)gelenk[i] == act)
            { if (mode == "COURSE") /* action modes */
                { if (courseMode == "PLATFORM")
                    { if (zc.get("OUTL", ref img))
                            gdx.imageVl(null, colorHL, img.transformBy(mtx));
                    }
                    else if (courseMode == "COURSE" && segm != null && coursePop == "SEGM")
                    {
                        if (zc.get(new object[] { "SEGM", segm, "LOCAL", "OUTL" }, ref img))
                            gdx.imageVl(null, colorHL, img.transformBy(mtx));
                    }
                    else if (courseMode == "COURSE" || courseMode == "SPIRAL" ||
                            courseMode == "SPINDLE")
                    {
                        DataItem zc2a = zc.get("SEGM");
                        if (zc2a != null && zc2a.isDir())
                        { object[] gelenk2a = new object[0];
                            zc2a.getKeyList(ref gelenk2a);
                            foreach (object akm in gelenk2a)
                            { if (zc2a.get(new object[] { akm, "LOCAL", "OUTL" }, ref img))
                                    gdx.imageVl(null, colorHL, img.transformBy(mtx));
                            }
                        }
                    }
                } /* mode1 = course */
                else if (mode == "STEP" || mode == "DISTORT" ||
                        (mode == "OUTPUT" && (outputMode == "STEPDIA" ||
                        outputMode == "BEAMS")))
                { /* env mode2 = STEP | DISTORT | OUTPUT */
                    DataItem zc2a = zc.get("SEGM");
                    if (zc2a != null && zc2a.isDir())
                    { object[] gelenk2a = new object[0];
                        zc2a.getKeyList(ref gelenk2a);
                        foreach (object akm in gelenk2a)
                        { if (zc2a.get(new object[] { akm, "LOCAL", "OUTL" }, ref img))
                                gdx.imageVl(null, colorHL, img.transformBy(mtx));
                        }
                    }
                    if (zc.get("OUTL", ref img))
                        gdx.imageVl(null, colorHL, img.transformBy(mtx));
                    // DISTORT also fills the VL of each step whose IS_DISTORT reads true; steps
                    // without the flag are skipped.
                    if (mode == "DISTORT")
                    { bool isd = false;
                        for (int j = 0; j < gelenk2.Length; j++)
                        { if (!zc2.get(new object[] { gelenk2[j], "IS_DISTORT" }, ref isd) ||
                                !isd) continue;
                            if (zc2.get(new object[] { gelenk2[j], "VL" }, ref img))
                                gdx.imageReg(null, colorRest | 1,
                                    new Vertex2Array(img.transformBy(mtx)));
                        }
                    }
                }
                else if (mode == "BEAM" || mode == "RAILING")
                { string pform = "";
                    if (obj.lobjGet(new object[] { "C", gelenk[i], "TYPE" }, ref pform) &&
                            pform == "PLATFORM")
                    { if (zc.get("OUTL", ref img))
                            gdx.imageVl(null, colorHL, img.transformBy(mtx));
                    }
                    else
                    { DataItem zc2a = zc.get("SEGM");
                        if (zc2a != null && zc2a.isDir())
                        { object[] gelenk2a = new object[0];
                            zc2a.getKeyList(ref gelenk2a);
                            foreach (object akm in gelenk2a)
                            { if (zc2a.get(new object[] { akm, "LOCAL", "OUTL" }, ref img))
                                    gdx.imageVl(null, colorHL, img.transformBy(mtx));
                            }
                        }
                    }
                }
            }
            // Railing axes are drawn highlighted with the offsets {10, -4} passed to imageVl, and
            // the VLL lines plainly in the auxiliary colour, for both sides.
            if (drail && zc.get("RAILING") != null)
            { double[] off = new double[] { 10, -4 };
                foreach (string acl in new string[] { "LEFT", "RIGHT" })
                { if (zc.get(new string[] { "RAILING", acl, "AXIS" }, ref imgs))
                    { imgs.transformBy(mtx);
                        for (int j = 0; j < imgs.len(); j++)
                            gdx.imageVl(null, colorHL, imgs.getVertexArray(j),
                                null, null, off);
                    }
                    if (zc.get(new string[] { "RAILING", acl, "VLL" }, ref imgs))
                    { imgs.transformBy(mtx);
                        for (int j = 0; j < imgs.len(); j++)
                            gdx.imageVl(null, colorRest, imgs.getVertexArray(j));
                    }
                }
            } /* railings included */
            } /* for each chain 'i' */
        }
        /* assemble interface object, called from GUI
         * parameters: obj, parm */
        public static GdxInterface cpl_dcl_image_stair_interface(DtaFilePointer obj,
                DataItem parm)
        { GdxInterface itcp = null; Gdx gdx = new Gdx();
            cpl_dcl_image_stair(gdx, obj, parm);
            if (gdx.lenGet() > 0)
            { itcp = new GdxInterface();
                itcp.setDisplayList(gdx.getDisplayList());
            }
            return itcp;
        }
        /* assemble markers for stair course
         * in: obj | out: arrow outline */
        public static VertexArray cpl_stair_course_arrow(DtaFilePointer obj)
        { if (obj == null) return null;
            double l = 0;
            obj.lobjGet(new object[] { "DEFAULT", "STEP", "A" }, ref l);
            VertexArray vla = new VertexArray(new Vertex(Point3d.kOrigin,
                        new Point3d(-0.500 * l, -0.250 * l)));
            vla.append(new Point3d(+0.500 * l, -0.250 * l));
            vla.append(Point3d.kOrigin);
            return vla;
        }
        public static VertexArray cpl_stair_course_point(DtaFilePointer obj)
        { if (obj == null) return null;
            double l = 0; obj.lobjGet(
                new object[] { "DEFAULT", "STEP", "A" }, ref l);
            // The marker length is 15% of the step value; l=280 gives 42.
            double lPoint = .150 * l; /* length of ref-point marker */
            return Main.gOutline(22, new double[] { -lPoint });
        }
        /// <summary>
        /// Places the arrow without an extra transformation of the walking line.
        /// </summary>
        public static Matrix3d cpl_stair_arrow_mtx(VertexArray way)
        { return cpl_stair_arrow_mtx(way, null);
        }
        /* function - define the transformation matrix of stair course arrows
         * in: way, mtx | out: arrowMtx */
        public static Matrix3d cpl_stair_arrow_mtx(VertexArray way, Matrix3d mtx)
        { if (mtx != null) way.transformBy(mtx);
            Point3d center = new Point3d(way.getVertex(-1).p2);
            double tangle = way.getVertex(-1).wTan(center);
            Vector3d xAxis = Main.polar(tangle, 1.0).normalize();
            Vector3d zAxis = new Vector3d(Vector3d.kZAxis);
            Vector3d yAxis = xAxis.multiply(zAxis).normalize();
            Matrix3d arrowMtx = new Matrix3d();
            arrowMtx.setCoordSystem(center, yAxis, xAxis, zAxis);
            return arrowMtx;
        }
    }
}
