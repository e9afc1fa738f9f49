// Stand-in for BASS.NET's Un4seen.Bass.Misc.WaveForm: peaks per frame of FrameResolution seconds,
// from a decoded MP3 file or from recording buffers as they arrive, drawn on request.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;

namespace Un4seen.Bass.Misc
{
    public class WaveForm
    {
        public enum WAVEFORMDRAWTYPE
        {
            Mono
        }

        private readonly object m_lock = new object();
        private readonly string m_file;
        private List<float> m_peaks;
        private int m_rate;
        private int m_chans;
        private long m_samples;
        private float m_current;
        private int m_syncChannel;

        public WaveForm()
        {
        }

        public WaveForm(string fileName)
        {
            m_file = fileName;
        }

        public double FrameResolution { get; set; } = 0.02;

        public Color ColorBackground { get; set; } = Color.Black;

        public Color ColorLeft { get; set; } = Color.Green;

        /// <summary>
        /// DrawEnvelope and DrawWaveForm are stored but never read; CreateBitmap always draws plain
        /// vertical peak lines in ColorLeft, whereas BASS.NET honours both.
        /// </summary>
        public bool DrawEnvelope { get; set; }

        public WAVEFORMDRAWTYPE DrawWaveForm { get; set; }

        public int FramesRendered
        {
            get
            {
                lock (m_lock)
                {
                    return m_peaks == null ? 0 : m_peaks.Count;
                }
            }
        }

        // Renders the whole file before returning; false when it can't be decoded.
        public bool RenderStart(bool background, BASSFlag flags)
        {
            // background and flags are ignored: the file is decoded on this thread before
            // returning, whereas BASS.NET renders on a separate thread when background is true.
            DecodedAudio audio = Mp3Decoder.Decode(m_file);
            if (audio == null)
            {
                return false;
            }
            lock (m_lock)
            {
                Begin(audio.Rate, audio.Chans);
                Add(audio.Pcm, 0, audio.Pcm.Length);
            }
            return true;
        }

        public bool RenderStartRecording(int channel, float initLength, float nextLength)
        {
            // initLength and nextLength are not used here; BASS.NET uses them to size its
            // recording buffers.
            BassChannel recording = Bass.Get(channel);
            lock (m_lock)
            {
                if (recording == null)
                {
                    Begin(44100, 2);
                    return false;
                }
                Begin(recording.Rate, recording.Chans);
            }
            return true;
        }

        public void RenderRecording(IntPtr buffer, int length)
        {
            byte[] data = new byte[length];
            Marshal.Copy(buffer, data, 0, length);
            lock (m_lock)
            {
                if (m_peaks != null)
                {
                    Add(data, 0, length);
                }
            }
        }

        /// <summary>
        /// Does nothing, as rendering here always finishes inside RenderStart; BASS.NET stops a
        /// background rendering.
        /// </summary>
        public void RenderStop()
        {
        }

        private void Begin(int rate, int chans)
        {
            m_peaks = new List<float>();
            m_rate = rate;
            m_chans = chans;
            m_samples = 0;
            m_current = 0;
        }

        // Each whole frame's peak (0..1, all channels) is appended as the frame is completed.
        private void Add(byte[] data, int offset, int count)
        {
            double samplesPerFrame = m_rate * FrameResolution;
            int blockAlign = m_chans * 2;
            for (int at = offset; at + blockAlign <= offset + count; at += blockAlign)
            {
                for (int c = 0; c < m_chans; c++)
                {
                    int v = Math.Abs((int)(short)(data[at + c * 2] | (data[at + c * 2 + 1] << 8)));
                    float peak = v / 32768f;
                    if (peak > m_current)
                    {
                        m_current = peak;
                    }
                }
                m_samples++;
                if ((long)(m_samples / samplesPerFrame) > m_peaks.Count)
                {
                    m_peaks.Add(m_current);
                    m_current = 0;
                }
            }
        }

        public bool SyncPlayback(int channel)
        {
            m_syncChannel = channel;
            return Bass.Get(channel) != null;
        }

        private long FrameToBytes(int frame)
        {
            double seconds = frame * FrameResolution;
            if (Bass.Get(m_syncChannel) != null)
            {
                return Bass.BASS_ChannelSeconds2Bytes(m_syncChannel, seconds);
            }
            int blockAlign = m_chans * 2;
            long pos = (long)Math.Round(seconds * m_rate) * blockAlign;
            return pos;
        }

        // The byte position (in the synced channel, else in the rendered audio) of x on a bitmap of
        // the given width showing frames frameStart..frameEnd.
        public long GetBytePositionFromX(int x, int graphicsWidth, int frameStart, int frameEnd)
        {
            long start = FrameToBytes(frameStart);
            if (graphicsWidth <= 0)
            {
                return start;
            }
            long pos = start + (long)x * (FrameToBytes(frameEnd) - start) / graphicsWidth;
            int blockAlign = Math.Max(2, m_chans * 2);
            return pos - pos % blockAlign;
        }

        // The peaks of frames frameStart..frameEnd across the width; frames not rendered (yet) are
        // left blank. null when nothing can be drawn.
        public Bitmap CreateBitmap(int width, int height, int frameStart, int frameEnd, bool highQuality)
        {
            float[] peaks;
            lock (m_lock)
            {
                if (m_peaks == null || width <= 1 || height <= 1 || frameStart > frameEnd || frameStart < 0)
                {
                    return null;
                }
                peaks = m_peaks.ToArray();
            }
            Bitmap bitmap = new Bitmap(width, height);
            using (Graphics g = Graphics.FromImage(bitmap))
            using (Pen pen = new Pen(ColorLeft))
            {
                g.Clear(ColorBackground);
                double span = Math.Max(1, frameEnd - frameStart);
                int end = Math.Min(frameEnd, peaks.Length);
                int middle = height / 2;
                for (int x = 0; x < width; x++)
                {
                    int first = frameStart + (int)(x * span / width);
                    int last = Math.Max(first + 1, frameStart + (int)((x + 1) * span / width));
                    if (first >= end)
                    {
                        break;
                    }
                    float peak = 0;
                    for (int f = first; f < last && f < end; f++)
                    {
                        peak = Math.Max(peak, peaks[f]);
                    }
                    int half = (int)(peak * middle);
                    g.DrawLine(pen, x, middle - half, x, middle + half);
                }
            }
            return bitmap;
        }
    }
}
