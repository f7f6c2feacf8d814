/*
 * Holds the changing state of one named session: its settings, search inputs, paging position,
 * status flags, target and result lists, logs and counters. The constructor gives every member a
 * starting value, and SetData later swaps in new result and log lists and records the time.
 */
using Obsalin.Shared;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Obsalin
{
    public class AppSession
    {
        public string Code { get; set; }

        public string Name { get; set; }

        public string LastProcess { get; set; }

        public string SearchKeyword { get; set; }

        public string Category { get; set; }

        public int TargetLimit { get; set; }

        public bool IsDebug { get; set; }

        public bool IsLoadImage { get; set; }

        public int Page { get; set; }

        public int ScrollKe { get; set; }

        public bool IsProcessing { get; set; }

        public bool IsStopScroll { get; set; }

        public AppSettings Cfg { get; set; }

        public List<LeadTarget> Targets { get; set; }

        public List<Lead> Results { get; set; }

        public List<Log> Logs { get; set; }

        public List<string> ListIds { get; set; }

        public List<string> ListIdsStr { get; set; }

        public int JmlInsert { get; set; }

        public int JmlUpdate { get; set; }

        public int JmlIgnored { get; set; }

        /// <summary>
        /// Set in UTC only by the constructor and SetData; changing any other property leaves it
        /// unchanged.
        /// </summary>
        public DateTime LastUpdate { get; set; }
        /// <summary>
        /// Starts with no keyword or category, a TargetLimit of 10, Page and ScrollKe at 1, all
        /// flags off, empty lists and zero counters, so no list is null until a setter replaces it.
        /// </summary>
        public AppSession(string code, string name, AppSettings cfg)
        {
            Code = code;
            Name = name;
            LastProcess = "";
            SearchKeyword = "";
            Category = "";
            this.TargetLimit = 10;
            this.IsDebug = this.IsLoadImage = false;
            this.Page = this.ScrollKe = 1;
            this.IsProcessing = this.IsStopScroll = false;
            Cfg = cfg;
            this.Targets = new List<LeadTarget>();
            this.Results = new List<Lead>();
            this.Logs = new List<Log>();
            this.ListIds = new List<string>();
            this.ListIdsStr = new List<string>();
            this.JmlInsert = this.JmlUpdate = this.JmlIgnored = 0;
            this.LastUpdate = DateTime.UtcNow;
        }
        /// <summary>
        /// Stores the list references passed in, so later changes the caller makes to those lists
        /// show up here; passing null leaves Results or Logs null.
        /// </summary>
        public void SetData(List<Lead> results, List<Log> logs)
        {
            Results = results;
            Logs = logs;
            LastUpdate = DateTime.UtcNow;
        }
    }
}
