/*
 * Keeps the leader dialog's symbol settings, stored in the config entry "*CSSYM*", in step with
 * the dialog's controls. When the user changes a control, textAction or symbolAction receives a
 * key, writes the change to the config with cfgSet and then calls textDefaults or symbolDefaults.
 * Those two methods read the config again, fill every related control from it and redraw the
 * preview through imageCssym. Filling a control raises its change event, which calls back into the
 * action methods. The shared flag m_defaults_is_running makes those callbacks return at once, so a
 * refresh never writes back into the config.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using SolriNia.Basics;
using SolriNia.Controls;
namespace SolriNia.Dialoge
{
	public partial class CysatorDimCssymDlg : CplForm
	{
		#region CysatorDimCssymDlg_0
		/// <summary>
		/// Handles the numbering and text controls of the symbol. The guard below must stay first,
		/// because textDefaults sets Checked and Text and so raises events that land here; without
		/// it a refresh would write to the config again and could recurse.
		/// </summary>
		private void textAction ( string key )
		{
			if ( m_defaults_is_running )
			{
				return ;
			}
			// cfgGet can return null, and the empty DataItem stands in for it. Every @get call
			// then fails and leaves its local at its initial value.
			Cpl_Net.DataItem csa_cfg = Cpl_Net.Main.cfgGet ( "*CSSYM*" ) ?? new Cpl_Net.DataItem ();
			string [] dimstyles = Cpl_Net.Main.acad_dimstyles ();
			string dimstyle = "";
			csa_cfg.@get ( "DIMSTYLE", ref dimstyle );
			string [] layer_lst = Cpl_Net.Main.matLayerAll ();
			int incr = 0;
			csa_cfg.@get ( "INCR", ref incr );
			double dimscale = 0.0;
			csa_cfg.@get ( "DIMSCALE", ref dimscale );
			double dimxtxt = 0.0;
			if ( ! csa_cfg.@get ( "DIMTXT", ref dimxtxt ) )
			{
				dimxtxt = ( double ) ( Cpl_Net.Main.acadDimstyleGet ( dimstyle, "DIMTXT" ) ?? 0.0 );
			}
			object obj = Cpl_Net.Main.acadDimstyleGet ( dimstyle, "DIMTXT" );
			double dimtxt = ( double ) ( obj ?? 0.0 );
			// Ticking numbering advances the stored START value once with strIncrement and turns
			// INCR on. If the result is empty it becomes "A", so an empty start still gives a
			// start value. Unticking only clears INCR. Both paths end in textDefaults, which
			// refreshes the boxes.
			if ( key == "isIncr" )
			{
				if ( isIncrChk.Checked )
				{
					string st = "";
					Cpl_Net.Main.cfgGet ( new Object [] { "*CSSYM*", "START" }, ref st );
					Cpl_Net.Main.strIncrement ( ref st );
					st = st == "" ? "A" : st;
					Cpl_Net.Main.cfgSet ( new Object [] { "*CSSYM*", "INCR" }, 1 );
					Cpl_Net.Main.cfgSet ( new Object [] { "*CSSYM*", "START" }, st );
					textDefaults ();
				}
				else
				{
					Cpl_Net.Main.cfgSet ( new Object [] { "*CSSYM*", "INCR" }, 0 );
					textDefaults ();
				}
			}
			else if ( key == "start" )
			{
				// While numbering is on, the typed start value passes through strIncrement before
				// it is stored. An empty start always switches numbering off, even if the box was
				// ticked.
				string st = startTb.Text.Trim ();
				if ( incr != 0 )
				{
					Cpl_Net.Main.strIncrement ( ref st );
				}
				if ( st == "" )
				{
					Cpl_Net.Main.cfgSet ( new Object [] { "*CSSYM*", "INCR" }, 0 );
				}
				Cpl_Net.Main.cfgSet ( new Object [] { "*CSSYM*", "START" }, st );
				textDefaults ();
			}
			else if ( key == "incr" )
			{
				// The "incr" key changes nothing and returns here.
				return ;
			}
			else if ( key == "txt" )
			{
				// The trimmed text is written back into the box, so the box shows exactly what is
				// stored under TXT.
				string st = txtTb.Text.Trim ();
				txtTb.Text = st;
				Cpl_Net.Main.cfgSet ( new Object [] { "*CSSYM*", "TXT" }, st );
			}
		}
		/// <summary>
		/// Fills the start, text and numbering controls from "*CSSYM*" and redraws the preview. The
		/// flag is set first and cleared last, so the Text and Checked changes made here are
		/// ignored by textAction.
		/// </summary>
		private void textDefaults ()
		{
			m_defaults_is_running = true;
			Cpl_Net.DataItem csa_cfg = Cpl_Net.Main.cfgGet ( "*CSSYM*" ) ?? new Cpl_Net.DataItem ();
			int incr = 0;
			csa_cfg.@get ( "INCR", ref incr );
			int frame = 0;
			csa_cfg.@get ( "FRAME", ref frame );
			string st = "";
			csa_cfg.@get ( "START", ref st );
			startTb.Text = st;
			string txt = "";
			csa_cfg.@get ( "TXT", ref txt );
			txtTb.Text = txt;
			// The text box is enabled when bit 8 of FRAME is set, or when neither 16 nor 32 (mask
			// 48) is set. For example, FRAME 24 (8|16) is enabled, 17 (1|16) is disabled because
			// 48&17 is 16, and 1 is enabled.
			txtTb.Enabled = 8 == ( 8 & frame ) || 0 == ( 48 & frame );
			// INCR 0 means numbering is off: the step box is emptied and disabled and the checkbox
			// unticked. Any other value is shown and enabled.
			if ( incr == 0 )
			{
				incrTb.Text = "";
				incrTb.Enabled = false;
				isIncrChk.Checked = false;
			}
			else
			{
				incrTb.setVal ( incr );
				incrTb.Enabled = true;
				isIncrChk.Checked = true;
			}
			imageCssym ( csa_cfg, new Cpl_Net.DataItem () );
			m_defaults_is_running = false;
		}
		/// <summary>
		/// Handles the frame, alignment, dimension style, colour, arrow block, arrow size and
		/// start/end controls, and writes each change to "*CSSYM*". Every branch that changes the
		/// config ends in symbolDefaults, so the controls always reflect the stored state again.
		/// </summary>
		private void symbolAction ( string key )
		{
			if ( m_defaults_is_running )
			{
				return ;
			}
			string cfg1_name = "*CSSYM*";
			Cpl_Net.DataItem csa_cfg = Cpl_Net.Main.cfgGet ( cfg1_name ) ?? new Cpl_Net.DataItem ();
			int draw = 0;
			csa_cfg.@get ( "DRAW", ref draw );
			Cpl_Net.DataItem dimblk_txt = cplAcadDimblkTxt ();
			string [] dimstyles = Cpl_Net.Main.acad_dimstyles ();
			string dimstyle = "";
			csa_cfg.@get ( "DIMSTYLE", ref dimstyle );
			bool inv = false;
			csa_cfg.@get ( "INV", ref inv );
			double dimasz = 0.0;
			object obj;
			// Arrow size comes from the config entry DIMASZ. If that entry is missing, it comes
			// from the chosen dimension style, and it stays 0.0 if the style has no value.
			if ( ! csa_cfg.@get ( "DIMASZ", ref dimasz ) )
			{
				obj = Cpl_Net.Main.acadDimstyleGet ( dimstyle, "DIMASZ" );
				if ( obj != null )
				{
					dimasz = ( double ) obj;
				}
			}
			// Text colour comes from the style when that style exists in the drawing's DIMSTYLE
			// table. Otherwise it comes from the "*DIMSTYLE*" config entry for that name, and
			// failing that from the DIMCLRT system variable.
			bool has_dimstyle = Cpl_Net.Main.tblsearch ( "DIMSTYLE", dimstyle ) != null;
			Cpl_Net.Color dimclrt_aus_csa = new Cpl_Net.Color ();
			int dimclrt = 0;
			if ( has_dimstyle )
			{
				obj = Cpl_Net.Main.acadDimstyleGet ( dimstyle, "DIMCLRT" );
				if ( obj != null )
				{
					dimclrt = ( int ) obj;
				}
			}
			else if ( ! Cpl_Net.Main.cfgGet ( new Object [] { "*DIMSTYLE*", dimstyle, "DIMCLRT" }, ref dimclrt ) )
			{
				dimclrt = ( int ) Cpl_Net.Main.acadGetVar ( "DIMCLRT" );
			}
			dimclrt_aus_csa.setColorIndex ( dimclrt );
			// When no SDIMCLRT override is stored, a temporary item holding the style colour index
			// stands in. The colour dialog then opens on the style colour.
			Cpl_Net.DataItem sdimclrt_item = csa_cfg.@get ( "SDIMCLRT" );
			if ( sdimclrt_item == null )
			{
				sdimclrt_item = new Cpl_Net.DataItem ();
				sdimclrt_item.@set ( null, dimclrt );
			}
			Cpl_Net.Color sdimclrt = new Cpl_Net.Color ();
			Cpl_Net.Main.colorFromCfg ( ref sdimclrt, sdimclrt_item );
			// Each frame key stores a FRAME value: the base shape (1, 2, 3, 4 or 8) plus 16 or 32
			// for the "-16" and "-32" variants. For example, "2-16" gives 18 and "8-32" gives 40.
			// Each case draws its image with CMODE 3 before storing FRAME, then reads the config
			// again and draws it with CMODE 1.
			switch(key)
			{
				case "8":
					{
						Cpl_Net.DataItem cfg1 = Cpl_Net.Main.cfgGet ( cfg1_name ) ?? new Cpl_Net.DataItem ();
						cfg1.@set ( "CMODE", 3 );
						ldrFrameImage ( _8Img, cfg1 );
						Cpl_Net.Main.cfgSet ( new Object [] { cfg1_name, "FRAME" }, 8 );
						cfg1 = Cpl_Net.Main.cfgGet ( cfg1_name ) ?? new Cpl_Net.DataItem ();
						cfg1.@set ( "CMODE", 1 );
						ldrFrameImage ( _8Img, cfg1 );
						symbolDefaults ();
					}
					break;
				case "8-16":
					{
						Cpl_Net.DataItem cfg1 = Cpl_Net.Main.cfgGet ( cfg1_name ) ?? new Cpl_Net.DataItem ();
						cfg1.@set ( "CMODE", 3 );
						ldrFrameImage ( _8_16Img, cfg1 );
						Cpl_Net.Main.cfgSet ( new Object [] { cfg1_name, "FRAME" }, 24 );
						cfg1 = Cpl_Net.Main.cfgGet ( cfg1_name ) ?? new Cpl_Net.DataItem ();
						cfg1.@set ( "CMODE", 1 );
						ldrFrameImage ( _8_16Img, cfg1 );
						symbolDefaults ();
					}
					break;
				case "8-32":
					{
						Cpl_Net.DataItem cfg1 = Cpl_Net.Main.cfgGet ( cfg1_name ) ?? new Cpl_Net.DataItem ();
						cfg1.@set ( "CMODE", 3 );
						ldrFrameImage ( _8_32Img, cfg1 );
						Cpl_Net.Main.cfgSet ( new Object [] { cfg1_name, "FRAME" }, 40 );
						cfg1 = Cpl_Net.Main.cfgGet ( cfg1_name ) ?? new Cpl_Net.DataItem ();
						cfg1.@set ( "CMODE", 1 );
						ldrFrameImage ( _8_32Img, cfg1 );
						symbolDefaults ();
					}
					break;
				case "1":
					{
						Cpl_Net.DataItem cfg1 = Cpl_Net.Main.cfgGet ( cfg1_name ) ?? new Cpl_Net.DataItem ();
						cfg1.@set ( "CMODE", 3 );
						ldrFrameImage ( _1Img, cfg1 );
						Cpl_Net.Main.cfgSet ( new Object [] { cfg1_name, "FRAME" }, 1 );
						cfg1 = Cpl_Net.Main.cfgGet ( cfg1_name ) ?? new Cpl_Net.DataItem ();
						cfg1.@set ( "CMODE", 1 );
						ldrFrameImage ( _1Img, cfg1 );
						symbolDefaults ();
					}
					break;
				case "1-16":
					{
						Cpl_Net.DataItem cfg1 = Cpl_Net.Main.cfgGet ( cfg1_name ) ?? new Cpl_Net.DataItem ();
						cfg1.@set ( "CMODE", 3 );
						ldrFrameImage ( _1_16Img, cfg1 );
						Cpl_Net.Main.cfgSet ( new Object [] { cfg1_name, "FRAME" }, 17 );
						cfg1 = Cpl_Net.Main.cfgGet ( cfg1_name ) ?? new Cpl_Net.DataItem ();
						cfg1.@set ( "CMODE", 1 );
						ldrFrameImage ( _1_16Img, cfg1 );
						symbolDefaults ();
					}
					break;
				case "1-32":
					{
						Cpl_Net.DataItem cfg1 = Cpl_Net.Main.cfgGet ( cfg1_name ) ?? new Cpl_Net.DataItem ();
						cfg1.@set ( "CMODE", 3 );
						ldrFrameImage ( _1_32Img, cfg1 );
						Cpl_Net.Main.cfgSet ( new Object [] { cfg1_name, "FRAME" }, 33 );
						cfg1 = Cpl_Net.Main.cfgGet ( cfg1_name ) ?? new Cpl_Net.DataItem ();
						cfg1.@set ( "CMODE", 1 );
						ldrFrameImage ( _1_32Img, cfg1 );
						symbolDefaults ();
					}
					break;
				case "2":
					{
						Cpl_Net.DataItem cfg1 = Cpl_Net.Main.cfgGet ( cfg1_name ) ?? new Cpl_Net.DataItem ();
						cfg1.@set ( "CMODE", 3 );
						ldrFrameImage ( _2Img, cfg1 );
						Cpl_Net.Main.cfgSet ( new Object [] { cfg1_name, "FRAME" }, 2 );
						cfg1 = Cpl_Net.Main.cfgGet ( cfg1_name ) ?? new Cpl_Net.DataItem ();
						cfg1.@set ( "CMODE", 1 );
						ldrFrameImage ( _2Img, cfg1 );
						symbolDefaults ();
					}
					break;
				case "2-16":
					{
						Cpl_Net.DataItem cfg1 = Cpl_Net.Main.cfgGet ( cfg1_name ) ?? new Cpl_Net.DataItem ();
						cfg1.@set ( "CMODE", 3 );
						ldrFrameImage ( _2_16Img, cfg1 );
						Cpl_Net.Main.cfgSet ( new Object [] { cfg1_name, "FRAME" }, 18 );
						cfg1 = Cpl_Net.Main.cfgGet ( cfg1_name ) ?? new Cpl_Net.DataItem ();
						cfg1.@set ( "CMODE", 1 );
						ldrFrameImage ( _2_16Img, cfg1 );
						symbolDefaults ();
					}
					break;
				case "2-32":
					{
						Cpl_Net.DataItem cfg1 = Cpl_Net.Main.cfgGet ( cfg1_name ) ?? new Cpl_Net.DataItem ();
						cfg1.@set ( "CMODE", 3 );
						ldrFrameImage ( _2_32Img, cfg1 );
						Cpl_Net.Main.cfgSet ( new Object [] { cfg1_name, "FRAME" }, 34 );
						cfg1 = Cpl_Net.Main.cfgGet ( cfg1_name ) ?? new Cpl_Net.DataItem ();
						cfg1.@set ( "CMODE", 1 );
						ldrFrameImage ( _2_32Img, cfg1 );
						symbolDefaults ();
					}
					break;
				case "3":
					{
						Cpl_Net.DataItem cfg1 = Cpl_Net.Main.cfgGet ( cfg1_name ) ?? new Cpl_Net.DataItem ();
						cfg1.@set ( "CMODE", 3 );
						ldrFrameImage ( _3Img, cfg1 );
						Cpl_Net.Main.cfgSet ( new Object [] { cfg1_name, "FRAME" }, 3 );
						cfg1 = Cpl_Net.Main.cfgGet ( cfg1_name ) ?? new Cpl_Net.DataItem ();
						cfg1.@set ( "CMODE", 1 );
						ldrFrameImage ( _3Img, cfg1 );
						symbolDefaults ();
					}
					break;
				case "3-16":
					{
						Cpl_Net.DataItem cfg1 = Cpl_Net.Main.cfgGet ( cfg1_name ) ?? new Cpl_Net.DataItem ();
						cfg1.@set ( "CMODE", 3 );
						ldrFrameImage ( _3_16Img, cfg1 );
						Cpl_Net.Main.cfgSet ( new Object [] { cfg1_name, "FRAME" }, 19 );
						cfg1 = Cpl_Net.Main.cfgGet ( cfg1_name ) ?? new Cpl_Net.DataItem ();
						cfg1.@set ( "CMODE", 1 );
						ldrFrameImage ( _3_16Img, cfg1 );
						symbolDefaults ();
					}
					break;
				case "3-32":
					{
						Cpl_Net.DataItem cfg1 = Cpl_Net.Main.cfgGet ( cfg1_name ) ?? new Cpl_Net.DataItem ();
						cfg1.@set ( "CMODE", 3 );
						ldrFrameImage ( _3_32Img, cfg1 );
						Cpl_Net.Main.cfgSet ( new Object [] { cfg1_name, "FRAME" }, 35 );
						cfg1 = Cpl_Net.Main.cfgGet ( cfg1_name ) ?? new Cpl_Net.DataItem ();
						cfg1.@set ( "CMODE", 1 );
						ldrFrameImage ( _3_32Img, cfg1 );
						symbolDefaults ();
					}
					break;
				case "4":
					{
						Cpl_Net.DataItem cfg1 = Cpl_Net.Main.cfgGet ( cfg1_name ) ?? new Cpl_Net.DataItem ();
						cfg1.@set ( "CMODE", 3 );
						ldrFrameImage ( _4Img, cfg1 );
						Cpl_Net.Main.cfgSet ( new Object [] { cfg1_name, "FRAME" }, 4 );
						cfg1 = Cpl_Net.Main.cfgGet ( cfg1_name ) ?? new Cpl_Net.DataItem ();
						cfg1.@set ( "CMODE", 1 );
						ldrFrameImage ( _4Img, cfg1 );
						symbolDefaults ();
					}
					break;
				case "4-16":
					{
						Cpl_Net.DataItem cfg1 = Cpl_Net.Main.cfgGet ( cfg1_name ) ?? new Cpl_Net.DataItem ();
						cfg1.@set ( "CMODE", 3 );
						ldrFrameImage ( _4_16Img, cfg1 );
						Cpl_Net.Main.cfgSet ( new Object [] { cfg1_name, "FRAME" }, 20 );
						cfg1 = Cpl_Net.Main.cfgGet ( cfg1_name ) ?? new Cpl_Net.DataItem ();
						cfg1.@set ( "CMODE", 1 );
						ldrFrameImage ( _4_16Img, cfg1 );
						symbolDefaults ();
					}
					break;
				case "4-32":
					{
						Cpl_Net.DataItem cfg1 = Cpl_Net.Main.cfgGet ( cfg1_name ) ?? new Cpl_Net.DataItem ();
						cfg1.@set ( "CMODE", 3 );
						ldrFrameImage ( _4_32Img, cfg1 );
						Cpl_Net.Main.cfgSet ( new Object [] { cfg1_name, "FRAME" }, 36 );
						cfg1 = Cpl_Net.Main.cfgGet ( cfg1_name ) ?? new Cpl_Net.DataItem ();
						cfg1.@set ( "CMODE", 1 );
						ldrFrameImage ( _4_32Img, cfg1 );
						symbolDefaults ();
					}
					break;
				case "align0":
					{
						Cpl_Net.Main.cfgSet ( new Object [] { "*CSSYM*", "ALIGN" }, 0 );
						symbolDefaults ();
					}
					break;
				case "align1":
					{
						Cpl_Net.Main.cfgSet ( new Object [] { "*CSSYM*", "ALIGN" }, 1 );
						symbolDefaults ();
					}
					break;
				case "isInv":
					{
						// INV works as a toggle. It is stored as 1 when it was off and removed
						// (null) when it was on.
						Cpl_Net.Main.cfgSet ( new Object [] { "*CSSYM*", "INV" }, inv ? null : ( object ) 1 );
						symbolDefaults ();
					}
					break;
				case "isDimstyle":
					{
						// Ticking the box only enables the combo; the config changes only when a
						// style is picked there.
						if ( isDimstyleChk.Checked )
						{
							dimstyleCb.Enabled = true;
						}
						else
						{
							string st = "";
							Cpl_Net.Main.cfgGet ( new Object [] { "*CYSATOR_OBJ_PROP*", "*CSSYM*", "DIMSTYLE" }, ref st );
							// When the dimension-style override is switched off, the style comes
							// from *CYSATOR_OBJ_PROP*. If that name is empty or not an existing style,
							// the drawing's current dimstyle is used. DIMTXT is cleared so the
							// text height follows the new style.
							if ( ! CplArray.Contains ( dimstyles, st ) || st == "" )
							{
								st = ( string ) Cpl_Net.Main.acadGetVar ( "dimstyle" );
							}

							Cpl_Net.Main.cfgSet ( new Object [] { "*CSSYM*", "DIMSTYLE" }, st );
							Cpl_Net.Main.cfgSet ( new Object [] { "*CSSYM*", "DIMTXT" }, null );
							defaults0 ();
							symbolDefaults ();
						}
					}
					break;
				case "dimstyle":
					{
						// The combo index is used directly on the array from acad_dimstyles. This
						// relies on symbolDefaults having filled the combo in that same order.
						int lst_index = dimstyleCb.SelectedIndex;
						string st = "";
						if ( dimstyles.Length > 0 )
						{
							st = dimstyles [ lst_index ];
						}

						// A new style is written only when it differs from the stored one. DIMTXT
						// is cleared with it, and defaults0 runs before symbolDefaults so the
						// dependent defaults follow the new style.
						if ( st != dimstyle )
						{
							Cpl_Net.Main.cfgSet ( new Object [] { cfg1_name, "DIMSTYLE" }, st );
							Cpl_Net.Main.cfgSet ( new Object [] { cfg1_name, "DIMTXT" }, null );
							defaults0 ();
							symbolDefaults ();
						}
					}
					break;
				case "isSdimclrt":
					{
						// Ticking only enables the colour swatch. Unticking removes SDIMCLRT, so
						// the colour falls back to the style's text colour.
						if ( isSdimClrtChk.Checked )
						{
							sdimclrtPb.Enabled = true;
						}
						else
						{
							Cpl_Net.Main.cfgSet ( new Object [] { cfg1_name, "SDIMCLRT" }, null );
							imageCssym ( Cpl_Net.Main.cfgGet ( cfg1_name ), new Cpl_Net.DataItem () );
							symbolDefaults ();
						}

					}
					break;
				case "sdimclrt":
					{

						// The colour is stored only when acadTruecolorDlg returns 1. The colour
						// passes through colorToCfg and back so the index check sees the stored
						// form. Index 0 or 256 is stored as null, which removes the override, and
						// symbolDefaults then shows the layer colour instead.
						if ( Cpl_Net.Main.acadTruecolorDlg ( ref sdimclrt ) == 1 )
						{
							Cpl_Net.Main.colorToCfg ( sdimclrt, ref sdimclrt_item );
							Cpl_Net.Main.colorFromCfg ( ref sdimclrt, sdimclrt_item );
							if ( sdimclrt.colorIndex () == 0 || sdimclrt.colorIndex () == 256 )
							{
								sdimclrt_item = null;
							}

							Cpl_Net.Main.cfgSet ( new Object [] { "*CSSYM*", "SDIMCLRT" }, sdimclrt_item );
							imageCssym ( Cpl_Net.Main.cfgGet ( cfg1_name ), new Cpl_Net.DataItem () );
							symbolDefaults ();
						}
					}
					break;
				case "isDimblk":
					{
						// Unticking removes DIMBLK, so symbolDefaults falls back to the block of
						// the dimension style.
						if ( isDimblkChk.Checked )
						{
							blkLstCb.Enabled = true;
						}
						else
						{
							blkLstCb.Enabled = false;
							Cpl_Net.Main.cfgSet ( new Object [] { cfg1_name, "DIMBLK" }, null );
							symbolDefaults ();
						}
					}
					break;
				case "isDimasz":
					{
						// Unticking removes DIMASZ, so the arrow size falls back to the style's
						// DIMASZ.
						if ( isDimaszChk.Checked )
						{
							dimaszTb.Enabled = true;
						}
						else
						{
							dimaszTb.Enabled = false;
							Cpl_Net.Main.cfgSet ( new Object [] { cfg1_name, "DIMASZ" }, null );
							symbolDefaults ();
						}
					}
					break;
				case "dimasz":
					{
						// getVal starts from the current size, and a new value is stored only when
						// it differs from that size.
						double st = dimasz;
						dimaszTb.getVal ( ref st );
						if ( st != dimasz )
						{
							Cpl_Net.Main.cfgSet ( new Object [] { cfg1_name, "DIMASZ" }, st );
							symbolDefaults ();
						}
					}
					break;
				case "blkLst":
					{
						// The combo lists the keys of dimblk_txt followed by one custom entry.
						// Picking the custom entry gives an index equal to the key count, so
						// nothing is stored and the dialog is only refreshed.
						int lst_idx = blkLstCb.SelectedIndex;
						Object [] keylst = new Object [] {};
						dimblk_txt.getKeyList ( ref keylst );
						string st = "";
						if ( keylst.Length > lst_idx )
						{
							st = ( string ) keylst [ lst_idx ];
							Cpl_Net.Main.cfgSet ( new Object [] { cfg1_name, "DIMBLK" }, st );
						}

						symbolDefaults ();
					}
					break;
				case "isStart":
					{
						// DRAW is a bit set where 1 is the start and 2 is the end. Unticking start
						// clears bit 1, and a result of 0 becomes 2. For example, draw 1 becomes 0
						// and then 2, while draw 3 becomes 2.
						int grp = 0;
						if ( isStartChk.Checked )
						{
							grp = draw|1;
						}
						else
						{
							grp = 1 == ( 1 & draw ) ? draw - 1 : draw;
							grp = grp == 0 ? 2 : grp;
						}

						Cpl_Net.Main.cfgSet ( new Object [] { "*CSSYM*", "DRAW" }, grp );
						symbolDefaults ();
					}
					break;
				case "isEnd":
					{
						// Unticking end clears bit 2, and a result of 0 becomes 41. For example,
						// draw 2 becomes 0 and then 41, and draw 3 becomes 1. Because 41 is odd,
						// the start box comes back ticked.
						int grp = 0;
						if ( isEndChk.Checked )
						{
							grp = draw|2;
						}
						else
						{
							grp = 2 == ( 2 & draw ) ? draw - 2 : draw;
							grp = grp == 0 ? 41 : grp;
						}

						Cpl_Net.Main.cfgSet ( new Object [] { "*CSSYM*", "DRAW" }, grp );
						symbolDefaults ();
					}
					break;
			}
		}
		/// <summary>
		/// Rebuilds every symbol control from "*CSSYM*" and the chosen dimension style, then
		/// redraws the preview. The flag brackets the whole method so symbolAction ignores the
		/// events raised while the controls are set.
		/// </summary>
		private void symbolDefaults ()
		{
			m_defaults_is_running = true;
			Cpl_Net.DataItem dimblk_txt = cplAcadDimblkTxt ();
			// The "*LDR*" entries TYPE, SOURCE and RELEASE are written before
			// ldrEditFrameDefaults0 is called.
			Cpl_Net.Main.cfgSet ( new Object [] { "*LDR*", "TYPE" }, "CSSYM" );
			Cpl_Net.Main.cfgSet ( new Object [] { "*LDR*", "SOURCE" }, "*CSSYM*" );
			Cpl_Net.Main.cfgSet ( new Object [] { "*LDR*", "RELEASE" }, new int [] { 1, 2, 3, 4 } );
			ldrEditFrameDefaults0 ();
			// The combo is rebuilt as the dimblk_txt values followed by the custom entry.
			// symbolAction depends on this order when it maps an index back to a key.
			blkLstCb.Items.Clear ();
			blkLstCb.addDataItemValues ( dimblk_txt );
			blkLstCb.Items.Add ( Cpl_Net.Main.getMsg ( "CYSATOR_DIM_303", "Benutzerspezifisch" ) + "..." );
			Cpl_Net.DataItem csa_cfg = Cpl_Net.Main.cfgGet ( "*CSSYM*" ) ?? new Cpl_Net.DataItem ();
			string dimstyle = "";
			csa_cfg.@get ( "DIMSTYLE", ref dimstyle );
			string [] dimstyles = Cpl_Net.Main.acad_dimstyles ();
			int draw = 0;
			csa_cfg.@get ( "DRAW", ref draw );
			bool align = false;
			csa_cfg.@get ( "ALIGN", ref align );
			bool inv = false;
			csa_cfg.@get ( "INV", ref inv );
			string dimblk_csa = Cpl_Net.Main.acadDimblkGet ( dimstyle );
			string dimblk = "";
			// A stored DIMBLK takes priority over the style's block. Comparing the two further
			// down decides whether the override box is ticked.
			if ( ! csa_cfg.@get ( "DIMBLK", ref dimblk ) )
			{
				dimblk = dimblk_csa;
			}

			int frame = 0;
			csa_cfg.@get ( "FRAME", ref frame );
			dimblk_txt = cplAcadDimblkTxt ();
			double dimasz_dimstyle = 0.0;
			object obj = Cpl_Net.Main.acadDimstyleGet ( dimstyle, "DIMASZ" );
			if ( obj != null )
			{
				dimasz_dimstyle = ( double ) obj;
			}
			object obj2 = 0.0;
			double dimasz = 0.0;
			if ( ! csa_cfg.@get ( "DIMASZ", ref dimasz ) )
			{
				dimasz = dimasz_dimstyle;
			}

			string part_sym = "";
			csa_cfg.@get ( "PART_SYM", ref part_sym );
			bool has_dimstyle = Cpl_Net.Main.tblsearch ( "DIMSTYLE", dimstyle ) != null;
			Cpl_Net.Color dimclrt_aus_csa = new Cpl_Net.Color ();
			int dimclrt = 0;
			if ( has_dimstyle )
			{
				obj2 = Cpl_Net.Main.acadDimstyleGet ( dimstyle, "DIMCLRT" );
				if ( obj2 != null )
				{
					dimclrt = ( int ) obj2;
				}
			}
			else if ( ! Cpl_Net.Main.cfgGet ( new Object [] { "*DIMSTYLE*", dimstyle, "DIMCLRT" }, ref dimclrt ) )
			{
				dimclrt = ( int ) Cpl_Net.Main.acadGetVar ( "DIMCLRT" );
			}

			dimclrt_aus_csa.setColorIndex ( dimclrt );
			Cpl_Net.DataItem sdimclrt_item = csa_cfg.@get ( "SDIMCLRT" );
			if ( sdimclrt_item == null )
			{
				sdimclrt_item = new Cpl_Net.DataItem ();
				sdimclrt_item.@set ( null, dimclrt );
			}

			Cpl_Net.Color sdimclrt = new Cpl_Net.Color ();
			Cpl_Net.Main.colorFromCfg ( ref sdimclrt, sdimclrt_item );
			// Colour index 0 or 256 is replaced by the colour of the PART_SYM layer, but only for
			// display; the config is not changed.
			if ( sdimclrt.colorIndex () == 0 || sdimclrt.colorIndex () == 256 )
			{
				Cpl_Net.Main.layerColor ( ref sdimclrt, part_sym );
			}

			// A frame with bit 8 plus a variant bit (24 or 40) forces alignment 0 and locks both
			// radios. FRAME 8 on its own falls through to the stored ALIGN value.
			if ( ( 8 & frame ) == 8 && 8 != frame )
			{
				align0Radio.Checked = true;
				align0Radio.Enabled = false;
				align1Radio.Enabled = false;
				isInvBtn.Enabled = true;
			}
			else if ( align )
			{
				align1Radio.Checked = true;
				align0Radio.Enabled = true;
				align1Radio.Enabled = true;
				isInvBtn.Enabled = false;
			}
			else
			{
				align0Radio.Checked = true;
				align0Radio.Enabled = true;
				align1Radio.Enabled = true;
				isInvBtn.Enabled = true;
			}

			isInvBtn.Enabled = true;
			// The start and end boxes mirror bits 1 and 2 of DRAW.
			isStartChk.Checked = 1 == ( 1 & draw );
			isEndChk.Checked = 2 == ( 2 & draw );
			dimstyleCb.Items.Clear ();
			foreach ( string s in dimstyles )
			{
				dimstyleCb.Items.Add ( s );
			}

			// A stored style that is not in the drawing's list leaves the rebuilt combo without a
			// selection.
			if ( dimstyles.Length > 0 && CplArray.Contains ( dimstyles, dimstyle ) )
			{
				dimstyleCb.SelectedIndex = CplArray.IndexOf ( dimstyles, dimstyle );
			}

			// The style counts as overridden only when it differs both from the drawing's current
			// style and from the style stored under "*CYSATOR_OBJ_PROP*".
			bool akt_dimstyle = dimstyle == ( string ) Cpl_Net.Main.acadGetVar ( "dimstyle" );
			string obj_dimstyle = "";
			Cpl_Net.Main.cfgGet ( new Object [] { "*CYSATOR_OBJ_PROP*", "*CSSYM*", "DIMSTYLE" }, ref obj_dimstyle );
			bool obj_eq_csa = dimstyle == obj_dimstyle;
			// The style checkbox counts as unticked when the stored style is the drawing's current
			// one or matches *CYSATOR_OBJ_PROP*.
			if ( akt_dimstyle || obj_eq_csa )
			{
				isDimstyleChk.Checked = false;
				dimstyleCb.Enabled = false;
			}
			else
			{
				isDimstyleChk.Checked = true;
				dimstyleCb.Enabled = true;
			}

			Object [] keylst = new Object [] {};
			// When dimblk_txt is null the key list stays empty.
			if ( dimblk_txt != null )
			{
				dimblk_txt.getKeyList ( ref keylst );
			}

			if ( dimblk != null && CplArray.Contains ( keylst, dimblk ) )
			{
				blkLstCb.SelectedIndex = CplArray.IndexOf ( keylst, dimblk );
			}
			else
			{
				blkLstCb.SelectedIndex = keylst.Length - 1;
				//Benutzerspezifisch ist der letzte Wert§
			}

			// When the block equals the style's own block, no override is shown: the box is
			// unticked and the list disabled.
			if ( dimblk == dimblk_csa )
			{
				blkLstCb.Enabled = false;
				isDimblkChk.Checked = false;
			}
			else
			{
				blkLstCb.Enabled = true;
				isDimblkChk.Checked = true;
			}

			// "_NONE", in any letter case, hides the preview. Otherwise the preview is cleared,
			// redrawn from a DataItem that holds only DIMBLK, and zoomed to fit.
			if ( dimblk != null && "_NONE" == dimblk.ToUpper () )
			{
				dimblkDp.Visible = false;
			}
			else
			{
				dimblkDp.gdx ().clear ();
				Cpl_Net.DataItem style = new Cpl_Net.DataItem ();
				style.@set ( "DIMBLK", dimblk );
				dimblkDp.gdx ().AddDisplayList ( Cpl_Net.Main.gdx_image_dimblk ( style ) );
				dimblkDp.zoomExtents ();
			}

			// Every branch enables the preview and the override box. Only when bit 8 is set, other
			// than FRAME 8 with ALIGN on, is the block list also enabled, even if the override box
			// is unticked.
			if ( ( 8 == frame || ( 8 & frame ) == 0 ) && align )
			{
				dimblkDp.Enabled = true;
				isDimblkChk.Enabled = true;
			}
			else if ( 8 == ( 8 & frame ) )
			{
				blkLstCb.Enabled = true;
				dimblkDp.Enabled = true;
				isDimblkChk.Enabled = true;
			}
			else
			{
				dimblkDp.Enabled = true;
				isDimblkChk.Enabled = true;
			}

			sdimclrtTxtLbl.Text = Cpl_Net.Main.colorTxt ( sdimclrt );
			sdimclrtPb.Visible = true;
			sdimclrtPb.BackColor = sdimclrt.asColor ();
			// Style colour and shown colour are compared by their string forms. Any difference
			// marks the colour as overridden and enables the swatch.
			int dimclrt_ne_sdimclrt = dimclrt_aus_csa.ToString ().CompareTo ( sdimclrt.ToString () );
			if ( dimclrt_ne_sdimclrt != 0 )
			{
				isSdimClrtChk.Checked = true;
				sdimclrtPb.Enabled = true;
			}
			else
			{
				isSdimClrtChk.Checked = false;
				sdimclrtPb.Enabled = false;
			}

			dimaszTb.setVal ( dimasz );
			// The arrow size counts as overridden only when it differs exactly from the style's
			// DIMASZ.
			if ( dimasz == dimasz_dimstyle )
			{
				isDimaszChk.Checked = false;
				dimaszTb.Enabled = false;
			}
			else
			{
				isDimaszChk.Checked = true;
				dimaszTb.Enabled = true;
			}

			// The preview is drawn from the config read at the start of the method. The flag is
			// cleared last, after every control has been set.
			imageCssym ( csa_cfg, new Cpl_Net.DataItem () );
			m_defaults_is_running = false;
		}
		#endregion
	}
}
