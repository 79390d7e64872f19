/*
 * Redistributes a front's stored distance values after one axis of the given type changes width,
 * so that neighbouring distances take up the difference. The single static method reads the
 * distance item through cpl_front_dist_to_mode, reads the axis count and the AXIS, DLO and DIST
 * lock lists from the same object, and groups the sorted distance keys into runs split at locked
 * axes and at the far end. It picks the distances on each side of the changed axis and the nearest
 * unlocked distance beyond each, then moves half or whole multiples of the width change between
 * them. Which entries move depends on which are locked and on whether the axis is interior or at
 * one end. The result is converted back through cpl_front_dist_from_mode and stored under
 * typ/INT/DIST.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Forms.Design;

using Cpl;
using Cpl_CSharp;
using Cpl_CSharp.Basics;
using Cpl_CSharp.Workbench;
using Cpl_CSharp.Graph;
using Cpl_CSharp.Config;
using Cpl_CSharp.Controls;
//---------------------------------------
using Cpl_CSharp;
using Cpl_CSharp.Workbench;
using Cpl_CSharp.Config;
//---------------------------------------
using SolriNia.Basics;
using SolriNia.Templates;
using SolriNia.Dialoge;
using SolriNia.Layers;
using SolriNia.Frames;
using SolriNia.Panels;
using SolriNia.Module;
using SolriNia.Blocks;
using SolriNia.Mandator;
//---------------------------------------
using Cpl_Net;
using Cysator_Net;

namespace SolriNia.Dialoge
{
  public partial class CysatorFrontDlg : CplForm
  {

    #region ATTRIBUTE
    #endregion

    #region CONSTRUCTION & DESTRUCTION
    #endregion

    #region PUBLIC
    /// <summary>
    /// typ selects the key branch and is special-cased for "TRANSOM". act is the changed axis,
    /// where act 0 and act NBR+1 are the two outer ends with a distance on one side only. old and
    /// _new are its widths before and after; a null obj changes nothing.
    /// </summary>
    public static void cpl_front_axis_width(DtaFilePointer obj, string typ, int act, double old, double _new)
             { if (obj == null) return;

               // Positive when the width shrinks. For example, old 60 and _new 50 give delta 10,
               // which the later steps spread as 5 or 10 per distance.
               double delta = old - _new;

               //-------------------------

               DataItem dis = cpl_front_dist_to_mode(obj, typ, "DIST");
               // Keys are sorted so the grouping below meets them in ascending order; a null item
               // leaves the key list empty, so no runs are built.
               object[] keys = new object[0]; if (dis != null) dis.cpl_obj_get_all(out keys); System.Array.Sort(keys);
               // num is the stored count plus one: the act value that marks the far end, and the
               // key+1 value that closes the last run below.
               int num = int.MaxValue; obj.cpl_obj_get(new object[]{typ, "INT", "NBR"}, out num); ++num;

               // Lock lists are stored as doubles and converted to ints here; a missing entry
               // leaves the list empty.
               int[] axises = new int[0]; { double[] temp = new double[0]; if (obj.cpl_obj_get(new object[]{typ, "LOCK", "AXIS"}, out temp)) { for (int i = 0; i < temp.Length; ++i) axises = CplArray.Append(axises, Convert.ToInt32(temp[i])); } }
               int[] locks1 = new int[0]; { double[] temp = new double[0]; if (obj.cpl_obj_get(new object[]{typ, "LOCK", "DLO"}, out temp)) { for (int i = 0; i < temp.Length; ++i) locks1 = CplArray.Append(locks1, Convert.ToInt32(temp[i])); } }
               int[] locks2 = new int[0]; { double[] temp = new double[0]; if (obj.cpl_obj_get(new object[]{typ, "LOCK", "DIST"}, out temp)) { for (int i = 0; i < temp.Length; ++i) locks2 = CplArray.Append(locks2, Convert.ToInt32(temp[i])); } }
               // locks merges the DLO and DIST lists; the branches below test locks1 or locks2
               // where the kind of lock matters and locks where either kind counts.
               int[] locks = new int[0]; if ((locks1 != null) && (locks1.Length > 0)) locks = CplArray.Append(locks, locks1); if ((locks2 != null) && (locks2.Length > 0)) locks = CplArray.Append(locks, locks2);

               // Each index joins the run being collected, and the run is closed into tbl when
               // index+1 equals num or is a locked axis. Example: keys 0..4, num 5, AXIS locks {2}
               // gives [0,1] closed at index 1 and [2,3,4] at index 4. Keys after the last closing
               // point stay in list and never reach tbl.
               int[][] tbl  = new int[0][]; int[] list = new int[0]; foreach(int index in keys) { int key = index + 1; if (num == key) { list = CplArray.Append(list, index); tbl = CplArray.Append(tbl, list); list = new int[0]; } else if (CplArray.Contains(axises, key)) { list = CplArray.Append(list, index); tbl = CplArray.Append(tbl, list); list = new int[0]; } else { list = CplArray.Append(list, index); } }
               // first is the distance just before axis act and last the one just after it, so act
               // 2 gives first 1 and last 2. int.MaxValue marks a missing side, at act 0 for first
               // and at act num for last.
               int first = int.MaxValue; if (act != 0) first = act - 1;
               int last  = int.MaxValue; if (act != num) last = act;
               int[] selected1 = new int[0];
               int[] selected2 = new int[0];
                 // selected1 and selected2 become the runs that contain first and last; if several
                 // runs contain one, the later run wins.
                 foreach(int[] sel in tbl)
                   { if (first != int.MaxValue) { if (CplArray.Contains(sel, first)) selected1 = sel; }
                     if (   last != int.MaxValue) { if (CplArray.Contains(sel,  last)) selected2 = sel; } }
                 // Within each run only keys on the far side of the axis are kept (at or below
                 // first, at or above last) that are not locked, so a locked first or last drops
                 // out of its own run.
                 foreach(int key in selected1) { if ((first != int.MaxValue) && (key > first)) selected1 = CplArray.Remove(selected1, key); if (CplArray.Contains(locks, key)) { selected1 = CplArray.Remove(selected1, key); } }
                 foreach(int key in selected2) { if ((  last != int.MaxValue) && (key < last )) selected2 = CplArray.Remove(selected2, key); if (CplArray.Contains(locks, key)) { selected2 = CplArray.Remove(selected2, key); } }
               // With one key left, pre is that key. With more, the loop ends with the larger of
               // the last two keys, which for runs kept in ascending order is the highest
               // remaining key at or below first. int.MinValue means none was found.
               int pre  = int.MinValue; if   (selected1.Length == 1) { pre  = selected1[0]; } else if (selected1.Length > 1) { for (int i = 0; i < (selected1.Length - 1); ++i) { if (selected1[i].GetType() == typeof(int)) pre  = Math.Max(selected1[i], selected1[i+1]); } }
               // post becomes the smallest key in selected2, the nearest unlocked distance at or
               // after last; int.MaxValue means none was found.
               int post = int.MaxValue; if   (selected2.Length == 1) { post = selected2[0]; } else if (selected2.Length > 1) { for (int i = 0; i < (selected2.Length - 1); ++i) { if (selected2[i].GetType() == typeof(int)) post = Math.Min(post, Math.Min(selected2[i], selected2[i+1])); } }

               //-------------------------

               old = 0; object[] keysB = new object[0]; if (dis == null) dis = new DataItem(); dis.cpl_obj_get_all(out keysB); for (int i = 0; i < (keysB.Length); ++i) { double val = 0; if (dis.cpl_obj_get(keysB[i], out val)) old += val; }
               // Interior axis with a distance on both sides. Each write below happens only when
               // the matching get finds a value, so a missing key is skipped.
               if      ((first != int.MaxValue) && (last != int.MaxValue))
                          { //-------------------------
                            // Both neighbours are DLO-locked and free distances exist on both
                            // sides. first and last each give up delta/2 and pre and post each
                            // take delta/2, keeping the total; with delta 10, first and last lose
                            // 5 and pre and post gain 5.
                            if      ((CplArray.Contains(locks1, first)) && (CplArray.Contains(locks1, last)) && (pre != int.MinValue) && (post != int.MaxValue))
                                    { double val = 0;
                                      if (dis.cpl_obj_get(first, out val)) dis.cpl_obj_set(first, (val - 0.5 * delta));
                                      if (dis.cpl_obj_get(last , out val)) dis.cpl_obj_set(last , (val - 0.5 * delta));
                                      if (dis.cpl_obj_get(pre  , out val)) dis.cpl_obj_set(pre  , (val + 0.5 * delta));
                                      if (dis.cpl_obj_get(post , out val)) dis.cpl_obj_set(post , (val + 0.5 * delta));
                                    }
                              else if ((CplArray.Contains(locks1, first)) && (CplArray.Contains(locks1, last)) && (post != int.MaxValue))
                                    { double val = 0;
                                      // Only a free distance after the axis exists: first and last
                                      // still give up delta/2 each, and post takes the whole
                                      // delta.
                                      if (dis.cpl_obj_get(first, out val)) dis.cpl_obj_set(first, (val - 0.5 * delta));
                                      if (dis.cpl_obj_get(last , out val)) dis.cpl_obj_set(last , (val - 0.5 * delta));
                                      if (dis.cpl_obj_get(post , out val)) dis.cpl_obj_set(post , (val + 1  * delta));
                                    }
                              else if ((CplArray.Contains(locks1, first)) && (CplArray.Contains(locks1, last)) && (pre != int.MinValue) )
                                    { double val = 0;
                                      // Mirror case: pre takes the whole delta.
                                      if (dis.cpl_obj_get(first, out val)) dis.cpl_obj_set(first, (val - 0.5 * delta));
                                      if (dis.cpl_obj_get(last , out val)) dis.cpl_obj_set(last , (val - 0.5 * delta));
                                      if (dis.cpl_obj_get(pre  , out val)) dis.cpl_obj_set(pre  , (val + 1  * delta));
                                    }
                              else if (CplArray.Contains(locks1, first))
                                    { if (CplArray.Contains(axises, act))
                                         { double val = 0;
                                           // first is DLO-locked and act itself is a locked axis,
                                           // so first and the free distance before it share the
                                           // change and last stays as it is.
                                           if (dis.cpl_obj_get(first, out val)) dis.cpl_obj_set(first, (val - 0.5 * delta));
                                           if (dis.cpl_obj_get(pre  , out val)) dis.cpl_obj_set(pre  , (val + 0.5 * delta));
                                         }
                                       else if (CplArray.Contains(locks2, last))
                                         { double val = 0;
                                           // The same split applies when last is DIST-locked.
                                           if (dis.cpl_obj_get(first, out val)) dis.cpl_obj_set(first, (val - 0.5 * delta));
                                           if (dis.cpl_obj_get(pre  , out val)) dis.cpl_obj_set(pre  , (val + 0.5 * delta));
                                         }
                                       else
                                         { double val = 0;
                                           // Otherwise the change moves from first to last: with
                                           // delta 10, first loses 5 and last gains 5.
                                           if (dis.cpl_obj_get(first, out val)) dis.cpl_obj_set(first, (val - 0.5 * delta));
                                           if (dis.cpl_obj_get(last , out val)) dis.cpl_obj_set(last , (val + 0.5 * delta));
                                         }
                                    }
                              else if (CplArray.Contains(locks1, last))
                                    { if (CplArray.Contains(axises, act))
                                         { double val = 0;
                                           // Mirror of the first-locked cases: last and the free
                                           // distance after it share the change.
                                           if (dis.cpl_obj_get(last, out val)) dis.cpl_obj_set(last, (val - 0.5 * delta));
                                           if (dis.cpl_obj_get(post, out val)) dis.cpl_obj_set(post, (val + 0.5 * delta));
                                         }
                                       else if (CplArray.Contains(locks2, first))
                                         { double val = 0;
                                           if (dis.cpl_obj_get(last, out val)) dis.cpl_obj_set(last, (val - 0.5 * delta));
                                           if (dis.cpl_obj_get(post, out val)) dis.cpl_obj_set(post, (val + 0.5 * delta));
                                         }
                                       else
                                         { double val = 0;
                                           // first gains delta/2 while last loses it.
                                           if (dis.cpl_obj_get(first, out val)) dis.cpl_obj_set(first, (val + 0.5 * delta));
                                           if (dis.cpl_obj_get(last , out val)) dis.cpl_obj_set(last , (val - 0.5 * delta));
                                         }
                                    }
                              else
                                    {
                                    }}
     else if ( last != int.MaxValue)
                          { //-------------------------
                            // Reaching here means act is 0, so only the distance after the axis
                            // exists and the test reduces to the type check. For a transom, a
                            // DLO-locked last passes the whole delta to post and a DIST-locked
                            // last passes half; any other last is left unchanged.
                            if (typ == "TRANSOM" && act == 0)
                               { if (CplArray.Contains(locks1, last))
                                    { double val = 0;
                                      if (dis.cpl_obj_get(last, out val)) dis.cpl_obj_set(last, (val - 1 * delta));
                                      if (dis.cpl_obj_get(post, out val)) dis.cpl_obj_set(post, (val + 1 * delta));
                                    }
                             else if (CplArray.Contains(locks2, last))
                                    { double val = 0;
                                      if (dis.cpl_obj_get(last, out val)) dis.cpl_obj_set(last, (val - 0.5 * delta));
                                      if (dis.cpl_obj_get(post, out val)) dis.cpl_obj_set(post, (val + 0.5 * delta));
                                    } 
                               }

                         else if (CplArray.Contains(locks, last))
                               { double val = 0;
                                 // Other types with a locked last: last gives up delta/2 while
                                 // post takes the whole delta.
                                 if (dis.cpl_obj_get(last, out val)) dis.cpl_obj_set(last, (val - 0.5 * delta));
                                 if (dis.cpl_obj_get(post, out val)) dis.cpl_obj_set(post, (val + 1   * delta));
                               }
                          else { double val = 0;
                                 // An unlocked last simply grows by delta/2.
                                 if (dis.cpl_obj_get(last, out val)) dis.cpl_obj_set(last, (val + 0.5 * delta));
                               }
                          }
     else if (first != int.MaxValue)
                          { //-------------------------
                            // Here act equals num. num_old is read from the TRANSOM count, so for
                            // typ "TRANSOM" it is the count behind num and the test below reduces
                            // to the type check.
                            int  num_old = 0; obj.cpl_obj_get(new object[]{"TRANSOM", "INT", "NBR"}, out num_old);
                            if (typ == "TRANSOM" && (num_old + 1) == act)
                               { if (CplArray.Contains(locks1, first))
                                    { double val = 0;
                                      // Mirror of the start case: a DLO-locked first passes the
                                      // whole delta to pre.
                                      if (dis.cpl_obj_get(first, out val)) dis.cpl_obj_set(first, (val - 1 * delta));
                                      if (dis.cpl_obj_get(pre  , out val)) dis.cpl_obj_set(pre  , (val + 1 * delta));
                                    }
                             else if (CplArray.Contains(locks2, first))
                                    { double val = 0;
                                      // A DIST-locked first splits the change evenly with pre.
                                      if (dis.cpl_obj_get(first, out val)) dis.cpl_obj_set(first, (val - 0.5 * delta));
                                      if (dis.cpl_obj_get(pre  , out val)) dis.cpl_obj_set(pre  , (val + 0.5 * delta));
                                    } 
                               }
                        else if (CplArray.Contains(locks, first))
                               { double val = 0;
                                 // Other types with a locked first: first gives up delta/2 while
                                 // pre takes the whole delta.
                                 if (dis.cpl_obj_get(first, out val)) dis.cpl_obj_set(first, (val - 0.5 * delta));
                                 if (dis.cpl_obj_get(pre  , out val)) dis.cpl_obj_set(pre  , (val + 1   * delta));
                               }
                          else { double val = 0;
                                 // An unlocked first simply grows by delta/2.
                                 if (dis.cpl_obj_get(first, out val)) dis.cpl_obj_set(first, (val + 0.5 * delta));
                               }
                          }

               //-------------------------

               _new = 0;    keysB = new object[0]; if (dis != null) dis.cpl_obj_get_all(out keysB); for (int i = 0; i < (keysB.Length); ++i) { double val = 0; if (dis.cpl_obj_get(keysB[i], out val)) _new += val; }
               //-------------------------

               dis = cpl_front_dist_from_mode(obj, typ, "DIST", dis);
               // The converted item replaces the value under typ/INT/DIST; a null result from the
               // conversion leaves the stored value as it was.
               DataKey dkey = new DataKey(); dkey.cpl_set(typ, "INT", "DIST"); if (dis != null) obj.cpl_obj_set(dkey, dis);

               }
    #endregion

    #region PRIVATE
    #endregion

  } // class CysatorFrontDlg

} // namespace SolriNia.Dialoge
