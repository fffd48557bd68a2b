/*
 * Counts a time value down on a repeating Invoke and shows it on a UI Text as hours:minutes.
 * StartTimer restarts the countdown, Pause, Stop and Resume cancel or restart the repeat, and each
 * tick checks TimeOver, which hands off to FreeModeController.GiveBonus at zero.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Diagnostics;
public class DigitalTimer : MonoBehaviour {
    /// <summary>
    /// This amount is taken off CurrentTime on each tick, and ticks repeat every Interval/60
    /// seconds, so CurrentTime falls by 60 per second of scaled time.
    /// </summary>
    private float Interval = 7.0f;
	
    public  float MaxTime;
    public  float CurrentTime;
	public float CurrentTimeSeconds;
    public string formatedTime;
	public Text TimerText;
    public FreeModeController FreeModeControllerScript;
	public bool isRunning;

	// Use this for initialization
	void Start () {
        StartTimer(MaxTime);
    }
     void TimerTickMS()
    {
        CurrentTime -= Interval;
		TimeOver();
    }

	// Update is called once per frame
	void Update () {
		// CurrentTime falls by 60 each second, so dividing by 60 gives the seconds left: 3600
		// gives 60.
		CurrentTimeSeconds = CurrentTime / 60;
		formatedTime = GetTImeValueFormated ();
        TimerText.text = GetTImeValueFormated();
    }
    public void ResetTimer()
    {
        CurrentTime = MaxTime;
    }
    /// <summary>
    /// CurrentTime is read as seconds but shown as hours:minutes, so the display drops one minute
    /// per real second: 3600 reads 01:00.
    /// </summary>
    string GetTImeValueFormated()
    {
        TimeSpan TS = TimeSpan.FromSeconds(CurrentTime);
        return string.Format("{0:D2}:{1:D2}", TS.Hours, TS.Minutes);
    }
    public void StartTimer(float startTime)
    {
        // Cancelling the running repeat first keeps a restart from running two tick schedules at
        // once.
        if (isRunning)
        {
            CancelInvoke("TimerTickMS");
        }
        UnityEngine.Debug.Log("StartTimer " + startTime);
        InvokeRepeating("TimerTickMS", Interval/60.0f, Interval / 60.0f);
        isRunning = true;
        CurrentTime = startTime;
        TimerText.text = GetTImeValueFormated();
    }
    public void StopTimer()
    {
        if (isRunning)
        {
            isRunning = false;
            CancelInvoke("TimerTickMS");           
        }
    }
	public void TimeOver()
	{
		if (CurrentTime <= 0.0f) {
			UnityEngine.Debug.Log("Time's Up . . . . .. . . . .  .");
			CancelInvoke("TimerTickMS");
            FreeModeControllerScript.GiveBonus();
        }
	}
    public void PauseTimer()
    {
        if (isRunning)
        {
            isRunning = false;
            CancelInvoke("TimerTickMS");
        }
    }
    /// <summary>
    /// Only the repeat restarts here, and CurrentTime is left as it was, so the countdown carries
    /// on from where PauseTimer stopped it.
    /// </summary>
    public void ResumeTimer()
    {
        if (!isRunning)
        {
			InvokeRepeating("TimerTickMS", Interval/60.0f, Interval / 60.0f);
            isRunning = true;
        }
    }
}
