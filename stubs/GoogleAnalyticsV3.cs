// Stand-in for the analytics service's plug-in: it prints each session start and stop and each hit
// instead of sending them.
using System;
using UnityEngine;

public class GoogleAnalyticsV3 : MonoBehaviour {

	public void StartSession() {
		Console.WriteLine("analytics: session start");
	}

	public void StopSession() {
		Console.WriteLine("analytics: session stop");
	}

	// Each hit is printed as it is logged, so none wait to be sent.
	public void DispatchHits() {
	}

	public void LogScreen(string title) {
		Console.WriteLine("analytics: screen " + title);
	}

	public void LogEvent(string category, string action, string label, long value) {
		Console.WriteLine("analytics: event " + category + ", " + action + ", " + label + ", " + value);
	}
}
