/*
 * Holds one FTDI wrapper shared program-wide; it is null until something assigns it.
 */
using FTD2XX_NET;

namespace muArt
{
    internal static class Globals
    {
        internal static FTDI ftdi;
    }
}
