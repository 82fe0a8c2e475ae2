// Stand-in for the sign-in and achievements service behind UnityEngine.Social: sign-in always
// succeeds; progress, scores and the service's own screens are written out as lines.
using System;

namespace UnityEngine.SocialPlatforms
{
    public interface ILocalUser
    {
        string userName { get; }
        bool authenticated { get; }
        void Authenticate(Action<bool> callback);
    }

    public class LocalUser : ILocalUser
    {
        public string userName => Environment.GetEnvironmentVariable("PLAYER_NAME") ?? "player";
        public bool authenticated { get; private set; }
        /// <summary>
        /// Sign-in always succeeds here, at once; on Unity's real platforms it may fail and call
        /// back with false.
        /// </summary>
        public void Authenticate(Action<bool> callback) { authenticated = true; callback(true); }
    }
}

namespace UnityEngine
{
    public static class Social
    {
        public static SocialPlatforms.ILocalUser localUser { get; } = new SocialPlatforms.LocalUser();

        public static void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            Debug.Log("achievement " + achievementID + " " + progress);
            callback(true);
        }

        public static void ReportScore(long score, string board, Action<bool> callback)
        {
            Debug.Log("score " + board + " " + score);
            callback(true);
        }

        public static void ShowLeaderboardUI() => Debug.Log("leaderboard shown");
        public static void ShowAchievementsUI() => Debug.Log("achievements shown");
    }
}
