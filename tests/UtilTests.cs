/*
 * Pins down ValueUtil's unit conversions and two-byte packing, StringUtil's enum name lookups, and
 * XmlUtil's path-based reads and writes, checked through a save to a temp file and a fresh
 * instance.
 */
using System.IO;
using Xunit;

namespace ixtalio.Tests
{
    public class UtilTests
    {
        [Fact]
        public void Mp3FramesAre36MillisecondsAndRoundToTheNearestFrame()
        {
            Assert.Equal(360u, ValueUtil.ConvertMP3FramesToMilliseconds(10));
            // 370 ms is 10.28 frames and 54 ms is 1.5 frames, so the conversion rounds to the
            // nearest frame, with halves going up.
            Assert.Equal(10u, ValueUtil.ConvertMillisecondsToMP3Frames(370));
            Assert.Equal(2u, ValueUtil.ConvertMillisecondsToMP3Frames(54));
            // Ten MP3 frames make 180 waveform frames, 18 each.
            Assert.Equal(180u, ValueUtil.ConvertMP3FramesToWaveFormFrames(10));
            Assert.Equal(1, ValueUtil.ConvertWaveFormFramesToDisplayWidth(26));
            Assert.Equal(72u, ValueUtil.ConvertDisplayWidthToMilliseconds(2));
        }

        [Fact]
        public void TwoBytesMergeAsThousandsAndSplitBack()
        {
            // The high byte counts thousands: 3 × 1000 + 250 gives 3250.
            float f = ValueUtil.Merge2Bytes(3, 250);
            Assert.Equal(3250f, f);
            Assert.Equal(3, ValueUtil.SplitHighByte(f));
            Assert.Equal(250, ValueUtil.SplitLowByte(f));
        }

        [Fact]
        public void EnumNamesResolveInsideTheProgramNamespace()
        {
            Assert.Equal(ResourceType.PngImage, StringUtil.GetEnumValueFromString("ResourceType", "PngImage"));
            Assert.Equal("PngImage", StringUtil.GetEnumStringFromValue(ResourceType.PngImage));
        }

        [Fact]
        public void XmlPathsAreCreatedUnderRootAndSurviveASave()
        {
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".xml");
            XmlUtil x = XmlUtil.GetInstance(path);
            x["lecture/title"] = "t";
            // With an attribute name, the indexer sets that attribute on the node, creating the
            // path if needed.
            x["lecture/page", "no"] = "3";
            x.GetNewNode("lecture/item");
            x.GetNewNode("lecture/item");
            x.SaveToFile();

            XmlUtil y = XmlUtil.GetInstance(path);
            Assert.Equal("t", y["lecture/title"]);
            Assert.Equal("3", y["lecture/page", "no"]);
            Assert.Equal(2, y.GetNodeList("lecture/item").Count);
            y.ClearNodeList("lecture/item");
            Assert.Equal(0, y.GetNodeList("lecture/item").Count);
            // A missing attribute reads as an empty string.
            Assert.Equal("", y.GetAttributeValue(y.GetNode("lecture/title"), "missing"));
            File.Delete(path);
        }
    }
}
