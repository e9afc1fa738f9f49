// Stand-in for BASS.NET: the channels behind the handles (decoded MP3 streams, tempo streams over
// them, and recording channels), the MP3 decoding (NLayer) and the FFT of a channel's latest data.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using Un4seen.Bass.Misc;

namespace Un4seen.Bass
{
    internal sealed class DecodedAudio
    {
        public byte[] Pcm;      // 16-bit little-endian, interleaved
        public int Rate;
        public int Chans;
    }

    internal static class Mp3Decoder
    {
        private static readonly object s_lock = new object();
        private static string s_path;
        private static long s_size;
        private static DateTime s_time;
        private static DecodedAudio s_last;

        // Decodes the whole file to 16-bit PCM, every frame kept (no gapless trimming). The last file
        // decoded is kept, since a page's MP3 is opened by the stream and the waveform one after the
        // other. null when the file is missing or not MP3.
        public static DecodedAudio Decode(string path)
        {
            if (string.IsNullOrEmpty(path))
            {
                return null;
            }
            lock (s_lock)
            {
                try
                {
                    FileInfo info = new FileInfo(path);
                    if (!info.Exists)
                    {
                        return null;
                    }
                    if (s_last != null && s_path == info.FullName && s_size == info.Length && s_time == info.LastWriteTimeUtc)
                    {
                        return s_last;
                    }
                    DecodedAudio audio = new DecodedAudio();
                    using (FileStream file = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                    using (NLayer.MpegFile mpeg = new NLayer.MpegFile(file))
                    {
                        audio.Rate = mpeg.SampleRate;
                        audio.Chans = mpeg.Channels;
                        MemoryStream pcm = new MemoryStream();
                        float[] samples = new float[1152 * 2 * 8];
                        byte[] bytes = new byte[samples.Length * 2];
                        int read;
                        while ((read = mpeg.ReadSamples(samples, 0, samples.Length)) > 0)
                        {
                            for (int i = 0; i < read; i++)
                            {
                                float f = samples[i] * 32768f;
                                short s = f >= 32767f ? (short)32767 : f <= -32768f ? (short)-32768 : (short)f;
                                bytes[i * 2] = (byte)s;
                                bytes[i * 2 + 1] = (byte)(s >> 8);
                            }
                            pcm.Write(bytes, 0, read * 2);
                        }
                        audio.Pcm = pcm.ToArray();
                    }
                    if (audio.Rate <= 0 || audio.Chans <= 0 || audio.Pcm.Length == 0)
                    {
                        return null;
                    }
                    s_path = info.FullName;
                    s_size = info.Length;
                    s_time = info.LastWriteTimeUtc;
                    s_last = audio;
                    return audio;
                }
                catch (Exception)
                {
                    return null;
                }
            }
        }
    }

    internal sealed class BassChannel
    {
        private enum Kind { Stream, Tempo, Record }

        private readonly object m_lock = new object();
        private Kind m_kind;
        private bool m_decode;
        private byte[] m_pcm;
        private BASSActive m_state = BASSActive.BASS_ACTIVE_STOPPED;
        private long m_basePos;
        private readonly Stopwatch m_clock = new Stopwatch();
        private float m_tempo;
        private float m_volume = 1f;

        // recording
        private RECORDPROC m_recordProc;
        private IntPtr m_user;
        private Thread m_thread;
        private byte[] m_lastBlock;

        private readonly List<EncoderLAME> m_encoders = new List<EncoderLAME>();
        /// <summary>
        /// Only RecordLoop runs these DSPs. On stream and tempo channels they are kept but never
        /// applied, whereas BASS runs a channel's DSPs on all the data the channel produces,
        /// including data read from a decoding channel.
        /// </summary>
        private readonly List<DSP_Gain> m_dsps = new List<DSP_Gain>();

        public int Handle;
        public int Rate;
        public int Chans;
        public long Length;

        public int BlockAlign
        {
            get { return Chans * 2; }
        }

        public double BytesPerSecond
        {
            get { return (double)Rate * BlockAlign; }
        }

