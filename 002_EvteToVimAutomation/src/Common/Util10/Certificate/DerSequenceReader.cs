using System.Formats.Asn1;
using System.Text;

namespace EvteTo.VimAutomation.Common.Util10.Certificate
{
   /// <summary>
   /// Reads the values of one DER sequence in turn, each under its own (context) tag.
   /// </summary>
   internal class DerSequenceReader
   {
      private readonly AsnReader _reader;

      public DerSequenceReader(byte[] data)
      {
         _reader = new AsnReader(data, AsnEncodingRules.DER).ReadSequence();
      }

      public bool HasData => _reader.HasData;

      public byte PeekTag() => _reader.PeekEncodedValue().Span[0];

      public string ReadIA5String() => Encoding.ASCII.GetString(ReadOctetString());

      public byte[] ReadOctetString() => _reader.ReadOctetString(_reader.PeekTag());

      public void SkipValue() => _reader.ReadEncodedValue();
   }
}
