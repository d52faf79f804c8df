using UnityEngine;

public class Help : MonoBehaviour 
{
	public Transform handle;              // Cycle Handle.
	public Transform helpPanel1;			// Help Panel 1.
	public Transform helpPanel2;			// Help Panel 2.

	// Use this for initialization.
	void Start () 
	{
		// Freezes gameplay while help is visible; only Panel2 restores time.
		Time.timeScale = 0;					// When help window appear, time stop.
	}
	
	// Update is called once per frame.
	void Update () 
	{}

	// Close help panel 1.
	public void Panel1()
	{
		helpPanel1.gameObject.SetActive (false);
	}
	
	// Close help panel 2.
	public void Panel2()
	{
		// Closing panel 1 alone leaves the game paused; time resumes only here.
		Time.timeScale = 1;					// Time start continuing as level start.

		helpPanel2.gameObject.SetActive (false);
		handle.gameObject.SetActive (true);
	}
}
