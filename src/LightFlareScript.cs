using UnityEngine;
using System.Collections;
public class LightFlareScript : MonoBehaviour
// this script blinks the warning light attached to the taxi
{
	/// <summary>
	/// Flips the renderer every 0.2 seconds, so one on-off cycle takes 0.4 seconds.
	/// </summary>
	public IEnumerator Start ()
	{
		
		renderer.enabled = !renderer.enabled;
		yield return new WaitForSeconds(.2f);
		Activate();
	}

	public void Activate ()
	{
		renderer.enabled =  renderer.enabled;
		
		// Start and Activate call each other, keeping the blink going forever.
		StartCoroutine(Start());
	}
}
