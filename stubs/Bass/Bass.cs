// Stand-in for BASS.NET's core (Un4seen.Bass): the calls ixtalio makes, written from its callers.
// MP3 files are really decoded (NLayer) and answered from the decoded 16-bit PCM. There is no sound
// card: a playing channel keeps a clock-driven position scaled by its tempo, and a recording channel
// hands silent PCM in the asked format to its RECORDPROC at real-time pace.
using System;
using System.Collections.Generic;

namespace Un4seen.Bass
{
    [Flags]
    public enum BASSFlag
    {
        BASS_DEFAULT = 0,
        BASS_SAMPLE_MONO = 2,
        BASS_RECORD_PAUSE = 0x8000,
        BASS_STREAM_DECODE = 0x200000
    }

    public enum BASSActive
    {
        BASS_ACTIVE_STOPPED = 0,
        BASS_ACTIVE_PLAYING = 1,
        BASS_ACTIVE_STALLED = 2,
        BASS_ACTIVE_PAUSED = 3
    }

    public enum BASSAttribute
    {
        BASS_ATTRIB_VOL = 2,
        BASS_ATTRIB_TEMPO = 0x10000
    }

    [Flags]
    public enum BASSInit
    {
        BASS_DEVICE_DEFAULT = 0
    }

    // true keeps the recording going, false ends it.
    public delegate bool RECORDPROC(int handle, IntPtr buffer, int length, IntPtr user);

    public static class BassNet
    {
        // Nothing is stored or checked.
        public static void Registration(string email, string registrationKey)
        {
        }
    }

    public static class Bass
    {
        private static readonly object s_lock = new object();
        private static readonly Dictionary<int, BassChannel> s_channels = new Dictionary<int, BassChannel>();
        private static int s_nextHandle = 0x10000;

        internal static int Add(BassChannel channel)
        {
            lock (s_lock)
            {
                channel.Handle = ++s_nextHandle;
                s_channels[channel.Handle] = channel;
                return channel.Handle;
            }
        }

        internal static BassChannel Get(int handle)
        {
            lock (s_lock)
            {
                BassChannel channel;
                s_channels.TryGetValue(handle, out channel);
                return channel;
            }
        }

        // There is no output device; initialising always succeeds.
        public static bool BASS_Init(int device, int freq, BASSInit flags, IntPtr win)
        {
            return true;
        }

        public static bool BASS_RecordInit(int device)
        {
            return true;
        }

        public static bool BASS_Free()
        {
            return true;
        }

        public static bool BASS_Stop()
        {
            return true;
        }

        public static bool BASS_RecordFree()
        {
            return true;
        }

        public static int BASS_RecordStart(int freq, int chans, BASSFlag flags, RECORDPROC proc, IntPtr user)
        {
            BassChannel channel = BassChannel.CreateRecord(freq, chans, proc, user);
            int handle = Add(channel);
            channel.StartRecording((flags & BASSFlag.BASS_RECORD_PAUSE) == 0);
            return handle;
        }

        // 0 when the file is missing or is not an MP3.
        public static int BASS_StreamCreateFile(string file, long offset, long length, BASSFlag flags)
        {
            DecodedAudio audio = Mp3Decoder.Decode(file);
            if (audio == null)
            {
                return 0;
            }
            return Add(BassChannel.CreateStream(audio, (flags & BASSFlag.BASS_STREAM_DECODE) != 0));
        }

        public static bool BASS_StreamFree(int handle)
        {
            BassChannel channel;
            lock (s_lock)
            {
                if (!s_channels.TryGetValue(handle, out channel))
                {
                    return false;
                }
                s_channels.Remove(handle);
            }
            channel.Stop();
            return true;
        }

        public static bool BASS_ChannelPlay(int handle, bool restart)
        {
            BassChannel channel = Get(handle);
            return channel != null && channel.Play(restart);
        }

        public static bool BASS_ChannelPause(int handle)
        {
            BassChannel channel = Get(handle);
            return channel != null && channel.Pause();
        }

        public static bool BASS_ChannelStop(int handle)
        {
            BassChannel channel = Get(handle);
            if (channel == null)
            {
                return false;
            }
            channel.Stop();
            return true;
        }

        public static bool BASS_ChannelSetPosition(int handle, long pos)
        {
            BassChannel channel = Get(handle);
            return channel != null && channel.SetPosition(pos);
        }

        public static long BASS_ChannelGetPosition(int handle)
        {
            BassChannel channel = Get(handle);
            return channel == null ? 0 : channel.GetPosition();
        }

        public static long BASS_ChannelGetLength(int handle)
        {
            BassChannel channel = Get(handle);
            return channel == null ? 0 : channel.Length;
        }

        public static double BASS_ChannelBytes2Seconds(int handle, long pos)
        {
            BassChannel channel = Get(handle);
            return channel == null ? 0 : (double)pos / channel.BytesPerSecond;
        }

        public static long BASS_ChannelSeconds2Bytes(int handle, double pos)
        {
            BassChannel channel = Get(handle);
            return channel == null ? 0 : channel.SecondsToBytes(pos);
        }

        public static bool BASS_ChannelSetAttribute(int handle, BASSAttribute attrib, float value)
        {
            BassChannel channel = Get(handle);
            if (channel == null)
            {
                return false;
            }
            channel.SetAttribute(attrib, value);
            return true;
        }

        public static BASSActive BASS_ChannelIsActive(int handle)
        {
            BassChannel channel = Get(handle);
            return channel == null ? BASSActive.BASS_ACTIVE_STOPPED : channel.IsActive();
        }

        // Sample data (16-bit PCM): a decoding channel is read on, and what is read goes to the
        // encoders set on it; a playing or recording channel gives its latest data.
        public static int BASS_ChannelGetData(int handle, byte[] buffer, int length)
        {
            BassChannel channel = Get(handle);
            return channel == null ? -1 : channel.GetData(buffer, Math.Min(length, buffer.Length));
        }
    }
}
