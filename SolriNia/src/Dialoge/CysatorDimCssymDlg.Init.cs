using System;
using System.Windows.Forms;
using SolriNia.Basics;
using SolriNia.Controls;

namespace SolriNia.Dialoge
{
	public partial class CysatorDimCssymDlg
	{
		/// <summary>
		/// Sets the number filters of the two value boxes, completes *CSSYM* and fills the text and
		/// symbol controls from it.
		/// </summary>
		public override void DlgInit()
		{
			setFormText("", "Schnittsymbol");
			m_helpTopic = "cysator_dim_cssym";
			Cpl_Net.Main.cfgGet("CURVER", ref m_curVer);
			m_bez = "CSSYM";

			RSC_MAP.Add(new CtrlResourceItem(btn_OK.Name, "DLG_001", "OK"));
			RSC_MAP.Add(new CtrlResourceItem(btn_Cancel.Name, "DLG_002", "Abbrechen"));
			RSC_MAP.Add(new CtrlResourceItem(btn_Help.Name, "DLG_003", "Hilfe"));
			upd("RSC", Controls);

			cplEditProp cpe = new cplEditProp();
			cpe.type = cplTextBox.type.kInt;
			cpe.prec = 0;
			incrTb.setEditFlags(cpe);
			cpe = new cplEditProp();
			cpe.type = cplTextBox.type.kFloat;
			cpe.prec = 2;
			cpe.format = (Cpl_Net.lFormat)getFormat();
			dimaszTb.setEditFlags(cpe);

			defaults0();
			symbolDefaults();
		}

		/// <summary>
		/// Completes *CSSYM* where a value is missing: a dimension style that the drawing has (else
		/// its current one), FRAME 1 and DRAW 3 (both ends). Then refills the text controls, whose
		/// preview depends on the style.
		/// </summary>
		private void defaults0()
		{
			Cpl_Net.DataItem csa_cfg = Cpl_Net.Main.cfgGet("*CSSYM*") ?? new Cpl_Net.DataItem();
			string dimstyle = "";
			csa_cfg.get("DIMSTYLE", ref dimstyle);
			if (dimstyle == "" || !CplArray.Contains(Cpl_Net.Main.acad_dimstyles(), dimstyle))
				Cpl_Net.Main.cfgSet(new object[] { "*CSSYM*", "DIMSTYLE" }, (string)Cpl_Net.Main.acadGetVar("dimstyle"));
			int frame = 0;
			if (!csa_cfg.get("FRAME", ref frame))
				Cpl_Net.Main.cfgSet(new object[] { "*CSSYM*", "FRAME" }, 1);
			int draw = 0;
			if (!csa_cfg.get("DRAW", ref draw) || draw == 0)
				Cpl_Net.Main.cfgSet(new object[] { "*CSSYM*", "DRAW" }, 3);
			textDefaults();
		}

		/// <summary>
		/// Draws every frame image with the current *CSSYM* settings: the stored FRAME in colour
		/// mode 1 (selected, framed), the others in mode 3.
		/// </summary>
		private void ldrEditFrameDefaults0()
		{
			int frame = 0;
			Cpl_Net.Main.cfgGet(new object[] { "*CSSYM*", "FRAME" }, ref frame);
			foreach (CplDisplayImage img in frameImages())
			{
				Cpl_Net.DataItem cfg = Cpl_Net.Main.cfgGet("*CSSYM*") ?? new Cpl_Net.DataItem();
				cfg.set("CMODE", (int)img.Tag == frame ? 1 : 3);
				ldrFrameImage(img, cfg);
			}
		}

		/// <summary>
		/// Draws the section symbol of cfg with the frame shape of img (its Tag) into img. CMODE 1
		/// marks the selected frame.
		/// </summary>
		private void ldrFrameImage(CplDisplayImage img, Cpl_Net.DataItem cfg)
		{
			Cpl_Net.DataItem sym = new Cpl_Net.DataItem();
			if (cfg != null)
				sym.mergeFrom(cfg, true);
			sym.set("FRAME", (int)img.Tag);
			int cmode = 3;
			sym.get("CMODE", ref cmode);
			img.BorderStyle = cmode == 1 ? BorderStyle.Fixed3D : BorderStyle.None;
			img.gdx().clear();
			img.gdx().AddDisplayList(Cpl_Net.Main.gdx_image_obj(sym, null));
			img.zoomExtents();
		}

		/// <summary>Draws the section symbol of cfg (with the drawing parameters parm) in the preview.</summary>
		private void imageCssym(Cpl_Net.DataItem cfg, Cpl_Net.DataItem parm)
		{
			Cpl_Net.DataItem sym = new Cpl_Net.DataItem();
			if (cfg != null)
				sym.mergeFrom(cfg, true);
			sym.set("TYPE", "CSSYM");
			cssymDp.gdx().clear();
			cssymDp.gdx().AddDisplayList(Cpl_Net.Main.gdx_image_obj(sym, parm));
			cssymDp.zoomExtents();
		}

		/// <summary>
		/// The arrow blocks a dimension style can name (its DIMBLK), each with its text:
		/// key = block name ("" is the closed filled arrow), value = text for the list.
		/// </summary>
		private Cpl_Net.DataItem cplAcadDimblkTxt()
		{
			string[,] blocks = {
				{ "", "Geschlossen gefüllt" }, { "_CLOSEDBLANK", "Geschlossen leer" }, { "_CLOSED", "Geschlossen" },
				{ "_DOT", "Punkt" }, { "_ARCHTICK", "Architektonische Markierung" }, { "_OBLIQUE", "Schräg" },
				{ "_OPEN", "Offen" }, { "_ORIGIN", "Ursprungsanzeige" }, { "_ORIGIN2", "Ursprungsanzeige 2" },
				{ "_OPEN90", "Rechtwinklig" }, { "_OPEN30", "Offen 30" }, { "_DOTSMALL", "Punkt klein" },
				{ "_DOTBLANK", "Punkt leer" }, { "_SMALL", "Punkt klein leer" }, { "_BOXBLANK", "Kästchen" },
				{ "_BOXFILLED", "Kästchen gefüllt" }, { "_DATUMBLANK", "Bezugsdreieck" },
				{ "_DATUMFILLED", "Bezugsdreieck gefüllt" }, { "_INTEGRAL", "Integral" }, { "_NONE", "Keine" } };
			Cpl_Net.DataItem txt = new Cpl_Net.DataItem();
			for (int i = 0; i < blocks.GetLength(0); i++)
				txt.set(blocks[i, 0], blocks[i, 1]);
			return txt;
		}

		/// <summary>
		/// A style as an object stores it, as a configuration entry (a copy, so that the entry does
		/// not share the object's data); null where the object holds none.
		/// </summary>
		private Cpl_Net.DataItem dimStyleFromCfg(Cpl_Net.DataItem style)
		{
			if (style == null)
				return null;
			Cpl_Net.DataItem cfg = new Cpl_Net.DataItem();
			cfg.mergeFrom(style, true);
			return cfg;
		}
	}
}
