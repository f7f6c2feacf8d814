using System;
using System.Linq;

namespace Obsalin.Shared.Help
{
    public static class StringHelper
    {
        /// <summary>
        /// The text between start and end; "" when either marker is missing.
        /// </summary>
        public static string GetBetween(string text, string start, string end)
        {
            return (text ?? "").GetBetween(start, end);
        }

        /// <summary>
        /// The digits of phone behind the front part of format; null when filterInitial is set and
        /// the digits start with none of its entries.
        /// </summary>
        public static string FormatPhone(string phone, string format, string filterInitial)
        {
            string number = new string(phone.Where(char.IsDigit).ToArray());
            string front = format.GetBetween("歸", "\uEC2D");
            if (!string.IsNullOrEmpty(filterInitial) && !filterInitial.Split("鳗", StringSplitOptions.None).Any(number.StartsWith))
                return null;
            return front + number;
        }
    }
}
