/*
 * Converts data between native structures and their managed Cpl_Net counterparts, and wraps native
 * lookups in small helper functions. The MarshalValue overloads come in pairs. Overloads taking a
 * native pointer as the destination fill native storage from a managed value. Overloads taking a
 * ref destination first build a fresh managed object and then copy native values into it,
 * recursing for nested arrays. The Get* helpers form a chain: ByKey versions resolve a
 * CCplDataItem with ame, two-argument versions pass a null key, and three-argument versions reject
 * a null item before calling alu. The remaining helpers cover module start-up checks, exit
 * registration, resbuf building and in-place vertex transforms.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.Security;
using System.Windows.Forms;

internal partial class Module1
{
	/// <summary>
	/// Passes a function pointer to za into _atexit_m so that za is run when the process exits.
	/// </summary>
	internal static unsafe void RegisterAtExit()
	{
		_atexit_m((delegate*<void>)(&za));
	}

	/// <summary>
	/// Unwraps both untyped pointers as CCplString and compares them with the CRT _wcsicmp. The
	/// result is negative, zero or positive, ignoring case, which fits a sort or search comparer.
	/// </summary>
	internal static unsafe int CompareNoCase(void* p1, void* p2)
	{
		return _wcsicmp(atm((CCplString*)p1), atm((CCplString*)p2));
	}

	/// <summary>
	/// Writes e0 into the first int and e1 into the int 4 bytes later. A null source leaves the
	/// destination untouched.
	/// </summary>
	internal unsafe static void MarshalValue(int* to, Cpl_Net.Ename from)
	{
		if (from != null)
		{
			*to = (int)from.e0;
			*(int*)((nint)to + 4) = (int)from.e1;
		}
	}

	/// <summary>
	/// Always replaces the caller's reference with a new Ename before reading, so any earlier
	/// object is not modified. The two fields come from offsets 0 and 4, mirroring the writing
	/// overload.
	/// </summary>
	internal unsafe static void MarshalValue(ref Cpl_Net.Ename to, int* from)
	{
		Cpl_Net.Ename ename2 = (to = new Cpl_Net.Ename());
		ename2.e0 = *from;
		ename2.e1 = *(int*)((nint)from + 4);
	}

	internal unsafe static void MarshalValue(ref string to, CCplString* from)
	{
		CCplString* str = from;
		to = new string(atm(str));
	}

	/// <summary>
	/// Converts each element to a boxed managed value chosen by its key type, so the result keeps
	/// one slot per native element. RTSTR and RTDXF0 both become strings. Any other key type leaves
	/// null in its slot, so the indexes still line up with the native list.
	/// </summary>
	internal unsafe static void MarshalValue(ref object[] to, di* from)
	{
		to = new object[(int)akj(from)];
		uint num = 0u;
		// The if guarding a do-while acts as a plain while loop. The bound akj(from) is re-read on
		// every pass; the same shape recurs throughout the file.
		if (num < akj(from))
		{
			do
			{
				CCplDataKey.keyType keyType = apg(bel(from, (int)num));
				switch (keyType)
				{
				case CCplDataKey.keyType.RTREAL:
					to[(int)num] = apd(bel(from, (int)num));
					break;
				case CCplDataKey.keyType.RTSTR:
				case CCplDataKey.keyType.RTDXF0:
					to[(int)num] = new string(apf(bel(from, (int)num)));
					break;
				case CCplDataKey.keyType.RTENAME:
					to[(int)num] = new Cpl_Net.Ename(apc(bel(from, (int)num)));
					break;
				case CCplDataKey.keyType.RTLONG:
					to[(int)num] = ape(bel(from, (int)num));
					break;
				default:
					to[(int)num] = null;
					break;
				}
				num++;
			}
			while (num < akj(from));
		}
	}

	/// <summary>
	/// Copying stops at the first null element. For {"a", null, "b"}, only "a" is passed to zc and
	/// "b" is never reached. A null array skips everything, including the aij reset.
	/// </summary>
	internal unsafe static void MarshalValue(cz* to, string[] from)
	{
		if (from != null)
		{
			aij(to, 0u);
			int num = 0;
			if (num < from.GetLength(0))
			{
				while (!(from[num] == null))
				{
					zc(aih(to, num), from[num]);
					num++;
					if (num >= from.GetLength(0))
					{
						break;
					}
				}
			}
		}
	}

	/// <summary>
	/// Sizes the managed array from aii(from), then copies every element into a new string.
	/// </summary>
	internal unsafe static void MarshalValue(ref string[] to, cz* from)
	{
		to = new string[(int)aii(from)];
		uint num = 0u;
		if (num < aii(from))
		{
			do
			{
				CCplString* str = bef(from, (int)num);
				to[(int)num] = new string(atm(str));
				num++;
			}
			while (num < aii(from));
		}
	}

	/// <summary>
	/// Builds a jagged array by calling the string[] overload for each inner element returned by
	/// ake.
	/// </summary>
	internal unsafe static void MarshalValue(ref string[][] to, dj* from)
	{
		to = new string[(int)akf(from)][];
		uint num = 0u;
		if (num < akf(from))
		{
			do
			{
				MarshalValue(ref to[(int)num], ake(from, (int)num));
				num++;
			}
			while (num < akf(from));
		}
	}

	/// <summary>
	/// Calls aie with 0 before the loop, then writes each double through the pointer returned by
	/// aic for that index. A null array writes nothing.
	/// </summary>
	internal unsafe static void MarshalValue(cy* to, double[] from)
	{
		if (from != null)
		{
			aie(to, 0u);
			int num = 0;
			if (num < from.GetLength(0))
			{
				do
				{
					*aic(to, num) = from[num];
					num++;
				}
				while (num < from.GetLength(0));
			}
		}
	}

	/// <summary>
	/// Copies each double by value into a new array sized by aid(from).
	/// </summary>
	internal unsafe static void MarshalValue(ref double[] to, cy* from)
	{
		to = new double[(int)aid(from)];
		uint num = 0u;
		if (num < aid(from))
		{
			do
			{
				double* ptr = bee(from, (int)num);
				ref double reference = ref to[(int)num];
				reference = *ptr;
				num++;
			}
			while (num < aid(from));
		}
	}

	/// <summary>
	/// Like the string[] writer, this stops at the first null inner array. Each non-null inner
	/// array goes through the double[] writer into the slot returned by aim.
	/// </summary>
	internal unsafe static void MarshalValue(da* to, double[][] from)
	{
		if (from != null)
		{
			aio(to, 0u);
			int num = 0;
			if (num < from.GetLength(0))
			{
				while (from[num] != null)
				{
					MarshalValue(aim(to, num), from[num]);
					num++;
					if (num >= from.GetLength(0))
					{
						break;
					}
				}
			}
		}
	}

	internal unsafe static void MarshalValue(ref double[][] to, da* from)
	{
		to = new double[(int)ain(from)][];
		uint num = 0u;
		if (num < ain(from))
		{
			do
			{
				MarshalValue(ref to[(int)num], beg(from, (int)num));
				num++;
			}
			while (num < ain(from));
		}
	}

	/// <summary>
	/// Same pattern as the double[] writer: aix is called with 0 first, then each int is stored
	/// through aiv's pointer.
	/// </summary>
	internal unsafe static void MarshalValue(dg* to, int[] from)
	{
		if (from != null)
		{
			aix(to, 0u);
			int num = 0;
			if (num < from.GetLength(0))
			{
				do
				{
					*aiv(to, num) = from[num];
					num++;
				}
				while (num < from.GetLength(0));
			}
		}
	}

	internal unsafe static void MarshalValue(ref int[] to, dg* from)
	{
		to = new int[(int)aiw(from)];
		uint num = 0u;
		if (num < aiw(from))
		{
			do
			{
				int* ptr = beh(from, (int)num);
				ref int reference = ref to[(int)num];
				reference = *ptr;
				num++;
			}
			while (num < aiw(from));
		}
	}

	/// <summary>
	/// Each inner int[] is rebuilt by the int[] reader, so the outer array gets fresh inner arrays.
	/// </summary>
	internal unsafe static void MarshalValue(ref int[][] to, dk* from)
	{
		to = new int[(int)akd(from)][];
		uint num = 0u;
		if (num < akd(from))
		{
			do
			{
				MarshalValue(ref to[(int)num], akc(from, (int)num));
				num++;
			}
			while (num < akd(from));
		}
	}

	internal unsafe static void MarshalValue(ref Cpl_Net.VertexArray to, CCplVertexArray* from)
	{
		to = new Cpl_Net.VertexArray(from);
	}

	/// <summary>
	/// Calls aji with 0 first, then passes each contained VertexArray's data() pointer to aja in
	/// index order.
	/// </summary>
	internal unsafe static void MarshalValue(dd* to, Cpl_Net.Vertex2Array from)
	{
		if (from != null)
		{
			aji(to, 0u);
			int num = 0;
			if (num < from.len())
			{
				do
				{
					CCplVertexArray* ptr = from.getVertexArray(num).data();
					aja(to, ptr);
					num++;
				}
				while (num < from.len());
			}
		}
	}

	/// <summary>
	/// Fills the new container through setVertexArrayAt with matching indexes. Each element is a
	/// new VertexArray built from the native pointer.
	/// </summary>
	internal unsafe static void MarshalValue(ref Cpl_Net.Vertex2Array to, dd* from)
	{
		to = new Cpl_Net.Vertex2Array();
		uint num = 0u;
		if (num < ajh(from))
		{
			do
			{
				CCplVertexArray* ptr = bei(from, (int)num);
				Cpl_Net.VertexArray vertexArray = new Cpl_Net.VertexArray(ptr);
				to.setVertexArrayAt((int)num, vertexArray);
				num++;
			}
			while (num < ajh(from));
		}
	}

	internal unsafe static void MarshalValue(dc* to, Cpl_Net.Vertex3Array from)
	{
		if (from != null)
		{
			ajr(to, 0u);
			int num = 0;
			if (num < from.len())
			{
				do
				{
					dd* ptr = from.getVertex2Array(num).data();
					ajl(to, ptr);
					num++;
				}
				while (num < from.len());
			}
		}
	}

	/// <summary>
	/// vertex2Array is reused only as a variable. The Vertex2Array reader assigns a new object on
	/// each call, so every slot gets a distinct Vertex2Array.
	/// </summary>
	internal unsafe static void MarshalValue(ref Cpl_Net.Vertex3Array to, dc* from)
	{
		Cpl_Net.Vertex2Array vertex2Array = null;
		to = new Cpl_Net.Vertex3Array();
		uint num = 0u;
		if (num < ajq(from))
		{
			do
			{
				dd* ptr = bej(from, (int)num);
				MarshalValue(ref vertex2Array, ptr);
				to.setVertex2ArrayAt((int)num, vertex2Array);
				num++;
			}
			while (num < ajq(from));
		}
	}

	internal unsafe static void MarshalValue(ref Cpl_Net.Vertex2ArrayEx to, de* from)
	{
		to = new Cpl_Net.Vertex2ArrayEx();
		uint num = 0u;
		if (num < akr(from))
		{
			do
			{
				CCplVertexArrayEx* ptr = bem(from, (int)num);
				Cpl_Net.VertexArrayEx vertexArrayEx = new Cpl_Net.VertexArrayEx(ptr);
				to.setVertexArrayExAt((int)num, vertexArrayEx);
				num++;
			}
			while (num < akr(from));
		}
	}

	/// <summary>
	/// Passes the three coordinates to apb. A null point leaves the destination unchanged.
	/// </summary>
	internal unsafe static void MarshalValue(CCplPoint3d* to, Cpl_Net.Point3d from)
	{
		if (from != null)
		{
			apb(to, from.x, from.y, from.z);
		}
	}

	/// <summary>
	/// Reads three consecutive doubles at offsets 0, 8 and 16 from the pointer returned by ati, in
	/// x, y, z order.
	/// </summary>
	internal unsafe static void MarshalValue(ref Cpl_Net.Point3d to, CCplPoint3d* from)
	{
		double* ptr = ati(from);
		to = new Cpl_Net.Point3d(*ptr, *(double*)((nint)ati(from) + 8), *(double*)((nint)ati(from) + 16));
	}

	internal unsafe static void MarshalValue(ref Cpl_Net.Point3dArray to, CCplPoint3dArray* from)
	{
		to = new Cpl_Net.Point3dArray();
		int num = 0;
		if (num < asa((CCplArray*)from))
		{
			do
			{
				CCplPoint3d* ptr = apa(from, num);
				Cpl_Net.Point3d obj = new Cpl_Net.Point3d(ptr);
				to.append(obj);
				num++;
			}
			while (num < asa((CCplArray*)from));
		}
	}

	/// <summary>
	/// The ArrayList is created with capacity equal to asa's count, and then receives one boxed
	/// Point3d per native point.
	/// </summary>
	internal unsafe static void MarshalValue(ref System.Collections.ArrayList to, CCplPoint3dArray* from)
	{
		to = new System.Collections.ArrayList(asa((CCplArray*)from));
		int num = 0;
		if (num < asa((CCplArray*)from))
		{
			do
			{
				CCplPoint3d* ptr = apa(from, num);
				Cpl_Net.Point3d value = new Cpl_Net.Point3d(ptr);
				to.Add(value);
				num++;
			}
			while (num < asa((CCplArray*)from));
		}
	}

	/// <summary>
	/// Unlike the string and double[][] writers, this does not stop at null elements. Each element,
	/// null or not, is passed to zc with the slot returned by ajz.
	/// </summary>
	internal unsafe static void MarshalValue(dl* to, Cpl_Net.Point3dArray[] from)
	{
		if (from != null)
		{
			akb(to, 0u);
			int num = 0;
			if (num < from.GetLength(0))
			{
				do
				{
					CCplPoint3dArray* ptr = ajz(to, num);
					zc(ptr, from[num]);
					num++;
				}
				while (num < from.GetLength(0));
			}
		}
	}

	internal unsafe static void MarshalValue(ref Cpl_Net.Point3dArray[] to, dl* from)
	{
		to = new Cpl_Net.Point3dArray[(int)aka(from)];
		uint num = 0u;
		if (num < aka(from))
		{
			do
			{
				CCplPoint3dArray* ptr = bek(from, (int)num);
				MarshalValue(ref to[(int)num], ptr);
				num++;
			}
			while (num < aka(from));
		}
	}

	/// <summary>
	/// Reads each field from a fixed byte offset in the native block. The colour is at 36, the
	/// flags are bytes 32 to 35 where any non-zero byte means true, the label string is at 76, the
	/// line type at 4, the line weight int at 28 and the name at 16. These offsets must match the
	/// native layout exactly.
	/// </summary>
	internal unsafe static void MarshalValue(ref Cpl_Net.LayerProp to, CCplLayerProp* from)
	{
		Cpl_Net.LayerProp layerProp2 = (to = new Cpl_Net.LayerProp());
		layerProp2.colorSet(new Cpl_Net.Color((CCplColor*)((nint)from + 36)));
		layerProp2.isFrozenSet(*(byte*)((nint)from + 34) != 0);
		layerProp2.isLockedSet(*(byte*)((nint)from + 35) != 0);
		layerProp2.isOffSet(*(byte*)((nint)from + 33) != 0);
		layerProp2.isPlottableSet(*(byte*)((nint)from + 32) != 0);
		CCplString* def = (CCplString*)((nint)from + 76);
		layerProp2.labelSet(new string(atm(def)));
		CCplString* lineTypeDef = (CCplString*)((nint)from + 4);
		layerProp2.lineTypeSet(new string(atm(lineTypeDef)));
		int num = *(int*)((nint)from + 28);
		layerProp2.lineWeightSet((Cpl_Net.LineWeight)num);
		CCplString* pDef = (CCplString*)((nint)from + 16);
		layerProp2.nameSet(new string(atm(pDef)));
	}

	internal unsafe static void MarshalValue(ref Cpl_Net.HatchProp to, CCplHatchProp* from)
	{
		// Builds the HatchProp from the string at offset 4, the doubles at 16 and 24, and the byte
		// at 32, which is treated as true when non-zero.
		to = new Cpl_Net.HatchProp(new string(atm((CCplString*)((nint)from + 4))), *(double*)((nint)from + 16), *(double*)((nint)from + 24), *(byte*)((nint)from + 32) != 0);
	}

	/// <summary>
	/// Uses the same offsets as the reading overload below, so the two must change together. Note
	/// that vers lives at 64 and ang_mode at 52, even though they are written in the opposite
	/// order. A null EdgeTab leaves the native block untouched.
	/// </summary>
	internal unsafe static void MarshalValue(CCplEdgeTab* to, Cpl_Net.EdgeTab from)
	{
		if (from != null)
		{
			*(double*)((nint)to + 8) = from.radius;
			*(double*)((nint)to + 16) = from.qbd;
			*(int*)((nint)to + 24) = (int)from.unit;
			zc((CCplString*)((nint)to + 28), from.name);
			zc((CCplString*)((nint)to + 40), from.label);
			zc((CCplString*)((nint)to + 64), from.vers);
			zc((CCplString*)((nint)to + 52), from.ang_mode);
			MarshalValue((da*)((nint)to + 76), from.edge);
		}
	}

	/// <summary>
	/// Assigns the new EdgeTab to the caller's ref first, so the nested calls can fill to.name,
	/// to.edge and the other fields by reference.
	/// </summary>
	internal unsafe static void MarshalValue(ref Cpl_Net.EdgeTab to, CCplEdgeTab* from)
	{
		Cpl_Net.EdgeTab edgeTab2 = (to = new Cpl_Net.EdgeTab());
		edgeTab2.radius = *(double*)((nint)from + 8);
		edgeTab2.qbd = *(double*)((nint)from + 16);
		edgeTab2.unit = (Cpl_Net.lUnit)(*(int*)((nint)from + 24));
		MarshalValue(ref to.name, (CCplString*)((nint)from + 28));
		MarshalValue(ref to.label, (CCplString*)((nint)from + 40));
		MarshalValue(ref to.vers, (CCplString*)((nint)from + 64));
		MarshalValue(ref to.ang_mode, (CCplString*)((nint)from + 52));
		MarshalValue(ref to.edge, (da*)((nint)from + 76));
	}

	/// <summary>
	/// Expects the caller to supply an existing Statics. The point is built from the start of the
	/// native block, and the eight doubles follow at offsets 32 to 88 in 8-byte steps.
	/// </summary>
	internal unsafe static void MarshalValue(ref Cpl_Net.Statics to, cpl_statics* from)
	{
		to.ps = new Cpl_Net.Point3d((CCplPoint3d*)from);
		Cpl_Net.Statics statics2 = to;
		statics2.fl = *(double*)((nint)from + 32);
		statics2.ix = *(double*)((nint)from + 40);
		statics2.iy = *(double*)((nint)from + 48);
		statics2.ixy = *(double*)((nint)from + 56);
		statics2.imax = *(double*)((nint)from + 64);
		statics2.imin = *(double*)((nint)from + 72);
		statics2.rot = *(double*)((nint)from + 80);
		statics2.ea = *(double*)((nint)from + 88);
	}

	internal unsafe static CCplDataItem* DataItemPtrFcn(Cpl_Net.DataItem d)
	{
		return d.data();
	}

	/// <summary>
	/// Each Ptr*Get function returns a function pointer to the matching Ptr*Fcn, which just returns
	/// the wrapper's data() pointer.
	/// </summary>
	internal unsafe static delegate*<Cpl_Net.DataItem, CCplDataItem*> DataItemPtrGet()
	{
		return &DataItemPtrFcn;
	}

	internal unsafe static CCplGDX* GdxPtrFcn(Cpl_Net.GdxInterface g)
	{
		return g.data();
	}

	internal unsafe static delegate*<Cpl_Net.GdxInterface, CCplGDX*> GdxPtrGet()
	{
		return &GdxPtrFcn;
	}

	internal unsafe static CCplDataKey* DataKeyPtrFcn(Cpl_Net.DataKey k)
	{
		return k.data();
	}

	internal unsafe static delegate*<Cpl_Net.DataKey, CCplDataKey*> DataKeyPtrGet()
	{
		return &DataKeyPtrFcn;
	}

	internal unsafe static CCplDtaFilePointer* DtaFilePtrFcn(Cpl_Net.DtaFilePointer k)
	{
		return k.data();
	}

	internal unsafe static delegate*<Cpl_Net.DtaFilePointer, CCplDtaFilePointer*> DtaFilePtrGet()
	{
		return &DtaFilePtrFcn;
	}

	internal unsafe static CCpl_Solid* SolidPtrFcn(Cpl_Net.Solid s)
	{
		return s.data();
	}

	internal unsafe static delegate*<Cpl_Net.Solid, CCpl_Solid*> SolidPtrGet()
	{
		return &SolidPtrFcn;
	}

	/// <summary>
	/// Treats the start of the block as a CCplString, runs aqr on it, and returns the same pointer
	/// so the call can be chained.
	/// </summary>
	internal unsafe static db.data* InitDbData(db.data* data)
	{
		aqr((CCplString*)data);
		return data;
	}

	internal unsafe static data_st* InitDataSt(data_st* data)
	{
		aqr((CCplString*)data);
		return data;
	}

	/// <summary>
	/// Runs ato on the same offset-0 string that InitDataSt prepared.
	/// </summary>
	internal unsafe static void DestroyDataSt(data_st* data)
	{
		ato((CCplString*)data);
	}

	/// <summary>
	/// Returns false for a null item without calling alu. Otherwise the result of alu decides
	/// success, with k passed through and possibly null. The other three-argument getters follow
	/// the same rule.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool GetDouble(CCplDataItem* pItem, CCplDataKey* k, double* val)
	{
		if (pItem == null)
		{
			return false;
		}
		return alu(pItem, val, k);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool GetInt(CCplDataItem* pItem, CCplDataKey* k, int* val)
	{
		if (pItem == null)
		{
			return false;
		}
		return alu(pItem, val, k);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool GetBool(CCplDataItem* pItem, CCplDataKey* k, bool* val)
	{
		if (pItem == null)
		{
			return false;
		}
		return alu(pItem, val, k);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool GetString(CCplDataItem* pItem, CCplDataKey* k, CCplString* val)
	{
		if (pItem == null)
		{
			return false;
		}
		return alu(pItem, val, k);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool GetVertexArray(CCplDataItem* pItem, CCplDataKey* k, CCplVertexArray* val)
	{
		if (pItem == null)
		{
			return false;
		}
		return alu(pItem, val, k);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool GetDoubleArray(CCplDataItem* pItem, CCplDataKey* k, cy* val)
	{
		if (pItem == null)
		{
			return false;
		}
		return alu(pItem, val, k);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool GetIntArray(CCplDataItem* pItem, CCplDataKey* k, dg* val)
	{
		if (pItem == null)
		{
			return false;
		}
		return alu(pItem, val, k);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool GetStringArray(CCplDataItem* pItem, CCplDataKey* k, cz* val)
	{
		if (pItem == null)
		{
			return false;
		}
		return alu(pItem, val, k);
	}

	/// <summary>
	/// Returns the larger value. On a tie, second is returned. For example, MaxOf(3, 7) gives 7.
	/// </summary>
	internal static uint MaxOf(uint first, uint second)
	{
		uint result = ((first <= second) ? second : first);
		return result;
	}

	/// <summary>
	/// Always runs ato on the leading string. The memory itself is freed only when bit 0 of flags
	/// is set, so flags 1 frees it and flags 0 does not. The pointer is returned in both cases.
	/// </summary>
	internal unsafe static void* DeleteDbData(db.data* data, uint flags)
	{
		ato((CCplString*)data);
		if ((flags & 1u) != 0)
		{
			delete((void*)data);
		}
		return data;
	}

	/// <summary>
	/// Reads the first int of rb. When it is non-zero, it passes that value to cplRelRb and then
	/// zeroes it, so calling this twice releases only once. The same constant is returned whether
	/// or not anything was released.
	/// </summary>
	internal unsafe static int ReleaseResbuf(resbuf** rb)
	{
		uint num = (uint)(*(int*)rb);
		if (num != 0)
		{
			cplRelRb(num);
			*(int*)rb = 0;
		}
		return 5100;
	}

	/// <summary>
	/// Walks the list from the last index down to 0, starting from null. Each step passes one
	/// element's converted result to alt together with the chain built so far from later elements.
	/// An empty list returns null.
	/// </summary>
	internal unsafe static resbuf* Vertex2ArrayToResbuf(dd* list)
	{
		resbuf* ptr = null;
		for (int num = (int)ajh(list) - 1; num >= 0; num--)
		{
			CCplVertexArray* pV0 = bei(list, num);
			ptr = alt(als(alv(pV0)), ptr);
		}
		return ptr;
	}

	/// <summary>
	/// Uses the same backward walk, but each element is first turned into its own chain by
	/// Vertex2ArrayToResbuf.
	/// </summary>
	internal unsafe static resbuf* Vertex3ArrayToResbuf(dc* list)
	{
		resbuf* ptr = null;
		for (int num = (int)ajq(list) - 1; num >= 0; num--)
		{
			dd* pV0 = bej(list, num);
			resbuf* pV02 = als(Vertex2ArrayToResbuf(pV0));
			ptr = alt(pV02, ptr);
		}
		return ptr;
	}

	internal unsafe static resbuf* Point3dArraysToResbuf(dl* list)
	{
		resbuf* ptr = null;
		for (int num = (int)aka(list) - 1; num >= 0; num--)
		{
			CCplPoint3dArray* pV0 = bek(list, num);
			resbuf* pV02 = als(alv(pV0));
			ptr = alt(pV02, ptr);
		}
		return ptr;
	}

	/// <summary>
	/// Calls alr on the map first, then stores alq's result for index 0 in the map's first int. alq
	/// runs only after alr.
	/// </summary>
	internal unsafe static CPL.ds* InitPtrMap(CPL.ds* map)
	{
		alr((CPL.CPtrMap*)map);
		*(int*)map = alq((CPL.CPtrMap*)map, 0);
		return map;
	}

	/// <summary>
	/// Only the leading CCplPoint3d of the statics block is passed to atp.
	/// </summary>
	internal unsafe static void InitStatics(cpl_statics* statics)
	{
		atp((CCplPoint3d*)statics);
	}

	internal unsafe static resbuf* Vertex2ArrayExToResbuf(de* list)
	{
		resbuf* ptr = null;
		for (int num = (int)akr(list) - 1; num >= 0; num--)
		{
			CCplVertexArrayEx* pV0 = bem(list, num);
			resbuf* pV02 = als(alv(pV0));
			ptr = alt(pV02, ptr);
		}
		return ptr;
	}

	/// <summary>
	/// Returns false when ame finds no item for the key. Otherwise it reads the value with
	/// GetVertex2ArrayEx. Each ByKey function below follows this same lookup-then-read pattern.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool GetVertex2ArrayExByKey(char* key, de* val)
	{
		CCplDataItem* pItem = ame(key);
		if (pItem == null)
		{
			return false;
		}
		return GetVertex2ArrayEx(pItem, val);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool GetDoubleByKey(CCplDataKey* pKey, double* val)
	{
		CCplDataItem* pItem = ame(pKey);
		if (pItem == null)
		{
			return false;
		}
		return GetDouble(pItem, val);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool GetIntByKey(CCplDataKey* pKey, int* val)
	{
		CCplDataItem* pItem = ame(pKey);
		if (pItem == null)
		{
			return false;
		}
		return GetInt(pItem, val);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool GetBoolByKey(CCplDataKey* pKey, bool* val)
	{
		CCplDataItem* pItem = ame(pKey);
		if (pItem == null)
		{
			return false;
		}
		return GetBool(pItem, val);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool GetStringByKey(CCplDataKey* pKey, CCplString* val)
	{
		CCplDataItem* pItem = ame(pKey);
		if (pItem == null)
		{
			return false;
		}
		return GetString(pItem, val);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool GetEnameByKey(CCplDataKey* pKey, f.eb* val)
	{
		CCplDataItem* pItem = ame(pKey);
		if (pItem == null)
		{
			return false;
		}
		return GetEname(pItem, val);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool GetPointByKey(CCplDataKey* pKey, CCplPoint3d* val)
	{
		CCplDataItem* pItem = ame(pKey);
		if (pItem == null)
		{
			return false;
		}
		return GetPoint(pItem, val);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool GetVectorByKey(CCplDataKey* pKey, CCplVector3d* val)
	{
		CCplDataItem* pItem = ame(pKey);
		if (pItem == null)
		{
			return false;
		}
		return GetVector(pItem, val);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool GetVertexArrayByKey(CCplDataKey* pKey, CCplVertexArray* val)
	{
		CCplDataItem* pItem = ame(pKey);
		if (pItem == null)
		{
			return false;
		}
		return GetVertexArray(pItem, val);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool GetVertex2ArrayByKey(CCplDataKey* pKey, dd* val)
	{
		CCplDataItem* pItem = ame(pKey);
		if (pItem == null)
		{
			return false;
		}
		return GetVertex2Array(pItem, val);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool GetIntArrayByKey(CCplDataKey* pKey, dg* val)
	{
		CCplDataItem* pItem = ame(pKey);
		if (pItem == null)
		{
			return false;
		}
		return GetIntArray(pItem, val);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool GetDoubleArrayByKey(CCplDataKey* pKey, cy* val)
	{
		CCplDataItem* pItem = ame(pKey);
		if (pItem == null)
		{
			return false;
		}
		return GetDoubleArray(pItem, val);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool GetStringArrayByKey(CCplDataKey* pKey, cz* val)
	{
		CCplDataItem* pItem = ame(pKey);
		if (pItem == null)
		{
			return false;
		}
		return GetStringArray(pItem, val);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool GetStringByKey(char* key, CCplString* val)
	{
		CCplDataItem* pItem = ame(key);
		if (pItem == null)
		{
			return false;
		}
		return GetString(pItem, val);
	}

	/// <summary>
	/// Applies ToXyVertexArray to each contained array in place and returns the same pointer.
	/// Nothing is copied.
	/// </summary>
	internal unsafe static dd* ToXyVertex2Array(dd* vll)
	{
		int num = 0;
		if (num < (int)ajh(vll))
		{
			do
			{
				CCplVertexArray* vlla = ajd(vll, num);
				ToXyVertexArray(vlla);
				num++;
			}
			while (num < (int)ajh(vll));
		}
		return vll;
	}

	/// <summary>
	/// Calls cpl_g_vx_xy on every vertex, changing the array in place, then returns the input
	/// pointer.
	/// </summary>
	internal unsafe static CCplVertexArray* ToXyVertexArray(CCplVertexArray* vll)
	{
		int num = 0;
		if (num < asa((CCplArray*)vll))
		{
			do
			{
				CCplVertex* ptr = ary(vll, num);
				cpl_g_vx_xy(ptr);
				num++;
			}
			while (num < asa((CCplArray*)vll));
		}
		return vll;
	}

	/// <summary>
	/// Unlike the other two-argument getters, this calls amm directly without a null-item check, as
	/// do GetEname and GetVertex2Array.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool GetVertex2ArrayEx(CCplDataItem* pItem, de* val)
	{
		return amm(pItem, 0, val);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool GetDouble(CCplDataItem* pItem, double* val)
	{
		return GetDouble(pItem, null, val);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool GetInt(CCplDataItem* pItem, int* val)
	{
		return GetInt(pItem, null, val);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool GetBool(CCplDataItem* pItem, bool* val)
	{
		return GetBool(pItem, null, val);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool GetString(CCplDataItem* pItem, CCplString* val)
	{
		return GetString(pItem, null, val);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool GetEname(CCplDataItem* pItem, f.eb* val)
	{
		return amm(pItem, 0, (int*)val, false);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool GetPoint(CCplDataItem* pItem, CCplPoint3d* val)
	{
		return GetPoint(pItem, null, val);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool GetVector(CCplDataItem* pItem, CCplVector3d* val)
	{
		return GetVector(pItem, null, val);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool GetVertexArray(CCplDataItem* pItem, CCplVertexArray* val)
	{
		return GetVertexArray(pItem, null, val);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool GetVertex2Array(CCplDataItem* pItem, dd* val)
	{
		return amm(pItem, 0, val);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool GetIntArray(CCplDataItem* pItem, dg* val)
	{
		return GetIntArray(pItem, null, val);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool GetDoubleArray(CCplDataItem* pItem, cy* val)
	{
		return GetDoubleArray(pItem, null, val);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool GetStringArray(CCplDataItem* pItem, cz* val)
	{
		return GetStringArray(pItem, null, val);
	}

	internal unsafe static void* DeleteEhData(eh.data* data, uint flags)
	{
		ato((CCplString*)data);
		if ((flags & 1u) != 0)
		{
			delete((void*)data);
		}
		return data;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool GetPoint(CCplDataItem* pItem, CCplDataKey* k, CCplPoint3d* val)
	{
		if (pItem == null)
		{
			return false;
		}
		return alu(pItem, val, k);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool GetVector(CCplDataItem* pItem, CCplDataKey* k, CCplVector3d* val)
	{
		if (pItem == null)
		{
			return false;
		}
		return alu(pItem, val, k);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool GetPointArray(CCplDataItem* pItem, CCplDataKey* k, CCplPoint3dArray* val)
	{
		if (pItem == null)
		{
			return false;
		}
		return alu(pItem, val, k);
	}

	/// <summary>
	/// Forwards to the CRT fabs.
	/// </summary>
	internal static double abs(double _X)
	{
		return fabs(_X);
	}

	/// <summary>
	/// Returns true when __native_dllmain_reason is uint.MaxValue, or when __native_vcclrit_reason
	/// is anything other than uint.MaxValue. Otherwise it returns false only for a DLL main reason
	/// of 0 or 1. For example, a reason of 1 with vcclrit still at MaxValue gives false.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsSafeForManagedCode()
	{
		if (__native_dllmain_reason == uint.MaxValue)
		{
			return true;
		}
		if (__native_vcclrit_reason != uint.MaxValue)
		{
			return true;
		}
		if (__native_dllmain_reason == 1u || __native_dllmain_reason == 0u)
		{
			return false;
		}
		return true;
	}

	internal static void ThrowNestedModuleLoadException(Exception innerException, Exception nestedException)
	{
		throw new j.ModuleLoadExceptionHandlerException("A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n", innerException, nestedException);
	}

	internal static void ThrowModuleLoadException(string errorMessage)
	{
		throw new j.ModuleLoadException(errorMessage);
	}

	internal static void ThrowModuleLoadException(string errorMessage, Exception innerException)
	{
		throw new j.ModuleLoadException(errorMessage, innerException);
	}

	internal static void AddModuleUninitializer(EventHandler handler)
	{
		j.ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
	}

	/// <summary>
	/// Rebuilds a System.Guid field by field from the native layout. Data1 is a uint at 0, Data2
	/// and Data3 are ushorts at 4 and 6, and the eight Data4 bytes are at 8 to 15.
	/// </summary>
	[SecuritySafeCritical]
	internal unsafe static Guid ToGuid(_GUID* guid)
	{
		Guid result = new Guid((uint)(*(int*)guid), *(ushort*)((nint)guid + 4), *(ushort*)((nint)guid + 6), *(byte*)((nint)guid + 8), *(byte*)((nint)guid + 9), *(byte*)((nint)guid + 10), *(byte*)((nint)guid + 11), *(byte*)((nint)guid + 12), *(byte*)((nint)guid + 13), *(byte*)((nint)guid + 14), *(byte*)((nint)guid + 15));
		return result;
	}

	[SecuritySafeCritical]
	internal unsafe static int KeepAliveCallback(void* cookie)
	{
		GC.KeepAlive(int.MaxValue);
		return 0;
	}

	/// <summary>
	/// Returns true in two cases: when aft() holds and wu is false, or when afu() holds, ww is
	/// false and the native startup state is still __uninitialized.
	/// </summary>
	[SecuritySafeCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool NeedsInitialization()
	{
		if ((aft() && !wu) || (afu() && !ww && __native_startup_state == __NativeStartupState.__uninitialized))
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// Orients each contained vertex array in place and returns the same container pointer.
	/// </summary>
	internal unsafe static dd* OrientVertex2Array(dd* vll, CCplVector3d* hzv)
	{
		uint num = 0u;
		if (num < ajh(vll))
		{
			do
			{
				CCplVertexArray* vll2 = ajd(vll, (int)num);
				OrientVertexArray(vll2, hzv);
				num++;
			}
			while (num < ajh(vll));
		}
		return vll;
	}

	/// <summary>
	/// aur is tried only when aus(vl) is true, and auq runs only when aur returns false. The array
	/// is changed in place and returned.
	/// </summary>
	internal unsafe static CCplVertexArray* OrientVertexArray(CCplVertexArray* vl, CCplVector3d* hzv)
	{
		if (aus(vl))
		{
			if (!aur(vl, hzv))
			{
				auq(vl);
			}
		}
		return vl;
	}
}
