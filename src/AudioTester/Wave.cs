/*
 * Keeps PCM samples together with their channel count, sample rate and sample width, and moves
 * them to and from RIFF wave files. Read walks the file chunk by chunk, takes the format from "fmt
 * " and stops at "data". Write puts out a 44-byte header and then the samples.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace AudioTester
{
    /// <summary>
    /// PCM samples with their format, read from and written to RIFF wave files, for the tester and
    /// the sound hardware alike.
    /// </summary>
    public class Wave
    {
        /// <summary>
        /// A Wave built in code, or read from a file with no "fmt " chunk before its data, keeps
        /// these defaults: mono, 8000 Hz, 16-bit.
        /// </summary>
        public short Channels = 1;
        public int SampleRate = 8000;
        public short BitsPerSample = 16;
        public List<byte> Data = new List<byte>();

        /// <summary>
        /// Takes the format from the "fmt " chunk and the samples from the "data" chunk, passing over
        /// any other chunk.
        /// </summary>
        public static Wave Read(string file)
        {
            using (BinaryReader reader = new BinaryReader(File.OpenRead(file)))
            {
                byte[] header = reader.ReadBytes(12);
                if (Encoding.ASCII.GetString(header, 0, 4) != "RIFF" || Encoding.ASCII.GetString(header, 8, 4) != "WAVE")
                    throw new InvalidDataException(file + " is not a wave file.");
                Wave wave = new Wave();
                while (true)
                {
                    string chunk = Encoding.ASCII.GetString(reader.ReadBytes(4));
                    // If the file ends before a "data" chunk, ReadInt32 throws
                    // EndOfStreamException, and that ends the loop.
                    int size = reader.ReadInt32();
                    if (chunk == "data")
                    {
                        wave.Data.AddRange(reader.ReadBytes(size));
                        return wave;
                    }
                    // Chunk bodies are padded to an even length, so a chunk of size 5 is followed
                    // by 6 bytes.
                    byte[] body = reader.ReadBytes(size + size % 2);
                    if (chunk == "fmt ")
                    {
                        // The fmt body holds the format tag at offset 0, channels at 2, sample
                        // rate at 4, byte rate at 8, block align at 12 and bits per sample at 14.
                        wave.Channels = BitConverter.ToInt16(body, 2);
                        wave.SampleRate = BitConverter.ToInt32(body, 4);
                        wave.BitsPerSample = BitConverter.ToInt16(body, 14);
                    }
                }
            }
        }

        public void Write(string file)
        {
            // Bytes per sample frame: 1 channel at 16 bits gives 2, so the byte rate written below
            // is 8000 * 2 = 16000.
            short blockAlign = (short)(Channels * BitsPerSample / 8);
            using (BinaryWriter writer = new BinaryWriter(File.Create(file)))
            {
                writer.Write(Encoding.ASCII.GetBytes("RIFF"));
                // The RIFF size counts what follows it: "WAVE" (4), the fmt chunk (8 + 16) and the
                // data header (8), which makes 36 plus the samples.
                writer.Write(36 + Data.Count);
                writer.Write(Encoding.ASCII.GetBytes("WAVEfmt "));
                writer.Write(16);
                writer.Write((short)1);
                writer.Write(Channels);
                writer.Write(SampleRate);
                writer.Write(SampleRate * blockAlign);
                writer.Write(blockAlign);
                writer.Write(BitsPerSample);
                writer.Write(Encoding.ASCII.GetBytes("data"));
                writer.Write(Data.Count);
                writer.Write(Data.ToArray());
            }
        }
    }
}
