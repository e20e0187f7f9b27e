using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SocialPlatforms.GameCenter;

/// <summary>
/// Returns to scene 0 either by clicking this button or by pressing Escape, which Android maps to
/// the back key.
/// </summary>
public class Back_Button : MonoBehaviour {

    // Use this for initialization
    void Start () {
        gameObject.GetComponent<Button>().onClick.AddListener(() => {Clicked();});
    }
    void Clicked () {
        Application.LoadLevel(0);
    }
	// Update is called once per frame
	void Update () {
        // GetKey stays true while held, so LoadLevel can be requested on several frames in a row.
        if (Input.GetKey(KeyCode.Escape)) {
            Application.LoadLevel(0);
        }
    }
}
