/*
 * Small shared helpers for ISO week numbers, stripping trailing NUL padding and building random
 * serial strings.
 */
using System;
using System.Globalization;
using System.Security.Cryptography;

namespace muArt
{
    internal static class Helpers
    {
        // ISO 8601: weeks start on Monday and week 1 holds the year's first Thursday
        internal static int GetIso8601WeekOfYear(DateTime time)
        {
            DayOfWeek day = CultureInfo.InvariantCulture.Calendar.GetDayOfWeek(time);
            // Moving Monday to Wednesday on by three days keeps the ISO week but lands on Thursday
            // or later, where the .NET four-day rule agrees with ISO. A year-end Monday whose
            // Thursday is in January then counts as week 1.
            if (day >= DayOfWeek.Monday && day <= DayOfWeek.Wednesday)
            {
                time = time.AddDays(3);
            }
            return CultureInfo.InvariantCulture.Calendar.GetWeekOfYear(time, CalendarWeekRule.FirstFourDayWeek, DayOfWeek.Monday);
        }

        internal static string RemoveTrailingNulls(string text)
        {
            return text.TrimEnd('\0');
        }

        internal static string GenerateSerial(int length)
        {
            const string chars = "ABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789";
            byte[] random = new byte[length];
            using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
            {
                rng.GetBytes(random);
            }
            char[] serial = new char[length];
            for (int i = 0; i < length; ++i)
            {
                // Each random byte picks a character by remainder; for example, byte 40 gives 40 %
                // 36 = 4, which is 'E'.
                serial[i] = chars[random[i] % chars.Length];
            }
            return new string(serial);
        }
    }
}
