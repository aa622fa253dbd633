/*
 * Turns a text into spoken audio and returns it as WAV-format bytes, captured in an in-memory
 * stream.
 */
using System.Linq;
using System.Web;
using System.IO;

namespace Interface.Utility
{
    public class Speech
    {
        /// <summary>
        /// 生成音质数据
        /// </summary>        
        public static byte[] Speak(string content)
        {
            //创建对象
            using (var sp = new System.Speech.Synthesis.SpeechSynthesizer())
            {
                using (MemoryStream output = new MemoryStream())
                {
                    sp.SetOutputToWaveStream(output);
                    sp.Speak(content);

                    // ToArray copies the bytes out before output is detached and the stream is
                    // disposed, so the returned array stays usable.
                    var data = output.ToArray();

                    sp.SetOutputToNull();

                    return data;
                }
            }
        }
    }
}
