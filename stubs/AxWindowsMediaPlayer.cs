// Stand-in for Windows Media Player's ActiveX control (AxWMPLib.AxWindowsMediaPlayer), which needs
// Windows and COM. It plays no sound: play() starts the media named by URL, and status is "Playing"
// until stop() or until the length in the file's .wav header has passed, then "Stopped". A file that
// is missing or is no .wav lasts no time.
using System;
using System.ComponentModel;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace AxWMPLib
{
    public class AxWindowsMediaPlayer : Control, ISupportInitialize
    {
        private DateTime Playing_Until = DateTime.MinValue;

        public AxWindowsMediaPlayer()
        {
            Ctlcontrols = new Player_Controls(this);
        }

        public AxHost.State OcxState { get; set; }

        public string URL { get; set; }

        public Player_Controls Ctlcontrols { get; private set; }

        public string status
        {
            get { return DateTime.UtcNow < Playing_Until ? "Playing" : "Stopped"; }
        }

        // The control keeps no state to load, so there is nothing to begin or end.
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        public class Player_Controls
        {
            private readonly AxWindowsMediaPlayer player;

            public Player_Controls(AxWindowsMediaPlayer player)
            {
                this.player = player;
            }

            public void play()
            {
                player.Playing_Until = DateTime.UtcNow + Wav_Length(player.URL);
            }

            public void stop()
            {
                player.Playing_Until = DateTime.MinValue;
            }
        }

        // The data chunk's size over the fmt chunk's byte rate.
        private static TimeSpan Wav_Length(string path)
        {
            if (File.Exists(path) == false)
            {
                return TimeSpan.Zero;
            }
            using (BinaryReader reader = new BinaryReader(File.OpenRead(path)))
            {
                try
                {
                    string riff = Chunk_Id(reader);
                    reader.ReadInt32();
                    if (riff != "RIFF" || Chunk_Id(reader) != "WAVE")
                    {
                        return TimeSpan.Zero;
                    }
                    int byte_rate = 0;
                    while (true)
                    {
                        string id = Chunk_Id(reader);
                        int size = reader.ReadInt32();
                        if (id == "data")
                        {
                            return byte_rate > 0 ? TimeSpan.FromSeconds((double)size / byte_rate) : TimeSpan.Zero;
                        }
                        byte[] chunk = reader.ReadBytes(size + (size & 1));
                        if (id == "fmt " && chunk.Length >= 12)
                        {
                            byte_rate = BitConverter.ToInt32(chunk, 8);
                        }
                    }
                }
                catch (EndOfStreamException)
                {
                    return TimeSpan.Zero;
                }
            }
        }

        private static string Chunk_Id(BinaryReader reader)
        {
            return Encoding.ASCII.GetString(reader.ReadBytes(4));
        }
    }
}
