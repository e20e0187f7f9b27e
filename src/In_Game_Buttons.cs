/*
 * A button named Exit returns to scene 0; buttons with any other name do nothing.
 */
using UnityEngine;
using UnityEngine.UI;

public class In_Game_Buttons : MonoBehaviour {

    // Use this for initialization
    void Start () {
        gameObject.GetComponent<Button>().onClick.AddListener(() => {Clicked();});
    }


    void Clicked () {
        
        if (gameObject.name == "Exit") {
            Application.LoadLevel(0);

        }

    }
}
