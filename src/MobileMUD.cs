using UnityEngine;
using UnityEngine.UI;

// This script handles all of the good stuff for the UI, mostly.
public class MobileMUD : MonoBehaviour
{
    public GameObject go_title, go_description, go_warning, go_opt1, go_opt2, go_opt3, go_opt4, go_opt5, go_opt6;
    GameObject[] options;

    void Start()
    {
        SetOptions("1", "11", "1", "1111", "11111", "1");
    }

    void Update()
    {
    }

    /// <summary>
    /// Each label goes to the button with the same number; an empty label hides that button, so
    /// fewer than six choices means passing empty strings for the rest.
    /// </summary>
    void SetOptions(string opt1, string opt2, string opt3, string opt4, string opt5, string opt6)
    {
        options = new GameObject[] {go_opt1,go_opt2,go_opt3,go_opt4,go_opt5,go_opt6};

        // First, activate all options. (Incase they were deactivated)
        foreach (GameObject go in options)
        {
            // Reactivation must come before the text is set: GetComponentInChildren skips inactive
            // objects by default, so a button hidden by an earlier call would return null below.
            go.SetActive(true);
        }

        // Then, change the text of the option.
        go_opt1.GetComponentInChildren<Text>().text = opt1;
        go_opt2.GetComponentInChildren<Text>().text = opt2;
        go_opt3.GetComponentInChildren<Text>().text = opt3;
        go_opt4.GetComponentInChildren<Text>().text = opt4;
        go_opt5.GetComponentInChildren<Text>().text = opt5;
        go_opt6.GetComponentInChildren<Text>().text = opt6;

        // Finally, if the text is empty, disable the object.
        foreach (GameObject go in options)
        {
            // Checked after every label is written, so each call decides visibility from its own
            // labels.
            if (go.GetComponentInChildren<Text>().text.Length < 1)
            {
                go.SetActive(false);
            }
        }

    }
}
