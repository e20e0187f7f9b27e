// Stand-in for the Play Games sign-in, leaderboard and achievement service: the player signs in
// as a local player, and scores and achievement progress are kept for this run of the game.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames {

    /// <summary>
    /// The one local player signs in on the platform itself, so it is also the local user.
    /// </summary>
    public class PlayGamesPlatform : ISocialPlatform, ILocalUser {

        bool signed_in;
        Dictionary<string, long> best_scores = new Dictionary<string, long>();
        Dictionary<string, double> achievements = new Dictionary<string, double>();

        public static void Activate() {
            if (!(Social.Active is PlayGamesPlatform)) {
                Social.Active = new PlayGamesPlatform();
            }
        }

        public ILocalUser localUser {
            get { return this; }
        }

        public bool authenticated {
            get { return signed_in; }
        }

        public void Authenticate(Action<bool> callback) {
            signed_in = true;
            Console.WriteLine("Play Games: signed in as the local player");
            callback(true);
        }

        // Keeps each leaderboard's best score; refused while nobody is signed in.
        public void ReportScore(long score, string board, Action<bool> callback) {
            long best;
            if (signed_in && (!best_scores.TryGetValue(board, out best) || score > best)) {
                best_scores[board] = score;
            }
            callback(signed_in);
        }

        // Keeps each achievement's highest progress; refused while nobody is signed in.
        public void ReportProgress(string achievementID, double progress, Action<bool> callback) {
            double kept;
            if (signed_in) {
                achievements.TryGetValue(achievementID, out kept);
                achievements[achievementID] = Math.Max(kept, progress);
                Console.WriteLine("Play Games: achievement " + achievementID + " at " + achievements[achievementID] + "%");
            }
            callback(signed_in);
        }

        public void ShowLeaderboardUI(string board) {
            long best;
            Console.WriteLine("Play Games: leaderboard " + board + ": " + (best_scores.TryGetValue(board, out best) ? "local player " + best : "no scores"));
        }
    }
}
