/*
 * Captures unhandled exceptions and Unity error logs and forwards them, with other events, to
 * Flurry and to a server endpoint. The constructor hooks the app domain's unhandled-exception
 * event and Unity's log callback, and both lead into the two report overloads. Each overload
 * builds a dictionary, logs it to Flurry under the error tag, and then passes it to reportEvent
 * merged with the standard player report from Reporter. reportEvent posts each field to
 * reportevent.php. If that post throws, the failure is logged and reported once, and
 * isReportingFailure stops any recursion. sharedManager lazily creates the shared instance, and
 * setPlayer supplies the player that every report reads.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class AnalyticsManager
{
	//Constants
	private readonly string error_EVENT = "ERROR_EVENT";
	
	//Fields
	private FlurryAgent flurryAgent;
	/// <summary>
	/// Set by sharedManager on first use; because it is public, other code can also read or replace
	/// it directly.
	/// </summary>
	public static AnalyticsManager instance;
	
	private bool isEditor = false;
	/// <summary>
	/// Set while a failed reportEvent is being reported, so a second failure inside that nested
	/// report returns at once instead of recursing.
	/// </summary>
	private bool isReportingFailure = false;
	/// <summary>
	/// Every report passes this player to Reporter, which reads the balance, device id and level
	/// from it.
	/// </summary>
	private IPlayer player;
	
	
	//Methods
	public AnalyticsManager ()
	{
        // Each construction adds another handler, so going through sharedManager keeps the
        // subscription to one.
        AppDomain.CurrentDomain.UnhandledException += catchAllLogic; 
        // Every Unity log entry reaches captureLog, which sends on only errors and exceptions.
        Application.RegisterLogCallback(captureLog);
		
		if (!isEditor)
		{
			// The agent is created only when isEditor is false, and each later use of flurryAgent
			// sits behind the same check.
			this.flurryAgent = new FlurryAgent();
		}
	}
	
	public static AnalyticsManager sharedManager()
	{
		if(instance == null)
		{
			instance = new AnalyticsManager();	
		}
		return instance;
	}
	
	public void setPlayer(IPlayer player)
	{
		this.player = player;	
	}
    /// <summary>
    /// Ignores null arguments and thrown objects that are not Exceptions, then reports the
    /// exception with the runtime's terminating flag.
    /// </summary>
    private void catchAllLogic(object sender, UnhandledExceptionEventArgs ea)
    {
        if (ea == null) return;
        if (ea.ExceptionObject == null) return;
        if (!(ea.ExceptionObject is Exception)) return;
        try
        {
            Exception e = (Exception)ea.ExceptionObject;
            report(e, ea.IsTerminating);
        }
        catch (Exception e){
            // Debug.Log produces a plain Log entry, which captureLog filters out, so a failure
            // here is not reported again.
            Debug.Log(e.Message);
        }    
    }
    void captureLog(string log, string stacktrace, LogType type)
    { 
        // Warnings, asserts and plain logs return early here.
        if (type != LogType.Error && type != LogType.Exception) return;

        try
        {
            report(log, stacktrace);
        }
        catch (Exception e){
			Debug.Log(e.Message);
        }
    }
    /// <summary>
    /// Sends a two-entry payload (StackTrace, Message). Because makeStandardReportWithParameters
    /// skips keys it already has, the standard fields win on any name clash.
    /// </summary>
    private void report(string log, string stacktrace)
    {
		if (!isEditor)
		{
	        Dictionary<string, string> report = new Dictionary<string, string>();
	        report.Add("StackTrace", stacktrace);
	        report.Add("Message", log);
	        flurryAgent.logEvent(error_EVENT, report);
			reportEvent(error_EVENT, Reporter.makeStandardReportWithParameters(player, report));
		}
    }
    /// <summary>
    /// Takes the same path as the string overload and adds isTerminating and Source to the payload.
    /// </summary>
    private void report(Exception exception, bool isTerminating)
    {
		if (!isEditor)
		{
	        Dictionary<string, string> report = new Dictionary<string, string>();
	        report.Add("StackTrace", exception.StackTrace);
	        report.Add("isTerminating", isTerminating.ToString());
	        report.Add("Message", exception.Message);
	        report.Add("Source", exception.Source);
	        flurryAgent.logEvent(error_EVENT, report);
			reportEvent(error_EVENT, Reporter.makeStandardReportWithParameters(player, report));
		}
    }
	public void startSession()
	{
		if (!isEditor)
		{
			flurryAgent.onStartSession(GameConfig.data.FLURRY_API_KEY);
		}
	}
	
	public void endSession()
	{
		if (!isEditor)
		{
			flurryAgent.onEndSession ();
		}
	}
	
	/// <summary>
	/// Adds event_tag and then each parameter as a form field. The completion callback is empty, so
	/// the server's response is ignored. Any exception thrown while building or sending the request
	/// lands in the catch below.
	/// </summary>
	public void reportEvent(string event_tag,Dictionary<string,string> parameters)
	{
		try
		{
			if (!isEditor)
			{
				ServerRequest serverRequest = ServerRequest.createRequest();
				serverRequest.addField("event_tag",event_tag);
				foreach(string key in parameters.Keys)
				{
					serverRequest.addField(key,parameters[key]);
				}
				serverRequest.sendRequest("reportevent.php",delegate(WWW res) {
				});
			}
		}
		catch(Exception exception)
		{
			// A failed send is logged to Flurry and then reported through the error report path.
			// A send that fails while that report is made is not reported again.
			if (isReportingFailure) return;
			// The flag is set before the nested report. If that report's own reportEvent call
			// throws, it then returns early.
			isReportingFailure = true;
			try
			{
				Dictionary<string,string> ex = new Dictionary<string,string>();
				ex.Add("message",exception.Message);
				this.flurryAgent.logEvent("reportEvent crash AnalyticsManager",ex);
				Debug.LogException(exception);
				this.report(exception,false);
			}
			finally
			{
				// The flag is cleared in finally, so later failures are still reported even if the
				// nested reporting throws.
				isReportingFailure = false;
			}
		}
	}
	
	/// <summary>
	/// The message is written to the Unity console first. That entry has type Log, so captureLog
	/// does not turn it into an error report.
	/// </summary>
	public void logEvent(string log)
	{
		Debug.Log(log);
		if (!isEditor)
		{
			flurryAgent.logEvent(log);
		}
	}
	
	/// <summary>
	/// Unlike the single-argument overload, this one writes nothing to the Unity console.
	/// </summary>
	public void logEvent(string log, Dictionary<string, string> parameters)
	{
		if (!isEditor)
		{
			flurryAgent.logEvent(log, parameters);
		}
	}
}
