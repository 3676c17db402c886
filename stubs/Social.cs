// Stand-in for the achievements service: it remembers each report and answers success.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Social
    {
        public static readonly Dictionary<string, double> reported = new Dictionary<string, double>();

        public static void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            reported[achievementID] = progress;
            callback(true);
        }
    }
}
