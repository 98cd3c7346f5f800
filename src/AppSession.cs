/*
 * Holds the changeable state of one named session: its settings object, search inputs, paging and
 * processing flags, lists of targets, results, logs and id strings, and three counters. The
 * constructor gives every member a starting value so no list starts null, and SetData swaps in
 * whole result and log lists.
 */
using System;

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

        public System.Collections.Generic.List<LeadTarget> Targets { get; set; }

        public System.Collections.Generic.List<Lead> Results { get; set; }

        public System.Collections.Generic.List<Log> Logs { get; set; }

        public System.Collections.Generic.List<string> ListIds { get; set; }

        public System.Collections.Generic.List<string> ListIdsStr { get; set; }

        public int JmlInsert { get; set; }

        public int JmlUpdate { get; set; }

        public int JmlIgnored { get; set; }

        /// <summary>
        /// Set in UTC by the constructor and by SetData only; changing other properties does not
        /// refresh it.
        /// </summary>
        public DateTime LastUpdate { get; set; }

        /// <summary>
        /// Starts Page and ScrollKe at 1, TargetLimit at 10, text fields empty and counters at
        /// zero; cfg is kept as the same reference without a null check.
        /// </summary>
        public AppSession(string code, string name, AppSettings cfg)
        {
            this.Code = code;
            this.Name = name;
            this.LastProcess = "";
            this.SearchKeyword = "";
            this.Category = "";
            this.TargetLimit = 10;
            this.IsDebug = false;
            this.IsLoadImage = false;
            this.Page = 1;
            this.ScrollKe = 1;
            this.IsProcessing = false;
            this.IsStopScroll = false;

            this.Cfg = cfg;
            this.Targets = new System.Collections.Generic.List<LeadTarget>();
            this.Results = new System.Collections.Generic.List<Lead>();
            this.Logs = new System.Collections.Generic.List<Log>();
            this.ListIds = new System.Collections.Generic.List<string>();
            this.ListIdsStr = new System.Collections.Generic.List<string>();
            this.JmlInsert = 0;
            this.JmlUpdate = 0;
            this.JmlIgnored = 0;
            this.LastUpdate = DateTime.UtcNow;
        }

        /// <summary>
        /// Stores the caller's lists by reference, so later edits through either reference show in
        /// both; null arguments are not checked and would replace the constructor's empty lists.
        /// </summary>
        public void SetData(System.Collections.Generic.List<Lead> results, System.Collections.Generic.List<Log> logs)
        {
            this.Results = results;
            this.Logs = logs;
            this.LastUpdate = DateTime.UtcNow;
        }
    }
}
