using UnityEngine;

/*
	This class can be used for following task:
		1. Starting,
		2. Pausing/Resuming ,
		3. Stopping,
		4. Making prioodic calls,
		5. Reset the timer to zero.
	
	all values are calculate in Seconds so there is no need to use it with delta time.
*/
public class Timer : MonoBehaviour
{
	public bool isStarted;
	public bool isPaused;
	
	private float timeDelay;
	
	/// <summary>
	/// -1 marks a value not yet set, and reset sets all of them.
	/// </summary>
	double start=-1;
	double startTime = -1;
	double seconds =-1;
	
	double start_paused_seconds=-1;
	double paused_seconds=-1;

/// <summary>
/// RESET this timer
/// all values are zero and No more procedures will be called once the timer is stopped.
/// </summary>
	public void reset()
	{
		isStarted = false;
		start_paused_seconds =0;
		paused_seconds=0;
		isPaused = false;
		// Reset moves start to now, so elapsed time restarts at 0, but isStarted stays false.
		start = Time.timeSinceLevelLoad;
		 startTime = 0;
	}
/// <summary>
/// Stop this timer.
/// all values are zero and No more procedures will be called once the timer is stopped
/// </summary>
	public void Stop()
	{
		reset();
		isPaused = false;
		isStarted = false;
	}
	
/// <summary>
/// Starts the timer.
/// Call this method before starting any timer.
/// </summary>
	public void StartTimer()
	{
		// Starting a running timer does nothing, and the elapsed time keeps counting.
		if(isStarted)
		{
			return;
		}
		reset();
		startTime = 0;
		start = Time.timeSinceLevelLoad;
		
		isStarted = true;
		isPaused = false;
	}

/// <summary>
/// Pause this timer.
/// the timer will be frozen at the current time.
/// Call Resume to start the timer again.
/// </summary>
	public void pause()
	{
		// A second pause without a resume restarts the paused span from the second call.
		start_paused_seconds = Time.timeSinceLevelLoad;
		isPaused =true;	
	}
/// <summary>
/// Resume the timer from the last frozen point
/// </summary>
	public void resume()
	{
		isPaused = false;
		// For example, pausing at 10 s and resuming at 14 s adds 4, so those seconds are left out
		// of elapsed time.
		paused_seconds+= Time.timeSinceLevelLoad - start_paused_seconds; 
	}

/// <summary>
/// Sets the time duration for periodic call.
/// </summary>
/// <param name="t">when defined time is elapsed then the toggle function will be returning true to call periodic functions which are heart beat </param>
	public void SetTimeDuration(float t)
	{
		timeDelay = t;
	}
	
/// <summary>
/// Increment the delta in the start time which is count down the timer 
/// </summary>
/// <param name="t">time interval</param>
	public void Increment(float t)
	{
		// Moving start later reduces elapsed time; if start passes the current time, the timer
		// resets and stops.
		start +=t;
		if(start > Time.timeSinceLevelLoad)
		{
			reset();
		}
	}
	
/// <summary>
/// Decrement the specified delta in the starttime due to which the timer count increases
/// </summary>
/// <param name="t">time interval</param>
	public void Decrement(float t)
	{
		// Moving start earlier adds elapsed time; a start below 0 resets the timer.
		start -=t;
		if(start <0)
		{
			reset();
		}
	}

/// <summary>
/// Gets the elapsed time of the timer in seconds
/// </summary>
/// <returns>The elapsed time in Seconds in Int</returns>
   public int GetElapsedTime()
	{
		// While paused or stopped, this returns the last computed value, which is -1 if none was
		// ever computed.
		if(!isPaused && isStarted)
		seconds = Time.timeSinceLevelLoad - start - paused_seconds;
		
		// The cast truncates, so 3.9 s gives 3.
		return (int)seconds;
	}
	
/// <summary>
/// Gets the elapsed time of the timer in seconds.
/// </summary>
/// <returns>The elapsed seconds in float.</returns>
	public float GetElapsedSeconds()
	{
		if(!isPaused && isStarted)
			seconds = Time.timeSinceLevelLoad - start - paused_seconds;
		
		return (float)seconds;
	}
	
/// <summary>
/// call this function from Update() function of derived class to check if its time to call the periodic functions
/// </summary>
/// <returns><c>true</c>, if time is up to call the periodic function, <c>false</c> otherwise.</returns>
	public bool Toggle()
	{
		// All the heart beats go here.
		if(!isPaused && isStarted){
		// startTime holds the elapsed time of the last true result. With timeDelay 2, a check at
		// 2.3 s returns true and the next one waits until 4.3 s.
		seconds = Time.timeSinceLevelLoad - start - paused_seconds;
		
		// check whether the defined time delay has passed
		//call the next procedure after the defined time delay from the past called procedure.
		if ((seconds - startTime) >= timeDelay )
		{
			// update the startTime
			startTime = seconds;
			
			return true;
		}
		else
		{
			return false;
		}
		}
		// This always returns false while paused or not started.
		return false;
	}
}