        public static BassChannel CreateStream(DecodedAudio audio, bool decode)
        {
            BassChannel channel = new BassChannel();
            channel.m_kind = Kind.Stream;
            channel.m_decode = decode;
            channel.m_pcm = audio.Pcm;
            channel.Rate = audio.Rate;
            channel.Chans = audio.Chans;
            channel.Length = audio.Pcm.Length;
            return channel;
        }

        // A tempo stream plays the source's data from the source's position.
        public static BassChannel CreateTempo(BassChannel source)
        {
            BassChannel channel = new BassChannel();
            channel.m_kind = Kind.Tempo;
            channel.m_pcm = source.m_pcm;
            channel.Rate = source.Rate;
            channel.Chans = source.Chans;
            channel.Length = source.Length;
            channel.m_basePos = source.GetPosition();
            return channel;
        }

        public static BassChannel CreateRecord(int freq, int chans, RECORDPROC proc, IntPtr user)
        {
            BassChannel channel = new BassChannel();
            channel.m_kind = Kind.Record;
            channel.Rate = freq;
            channel.Chans = chans;
            channel.m_recordProc = proc;
            channel.m_user = user;
            return channel;
        }

        public long SecondsToBytes(double seconds)
        {
            long pos = (long)Math.Round(seconds * BytesPerSecond);
            return pos - pos % BlockAlign;
        }

        private bool Playable
        {
            get { return m_kind == Kind.Tempo || (m_kind == Kind.Stream && !m_decode); }
        }

        // Position of a playing stream: the clock since the last start, scaled by the tempo
        // (percent change), stopping exactly at the length.
        private long CurrentPosition()
        {
            if (Playable && m_state == BASSActive.BASS_ACTIVE_PLAYING)
            {
                long pos = m_basePos + (long)(m_clock.Elapsed.TotalSeconds * BytesPerSecond * (1.0 + m_tempo / 100.0));
                pos -= pos % BlockAlign;
                if (pos >= Length)
                {
                    pos = Length;
                    m_state = BASSActive.BASS_ACTIVE_STOPPED;
                    m_clock.Reset();
                    m_basePos = pos;
                }
                return pos;
            }
            return m_basePos;
        }

        private void Rebase()
        {
            m_basePos = CurrentPosition();
            if (m_state == BASSActive.BASS_ACTIVE_PLAYING)
            {
                m_clock.Restart();
            }
        }

        public long GetPosition()
        {
            lock (m_lock)
            {
                return CurrentPosition();
            }
        }

        public bool SetPosition(long pos)
        {
            if (m_kind == Kind.Record)
            {
                return false;
            }
            lock (m_lock)
            {
                // A position past the end is clamped to the length here, so the call still
                // succeeds. BASS instead fails the call and leaves the position unchanged.
                pos = Math.Max(0, Math.Min(pos, Length));
                m_basePos = pos - pos % BlockAlign;
                if (m_state == BASSActive.BASS_ACTIVE_PLAYING)
                {
                    m_clock.Restart();
                }
                return true;
            }
        }

        public void SetAttribute(BASSAttribute attrib, float value)
        {
            lock (m_lock)
            {
                if (attrib == BASSAttribute.BASS_ATTRIB_TEMPO)
                {
                    Rebase();
                    m_tempo = value;
                }
                else if (attrib == BASSAttribute.BASS_ATTRIB_VOL)
                {
                    // The volume is only stored. Nothing that GetData returns or that the clock
                    // plays is scaled by it, whereas BASS applies the volume attribute to the
                    // channel's output.
                    m_volume = value;
                }
            }
        }

        public BASSActive IsActive()
        {
            lock (m_lock)
            {
                if (m_kind == Kind.Stream && m_decode)
                {
                    return m_basePos < Length ? BASSActive.BASS_ACTIVE_PLAYING : BASSActive.BASS_ACTIVE_STOPPED;
                }
                CurrentPosition();
                return m_state;
            }
        }

