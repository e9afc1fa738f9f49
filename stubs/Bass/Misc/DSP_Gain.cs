// Stand-in for BASS.NET's Un4seen.Bass.Misc.DSP_Gain: amplifies a channel's 16-bit PCM by Gain_dBV
// before it reaches the encoders and the RECORDPROC.
using System;

namespace Un4seen.Bass.Misc
{
    /// <summary>
    /// Samples are always taken as signed 16-bit little-endian; the BASS.NET class also handles
    /// 8-bit and float channels.
    /// </summary>
    public class DSP_Gain : IDisposable
    {
        private BassChannel m_channel;
        private double m_gain = 1.0;
        private double m_dBV;

        public DSP_Gain(int channel, int priority)
        {
            m_channel = Bass.Get(channel);
            if (m_channel != null)
            {
                m_channel.AddDsp(this);
            }
        }

        public double Gain_dBV
        {
            get { return m_dBV; }
            set
            {
                m_dBV = value;
                m_gain = Math.Pow(10.0, value / 20.0);
            }
        }

        internal void Apply(byte[] data, int count)
        {
            double gain = m_gain;
            for (int i = 0; i + 1 < count; i += 2)
            {
                double v = (short)(data[i] | (data[i + 1] << 8)) * gain;
                short s = v >= 32767 ? (short)32767 : v <= -32768 ? (short)-32768 : (short)v;
                data[i] = (byte)s;
                data[i + 1] = (byte)(s >> 8);
            }
        }

        public void Dispose()
        {
            if (m_channel != null)
            {
                m_channel.RemoveDsp(this);
                m_channel = null;
            }
        }
    }
}
