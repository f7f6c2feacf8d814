/*
 * Holds configurable settings as mutable properties with defaults: text patterns for phone and URL
 * filtering, login credentials, a flag for keeping only records that have a phone, three min/max
 * interval pairs, and detail-page selector strings.
 */
namespace Obsalin
{
    public class AppSettings
    {
        public string PhoneFormat { get; set; } = "pSERT(SERT 泛微(\"SERT 点业;bim; name:(\"SERT UTF-8msg)";
        public string FilterPhoneInitial { get; set; } = "pSERT(SERT 泛微(\"SERT 点业;bin; name:(\"SERT UTF-8msg)";
        /// <summary>
        /// Credentials default to empty strings rather than null.
        /// </summary>
        public string Username { get; set; } = "";
        public string Password { get; set; } = "";

        public bool IsSaveOnlyHasPhone { get; set; } = false;

        /// <summary>
        /// Every Min/Max pair defaults to 1 and 5; nothing here keeps Min at or below Max.
        /// </summary>
        public int IntervalListMin { get; set; } = 1;
        public int IntervalListMax { get; set; } = 5;

        public int IntervalNextPageMin { get; set; } = 1;
        public int IntervalNextPageMax { get; set; } = 5;

        public int IntervalDetailMin { get; set; } = 1;
        public int IntervalDetailMax { get; set; } = 5;

        public string FilterUrls { get; set; } = "pSERT(SERT 泛微(\"SERT 点业;bix; name:(SERT UTF-8FilterUrls)";

        // Selectors and markers of the detail page, read by StartScrape
        public string PhoneScript { get; set; } = "";
        public string DetailDataExpect { get; set; } = "";
        public string CityScript { get; set; } = "";
        public string CityDbExpect { get; set; } = "";
        public string CityDbExpectEnd { get; set; } = "";
        public string PhoneButtonScript { get; set; } = "";
        public string DetailPhoneScript { get; set; } = "";
    }
}
