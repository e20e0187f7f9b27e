/*
 * Wires this Button's click to load the scene at build index 4.
 */
using UnityEngine;
using UnityEngine.UI;

public class Show_Store : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
		this.gameObject.GetComponent<Button>().onClick.AddListener( () => {Clicked(); } ); 
		return;
	}
	
	void Clicked()
	{
		Application.LoadLevel(4);
	}
}
