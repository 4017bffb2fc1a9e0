/*
 * Pairs a display name with an X-series CBUS pin option; both are fixed once constructed.
 */
using static FTD2XX_NET.FTDI;

namespace muArt
{
    public class CBusOption
    {
        public CBusOption(string friendlyName, FT_XSERIES_CBUS_OPTIONS value)
        {
            FriendlyName = friendlyName;
            Value = value;
        }

        public string FriendlyName { get; }

        public FT_XSERIES_CBUS_OPTIONS Value { get; }
    }
}
