namespace Cpl_Net
{
    public enum DtaType : int
    {
        /// <summary>
        /// Values are passed to the native open as integers, so existing numbers must not change.
        /// </summary>
        kCfg = 1, // config file
        kDex = 2, // geo exchange file
        kXr  = 3, // binary xref file
        kXd  = 4, // cross reference data file
        kDxr = 5, // section with text data
        kList = 6, // list file with names entries pointer
        kEntity = 7, // list file with entities pointer
        kLib = 8, // library folder
        kAte  = 9,  // attribute collection ( uses a entity file)

        kGen = 10,  // general purpose data file 
        kLibOlb = 11, // library olb file ( binary)

        // The names the callers use, each for the kind it names: settings, objects and their
        // data (entity pointers, library objects), library, attributes, lists, binary xrefs;
        // the others are general purpose data.
        OBJ = kEntity, kOBJ = kEntity, OBJECT = kEntity, kObject = kEntity, kObjData = kEntity,
        APP_OBJ = kEntity, POINTER_OBJ = kEntity, LOBJ = kEntity, kLobj = kEntity, kScord_Lobj = kEntity,
        ePointerOnEname = kEntity, kENAME = kEntity, GridEnt = kEntity,
        ePointerOnLib = kLib,
        ePointerOnAte = kAte,
        kLIST = kList,
        xr = kXr,
        BGR = kGen, BOMA = kGen, DATABASE = kGen, DOMA = kGen, DRAW = kGen, DTA_HALF = kGen, DYNAMIC = kGen,
        EDataItem = kGen, EDisplaySet = kGen, ELEMDATA = kGen, FILE = kGen, kFILE = kGen, kFIL_ANYC = kGen,
        mDTA_TEXT_FILE = kGen, FRONT = kGen, front = kGen, LOGI_ELEM_BAR = kGen, PARM = kGen, kParmData = kGen,
        POINTER_BUILD_GEN = kGen, STAIR = kGen, ePointerOnDictXRec = kGen, ePointerOnModel = kGen, kBase = kGen,
        kCoords = kGen, kGdx = kGen, kPanel = kGen, kSite = kGen, objType = kGen,
    }
}
