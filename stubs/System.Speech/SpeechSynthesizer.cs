// Stand-in for System.Speech (System.Speech.Synthesis.SpeechSynthesizer), the members Utility/Speech.cs calls.
// Nothing audible: Speak writes silence, 16 kHz 16-bit mono PCM, 80 ms per character, into a WAV stream whose header
// is kept up to date after each Speak (so the stream holds a complete WAV file at any time).
using System.IO;
using System.Text;

namespace System.Speech.Synthesis
{
    public sealed class SpeechSynthesizer : IDisposable
    {
        const int SampleRate = 16000, BytesPerSample = 2, HeaderSize = 44;
        Stream output;
        long headerPosition, dataBytes;

        public void SetOutputToWaveStream(Stream audioDestination)
        {
            output = audioDestination ?? throw new ArgumentNullException(nameof(audioDestination));
            headerPosition = output.Position;
            dataBytes = 0;
            WriteHeader();
        }

        public void SetOutputToNull() { output = null; }

        public void Speak(string textToSpeak)
        {
            if (textToSpeak == null) throw new ArgumentNullException(nameof(textToSpeak));
            if (output == null) return;
            long bytes = (long)textToSpeak.Length * SampleRate * BytesPerSample * 80 / 1000;
            output.Position = headerPosition + HeaderSize + dataBytes;
            output.Write(new byte[bytes], 0, (int)bytes);
            dataBytes += bytes;
            output.Position = headerPosition;
            WriteHeader();
            output.Position = headerPosition + HeaderSize + dataBytes;
        }

        void WriteHeader()
        {
            var writer = new BinaryWriter(output, Encoding.ASCII);
            writer.Write(Encoding.ASCII.GetBytes("RIFF"));
            writer.Write((int)(36 + dataBytes));
            writer.Write(Encoding.ASCII.GetBytes("WAVEfmt "));
            writer.Write(16);
            writer.Write((short)1);
            writer.Write((short)1);
            writer.Write(SampleRate);
            writer.Write(SampleRate * BytesPerSample);
            writer.Write((short)BytesPerSample);
            writer.Write((short)(8 * BytesPerSample));
            writer.Write(Encoding.ASCII.GetBytes("data"));
            writer.Write((int)dataBytes);
            writer.Flush();
        }

        public void Dispose() { output = null; }
    }
}
