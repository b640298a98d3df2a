/*
 * On start, runs a countdown that spawns the three, two, one and go prefabs one second apart,
 * destroying each clone before the next one appears.
 */
using UnityEngine;
using System.Collections;

public class Message321GO : MonoBehaviour {
        public GameObject three;
        public GameObject two;
        public GameObject one;
        public GameObject go;

        public IEnumerator Start()
        {
            Instantiate(three);
			yield return new WaitForSeconds(1f);
			Destroy(GameObject.Find ("three(Clone)"));
            Instantiate(two);
			yield return new WaitForSeconds(1f);
			Destroy(GameObject.Find ("two(Clone)"));
            Instantiate(one);
			yield return new WaitForSeconds(1f);
			Destroy(GameObject.Find ("one(Clone)"));
			Instantiate(go);
			// Play is enabled as soon as go appears, before its one-second display ends.
			Controller.canPlay = true;
			yield return new WaitForSeconds(1f);
			Destroy(GameObject.Find ("go(Clone)"));

        }
}
