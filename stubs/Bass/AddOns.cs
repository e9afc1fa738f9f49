// Stand-in for BASS.NET's add-ons as ixtalio uses them: BASS_FX tempo streams, BASSenc's ENCODEPROC,
// and the Mix and EncOgg namespaces, which ixtalio only imports.
using System;

namespace Un4seen.Bass.AddOn.Fx
{
    public static class BassFx
    {
        // A tempo stream over a decoding channel: it plays the source's data, its position runs in
        // source bytes at the speed set by BASS_ATTRIB_TEMPO. 0 when the source is not a stream.
        public static int BASS_FX_TempoCreate(int channel, BASSFlag flags)
        {
            BassChannel source = Bass.Get(channel);
            if (source == null || source.Length == 0)
            {
                return 0;
            }
            return Bass.Add(BassChannel.CreateTempo(source));
        }
    }
}

namespace Un4seen.Bass.AddOn.Enc
{
    public delegate void ENCODEPROC(int handle, int channel, IntPtr buffer, int length, IntPtr user);
}

namespace Un4seen.Bass.AddOn.Mix
{
    // Only imported by ixtalio.
    public static class BassMix
    {
    }
}

namespace Un4seen.Bass.AddOn.EncOgg
{
    // Only imported by ixtalio.
    public static class BassEnc_Ogg
    {
    }
}
