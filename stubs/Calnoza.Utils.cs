// Stand-in for the host program's Calnoza.Utils library: saving an image as JPEG. Written for this
// module from its caller.
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;

namespace Calnoza.Utils
{
    public static class Utilities
    {
        /// <summary>
        /// The image encoded as JPEG at the given quality (0 to 100).
        /// </summary>
        public static MemoryStream SaveJpeg(Image image, long quality)
        {
            ImageCodecInfo codec = ImageCodecInfo.GetImageEncoders().First(c => c.FormatID == ImageFormat.Jpeg.Guid);
            using (EncoderParameters parameters = new EncoderParameters(1))
            {
                parameters.Param[0] = new EncoderParameter(Encoder.Quality, quality);
                MemoryStream stream = new MemoryStream();
                image.Save(stream, codec, parameters);
                return stream;
            }
        }
    }
}
