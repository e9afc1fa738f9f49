/*
 * A stylus sync plugin that keeps one on/off flag, set through InkMode, and checks it in its three
 * data callbacks. When the flag is off, each pen-down, packet batch and pen-up has its data
 * replaced by an empty array before any later plugin sees it. When the flag is on, the data passes
 * through untouched.
 */
using Microsoft.StylusInput;
using Microsoft.StylusInput.PluginData;

namespace ixtalio
{
    /// <summary>
    /// First sync plugin of an InkPanel's stylus: while InkMode is off (another tool is chosen) it
    /// empties the pen-down, packet and pen-up data, so the live renderer and the panel after it
    /// get nothing and the mouse is left to that tool.
    /// </summary>
    public class InkFilter : IStylusSyncPlugin
    {
        /// <summary>
        /// Starts false, so every stroke is emptied until InkMode is set to true.
        /// </summary>
        bool m_boolInkMode = false;

        public InkFilter()
        {
        }

        public bool InkMode
        {
            get { return m_boolInkMode; }
            set { m_boolInkMode = value; }
        }

        public DataInterestMask DataInterest
        {
            // Only these three notifications are requested, which is why just StylusDown, Packets
            // and StylusUp contain code.
            get { return DataInterestMask.StylusDown | DataInterestMask.Packets | DataInterestMask.StylusUp; }
        }

        public void StylusDown(RealTimeStylus sender, StylusDownData data)
        {
            if (!m_boolInkMode)
            {
                // An empty array replaces the whole packet data of the event, so plugins after
                // this one receive no points for it.
                data.SetAllData(new int[0]);
            }
        }
        public void Packets(RealTimeStylus sender, PacketsData data)
        {
            if (!m_boolInkMode)
            {
                data.SetAllData(new int[0]);
            }
        }
        public void StylusUp(RealTimeStylus sender, StylusUpData data)
        {
            if (!m_boolInkMode)
            {
                data.SetAllData(new int[0]);
            }
        }

        /// <summary>
        /// None of these kinds of data are requested in DataInterest; the empty bodies only
        /// complete IStylusSyncPlugin.
        /// </summary>
        public void RealTimeStylusDisabled(RealTimeStylus sender, RealTimeStylusDisabledData data) { }
        public void RealTimeStylusEnabled(RealTimeStylus sender, RealTimeStylusEnabledData data) { }
        public void StylusOutOfRange(RealTimeStylus sender, StylusOutOfRangeData data) { }
        public void StylusInRange(RealTimeStylus sender, StylusInRangeData data) { }
        public void StylusButtonDown(RealTimeStylus sender, StylusButtonDownData data) { }
        public void StylusButtonUp(RealTimeStylus sender, StylusButtonUpData data) { }
        public void CustomStylusDataAdded(RealTimeStylus sender, CustomStylusData data) { }
        public void SystemGesture(RealTimeStylus sender, SystemGestureData data) { }
        public void InAirPackets(RealTimeStylus sender, InAirPacketsData data) { }
        public void TabletAdded(RealTimeStylus sender, TabletAddedData data) { }
        public void TabletRemoved(RealTimeStylus sender, TabletRemovedData data) { }
        public void Error(RealTimeStylus sender, ErrorData data) { }
    }
}
