/*
 * Toggles the background music on the Public_Script object's AudioSource. The label starts from
 * whether that source is playing, and each click stops or plays it.
 */
using UnityEngine;
using UnityEngine.UI;

public class music_but : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
		if(GameObject.Find("Public_Script").GetComponent<AudioSource>().isPlaying){ this.gameObject.GetComponentInChildren<Text>().text = "Music : ON"; }
		else
		{
			this.gameObject.GetComponentInChildren<Text>().text = "Music : OFF";
		}

		
		
		this.gameObject.GetComponent<Button>().onClick.AddListener( () => {Clicked(); } ); 
		return;
	}
	
	
	void Clicked()
	{
		
		// The label text, not the source state, decides the toggle, so it must match these exact
		// strings.
		if(this.gameObject.GetComponentInChildren<Text>().text == "Music : ON")
		{
			GameObject.Find("Public_Script").GetComponent<AudioSource>().Stop();
			this.gameObject.GetComponentInChildren<Text>().text = "Music : OFF";
		}
		else
		{
			GameObject.Find("Public_Script").GetComponent<AudioSource>().Play();
			this.gameObject.GetComponentInChildren<Text>().text = "Music : ON";
		}
		return;
	}
}
