/*
 * Each member is one distinct bit, from TXT_NAME at bit 0 up to TXT_TOOL at bit 19, so several
 * combine with bitwise OR into one int, and TXT_NONE is the empty combination.
 */
namespace Cpl_Net
{
    public enum TxtBit : int
   {
		 TXT_NONE = 0x00000000,
		 TXT_NAME = 0x00000001,
		 TXT_MAT = 0x00000002,
		 TXT_EXTENSION = 0x00000004,
		 TXT_LENGTH = 0x00000008,
		 TXT_THICKNESS = 0x00000010,
		 TXT_ISO = 0x00000020,
		 TXT_EN = 0x00000040,
		 TXT_STANDARD = 0x00000080,
		 TXT_VARIANT = 0x00000100,
		 TXT_UNIT = 0x00000200,
		 TXT_PREFIX = 0x00000400,
		 TXT_SUFFIX = 0x00000800,
		 TXT_SINGLE = 0x00001000,
		 TXT_ORDER = 0x00002000,
		 TXT_RADIUS = 0x00004000,
		 TXT_LABEL = 0x00008000,
		 TXT_BILINGUAL = 0x00010000,
		 TXT_JOBPART = 0x00020000,
		 TXT_OFFER = 0x00040000,
		 TXT_TOOL = 0x00080000
    }

   }
