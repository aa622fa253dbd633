/*
 * Draws a red score pointer on a horizontal scale and returns the result as PNG bytes. Call
 * genImage before saveToBytes, and call destroy last; destroy also disposes the background stream
 * the caller passed in. Without a background, genImage draws its own white 600 x 80 strip with
 * ticks and labels; with a background, it draws only the pointer and the score.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace Interface.Utility
{
    /// <summary>
    /// 评分刻度图：在底图（或空白刻度）上按分值画指针
    /// </summary>
    public class ZSJCanvas
    {
        private readonly int[] scale;
        private readonly float score;
        private readonly Stream background;
        private Bitmap image;

        /// <param name="Scale">刻度值（升序）</param>
        /// <param name="Score">分值</param>
        /// <param name="Background">底图，可为 null</param>
        public ZSJCanvas(int[] Scale, float Score, Stream Background)
        {
            scale = Scale;
            score = Score;
            background = Background;
        }

        public void genImage()
        {
            image = background != null ? new Bitmap(Image.FromStream(background)) : new Bitmap(600, 80);
            int w = image.Width, h = image.Height, pad = w / 20;
            float min = scale[0], max = scale[scale.Length - 1];
            // Maps a value to an x pixel: the value is clamped to the first and last scale values,
            // then spread between pad and w - pad. For example, w = 600 gives pad = 30, and a
            // score of 50 on a 0..100 scale lands at 30 + 540 * 0.5 = 300. The first and last
            // scale values must differ.
            Func<float, float> x = v => pad + (w - 2 * pad) * (Math.Min(Math.Max(v, min), max) - min) / (max - min);
            using (Graphics g = Graphics.FromImage(image))
            using (var font = new Font(FontFamily.GenericSansSerif, Math.Max(8, h / 8)))
            {
                if (background == null)
                {
                    g.Clear(Color.White);
                    g.DrawLine(Pens.Black, pad, h / 2, w - pad, h / 2);
                    foreach (int v in scale)
                    {
                        g.DrawLine(Pens.Black, x(v), h / 2 - 5, x(v), h / 2 + 5);
                        g.DrawString(v.ToString(), font, Brushes.Black, x(v) - 8, h / 2 + 6);
                    }
                }
                float px = x(score);
                // The triangle's tip sits on the scale line at the score and opens upward 12
                // pixels.
                g.FillPolygon(Brushes.Red, new[] { new PointF(px, h / 2), new PointF(px - 6, h / 2 - 12), new PointF(px + 6, h / 2 - 12) });
                g.DrawString(score.ToString("0.#"), font, Brushes.Red, px - 10, 0);
            }
        }

        public byte[] saveToBytes()
        {
            using (var ms = new MemoryStream())
            {
                image.Save(ms, ImageFormat.Png);
                return ms.ToArray();
            }
        }

        public void destroy()
        {
            if (image != null) image.Dispose();
            if (background != null) background.Dispose();
        }
    }
}
