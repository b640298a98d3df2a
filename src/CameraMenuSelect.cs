/*
 * Slides the menu camera along x toward a target object at 2 units per second, and turns a
 * horizontal touch swipe into a change of the shared Controller.player index after 0.2 seconds;
 * CameraTarget and PlayerEmitter read that index.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class CameraMenuSelect : MonoBehaviour
{
	public GameObject target;
	
	public Vector2 firstPressPos;
	public Vector2 secondPressPos;
	public Vector2 currentSwipe;
	
	void Start ()
	{	

	}
	
	void Update ()
	{
		if (transform.position.x > target.transform.position.x) {
			float camX = (this.transform.position.x - 2 * Time.deltaTime);
			Vector3 position = this.transform.position;
			position.x = camX;
			this.transform.position = position;
		}
		if (transform.position.x < target.transform.position.x) {
			float camX = (this.transform.position.x + 2 * Time.deltaTime);
			Vector3 position = this.transform.position;
			position.x = camX;
			this.transform.position = position;
		}
	
		if (Input.touches.Length > 0)
		{		
			Touch t = Input.GetTouch(0);
			
			// Only the first touch is tracked, and its start point is kept until that touch ends.
			if(t.phase == TouchPhase.Began)
			{
				firstPressPos = new Vector2(t.position.x, t.position.y);
			}
			if(t.phase == TouchPhase.Ended)
			{ 
				secondPressPos = new Vector2(t.position.x, t.position.y);
				currentSwipe = new Vector3(secondPressPos.x - firstPressPos.x, secondPressPos.y - firstPressPos.y);
				// After normalising, |y| < 0.5 means within about 30 degrees of horizontal.
				currentSwipe.Normalize();
						
				// A rightward swipe (x > 0) runs SwipeLeft and raises the index, while a leftward
				// one lowers it.
				if(currentSwipe.x > 0 && currentSwipe.y > -0.5f && currentSwipe.y < 0.5f)
				{
					StartCoroutine(SwipeLeft());
				}
				if(currentSwipe.x < 0 && currentSwipe.y > -0.5f && currentSwipe.y < 0.5f)
				{
					StartCoroutine(SwipeRight());
				}
			
			}
		}	
		
	}
	
	IEnumerator SwipeLeft ()
	{
		yield return new WaitForSeconds(0.2f);
		// If the index starts within 1 to 6, it stays there: 5 becomes 6, and 6 is not raised.
		if (Controller.player <= 5)
			Controller.player ++;
	}
	
	IEnumerator SwipeRight ()
	{
		yield return new WaitForSeconds(0.2f);
		if (Controller.player >= 2)
			Controller.player --;
	}
}
