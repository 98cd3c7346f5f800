using System;

namespace Obsalin
{
    /// <summary>One collected listing, as shown in the result view and exported.</summary>
    public class Lead
    {
        public string Url { get; set; }
        public string Name { get; set; }
        public string ExtId { get; set; }
        public string Category { get; set; }
        public string Photo { get; set; }
        public string Address { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string Country { get; set; }
        public string Phone { get; set; }
        public string Phone2 { get; set; }
        public string Website { get; set; }
        public int Progres { get; set; }
    }

    /// <summary>A listing card found on a results page, waiting for its details.</summary>
    public class LeadTarget
    {
        public LeadTarget(string extId, string name, string url, string toolCode, string keyword)
        {
            ExtId = extId;
            Name = name;
            Url = url;
            ToolCode = toolCode;
            Keyword = keyword;
        }

        public string ExtId { get; }
        public string Name { get; }
        public string Url { get; }
        public string ToolCode { get; }
        public string Keyword { get; }
    }

    public class Log
    {
        public DateTime Time { get; set; }
        public string Type { get; set; }
        public string Message { get; set; }
    }

    public class DataList
    {
        public string Name { get; set; }
        public string Url { get; set; }
    }

    /// <summary>Column widths of the result view.</summary>
    public class TabResult
    {
        public int Name { get; set; }
        public int Phone { get; set; }
        public int City { get; set; }
        public int Address { get; set; }
        public int State { get; set; }
    }

    /// <summary>The suite's account that a tool reports to; the tool reads no member of it.</summary>
    public class Account { }

    public class RandomGenerator
    {
        private static readonly Random random = new Random();

        /// <summary>A whole number from min to max, both included.</summary>
        public int RandomNumber(int min, int max)
        {
            lock (random)
            {
                return random.Next(min, max + 1);
            }
        }
    }
}
