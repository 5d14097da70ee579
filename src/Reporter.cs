/*
 * Builds string dictionaries for analytics events. makeStandardReport gathers player, app and
 * device fields, and makeSpinReport adds spin fields on top of them.
 * makeStandardReportWithParameters merges in caller fields, with the standard keys taking
 * precedence; AnalyticsManager sends its error reports through it.
 */
using UnityEngine;
using System.Collections.Generic;

public class Reporter
{
    /// <summary>
    /// These names are the dictionary keys the report fields are stored under.
    /// </summary>
    const string balance = "balance";
    const string device_id = "device_id";
    const string platform = "platform";
    const string level = "level";
    const string app_id = "app_id";
    const string app_version = "app_version";
    const string win_amount = "win_amount";
    const string total_bet = "total_bet";
    const string lines = "lines";
    const string odds_id = "odds_id";
    const string os_version = "os_version";
    const string device_model = "device_model";
    const string device_unique_id = "device_unique_id";

    public const string SPIN_EVENT_TAG = "SPIN";
    public const string NO_MORE_COINS_EVENT_TAG = "NO_MORE_COINS";
    public const string BONUS_EVENT_TAG = "BONUS";
    public const string SCATTER_EVENT_TAG = "SCATTER";
    public const string BIG_WIN_EVENT_TAG = "BIG_WIN";
    public const string JACKPOT_EVENT_TAG = "JACKPOT";
    public const string LEVEL_UP_EVENT_TAG = "LEVEL_UP";
    public const string FLYING_SACK_EVENT_TAG = "FLYING_SACK";
    public const string MORE_GAMES_EVENT_TAG = "MORE_GAMES";
    public const string SESSION_START_EVENT_TAG = "SESSION_START";
    public const string PURCHASE_EVENT = "PURCHASE";
    public const string INTERSTITIAL_CALLED_EVENT_TAG = "INTERSTITIAL_CALLED";
    public const string INTERSTITIAL_SHOWN_EVENT_TAG = "INTERSTITIAL_SHOWN";

    /// <summary>
    /// Several parameter names shadow the key constants, so those keys are written with the
    /// Reporter prefix, while win_amount has no parameter of that name. None of these keys occurs
    /// in the standard report, so Add does not throw.
    /// </summary>
    public static Dictionary<string, string> makeSpinReport(IPlayer player, ISpinResult spin, int lines, long total_bet, string odds_id)
    {
        Dictionary<string, string> report = makeStandardReport(player);

        report.Add(win_amount, spin.winAmount.ToString());
        report.Add(Reporter.total_bet, total_bet.ToString());
        report.Add(Reporter.lines, lines.ToString());
        report.Add(Reporter.odds_id, odds_id);

        return report;
    }

    /// <summary>
    /// The player is read on the first line, so a null player throws NullReferenceException.
    /// </summary>
    public static Dictionary<string, string> makeStandardReport(IPlayer player)
    {
        Dictionary<string, string> report = new Dictionary<string, string>();
        report.Add(balance, player.getBalance().ToString());
        report.Add(device_id, player.getDeviceId());

        string playerPlatform = MelriRia.Tools.getPlatformName();
        report.Add(platform, playerPlatform);

        report.Add(level, player.getLevel().ToString());
        report.Add(app_id, GameConfig.data.APP_ID);
        report.Add(app_version, GameConfig.data.APP_VERSION);
        // These three values come from Unity's SystemInfo for the running device.
        report.Add(os_version, SystemInfo.operatingSystem);
        report.Add(device_model, SystemInfo.deviceModel);
        report.Add(device_unique_id, SystemInfo.deviceUniqueIdentifier);

        return report;
    }

    /// <summary>
    /// With parameters {"Message": "x", "level": "9"}, Message is added and level keeps the
    /// player's own value.
    /// </summary>
    public static Dictionary<string, string> makeStandardReportWithParameters(IPlayer player, Dictionary<string, string> parameters)
    {
        Dictionary<string, string> standardParameters = makeStandardReport(player);

        foreach(string key in parameters.Keys)
        {
            // The ContainsKey check lets standard keys win and also stops Add from throwing on a
            // duplicate.
            if(!standardParameters.ContainsKey(key))
                standardParameters.Add(key, parameters[key]);
        }

        return standardParameters;
    }
}
