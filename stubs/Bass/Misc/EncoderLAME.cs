// Stand-in for BASS.NET's Un4seen.Bass.Misc.EncoderLAME: the channel's 16-bit PCM is piped into
// Debian's `lame` program with the settings given, and the MP3 bytes it writes are handed to the
// ENCODEPROC in chunks of at most 8192 bytes. InputFile/OutputFile null (stdin to the callback) is
// the only way ixtalio uses it.
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using Un4seen.Bass.AddOn.Enc;

namespace Un4seen.Bass.Misc
{
    public class EncoderLAME
    {
        /// <summary>
        /// Only Mono is defined here; the BASS.NET enum has further channel modes.
        /// </summary>
        public enum LAMEMode
        {
            Mono = 4
        }

        /// <summary>
        /// Only High is defined here; the BASS.NET enum has further quality levels.
        /// </summary>
        public enum LAMEQuality
        {
            High = 12
        }

        private static int s_nextHandle = 0;

        private readonly object m_lock = new object();
        private Process m_process;
        private Stream m_input;
        private Thread m_reader;
        private BassChannel m_channel;

        public int LAME_Bitrate = 128;
        public LAMEMode LAME_Mode;
        public int LAME_TargetSampleRate;
        public LAMEQuality LAME_Quality;
        public bool LAME_Copyright;
        public bool LAME_UseVBR;
        public bool LAME_EnforceCBR;

        public EncoderLAME(int channel)
        {
            ChannelHandle = channel;
        }

        /// <summary>
        /// InputFile and OutputFile are never read here; BASS.NET encodes from or to these files
        /// when they are set.
        /// </summary>
        public string InputFile { get; set; }

        public string OutputFile { get; set; }

        public int ChannelHandle { get; set; }

        private string Arguments(BassChannel channel)
        {
            StringBuilder args = new StringBuilder();
            args.Append("-r -s ").Append((channel.Rate / 1000.0).ToString(CultureInfo.InvariantCulture));
            args.Append(" --bitwidth 16 --signed --little-endian");
            if (LAME_Mode == LAMEMode.Mono)
            {
                args.Append(channel.Chans == 2 ? " -a" : " -m m");
            }
            args.Append(" -b ").Append(LAME_Bitrate);
            if (LAME_UseVBR)
            {
                args.Append(" -v");
            }
            if (LAME_EnforceCBR)
            {
                args.Append(" --cbr");
            }
            if (LAME_TargetSampleRate > 0)
            {
                args.Append(" --resample ").Append((LAME_TargetSampleRate / 1000.0).ToString(CultureInfo.InvariantCulture));
            }
            if (LAME_Quality == LAMEQuality.High)
            {
                args.Append(" -h");
            }
            if (LAME_Copyright)
            {
                args.Append(" -c");
            }
            // No LAME tag frame: every frame of the output is audio.
            args.Append(" -t --quiet - -");
            return args.ToString();
        }

        // An encoding still running (an import whose source never ended) is finished first.
        public bool Start(ENCODEPROC proc, IntPtr user, bool paused)
        {
            Stop();
            BassChannel channel = Bass.Get(ChannelHandle);
            if (channel == null)
            {
                return false;
            }
            // The paused argument is ignored and encoding begins at once; BASS.NET starts the
            // encoder paused when it is true.
            ProcessStartInfo info = new ProcessStartInfo("lame", Arguments(channel));
            info.UseShellExecute = false;
            info.RedirectStandardInput = true;
            info.RedirectStandardOutput = true;
            Process process = Process.Start(info);
            int handle = Interlocked.Increment(ref s_nextHandle);
            int channelHandle = ChannelHandle;
            Stream output = process.StandardOutput.BaseStream;
            Thread reader = new Thread(() =>
            {
                byte[] chunk = new byte[8192];
                IntPtr native = Marshal.AllocHGlobal(chunk.Length);
                try
                {
                    int read;
                    while ((read = output.Read(chunk, 0, chunk.Length)) > 0)
                    {
                        Marshal.Copy(chunk, 0, native, read);
                        proc(handle, channelHandle, native, read, user);
                    }
                }
                finally
                {
                    Marshal.FreeHGlobal(native);
                }
            });
            reader.IsBackground = true;
            lock (m_lock)
            {
                m_process = process;
                m_input = process.StandardInput.BaseStream;
                m_reader = reader;
                m_channel = channel;
            }
            reader.Start();
            channel.AddEncoder(this);
            return true;
        }

        internal void Feed(byte[] data, int count)
        {
            lock (m_lock)
            {
                if (m_input != null)
                {
                    m_input.Write(data, 0, count);
                }
            }
        }

        // The decoding source has been read to its end: everything is encoded and delivered.
        internal void SourceEnded()
        {
            Stop();
        }

        // Returns once every MP3 byte has been handed to the ENCODEPROC.
        public bool Stop()
        {
            Process process;
            Thread reader;
            lock (m_lock)
            {
                if (m_input == null)
                {
                    return false;
                }
                m_channel.RemoveEncoder(this);
                m_input.Close();
                m_input = null;
                process = m_process;
                reader = m_reader;
                m_process = null;
                m_reader = null;
                m_channel = null;
            }
            reader.Join();
            process.WaitForExit();
            process.Dispose();
            return true;
        }
    }
}
