/*
 * Keeps the state of one run in plain mutable properties, which callers read and change directly
 * with no locking or checks. The constructor gives every field a known start, and SetData later
 * swaps in whole result and log lists while stamping the update time. OlxUser only carries one
 * user-data object.
 */
using System;
using System.Collections.Generic;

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
        
        public DateTime LastUpdate { get; set; }

        /// <summary>
        /// Strings start empty rather than null and lists start empty. Page and ScrollKe start at 1
        /// and TargetLimit at 10. cfg is stored as given, null included.
        /// </summary>
        public AppSession(string code, string name, AppSettings cfg)
        {
            Code = code;
            Name = name;
            LastProcess = "";
            SearchKeyword = "";
            Category = "";
            TargetLimit = 10;
            IsDebug = false;
            IsLoadImage = false;
            Page = 1;
            ScrollKe = 1;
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
            // LastUpdate is in UTC, as in SetData, so the two stamps compare directly.
            LastUpdate = DateTime.UtcNow;
        }

        /// <summary>
        /// Replaces both lists by reference instead of appending, so Targets, ListIds and the
        /// counters keep their values. A null argument leaves that property null.
        /// </summary>
        public void SetData(List<Lead> results, List<Log> logs)
        {
            Results = results;
            Logs = logs;
            LastUpdate = DateTime.UtcNow;
        }
    }

    public class OlxUser
    {
        
        public OlxUserData UserData { get; set; }

        /// <summary>
        /// UserData stays null until a caller sets it.
        /// </summary>
        public OlxUser()
        { }
    }
}
