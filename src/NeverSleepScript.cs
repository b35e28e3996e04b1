/*
 * On Start, disables the screen sleep timeout so the display stays on.
 */
using UnityEngine;

public class NeverSleepScript : MonoBehaviour
{
	void Start ()
	{
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
	}
}
