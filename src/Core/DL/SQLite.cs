using System;
 
namespace VALNOVEL.Core.DL
{
    /// <summary>
    /// Combine ReadWrite with Create to open a database that may not exist yet.
    /// </summary>
    [Flags]
    public enum SQLiteOpenFlags
    {
        ReadOnly             = 0x00000001,  // The database is opened in read-only mode. If the database does not already exist, an error is returned.
        ReadWrite            = 0x00000002,  // The database is opened for reading and writing if possible, or reading only if the file is write protected by the operating system. In either case the database must already exist, otherwise an error is returned.
        Create               = 0x00000004,  // The database is created if it does not already exist
        NoMutex              = 0x00008000,  // Use sqlite3_open_v2() with SQLITE_OPEN_NOMUTEX.
        FullMutex            = 0x00010000,  // Use sqlite3_open_v2() with SQLITE_OPEN_FULLMUTEX.
        SharedCache          = 0x00020000,  // Use sqlite3_open_v2() with SQLITE_OPEN_SHAREDCACHE.
        PrivateCache         = 0x00040000,  // Use sqlite3_open_v2() with SQLITE_OPEN_PRIVATECACHE.
        ProtectionComplete   = 0x00100000,  // Use sqlite3_open_v2() with SQLITE_OPEN_FILEPROTECTION_COMPLETE.
        ProtectionCompleteUnlessOpen = 0x00200000,  // Use sqlite3_open_v2() with SQLITE_OPEN_FILEPROTECTION_COMPLETEUNLESSOPEN.
        /// <summary>
        /// This is ProtectionComplete and ProtectionCompleteUnlessOpen combined bitwise, so testing
        /// a single protection flag with HasFlag also matches this value.
        /// </summary>
        ProtectionCompleteUntilFirstUserAuthentication = 0x00300000, // Use sqlite3_open_v2() with SQLITE_OPEN_FILEPROTECTION_COMPLETEUNTILFIRSTUSERAUTHENTICATION.
        /// <summary>
        /// The protection values share one bit field, so set only one of them at a time.
        /// </summary>
        ProtectionNone       = 0x00400000,  // Use sqlite3_open_v2() with SQLITE_OPEN_FILEPROTECTION_NONE.
    }
 
    [Flags]
    public enum CreateFlags
    {
        None                 = 0x000,
        ImplicitPK           = 0x001,  // create a primary key for field called 'Id' (Orm.ImplicitPkName)
        ImplicitIndex        = 0x002,  // create an index for fields ending in 'Id' (Orm.ImplicitIndexSuffix)
        /// <summary>
        /// Equal to ImplicitPK combined with ImplicitIndex.
        /// </summary>
        AllImplicit          = 0x003,  // do both above
 
        /// <summary>
        /// Separate bit from AllImplicit, so it must be combined explicitly.
        /// </summary>
        AutoIncPK            = 0x004   // force PK field to be auto inc
    }
}
