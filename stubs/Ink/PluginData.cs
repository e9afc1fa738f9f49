// Stand-in for Microsoft.StylusInput.PluginData (Tablet PC real-time stylus notification data).
// Only the pen down, packets and up data carry values: packet properties in a flat int array,
// X then Y (HIMETRIC) for each packet. The other classes are the callback argument types.
namespace Microsoft.StylusInput.PluginData
{
    public abstract class StylusDataBase
    {
        int[] m_data;

        protected StylusDataBase(int[] data)
        {
            m_data = data;
        }

        public int this[int index]
        {
            get { return m_data[index]; }
        }

        public int Count
        {
            get { return m_data.Length; }
        }

        // A sync plug-in replaces the data; empty data stops the notification for later plug-ins.
        public void SetAllData(int[] data)
        {
            m_data = data;
        }
    }

    public class StylusDownData : StylusDataBase
    {
        public StylusDownData(int[] data) : base(data) { }
    }

    public class PacketsData : StylusDataBase
    {
        public PacketsData(int[] data) : base(data) { }
    }

    public class StylusUpData : StylusDataBase
    {
        public StylusUpData(int[] data) : base(data) { }
    }

    public class RealTimeStylusDisabledData { }
    public class RealTimeStylusEnabledData { }
    public class StylusOutOfRangeData { }
    public class StylusInRangeData { }
    public class StylusButtonDownData { }
    public class StylusButtonUpData { }
    public class CustomStylusData { }
    public class SystemGestureData { }
    public class InAirPacketsData { }
    public class TabletAddedData { }
    public class TabletRemovedData { }
    public class ErrorData { }
}
