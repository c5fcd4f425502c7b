/*
 * Holds the mutable state of one search run: its inputs, paging and scroll position, flags,
 * collected targets, leads, logs, ID lists and counters. The constructor sets every string to
 * empty, every list to a new empty instance and every counter to zero, so readers need no null
 * checks until SetData replaces the lead and log lists. LastUpdate holds the UTC time of
 * construction or of the latest SetData call.
 */
namespace Obsalin {
    using System;
    using System.Collections.Generic;
    /// <summary>AppSession holds runtime state of searching.</summary>
    public class AppSession {
        /// <summary>Code</summary>
        public string Code         { get; set; }
        /// <summary>Name</summary>
        public string Name         { get; set; }
        /// <summary>LastProcess</summary>
        public string LastProcess  { get; set; }
        /// <summary>SearchKeyword</summary>
        public string SearchKeyword{ get; set; }
        /// <summary>Category</summary>
        public string Category     { get; set; }
        /// <summary>TargetLimit</summary>
        public int TargetLimit     { get; set; }
        /// <summary>IsDebug</summary>
        public bool IsDebug        { get; set; }
        /// <summary>IsLoadImage</summary>
        public bool IsLoadImage    { get; set; }
        /// <summary>Page</summary>
        public int Page            { get; set; }
        /// <summary>ScrollKe</summary>
        public int ScrollKe        { get; set; }
        /// <summary>IsProcessing</summary>
        public bool IsProcessing   { get; set; }
        /// <summary>IsStopScroll</summary>
        public bool IsStopScroll   { get; set; }
        /// <summary>Cfg</summary>
        public AppSettings Cfg       { get; set; }
        /// <summary>Targets</summary>
        public List<LeadTarget> Targets { get; set; }
        /// <summary>Results</summary>
        public List<Lead> Results  { get; set; }
        /// <summary>Logs</summary>
        public List<Log> Logs      { get; set; }
        /// <summary>ListIds</summary>
        public List<string> ListIds    { get; set; }
        /// <summary>ListIdsStr</summary>
        public List<string> ListIdsStr { get; set; }
        /// <summary>JmlInsert</summary>
        public int JmlInsert     { get; set; }
        /// <summary>JmlUpdate</summary>
        public int JmlUpdate     { get; set; }
        /// <summary>JmlIgnored</summary>
        public int JmlIgnored    { get; set; }
        /// <summary>LastUpdate</summary>
        public DateTime LastUpdate { get; set; }
        /// <summary>AppSession</summary>
        public AppSession(string code, string name, AppSettings cfg) {
            Code = code;
            Name = name;
            // Empty strings rather than null, so callers can compare or concatenate these values
            // without null checks.
            LastProcess   = "";
            SearchKeyword = "";
            Category      = "";
            // The default cap of 10 applies until a caller sets TargetLimit.
            TargetLimit   = 10;
            IsDebug       = false;
            IsLoadImage   = false;
            // Page and ScrollKe both start at 1, so counting begins at one, not zero.
            Page          = 1;
            ScrollKe      = 1;
            IsProcessing  = false;
            IsStopScroll  = false;
            // cfg is stored as given, with no check, so a null argument leaves Cfg null.
            Cfg           = cfg;
            // Each list is a new instance owned by this session, so two sessions never share a
            // collection.
            Targets       = new List<LeadTarget>();
            Results       = new List<Lead>();
            Logs          = new List<Log>();
            ListIds       = new List<string>();
            ListIdsStr    = new List<string>();
            JmlInsert     = 0;
            JmlUpdate     = 0;
            JmlIgnored    = 0;
            // Uses UTC, like SetData, so both timestamps are on the same clock.
            LastUpdate    = DateTime.UtcNow;
        }
        /// <summary>SetData</summary>
        public void SetData(List<Lead> results, List<Log> logs) {
            // The given list references are stored without copying, so later changes to the
            // caller's lists show through Results and Logs, and a null argument leaves them null.
            // Targets, the ID lists and the counters are left unchanged.
            Results    = results;
            Logs       = logs;
            LastUpdate = DateTime.UtcNow;
        }
    }
}
