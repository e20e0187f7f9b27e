// Stand-in for the Unity engine's Social API: each call is handed on to the active platform.
using System;
using UnityEngine.SocialPlatforms;

namespace UnityEngine {

public static class Social {

	/// <summary>
	/// A plain field, null until set, unlike Unity, which creates a default platform on first use.
	/// </summary>
	public static ISocialPlatform Active;

	public static ILocalUser localUser {
		get { return Active.localUser; }
	}

	public static void ReportScore(long score, string board, Action<bool> callback) {
		Active.ReportScore(score, board, callback);
	}

	public static void ReportProgress(string achievementID, double progress, Action<bool> callback) {
		Active.ReportProgress(achievementID, progress, callback);
	}
}

}

namespace UnityEngine.SocialPlatforms {

public interface ISocialPlatform {
	ILocalUser localUser { get; }
	void ReportScore(long score, string board, Action<bool> callback);
	void ReportProgress(string achievementID, double progress, Action<bool> callback);
}

public interface ILocalUser {
	bool authenticated { get; }
	void Authenticate(Action<bool> callback);
}

}

namespace UnityEngine.SocialPlatforms.GameCenter {
}
