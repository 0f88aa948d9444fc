/*
 * Decodes encoded image bytes, such as PNG, into a System.Drawing Image through an in-memory
 * stream.
 */
using System.Drawing;
using System.IO;

namespace Masslets
{
    public class Converters
    {
        public static Image byteArrayToImage(byte[] data)
        {
            return Image.FromStream(new MemoryStream(data));
        }
    }
}
