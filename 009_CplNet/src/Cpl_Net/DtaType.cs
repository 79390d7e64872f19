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
        kLibOlb = 11 // library olb file ( binary)
    }
}
