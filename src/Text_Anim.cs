/*
 * Types a string into its Text one character every 0.2 seconds, starting a new coroutine per step
 * until i reaches the end, then sets the full text.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Text_Anim : MonoBehaviour {

	int i;
	
	public void Show_Text(string text)
	{
		i = 0;
		
		this.gameObject.GetComponent<Text>().text = string.Empty;
		StartCoroutine(Anim(text));
	}
	
	IEnumerator Anim(string text)
	{
		this.gameObject.GetComponent<Text>().text = this.gameObject.GetComponent<Text>().text + text[i];
		yield return new WaitForSeconds(0.2f);
		i = i + 1;
		
		if(i < text.Length)
		{ StartCoroutine(Anim(text)); }
		else
		{ this.gameObject.GetComponent<Text>().text = text; }
	}
	
	
}
