/*
 * Computes two kinds of stair course geometry: the walking line of a course, and the handrail axes
 * with their outlines. Both methods read default widths and rail distances through lobjGet. Both
 * walk the course's SEGM keys in sorted order and offset the left or right boundary vertex arrays
 * one segment at a time. They rely on sorted key i matching vertex i of the boundary arrays.
 */
using System;
using System.Windows.Forms;
using Cpl_Net;
using SolriNia.Basics;

namespace SolriNia.Dialoge
{
    public partial class CysatorStairDlg : CplForm
    {
        /// <summary>
        /// Builds the walking line from one boundary moved by a per-segment distance. For any side
        /// other than LEFT or RIGHT after the swap, it returns the midline between two lines.
        /// </summary>
        public static VertexArray cpl_stair_calc_course_walkline(DtaFilePointer obj, int c, string side, VertexArray vl_left, VertexArray vl_right)
        {
		if (obj==null)
			return new VertexArray();
		VertexArray vl=null;
		double beam_w=0.0;
		string adapt="";
		bool is_hr=false;
		obj.lobjGet(new string[]{"DEFAULT","COURSE","WALK_D"},ref beam_w);
		obj.lobjGet(new string[]{"DEFAULT","COURSE","WALK_REL"},ref adapt);
		obj.lobjGet(new string[]{"DEFAULT","COURSE","WALK_HR"},ref is_hr);
		string s=side;
		// Unless WALK_REL is "I", LEFT and RIGHT are swapped, so the line is measured from the
		// opposite boundary; other side values pass through unchanged.
		if (adapt!="I"){
			if (side=="LEFT")
				s="RIGHT";
			else if (side=="RIGHT")
				s="LEFT";
		}
		if (is_hr){
			double string_w=0.0;
			string mount="";
			obj.lobjGet(new object[]{"C",c,"BEAM","MOUNT"},ref mount);
			if (mount=="STRING" || mount=="LADDER")
				obj.lobjGet(new string[]{"DEFAULT","BEAM",mount,"WIDTH"},ref string_w);
			double hrd_d=0.0;
			double hrd_free=0.0;
			double hrd_wall=0.0;
			string rel="";
			obj.lobjGet(new string[]{"DEFAULT","RAIL","D"},ref hrd_d);
			obj.lobjGet(new string[]{"DEFAULT","RAIL","REL"},ref rel);
			obj.lobjGet(new string[]{"DEFAULT","RAIL","HRD_FREE"},ref hrd_free);
			obj.lobjGet(new string[]{"DEFAULT","RAIL","HRD_WALL"},ref hrd_wall);
			// Each segment's distance starts at beam_w and, where that segment has a rail, adds
			// the rail clearance plus half the rail diameter. The distance is negated for RIGHT.
			// Example: beam_w 300, WALL rail, hrd_wall 50, hrd_d 40 gives d=370 and an offset of
			// -370 on RIGHT.
			if (s=="RIGHT" || s=="LEFT"){
				double sw=cpl_stair_string_width(obj,c,s);
				object[] keys=new object[0];
				DataItem segm=obj.get(new object[]{"C",c,"SEGM"});
				// If SEGM is missing or is not a directory, keys stays empty, so the loop never
				// reads segm and the offset array is empty.
				if (segm!=null && segm.isDir()){
					segm.getKeyList(ref keys);
					Array.Sort(keys);
				}
				double[] off=new double[keys.Length];
				for (int i=0;i<keys.Length;i++){
					double d=beam_w;
					bool b_hr=false;
					segm.get(new object[]{keys[i],"RAIL",s,"IS_HR"},ref b_hr);
					if (b_hr){
						string t="";
						segm.get(new object[]{keys[i],"RAIL",s,"TYPE"},ref t);
						if (t=="WALL")
							d+=hrd_wall+0.5*hrd_d;
						else if (sw==0.0 || rel=="STAIR")
							d+=hrd_free+0.5*hrd_d;
						else if (rel=="STEP")
							d+=sw+hrd_free+0.5*hrd_d;
						else if (rel=="STRING")
							d+=(sw==0.0?0.0:0.5*string_w)+hrd_free+0.5*hrd_d;
					}
					off[i]=(s=="RIGHT"?-d:d);
				}
				vl=new VertexArray(s=="RIGHT"?vl_right:vl_left);
				vl.offset(off);
			}else{
				// For the midline case, both sides get their own rail-aware offset line, and the
				// two lines are averaged point by point.
				s="LEFT";
				double sw=cpl_stair_string_width(obj,c,s);
				object[] keys=new object[0];
				DataItem segm=obj.get(new object[]{"C",c,"SEGM"});
				if (segm!=null && segm.isDir()){
					segm.getKeyList(ref keys);
					Array.Sort(keys);
				}
				double[] off=new double[keys.Length];
				for (int i=0;i<keys.Length;i++){
					double d=beam_w;
					bool b_hr=false;
					segm.get(new object[]{keys[i],"RAIL",s,"IS_HR"},ref b_hr);
					if (b_hr){
						string t="";
						segm.get(new object[]{keys[i],"RAIL",s,"TYPE"},ref t);
						if (t=="WALL")
							d+=hrd_wall+0.5*hrd_d;
						else if (sw==0.0 || rel=="STAIR")
							d+=hrd_free+0.5*hrd_d;
						else if (rel=="STEP")
							d+=sw+hrd_free+0.5*hrd_d;
						else if (rel=="STRING")
							d+=(sw==0.0?0.0:0.5*string_w)+hrd_free+0.5*hrd_d;
					}
					off[i]=(s=="RIGHT"?-d:d);
				}
				VertexArray vl1=new VertexArray(s=="RIGHT"?vl_right:vl_left);
				vl1.offset(off);
				s="RIGHT";
				sw=cpl_stair_string_width(obj,c,s);
				off=new double[keys.Length];
				for (int i=0;i<keys.Length;i++){
					double d=beam_w;
					bool b_hr=false;
					segm.get(new object[]{keys[i],"RAIL",s,"IS_HR"},ref b_hr);
					if (b_hr){
						string t="";
						segm.get(new object[]{keys[i],"RAIL",s,"TYPE"},ref t);
						if (t=="WALL")
							d+=hrd_wall+0.5*hrd_d;
						else if (sw==0.0 || rel=="STAIR")
							d+=hrd_free+0.5*hrd_d;
						else if (rel=="STEP")
							d+=sw+hrd_free+0.5*hrd_d;
						else if (rel=="STRING")
							d+=(sw==0.0?0.0:0.5*string_w)+hrd_free+0.5*hrd_d;
					}
					off[i]=(s=="RIGHT"?-d:d);
				}
				VertexArray vl2=new VertexArray(s=="RIGHT"?vl_right:vl_left);
				vl2.offset(off);
				Point3dArray p=new Point3dArray();
				// The midline takes the first start point and then each end point, so n vertices
				// give n+1 points; vl1 must be non-empty and no longer than vl2.
				p.append(new Vertex(vl1.getVertex(0).p1,vl2.getVertex(0).p1).mid());
				for (int i=0;i<vl1.len();i++)
					p.append(new Vertex(vl1.getVertex(i).p2,vl2.getVertex(i).p2).mid());
				vl=new VertexArray();
				vl.fromPoints(p);
			}
		}else{
			if (s=="RIGHT" || s=="LEFT"){
				vl=new VertexArray(s=="RIGHT"?vl_right:vl_left);
				// Without rails, the whole boundary shifts by one constant beam_w.
				vl.offset(s=="RIGHT"?-beam_w:beam_w);
			}else{
				Point3dArray p=new Point3dArray();
				p.append(new Vertex(vl_left.getVertex(0).p1,vl_right.getVertex(0).p1).mid());
				for (int i=0;i<vl_left.len();i++)
					p.append(new Vertex(vl_left.getVertex(i).p2,vl_right.getVertex(i).p2).mid());
				vl=new VertexArray();
				vl.fromPoints(p);
			}
		}
		return vl;
        }

