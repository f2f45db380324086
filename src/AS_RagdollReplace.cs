/*
 * Uses the root object of this hierarchy whenever no look-at object is assigned.
 */
using UnityEngine;

public class AS_RagdollReplace: MonoBehaviour {
	#region public object
	public GameObject LootAtObject;
	#endregion
	
	// Use this for initialization
	void Start () {
		if (LootAtObject == null) {
			LootAtObject = transform.root.gameObject;
		}
	}
}
