/*
 * Static helpers that pack and split integers into 16-bit and 8-bit halves, store a float as two
 * bytes, and convert between milliseconds, MP3 frames, waveform frames and display pixels. The
 * time conversions share one scale: an MP3 frame is 36 ms, a waveform frame is 2 ms (18 per MP3
 * frame), and one pixel is one MP3 frame, so every display conversion passes through MP3 frames.
 */
using System;


namespace ixtalio
{
    public class ValueUtil
    {
        public static IntPtr Make32Bits(int loWord, int hiWord)
        {
            // The low word is masked to 16 bits so a negative value cannot spill into the high
            // word; for example, (1, 2) gives 0x00020001.
            return new IntPtr((long)(uint)(hiWord << 16 | (loWord & 0xFFFF)));
        }



        public static UInt16 Low16Bits(int val)
        {
            return (UInt16)(val & 0xFFFF);
        }




        public static UInt16 High16Bits(int val)
        {
            // The shift sign-extends a negative val, and the cast drops those extra bits, leaving
            // the original top 16.
            return (UInt16)(val >> 16);
        }
        



        public static UInt16 Make16Bits(byte loByte, byte hiByte)
        {
            return (UInt16)((hiByte << 8) | loByte);
        }



        public static byte Low8Bits(UInt16 val)
        {
            return (byte)(val & 0xFF);
        }


     
        public static byte High8Bits(UInt16 val)
        {
            return (byte)(val >> 8);
        }

        //다이얼로그 슬라이드 값은 최대 65535(2byte)이라 Merge2Bytes사용. 소수점 방지 위해 ms단위로 맞춤.
        public static float Merge2Bytes(byte p_byteByte1, byte p_byteByte2)
        {
            // For example, bytes 3 and 250 give 3250.
            return p_byteByte1 * 1000 + p_byteByte2;
        }

        public static byte SplitHighByte(float p_fValue)
        {
            
            // Keeps the whole thousands, so 3250 gives 3.
            return (byte)(p_fValue / 1000);
        }

        public static byte SplitLowByte(float p_fValue)
        {
            int ftoi = (int)p_fValue;
            // Truncates to int first, then keeps the remainder below 1000, so 3250 gives 250.
            return (byte)(ftoi % 1000);
        }
        //소수점 반올림
        public static int RoundToInt(float value)
        {
            return (int)Math.Round(value);
        }

        public static uint MillisecondsToSeconds(uint p_nMilliseconds)
        {
            return p_nMilliseconds / 1000;
        }

        public static uint ConvertMP3FramesToMilliseconds(uint p_nMP3Frames)
        {
            return p_nMP3Frames * 36;
        }

        public static uint ConvertMillisecondsToMP3Frames(uint p_nMilliseconds)
        {
            // Rounds to the nearest frame: 50 ms is about 1.39 frames, which gives 1.
            return (uint)Math.Round(p_nMilliseconds / 36.0f);
        }

        public static uint ConvertWaveFromFramesToMilliseconds(uint p_nWaveFormFrames)
        {
            return p_nWaveFormFrames * 2;
        }

        public static uint ConvertMillisecondsToWaveFormFrames(uint p_nMilliseconds)
        {
            return (uint)Math.Round(p_nMilliseconds / 2.0f);
        }

        public static uint ConvertMP3FramesToWaveFormFrames(uint p_nMP3Frames)
        {
            return p_nMP3Frames * 18;
        }

        public static uint ConvertWaveFormFramesToMP3Frames(uint p_nWaveFormFrames)
        {
            return (uint)Math.Round(p_nWaveFormFrames / 18.0f);
        }

        public static uint ConvertDisplayWidthToMP3Frames(int p_nDisplayWidth)
        {
            return (uint)Math.Round(p_nDisplayWidth / 1.0f);
        }

        public static int ConvertMP3FramesToDisplayWidth(uint p_nMP3Frames)
        {
            return (int)p_nMP3Frames;
        }

        public static uint ConvertDisplayWidthToWaveFormFrames(int p_nDisplayWidth)
        {
            // Pixels map one-to-one to MP3 frames, so 10 pixels are 10 MP3 frames and 180 waveform
            // frames.
            uint nMP3Frames = ValueUtil.ConvertDisplayWidthToMP3Frames(p_nDisplayWidth);
            return ValueUtil.ConvertMP3FramesToWaveFormFrames(nMP3Frames);
        }

        public static int ConvertWaveFormFramesToDisplayWidth(uint p_nWaveFormFrames)
        {
            // Dividing by 18 first rounds away fine waveform positions: 20 waveform frames become
            // 1 MP3 frame, then 1 pixel.
            uint nMP3Frames = ValueUtil.ConvertWaveFormFramesToMP3Frames(p_nWaveFormFrames);
            return ValueUtil.ConvertMP3FramesToDisplayWidth(nMP3Frames);
        }

        public static uint ConvertDisplayWidthToMilliseconds(int p_nDisplayWidth)
        {
            uint nMP3Frames = ValueUtil.ConvertDisplayWidthToMP3Frames(p_nDisplayWidth);
            return ValueUtil.ConvertMP3FramesToMilliseconds(nMP3Frames);
        }

        public static int ConvertMillisecondsToDisplayWidth(uint p_nMilliseconds)
        {
            // For example, 100 ms is about 2.78 frames, which rounds to 3 frames and so 3 pixels.
            uint nMP3Frames = ValueUtil.ConvertMillisecondsToMP3Frames(p_nMilliseconds);
            return ValueUtil.ConvertMP3FramesToDisplayWidth(nMP3Frames);
        }

    }
}
