// Stand-in for BASS.NET's Un4seen.Bass.Misc.Visuals: a line spectrum with falling peaks, drawn from
// the FFT of the channel's latest sample data.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Un4seen.Bass.Misc
{
    public class Visuals
    {
        private float[] m_peaks;
        private int[] m_peakAge;

        public void ClearPeaks()
        {
            m_peaks = null;
            m_peakAge = null;
        }

        /// <summary>
        /// highQuality is not read here, so every call draws the same way; in BASS.NET it selects
        /// the higher rendering quality.
        /// </summary>
        public Bitmap CreateSpectrumLinePeak(int channel, int width, int height, Color color1, Color color2, Color color3, Color background, int linewidth, int peakwidth, int distance, int peakdelay, bool linear, bool fullSpectrum, bool highQuality)
        {
            BassChannel source = Bass.Get(channel);
            if (source == null || width <= 0 || height <= 0)
            {
                return null;
            }
            float[] fft = source.GetFFT(512);
            int step = Math.Max(1, linewidth + distance);
            int lines = Math.Max(1, width / step);
            if (m_peaks == null || m_peaks.Length != lines)
            {
                m_peaks = new float[lines];
                m_peakAge = new int[lines];
            }
            int bins = fullSpectrum ? fft.Length : fft.Length / 2;
            Bitmap bitmap = new Bitmap(width, height);
            using (Graphics g = Graphics.FromImage(bitmap))
            using (LinearGradientBrush brush = new LinearGradientBrush(new Rectangle(0, 0, 1, height + 1), color2, color1, LinearGradientMode.Vertical))
            using (Brush peakBrush = new SolidBrush(color3))
            {
                g.Clear(background);
                for (int i = 0; i < lines; i++)
                {
                    int first = 1 + i * bins / lines;
                    int last = Math.Max(first + 1, 1 + (i + 1) * bins / lines);
                    float level = 0;
                    for (int b = first; b < last && b < fft.Length; b++)
                    {
                        level = Math.Max(level, fft[b]);
                    }
                    if (!linear)
                    {
                        level = (float)Math.Sqrt(level);
                    }
                    level = Math.Min(1f, level);
                    if (level >= m_peaks[i])
                    {
                        m_peaks[i] = level;
                        m_peakAge[i] = 0;
                    }
                    else if (++m_peakAge[i] > peakdelay)
                    {
                        m_peaks[i] = Math.Max(level, m_peaks[i] - 1f / height);
                    }
                    int x = i * step;
                    int barHeight = (int)(level * height);
                    if (barHeight > 0)
                    {
                        g.FillRectangle(brush, x, height - barHeight, linewidth, barHeight);
                    }
                    int peakY = height - (int)(m_peaks[i] * height) - peakwidth;
                    g.FillRectangle(peakBrush, x, Math.Max(0, peakY), linewidth, peakwidth);
                }
            }
            return bitmap;
        }
    }
}
