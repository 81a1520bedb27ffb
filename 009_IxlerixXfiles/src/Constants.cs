namespace Ixlerix.Xfiles
{
  internal enum PnFileMessageId : int
  {
    /// <summary>
    /// Each response id is its request id plus one, so request ids stay apart by two or more.
    /// </summary>
    FileReadFromFileReq = 14,
    FileReadFromFileResp = FileReadFromFileReq + 1,
    FileReadHeaderReq = 20,
    FileReadHeaderResp = FileReadHeaderReq + 1,
    FileDeleteItemReq = 30,
    FileDeleteItemResp = FileDeleteItemReq + 1,
    FileQueryFileListReq = 50,
    FileQueryFileListResp = FileQueryFileListReq + 1,
    FileCalculateChecksumReq = 66,
    FileCalculateChecksumResp = FileCalculateChecksumReq + 1,
    FileSystemReq = 118,
    FileSystemResp = FileSystemReq + 1,
    /// <summary>
    /// The File2 ids are not contiguous, so keep each explicit value when adding entries.
    /// </summary>
    File2OffsetReadReq = 94,
    File2OffsetReadResp = File2OffsetReadReq + 1,
    File2ItemDeleteReq = 98,
    File2ItemDeleteResp = File2ItemDeleteReq + 1,
    File2CrcCalculationReq = 102,
    File2CrcCalculationResp = File2CrcCalculationReq + 1,
    File2DirectoryListGetReq = 104,
    File2DirectoryListGetResp = File2DirectoryListGetReq + 1,
    File2PropertiesGetReq = 108,
    File2PropertiesGetResp = File2PropertiesGetReq + 1,
    File2FileOpenReq = 114,
    File2FileOpenResp = File2FileOpenReq + 1,
    File2FileCloseReq = 116,
    File2FileCloseResp = File2FileCloseReq + 1,
    /// <summary>
    /// Newer directory-list and properties variants use their own ids next to the older ones.
    /// </summary>
    File2DirectoryListGetNewReq = 153,
    File2DirectoryListGetNewResp = File2DirectoryListGetNewReq + 1,
    File2PropertiesGetNewReq = 155,
    File2PropertiesGetNewResp = File2PropertiesGetNewReq + 1,
    File2OffsetRead64Req = 169,
    File2OffsetRead64Resp = File2OffsetRead64Req + 1,
  }

  /// <summary>
  /// PnFile status code.
  /// </summary>
  internal enum File2Status : int
  {
    /// <summary>
    /// Operation is successful.
    /// </summary>
    Ok = 0,
    /// <summary>
    /// Operation is un-successful.
    /// </summary>
    Fail = 1,
    /// <summary>
    /// Drive not ready or no DOS 
    /// </summary>
    ENotReady = 9,
    /// <summary>
    /// Operation is not supported.
    /// </summary>
    EFail = 12,
    /// <summary>
    /// No space left to create new record.
    /// </summary>
    MoreData = 13,
    /// <summary>
    /// No file/Record end.
    /// </summary>
    Empty = 14,
    /// <summary>
    /// Access denied.
    /// </summary>
    EAccessDenied = 21,
    /// <summary>
    /// PnFileSystem error.
    /// </summary>
    EDevice = 25,
    /// <summary>
    /// File not found.
    /// </summary>
    ENoEnt = 6,
  }

  internal enum PnMonMessageId : int
  {
    /// <summary>
    /// Dump requests skip ids so each response can sit at request plus one.
    /// </summary>
    MonMulderDumpIdGetReq = 45,
    MonMulderDumpIdGetResp = MonMulderDumpIdGetReq + 1,
    MonMulderDumpGetReq = 47,
    MonMulderDumpGetResp = MonMulderDumpGetReq + 1,
    MonMulderDumpDeleteReq = 51,
    MonMulderDumpDeleteResp = MonMulderDumpDeleteReq + 1,
  }

  internal enum PnSosMcMessageId : int
  {
    /// <summary>
    /// Responses here are not request plus one; each one is the request plus 16, for example 17
    /// maps to 33.
    /// </summary>
    ReadNumberOfFilesReq = 17,
    ReadNumberOfFilesResp = 33,
    ReadFileInfoReq = 18,
    ReadFileInfoResp = 34,
    ReadFileContentReq = 19,
    ReadFileContentResp = 35,
    EraseAllFilesReq = 20,
    EraseAllFilesResp = 36,
  }

  internal enum ServerType : int
  {
    /// <summary>
    /// Server ids are distinct byte values; a message id is only meaningful together with its
    /// server.
    /// </summary>
    PnMon = 0x38,
    PnSosMc = 0xE0,
    PnFile = 0x6D,
  }

  /// <summary>
  /// PN SosMcFile status code.
  /// </summary>
  internal enum SosMcResponseStatus : int
  {
    /// <summary>
    /// Codes start at 0xE0 and the rest count up from it, so NotOk is 0xE1 and InvalidFilePartIndex
    /// is 0xE4.
    /// </summary>
    Ok = 0xE0,
    NotOk,
    FileCorrupted,
    InvalidIndex,
    InvalidFilePartIndex,
  }

  /// <summary>
  /// PN FM status code.
  /// </summary>
  internal enum FmanStatus : int
  {
    /// <summary>
    /// Zero means failure here, unlike the other status enums where zero is success.
    /// </summary>
    Fail = 0,
    Ok = 1,
    InvalidFolder = 3,
    InvalidSortOrder = 8,
    TargetUnavailable = 20,
    OutOfMemory = 21,
  }

  /// <summary>
  /// PN MonFile status code
  /// </summary>
  internal enum MonResponseStatus : int
  {
    Ok = 0,
    Fail = 1,
    NoItemFound = 4,
  }

  /// <summary>
  /// PN File system type.
  /// </summary>
  internal enum FileSystemType : int
  {
    /// <summary>
    /// Values are bit flags, so Both is Fman and File2 together and tests should mask bits.
    /// </summary>
    None = 0x00,
    /// <summary>
    /// Fm file system.
    /// </summary>
    Fman = 1 << 0,
    /// <summary>
    /// File file system.
    /// </summary>
    File2 = 1 << 1,
    /// <summary>
    /// Both file systems.
    /// </summary>
    Both = Fman | File2,
  }
}
