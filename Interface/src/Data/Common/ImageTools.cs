/*
 * Image helpers that work on files or Base64 text and share no state. CompressedImage decodes the
 * Base64, scales it to at most MaxWidth while keeping the aspect ratio, re-encodes it as JPEG at
 * the given quality and hands back Base64; GetImageSize decodes only to read the dimensions.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;

namespace Data.Common
{
    /// <summary>
    /// 图片工具
    /// </summary>
    public static class ImageTools
    {
        /// <summary>读取图片文件，不存在返回空数组</summary>
        public static byte[] GetPictureData(string Path)
        {
            // A missing file gives an empty array, not an exception, so callers tell absence by a
            // zero Length.
            return File.Exists(Path) ? File.ReadAllBytes(Path) : new byte[0];
        }

        /// <summary>
        /// 按质量压缩 Base64 图片（JPEG）
        /// </summary>
        /// <param name="Base64">原图</param>
        /// <param name="Quality">质量 1-100</param>
        /// <param name="MaxWidth">最大宽度，-1 不缩放</param>
        /// <param name="NewBase64">压缩后的图</param>
        public static bool CompressedImage(string Base64, int Quality, int MaxWidth, ref string NewBase64)
        {
            // Bad Base64, data that isn't an image, or an encoder failure returns false and leaves
            // NewBase64 unchanged.
            try
            {
                using (var ms = new MemoryStream(Convert.FromBase64String(Base64)))
                using (var src = Image.FromStream(ms))
                {
                    int w = MaxWidth > 0 && src.Width > MaxWidth ? MaxWidth : src.Width;
                    // Example: a 2000×1500 image with MaxWidth 800 gives w = 800 and h =
                    // 1500*800/2000 = 600; integer division drops any fractional height.
                    int h = src.Height * w / src.Width;
                    using (var bmp = new Bitmap(src, w, h))
                    using (var outMs = new MemoryStream())
                    {
                        var codec = ImageCodecInfo.GetImageEncoders().First(key => key.FormatID == ImageFormat.Jpeg.Guid);
                        var pars = new EncoderParameters(1);
                        pars.Param[0] = new EncoderParameter(Encoder.Quality, (long)Quality);
                        bmp.Save(outMs, codec, pars);
                        NewBase64 = Convert.ToBase64String(outMs.ToArray());
                    }
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>取 Base64 图片的高和宽</summary>
        public static void GetImageSize(string Base64, ref float Height, ref float Width)
        {
            // Unlike CompressedImage this has no catch, so bad input throws to the caller.
            using (var ms = new MemoryStream(Convert.FromBase64String(Base64)))
            using (var img = Image.FromStream(ms))
            {
                Height = img.Height;
                Width = img.Width;
            }
        }
    }
}
