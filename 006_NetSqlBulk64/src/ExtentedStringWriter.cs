/*
 * Wraps a StringWriter around a caller's StringBuilder so that its Encoding property returns a
 * chosen encoding, which XML serializers then name in the declaration instead of UTF-16.
 */
using System.IO;
using System.Text;

namespace NetSqlBulk64
{
    public sealed class ExtentedStringWriter : StringWriter
    {
        private readonly Encoding stringWriterEncoding;

        public ExtentedStringWriter(StringBuilder builder, Encoding desiredEncoding)
            : base(builder)
        {
            this.stringWriterEncoding = desiredEncoding;
        }

        public override Encoding Encoding
        {
            get { return this.stringWriterEncoding; }
        }
    }
}
