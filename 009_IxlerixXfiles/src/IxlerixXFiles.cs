using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Text;
using Ixlerix.Connectivity;

namespace Ixlerix.Xfiles
{
  /// <summary>
  /// Reads and erases the phone's external files through its SosMc server, over the messaging
  /// channel it is given. Message layout (numbers big-endian; a text is one length byte, then ASCII):
  ///   request: server id, transaction id, message id, fields
  ///   reply:   server id, transaction id, response id, status, fields
  ///   ReadNumberOfFilesReq (directory)                  -> ReadNumberOfFilesResp (status, count: 2 bytes)
  ///   ReadFileInfoReq      (directory, index: 2 bytes)  -> ReadFileInfoResp (status, size: 4 bytes, full name)
  ///   EraseAllFilesReq     ()                           -> EraseAllFilesResp (status)
  /// </summary>
  public class IxlerixXFiles : IIxlerixXFiles
  {
    private static readonly TimeSpan ResponseTimeout = TimeSpan.FromSeconds(3);

    private IMessaging messaging;
    private byte transactionId;

    private IxlerixXFiles(IMessaging messaging)
    {
      this.messaging = messaging;
    }

    public static IIxlerixXFiles CreateInstance(IMessaging messaging)
    {
      return new IxlerixXFiles(messaging);
    }

    public void Initialize()
    {
      transactionId = 0;
    }

    public void Release()
    {
      messaging = null;
    }

    /// <summary>
    /// Asks for the number of files in the directory, then for each file's size and full name.
    /// </summary>
    /// <exception cref="CrashFileException">A file in the directory is corrupted.</exception>
    /// <exception cref="InvalidResponseException">The phone answered with a failed status or a malformed reply.</exception>
    public ReadOnlyCollection<XFile> ReadXFiles(String directory)
    {
      byte[] directoryText = Text(directory ?? string.Empty);
      byte[] countReply = Exchange(PnSosMcMessageId.ReadNumberOfFilesReq, PnSosMcMessageId.ReadNumberOfFilesResp, directoryText, 2);
      int count = (countReply[4] << 8) | countReply[5];

      List<XFile> files = new List<XFile>();
      for (int index = 0; index < count; index++)
      {
        byte[] fields = new byte[directoryText.Length + 2];
        directoryText.CopyTo(fields, 0);
        fields[directoryText.Length] = (byte)(index >> 8);
        fields[directoryText.Length + 1] = (byte)index;
        byte[] info = Exchange(PnSosMcMessageId.ReadFileInfoReq, PnSosMcMessageId.ReadFileInfoResp, fields, 5);

        uint size = ((uint)info[4] << 24) | ((uint)info[5] << 16) | ((uint)info[6] << 8) | info[7];
        if (info.Length < 9 + info[8])
        {
          throw new InvalidResponseException("Truncated file name in the reply: " + BitConverter.ToString(info));
        }
        string fullName = Encoding.ASCII.GetString(info, 9, info[8]);
        string name = fullName.Substring(fullName.LastIndexOfAny(new[] { '/', '\\' }) + 1);
        files.Add(new XFile(name, fullName) { FileDescriptor = (uint)index, FileSize = size });
      }
      return files.AsReadOnly();
    }

    /// <summary>
    /// Erases every external file on the phone.
    /// </summary>
    /// <exception cref="InvalidResponseException">The phone could not erase them all.</exception>
    public void EraseXFiles()
    {
      Exchange(PnSosMcMessageId.EraseAllFilesReq, PnSosMcMessageId.EraseAllFilesResp, new byte[0], 0);
    }

    /// <summary>
    /// Sends one request and returns its reply once server, transaction, response id and status
    /// are checked and at least minFields bytes follow the status.
    /// </summary>
    private byte[] Exchange(PnSosMcMessageId request, PnSosMcMessageId response, byte[] fields, int minFields)
    {
      transactionId++;
      byte[] message = new byte[3 + fields.Length];
      message[0] = (byte)ServerType.PnSosMc;
      message[1] = transactionId;
      message[2] = (byte)request;
      fields.CopyTo(message, 3);

      byte[] reply = messaging.SendAndReceive(message, ResponseTimeout);
      if (reply == null || reply.Length < 4 || reply[0] != (byte)ServerType.PnSosMc || reply[1] != transactionId || reply[2] != (byte)response)
      {
        throw new InvalidResponseException(String.Format(CultureInfo.InvariantCulture, "Unexpected reply to {0}: {1}", request, reply == null ? "none" : BitConverter.ToString(reply)));
      }

      SosMcResponseStatus status = (SosMcResponseStatus)reply[3];
      if (status == SosMcResponseStatus.FileCorrupted)
      {
        throw new CrashFileException(String.Format(CultureInfo.InvariantCulture, "{0}: the phone reports a corrupted file", request));
      }
      if (status != SosMcResponseStatus.Ok)
      {
        throw new InvalidResponseException(String.Format(CultureInfo.InvariantCulture, "{0} failed with status {1}", request, status));
      }
      if (reply.Length < 4 + minFields)
      {
        throw new InvalidResponseException(String.Format(CultureInfo.InvariantCulture, "Short reply to {0}: {1}", request, BitConverter.ToString(reply)));
      }
      return reply;
    }

    private static byte[] Text(String text)
    {
      byte[] bytes = Encoding.ASCII.GetBytes(text);
      if (bytes.Length > Byte.MaxValue)
      {
        throw new ArgumentException("The directory name is longer than 255 characters.", "text");
      }
      byte[] field = new byte[bytes.Length + 1];
      field[0] = (byte)bytes.Length;
      bytes.CopyTo(field, 1);
      return field;
    }
  }
}
