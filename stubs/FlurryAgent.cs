// Stands in for the Flurry analytics plugin: each call only writes one line to the log.
using UnityEngine;

/// <summary>
/// A lazily created single instance offers the event-name constants and the session and logging
/// calls; nothing is sent or kept, so these calls may come in any order.
/// </summary>
public class FlurryAgent {
	public const string EvenBuyCoins = "BuyCoins";
	public const string EvenBuyCoinsFailed = "BuyCoinsFailed";
	public const string EvenWinGame = "WinGame";
	public const string EvenLoseGame = "LoseGame";
	public const string EvenOpenHelpScreen = "OpenHelpScreen";
	public const string EvenOpenBuyCoinScreen = "OpenBuyCoinScreen";
	public const string EvenOpenLobbyScreen = "OpenLobbyScreen";
	public const string EvenOpenVegas = "OpenVegas";
	public const string EvenOpenVegasBlackJack = "OpenVegasBlackJack";
	public const string EvenOpenVegasMatch_3 = "OpenVegasMatch_3";
	public const string EvenOpenVegasPoker = "OpenVegasPoker";
	public const string EvenOpenVegasTriple = "OpenVegasTriple";
	public const string EvenOpenMacau = "OpenMacau";
	public const string EvenOpenMacauBlackJack = "OpenMacauBlackJack";
	public const string EvenOpenMacauMatch_3 = "OpenMacauMatch_3";
	public const string EvenOpenMacauPoker = "OpenMacauPoker";
	public const string EvenOpenMacauTriple = "OpenMacauTriple";
	public const string EvenOpenMonaco = "OpenMonaco";
	public const string EvenOpenMonacoBlackJack = "OpenMonacoBlackJack";
	public const string EvenOpenMonacoMatch_3 = "OpenMonacoMatch_3";
	public const string EvenOpenMonacoPoker = "OpenMonacoPoker";
	public const string EvenOpenMonacoTriple = "OpenMonacoTriple";

	static FlurryAgent instance;

	public static FlurryAgent Instance {
		get {
			if (instance == null) {
				instance = new FlurryAgent();
			}
			return instance;
		}
	}

	public void setLogEnabled(bool enabled) {
		Debug.Log("Flurry setLogEnabled " + enabled);
	}

	public void setLogLevel() {
		Debug.Log("Flurry setLogLevel");
	}

	public void onStartSession() {
		Debug.Log("Flurry onStartSession");
	}

	public void onEndSession() {
		Debug.Log("Flurry onEndSession");
	}

	public void logEvent(string eventName) {
		Debug.Log("Flurry logEvent " + eventName);
	}
}