        public bool Play(bool restart)
        {
            if (m_kind == Kind.Record)
            {
                lock (m_lock)
                {
                    if (m_thread == null)
                    {
                        return false;
                    }
                    m_state = BASSActive.BASS_ACTIVE_PLAYING;
                    return true;
                }
            }
            if (!Playable)
            {
                return false;
            }
            lock (m_lock)
            {
                if (restart)
                {
                    m_basePos = 0;
                }
                if (m_state != BASSActive.BASS_ACTIVE_PLAYING)
                {
                    m_state = BASSActive.BASS_ACTIVE_PLAYING;
                    m_clock.Restart();
                }
                return true;
            }
        }

        public bool Pause()
        {
            lock (m_lock)
            {
                if (m_kind != Kind.Record)
                {
                    Rebase();
                }
                if (m_state != BASSActive.BASS_ACTIVE_PLAYING)
                {
                    return false;
                }
                m_state = BASSActive.BASS_ACTIVE_PAUSED;
                m_clock.Reset();
                return true;
            }
        }

        public void Stop()
        {
            Thread thread = null;
            lock (m_lock)
            {
                if (m_kind != Kind.Record)
                {
                    Rebase();
                }
                m_state = BASSActive.BASS_ACTIVE_STOPPED;
                m_clock.Reset();
                if (m_kind == Kind.Record)
                {
                    thread = m_thread;
                    m_thread = null;
                }
            }
            if (thread != null && thread != Thread.CurrentThread)
            {
                thread.Join();
            }
        }

        public int GetData(byte[] buffer, int length)
        {
            length -= length % BlockAlign;
            if (m_kind == Kind.Stream && m_decode)
            {
                int count;
                bool ended;
                lock (m_lock)
                {
                    count = (int)Math.Min(length, Length - m_basePos);
                    Array.Copy(m_pcm, m_basePos, buffer, 0, count);
                    m_basePos += count;
                    ended = m_basePos >= Length;
                }
                ToEncoders(buffer, count);
                if (ended)
                {
                    foreach (EncoderLAME encoder in Encoders())
                    {
                        encoder.SourceEnded();
                    }
                }
                return count;
            }
            if (m_kind == Kind.Record)
            {
                byte[] last = m_lastBlock;
                int count = last == null ? 0 : Math.Min(length, last.Length);
                if (count > 0)
                {
                    Array.Copy(last, last.Length - count, buffer, 0, count);
                }
                return count;
            }
            lock (m_lock)
            {
                long pos = CurrentPosition();
                int count = (int)Math.Min(length, Length - pos);
                Array.Copy(m_pcm, pos, buffer, 0, count);
                return count;
            }
        }

        // Magnitudes (0..1) of the FFT of the latest bins*2 sample frames, channels mixed.
        internal float[] GetFFT(int bins)
        {
            int n = bins * 2;
            byte[] data = new byte[n * BlockAlign];
            int count;
            if (m_kind == Kind.Stream && m_decode)
            {
                lock (m_lock)
                {
                    count = (int)Math.Min(data.Length, Length - m_basePos);
                    Array.Copy(m_pcm, m_basePos, data, 0, count);
                }
            }
            else
            {
                count = GetData(data, data.Length);
            }
            double[] re = new double[n];
            double[] im = new double[n];
            for (int i = 0; i < count / BlockAlign; i++)
            {
                double sum = 0;
                for (int c = 0; c < Chans; c++)
                {
                    int at = (i * Chans + c) * 2;
                    sum += (short)(data[at] | (data[at + 1] << 8)) / 32768.0;
                }
                double window = 0.5 - 0.5 * Math.Cos(2 * Math.PI * i / (n - 1));
                re[i] = sum / Chans * window;
            }
            Fft(re, im);
            float[] result = new float[bins];
            for (int i = 0; i < bins; i++)
            {
                result[i] = (float)Math.Min(1.0, Math.Sqrt(re[i] * re[i] + im[i] * im[i]) * 4 / n);
            }
            return result;
        }

