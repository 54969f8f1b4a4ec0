/*
 * Holds an object to look at, which Start sets to the root of its own hierarchy when none is
 * assigned.
 */
using UnityEngine;

public class AS_RagdollReplace : MonoBehaviour {
	public GameObject LootAtObject;
	// Use this for initialization
	void Start () {
		if(LootAtObject == null)
		{
			LootAtObject = transform.root.gameObject;
		}
	}
}
