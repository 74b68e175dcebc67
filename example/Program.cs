/*
 * Writes each command-line argument into a PersistenceStream as its own text section, then reads
 * the bytes back and prints each section's header id, version and text. Save writes header, length
 * and UTF-8 bytes, while on reading the loop takes the header itself and hands it to Load, so both
 * sides must keep that order.
 */
using System;
using System.Text;

using MELSALIO.FXM.Interfaces.DataTypes;
using MELSALIO.FXM.Interfaces.Interfaces;

namespace MELSALIO.FXM.Interfaces.Example
{
  /// <summary>
  /// A caller's section holding one text: header, data length, then the text's UTF-8 bytes.
  /// </summary>
  public class TextSection : IPersistable
  {
    public bool StorageOfDataRequired { get; set; } = true;
    public string Text { get; set; }

    public void Save(PersistenceStream persistenceStream)
    {
      // An empty Text gives zero bytes, so that section is only a header followed by a length of
      // zero.
      var data = Encoding.UTF8.GetBytes(Text);
      persistenceStream.WriteHeaderInformation(new PersistenceMetaInformation(MetaInformationId.GeneralSettings, 1));
      persistenceStream.WriteDataLength(data.Length);
      persistenceStream.Write(data, 0, data.Length);
    }

    public void Load(PersistenceStream persistenceStream, PersistenceMetaInformation metaInformation)
    {
      // The caller has already read the header, so this starts at the four-byte length, which
      // sizes the buffer for the exact read.
      var data = new byte[persistenceStream.ReadDataLength()];
      persistenceStream.ReadExactly(data, 0, data.Length);
      Text = Encoding.UTF8.GetString(data);
    }
  }

  public static class Program
  {
    public static int Main(string[] args)
    {
      var output = new PersistenceStream();
      foreach (var text in args)
      {
        var section = new TextSection { Text = text };
        if (section.StorageOfDataRequired) section.Save(output);
      }

      // EndOfModel is not persisted, so reading stops when the stream has no data left.
      var input = new PersistenceStream(output.ToArray());
      // For the argument "hi", one section takes eight bytes: two of header, four of length and
      // two of text.
      while (input.Position < input.Length)
      {
        var header = input.ReadPersistenceHeader();
        var section = new TextSection();
        section.Load(input, header);
        Console.WriteLine($"{header.MetaInformationId} {header.Version}: {section.Text}");
      }
      return 0;
    }
  }
}
