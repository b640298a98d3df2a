/*
 * Defines only an empty Main and no Unity callbacks, so attaching it has no effect.
 */
using UnityEngine;

[System.Serializable]
public class IgnoreCollider : MonoBehaviour
{
	public	virtual	void Main (){
	}
}
