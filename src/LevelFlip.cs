using System;

using UnityEngine;

[Serializable]

public class LevelFlip : MonoBehaviour {

	public LevelFlip ()
	{
	}

	/// <summary>
	/// Range(0, 10) returns 0 to 9, so values 0 to 4 mirror the section about half the time.
	/// </summary>
	public virtual void Start ()
	{
		if ( UnityEngine.Random.Range ( 0, 10 ) <= 4 ) {
			int mirrored = -1;
			Vector3 v3 = transform.localScale;
			Vector3 flippedScale = v3 = new Vector3( (float) mirrored, v3.y, v3.z );
			transform.localScale = flippedScale;
		}
		else {
			// The x scale is also set when not mirroring, so a reused prefab always starts
			// unmirrored.
			int normal = 1;
			Vector3 v32 = transform.localScale;
			Vector3 normalScale = v32 = new Vector3( (float) normal, v32.y, v32.z );
			transform.localScale = normalScale;
		}
	}
}
