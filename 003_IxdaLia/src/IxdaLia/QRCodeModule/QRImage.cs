using System.Drawing;
using QRCoder;

namespace IxdaLia.UICommon.QRCodeModule
{
    public static class QRImage
    {
        /// <summary>
        /// A QR code of the text (such as the desktop's address, or a link), black on white; with
        /// drawQuietZone the code keeps its white border.
        /// </summary>
        public static Bitmap LoadQRImage(string text, bool drawQuietZone)
        {
            using (QRCodeGenerator generator = new QRCodeGenerator())
            using (QRCodeData data = generator.CreateQrCode(text, QRCodeGenerator.ECCLevel.Q))
            using (QRCode code = new QRCode(data))
            {
                return code.GetGraphic(10, Color.Black, Color.White, drawQuietZone);
            }
        }
    }
}