        /// <summary>
        /// Returns a DataItem with AXIS and VLL entries under LEFT and/or RIGHT; a side with no
        /// railed segment gets no entries.
        /// </summary>
        public static DataItem cpl_stair_calc_course_handrail(DtaFilePointer obj, int c, VertexArray vl_left, VertexArray vl_right)
        {
		if (obj==null)
			return new DataItem();
		double string_w=0.0;
		string mount="";
		obj.lobjGet(new object[]{"C",c,"BEAM","MOUNT"},ref mount);
		if (mount=="STRING" || mount=="LADDER")
			obj.lobjGet(new string[]{"DEFAULT","BEAM",mount,"WIDTH"},ref string_w);
		double hrd_d=0.0;
		double hrd_free=0.0;
		double hrd_wall=0.0;
		string rel="";
		obj.lobjGet(new string[]{"DEFAULT","RAIL","D"},ref hrd_d);
		obj.lobjGet(new string[]{"DEFAULT","RAIL","REL"},ref rel);
		obj.lobjGet(new string[]{"DEFAULT","RAIL","HRD_FREE"},ref hrd_free);
		obj.lobjGet(new string[]{"DEFAULT","RAIL","HRD_WALL"},ref hrd_wall);
		object[] keys=new object[0];
		DataItem segm=obj.get(new object[]{"C",c,"SEGM"});
		if (segm!=null && segm.isDir()){
			segm.getKeyList(ref keys);
			Array.Sort(keys);
		}
		DataItem p=new DataItem();
		string[] sides={"LEFT","RIGHT"};
		foreach (string s in sides){
			double w=cpl_stair_string_width(obj,c,s);
			VertexArray vl=new VertexArray(s=="RIGHT"?vl_right:vl_left);
		       	VertexArray tmp=new VertexArray();
			Vertex A=null;
			Vertex B=null;
			// first is true only while the previous segment had a rail; a segment without a rail
			// clears it, so the next railed segment is not joined to the earlier one.
			bool first=false;
			for (int i=0;i<keys.Length;i++){
				bool b_hr=false;
				segm.get(new object[]{keys[i],"RAIL",s,"IS_HR"},ref b_hr);
				if (!b_hr){
					first=false;
					continue;
				}
				string t="";
				double off=0.0;
				segm.get(new object[]{keys[i],"RAIL",s,"TYPE"},ref t);
				segm.get(new object[]{keys[i],"RAIL",s,"OFF"},ref off);
				double d=0.0;
				// If the type is not WALL and REL matches none of the three values, d stays 0 plus
				// nothing, placing the rail on the boundary.
				if (t=="WALL")
					d=hrd_wall+off;
				else if (rel=="STAIR")
					d=hrd_free+off;
				else if (rel=="STEP")
					d=hrd_free+off+w;
				else if (rel=="STRING")
					d=(w==0.0?0.0:0.5*string_w)+hrd_free+off;
				B=vl.getVertex(i);
				B.offset(s=="RIGHT"?-d:d);
				if (first){
					// Adjacent railed segments are cut to their intersection near the end of A, so
					// A's end and B's start share one corner point.
					Point3d c1=Main.gVxIntNear(A,B,A.p2);
					A.setEndPoint(c1);
					B.setStartPoint(c1);
				}
				// Each segment is appended one step late, after the next segment has trimmed its
				// end. The last B is therefore appended after the loop.
				if (A!=null)
					tmp.append(A);
				A=new Vertex(B);
				first=true;
			}
			if (B!=null)
				tmp.append(B);
			if (tmp.len()==0)
				continue;
			Vertex2Array vll=Main.gVlToVll(tmp);
			p.set(new string[]{s,"AXIS"},vll);
			Vertex2Array vll_th=new Vertex2Array();
			// Each axis polyline is thickened by the rail diameter hrd_d to give its outline.
			for (int i=0;i<vll.len();i++)
				vll_th.append(Main.gVlThick(vll.getVertexArray(i),hrd_d));
			p.set(new string[]{s,"VLL"},vll_th);
		}
		return p;
        }

    }
}
