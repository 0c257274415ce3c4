/*
 * Keeps a process-wide, lazily created list of URLs seen within the last 60 seconds, so callers
 * can ask whether a URL was visited recently. Recording, checking and clearing each lock the
 * shared list. Recording and checking first drop entries older than 60 seconds. A URL already in
 * the list is not added again.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace UrlHistory
{
    internal sealed class RecentUrlTracker
    {
        private static volatile RecentUrlTracker instance;
        private static object syncRoot = new object();

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static RecentUrlTracker GetInstance()
        {
            
        // Checked twice so that only the first call pays for the lock, while the second check
        // stops two racing threads from each building an instance.
        if (instance == null)
        {
            lock (syncRoot)
            {
                if (instance == null)
                {
                    instance = new RecentUrlTracker();
                }
            }
        }
        return instance;

        }

        private List<VisitRecord> visits = new List<VisitRecord>();

        private RecentUrlTracker()
        {
        }

        internal void RecordVisit(Uri url)
        {
            lock (visits)
            {
            
        RemoveExpired();
        if (url == null)
        {
            return;
        }
        // Passes false because expired entries were already removed just above.
        if (Contains(url, false))
        {
            return;
        }
        visits.Add(new VisitRecord(url, CurrentTime()));
            }

        }

        private void RemoveExpired()
        {
            
        // A visit at 10:00:00 checked at 10:01:01 is 61 seconds old and is removed; at exactly 60
        // seconds it stays.
        visits.RemoveAll(visit => CurrentTime().Subtract(visit.VisitTime()).TotalSeconds > 60);

        }
        internal bool IsRecentlyVisited(Uri url)
        {
            
        lock (visits) { return Contains(url, true); }

        }

        /// <summary>
        /// Callers must already hold the lock on visits.
        /// </summary>
        private bool Contains(Uri url, bool purgeExpired)
        {
            
        if (purgeExpired)
        {
            RemoveExpired();
        }
        return visits.Where(visit => visit.Url().Equals(url)).Any();

        }
        internal void ClearHistory()
        {
            
        lock (visits) { ClearList(visits); }

        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static DateTimeOffset CurrentTime()
        {
            return DateTimeOffset.Now;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ClearList(object list)
        {
            ((List<VisitRecord>)list).Clear();
        }
    }
}
