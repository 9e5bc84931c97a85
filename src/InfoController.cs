/*
 * Shows the info panel and sets its text in one call.
 */
using UnityEngine;
using UnityEngine.UI;

public class InfoController : MonoBehaviour {

    public Text text;

    public void Setup(string info) {
        gameObject.SetActive(true);
        text.text = info;
    }
}
