/*
 * Fetches ad settings from a game server and keeps them for other code to read. LoadAdUrl and
 * LoadShouldDisplayAds each send the same device and app fields to a different server script. The
 * matching completion callback parses the JSON reply into properties that only this class can set.
 * Until a reply arrives, the properties keep their constructor values: an empty URL and ads shown.
 */
using UnityEngine;
using MelriRia;

public class AdService {
	public enum MoreGamesAction {OPEN_URL_ACTION, OPEN_CHARTBOOST_MORE_APPS}

	public const string DEFAULT_AD_URL = "";

	public const bool DEFAULT_SD_DISPLAY_ADS = true;

	public const string OPEN_URL_ACTION_STRING = "openurl";
	public const string OPEN_CHARTBOOST_MORE_APPS_STRING = "openchartboostmoreapps";
		
	private bool _isWaitingForServer;
	private string _adUrl;
	private bool _shouldDisplayAds;
	private MoreGamesAction _moreGamesAction;
	
	public AdService () {
		adUrl = string.Empty;
		shouldDisplayAds = true;
	}

	public string adUrl {
		get {return _adUrl;}
		private set {_adUrl = value;}
	}
	public bool shouldDisplayAds {
		get {return _shouldDisplayAds;}
		private set {_shouldDisplayAds = value;}
	}
	public MoreGamesAction moreGamesAction {
		get {return _moreGamesAction;}
		private set {_moreGamesAction = value;}
	}


	private void __startCallWithServerTimeout () {

	}

	private void __stopCallWithServerTimeout () {

	}
	

	/// <summary>
	/// Sends the player's device id, platform, device model, app id and unique device id; the reply
	/// goes to onGetAdUrlCompletion, so adUrl changes only once that callback runs.
	/// </summary>
	public void LoadAdUrl (Player player) {
		
		ServerRequest sr = ServerRequest.createRequest();
		sr.addField("deviceId", player.getDeviceId());
		sr.addField("platform", Tools.getPlatformName());
		sr.addField("model", SystemInfo.deviceModel);
		sr.addField("appid", GameConfig.data.APP_ID);
		sr.addField("uniquedeviceid", SystemInfo.deviceUniqueIdentifier);
		
		sr.sendRequest("getAdUrl.php", this.onGetAdUrlCompletion);
		
	}

	public void LoadShouldDisplayAds (Player player) {
		
		ServerRequest sr = ServerRequest.createRequest();
		sr.addField("deviceId", player.getDeviceId());
		sr.addField("platform", Tools.getPlatformName());
		sr.addField("model", SystemInfo.deviceModel);
		sr.addField("appid", GameConfig.data.APP_ID);
		sr.addField("uniquedeviceid", SystemInfo.deviceUniqueIdentifier);
		
		sr.sendRequest("getShouldDisplayAds.php", this.onGetShouldDisplayAdsCompletion);
		
	}
	
	private void onGetAdUrlCompletion (WWW www) {
		Debug.Log ("getAdUrl:" + www.text);
		
		JSONObject jsonResult = new JSONObject(www.text);
		if (jsonResult != null) {
			JSONObject adUrlJsonObject = jsonResult.GetField("adUrl");
			// A reply without an "adUrl" field keeps the previous URL instead of clearing it.
			if (adUrlJsonObject != null) { adUrl = adUrlJsonObject.str; }
			JSONObject actionObject = jsonResult.GetField("action");
			if (actionObject != null) {
				// The comparison is exact and case-sensitive; a string matching neither constant
				// leaves moreGamesAction unchanged, which by default is OPEN_URL_ACTION, the
				// enum's first member.
				if (actionObject.str.Equals(OPEN_URL_ACTION_STRING)) {
					moreGamesAction = MoreGamesAction.OPEN_URL_ACTION;
				} else if (actionObject.str.Equals(OPEN_CHARTBOOST_MORE_APPS_STRING)) {
					moreGamesAction = MoreGamesAction.OPEN_CHARTBOOST_MORE_APPS;
				}
			}
		}
		
	}

	private void onGetShouldDisplayAdsCompletion (WWW www) {
		Debug.Log ("getShouldDisplayAds:" + www.text);
		
		JSONObject jsonResult = new JSONObject(www.text);
		if (jsonResult != null) {
			JSONObject shouldDisplayJsonObject = jsonResult.GetField("shouldDisplayAds");
			// Reads the node's boolean value; a missing field leaves the current setting, which is
			// true from the constructor.
			if (shouldDisplayJsonObject != null) { shouldDisplayAds = shouldDisplayJsonObject.b; }
		}
		
	}

}
