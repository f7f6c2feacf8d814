using System;
using System.Linq;

namespace Obsalin.Shared
{
    public class Account
    {
        public string Code { get; set; }

        public string Id { get; set; }
    }

    public class LeadTarget
    {
        public string Url { get; set; }

        public string Name { get; set; }
    }

    public class Lead : LeadTarget
    {
        public string City { get; set; }

        public string Country { get; set; }

        public string Phone { get; set; }

        public string Phone2 { get; set; }

        public string Search { get; set; }

        public string Category { get; set; }

        public int Progres { get; set; }

        /// <summary>
        /// True when a non-empty given phone is this lead's Phone or Phone2.
        /// </summary>
        public bool Matching(string phone, string phone2)
        {
            return new[] { phone, phone2 }.Any(x => !string.IsNullOrEmpty(x) && (x == Phone || x == Phone2));
        }
    }

    public class Log
    {
        public DateTime Date { get; set; }

        public string Message { get; set; }

        public string Detail { get; set; }
    }

    public class RandomGenerator
    {
        private static readonly Random Random = new Random();

        /// <summary>
        /// A number from min to max, both included.
        /// </summary>
        public int RandomNumber(int min, int max)
        {
            return Random.Next(min, max + 1);
        }
    }
}
