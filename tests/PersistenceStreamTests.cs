/*
 * Checks the byte layout that PersistenceStream writes, and that a new stream over those bytes
 * reads the same values back in order. A header is one id byte then one version byte, and a data
 * length takes four bytes. Reading a length from fewer than four bytes throws.
 */
using System;

using MELSALIO.FXM.Interfaces.DataTypes;
using Xunit;

namespace MELSALIO.FXM.Interfaces.Tests
{
  public class PersistenceStreamTests
  {
    [Fact]
    public void HeadersAreWrittenAsIdAndVersionBytesAndReadBackInOrder()
    {
      var stream = new PersistenceStream();
      stream.WriteHeaderInformation(new PersistenceMetaInformation(MetaInformationId.GeneralSettings, 1));
      stream.WriteHeaderInformation(new PersistenceMetaInformation(MetaInformationId.EventLogging, 3));

      var data = stream.ToArray();
      // The general-settings header at version 1 gives 0,1, and the event-logging header at
      // version 3 gives 19,3.
      Assert.Equal(new byte[] { 0, 1, 19, 3 }, data);

      var reader = new PersistenceStream(data);
      var first = reader.ReadPersistenceHeader();
      var second = reader.ReadPersistenceHeader();
      Assert.Equal(MetaInformationId.GeneralSettings, first.MetaInformationId);
      Assert.Equal(1, first.Version);
      Assert.Equal(MetaInformationId.EventLogging, second.MetaInformationId);
      Assert.Equal(3, second.Version);
    }

    [Fact]
    public void DataLengthIsWrittenAsFourBytesAndReadBack()
    {
      var stream = new PersistenceStream();
      stream.WriteDataLength(70000);

      var reader = new PersistenceStream(stream.ToArray());
      Assert.Equal(4, reader.Length);
      Assert.Equal(70000, reader.ReadDataLength());
    }

    [Fact]
    public void ShortReadOfDataLengthThrows()
    {
      Assert.Throws<ArgumentOutOfRangeException>(() => new PersistenceStream().ReadDataLength());
      // An empty stream and a stream holding three bytes are both too short for a length.
      Assert.Throws<ArgumentOutOfRangeException>(() => new PersistenceStream(new byte[3]).ReadDataLength());
    }
  }
}
