using UnityEngine;

public class Timer
{
	private float timeDuration;
	private float startTime;
	private bool running;

	public void SetTimeDuration(float duration)
	{
		timeDuration = duration;
	}

	// Starting a running timer keeps its first start time.
	public void StartTimer()
	{
		if(!running)
		{
			startTime = Time.time;
			running = true;
		}
	}

	public void Stop()
	{
		running = false;
	}

	public bool Toggle()
	{
		return running && Time.time - startTime >= timeDuration;
	}
}