        private static void Fft(double[] re, double[] im)
        {
            int n = re.Length;
            for (int i = 1, j = 0; i < n; i++)
            {
                int bit = n >> 1;
                for (; (j & bit) != 0; bit >>= 1)
                {
                    j ^= bit;
                }
                j ^= bit;
                if (i < j)
                {
                    double t = re[i]; re[i] = re[j]; re[j] = t;
                    t = im[i]; im[i] = im[j]; im[j] = t;
                }
            }
            for (int len = 2; len <= n; len <<= 1)
            {
                double angle = -2 * Math.PI / len;
                for (int i = 0; i < n; i += len)
                {
                    for (int k = 0; k < len / 2; k++)
                    {
                        double wr = Math.Cos(angle * k), wi = Math.Sin(angle * k);
                        int a = i + k, b = i + k + len / 2;
                        double xr = re[b] * wr - im[b] * wi, xi = re[b] * wi + im[b] * wr;
                        re[b] = re[a] - xr; im[b] = im[a] - xi;
                        re[a] += xr; im[a] += xi;
                    }
                }
            }
        }

        internal void AddEncoder(EncoderLAME encoder)
        {
            lock (m_encoders)
            {
                m_encoders.Add(encoder);
            }
        }

        internal void RemoveEncoder(EncoderLAME encoder)
        {
            lock (m_encoders)
            {
                m_encoders.Remove(encoder);
            }
        }

        private EncoderLAME[] Encoders()
        {
            lock (m_encoders)
            {
                return m_encoders.ToArray();
            }
        }

        private void ToEncoders(byte[] data, int count)
        {
            if (count <= 0)
            {
                return;
            }
            foreach (EncoderLAME encoder in Encoders())
            {
                encoder.Feed(data, count);
            }
        }

        internal void AddDsp(DSP_Gain dsp)
        {
            lock (m_dsps)
            {
                m_dsps.Add(dsp);
            }
        }

        internal void RemoveDsp(DSP_Gain dsp)
        {
            lock (m_dsps)
            {
                m_dsps.Remove(dsp);
            }
        }

        // The simulated input device: silent 16-bit PCM in 20 ms blocks at real-time pace, through
        // the DSPs, to the encoders and to the RECORDPROC, until stopped, freed or refused.
        public void StartRecording(bool playing)
        {
            m_state = playing ? BASSActive.BASS_ACTIVE_PLAYING : BASSActive.BASS_ACTIVE_PAUSED;
            m_thread = new Thread(RecordLoop);
            m_thread.IsBackground = true;
            m_thread.Start();
        }

        private void RecordLoop()
        {
            Thread self = Thread.CurrentThread;
            int blockBytes = (int)(Rate / 50) * BlockAlign;
            byte[] block = new byte[blockBytes];
            IntPtr native = Marshal.AllocHGlobal(blockBytes);
            Stopwatch clock = new Stopwatch();
            long anchorBytes = 0;
            try
            {
                while (true)
                {
                    BASSActive state;
                    lock (m_lock)
                    {
                        if (m_thread != self)
                        {
                            return;
                        }
                        state = m_state;
                    }
                    if (state != BASSActive.BASS_ACTIVE_PLAYING)
                    {
                        clock.Reset();
                        Thread.Sleep(5);
                        continue;
                    }
                    if (!clock.IsRunning)
                    {
                        clock.Start();
                        anchorBytes = m_basePos;
                    }
                    if (m_basePos + blockBytes > anchorBytes + clock.Elapsed.TotalSeconds * BytesPerSecond)
                    {
                        Thread.Sleep(5);
                        continue;
                    }
                    Array.Clear(block, 0, blockBytes);
                    DSP_Gain[] dsps;
                    lock (m_dsps)
                    {
                        dsps = m_dsps.ToArray();
                    }
                    foreach (DSP_Gain dsp in dsps)
                    {
                        dsp.Apply(block, blockBytes);
                    }
                    ToEncoders(block, blockBytes);
                    m_lastBlock = (byte[])block.Clone();
                    lock (m_lock)
                    {
                        m_basePos += blockBytes;
                    }
                    Marshal.Copy(block, 0, native, blockBytes);
                    if (!m_recordProc(Handle, native, blockBytes, m_user))
                    {
                        lock (m_lock)
                        {
                            m_state = BASSActive.BASS_ACTIVE_STOPPED;
                            m_thread = null;
                        }
                        return;
                    }
                }
            }
            finally
            {
                Marshal.FreeHGlobal(native);
            }
        }
    }
}
