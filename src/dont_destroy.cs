/*
 * Keeps this object across scene loads, and a newcomer destroys itself when another object shares
 * its tag.
 */
using UnityEngine;

public class dont_destroy : MonoBehaviour {

	// Use this for initialization
	void Start () {
		if(GameObject.FindGameObjectsWithTag(this.gameObject.tag).Length > 1)
		{ Destroy(this.gameObject); }
		
		DontDestroyOnLoad(this.gameObject);
	}
	
	void Awake()
	{
		DontDestroyOnLoad(this.gameObject);
	}
	
	
}
