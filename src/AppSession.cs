/*
 * Holds the state of one lead-scraping session: search inputs, page and scroll position,
 * processing flags, the queue of targets still to visit, collected results and logs, and running
 * counters. The constructor sets every string to "" and every list to a new empty list, so callers
 * can read them without null checks. SetData swaps in the result and log lists and stamps
 * LastUpdate.
 */
using System;
using System.Collections.Generic;
using Obsalin.Shared;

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
        /// <summary>
        /// The detail loop reads index 0 and removes it after each visit, so whatever remains here
        /// is unfinished work.
        /// </summary>
        public List<LeadTarget> Targets { get; set; }

        public List<Lead> Results { get; set; }
        public List<Log> Logs { get; set; }

        // temp
        public List<string> ListIds { get; set; }
        public List<string> ListIdsStr { get; set; }
        public int JmlInsert { get; set; }
        public int JmlUpdate { get; set; }
        public int JmlIgnored { get; set; }

        /// <summary>
        /// Kept in UTC; it is set by the constructor and on each SetData call.
        /// </summary>
        public DateTime LastUpdate { get; set; }

        public AppSession(
            string code,
            string name,
            AppSettings cfg
        )
        {
            Code = code;
            Name = name;

            LastProcess = "";
            SearchKeyword = "";
            Category = "";

            TargetLimit = 6;
            IsDebug = false;
            IsLoadImage = false;
            Page = 0;
            ScrollKe = 0;
            IsProcessing = false;
            IsStopScroll = false;

            Cfg = cfg;
            Targets = new List<LeadTarget>();

            Results = new List<Lead>();
            Logs = new List<Log>();

            ListIds = new List<string>();
            ListIdsStr = new List<string>();
            JmlInsert = 0;
            JmlUpdate = 0;
            JmlIgnored = 0;

            LastUpdate = DateTime.UtcNow;
        }

        /// <summary>
        /// Stores the passed list references, so later additions to those lists show up through
        /// Results and Logs.
        /// </summary>
        public void SetData(List<Lead> results, List<Log> logs)
        {
            Results = results;
            Logs = logs;

            LastUpdate = DateTime.UtcNow;
        }
    }
}
