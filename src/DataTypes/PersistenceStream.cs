/*
 * Extends an in-memory stream with helpers for a simple binary layout: a two-byte header of
 * section identifier then version, and a four-byte Int32 length. Reads must follow the write
 * order, because nothing marks where one field ends.
 */
using System;
using System.IO;

namespace MELSALIO.FXM.Interfaces.DataTypes
{
  public class PersistenceStream : MemoryStream
  {
    public PersistenceStream() : base()
    {
    }

    public PersistenceStream(byte[] data) : base(data)
    {
    }

    public void WriteHeaderInformation(PersistenceMetaInformation metaInformation)
    {
      WriteByte((byte) metaInformation.MetaInformationId);
      WriteByte(metaInformation.Version);
    }

    public PersistenceMetaInformation ReadPersistenceHeader()
    {
      var metaInformationId = (MetaInformationId) (byte) ReadByte();
      var version = (byte) ReadByte();
      return new PersistenceMetaInformation(metaInformationId, version);
    }

    public int ReadDataLength()
    {
      byte[] buffer = new byte[4];

      int bytesRead = Read(buffer, 0, buffer.Length);

      // A short read, such as only 2 bytes left, throws rather than returning a partial length.
      if (bytesRead < buffer.Length) throw new ArgumentOutOfRangeException("Not enough data in stream to read from.");

      return BitConverter.ToInt32(buffer, 0);
    }

    public void WriteDataLength(int dataLength)
    {
      // Uses machine byte order, so 256 becomes 00 01 00 00 on little-endian hosts.
      byte[] buffer = BitConverter.GetBytes(dataLength);

      Write(buffer, 0, buffer.Length);
    }
  }
}
