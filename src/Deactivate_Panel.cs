/*
 * Hides the active object named Panel whenever the attached button is clicked.
 */
using UnityEngine;
using UnityEngine.UI;


public class Deactivate_Panel : MonoBehaviour {

    // Use this for initialization
    void Start () {
        gameObject.GetComponent<Button>().onClick.AddListener(() => {Clicked();});
    }

    void Clicked () {

        GameObject.Find("Panel").SetActive(false);

    }
}
