// Stand-in for the Microsoft.StylusInput plug-in interfaces and collections.
using System;
using System.Collections.ObjectModel;
using Microsoft.StylusInput.PluginData;

namespace Microsoft.StylusInput
{
    /// <summary>
    /// Only these five flags exist; the Microsoft enum also has flags for other notifications, such
    /// as StylusInRange and SystemGesture.
    /// </summary>
    [Flags]
    public enum DataInterestMask
    {
        None = 0,
        StylusDown = 1,
        Packets = 2,
        StylusUp = 4,
        Error = 8
    }

    public interface IStylusPlugin
    {
        DataInterestMask DataInterest { get; }
        void RealTimeStylusDisabled(RealTimeStylus sender, RealTimeStylusDisabledData data);
        void RealTimeStylusEnabled(RealTimeStylus sender, RealTimeStylusEnabledData data);
        void StylusOutOfRange(RealTimeStylus sender, StylusOutOfRangeData data);
        void StylusInRange(RealTimeStylus sender, StylusInRangeData data);
        void StylusDown(RealTimeStylus sender, StylusDownData data);
        void StylusUp(RealTimeStylus sender, StylusUpData data);
        void StylusButtonDown(RealTimeStylus sender, StylusButtonDownData data);
        void StylusButtonUp(RealTimeStylus sender, StylusButtonUpData data);
        void CustomStylusDataAdded(RealTimeStylus sender, CustomStylusData data);
        void SystemGesture(RealTimeStylus sender, SystemGestureData data);
        void InAirPackets(RealTimeStylus sender, InAirPacketsData data);
        void Packets(RealTimeStylus sender, PacketsData data);
        void TabletAdded(RealTimeStylus sender, TabletAddedData data);
        void TabletRemoved(RealTimeStylus sender, TabletRemovedData data);
        void Error(RealTimeStylus sender, ErrorData data);
    }

    public interface IStylusSyncPlugin : IStylusPlugin { }

    public interface IStylusAsyncPlugin : IStylusPlugin { }

    public class StylusSyncPluginCollection : Collection<IStylusSyncPlugin> { }

    public class StylusAsyncPluginCollection : Collection<IStylusAsyncPlugin> { }
}
