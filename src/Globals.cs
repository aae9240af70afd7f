/*
 * Keeps fame, gold, food and a name for the player, and when Start runs it gathers the six option
 * objects' transforms into one array, indexed 0 to 5 in option order.
 */
using UnityEngine;

public class Globals : MonoBehaviour
{
    public GameObject go_option_1, go_option_2, go_option_3,
        go_option_4, go_option_5, go_option_6;

    // This array stores the go_options in order.
    private Transform[] go_options;

    public int fame, gold, food;
    public string name;

    void Start()
    {
        go_options = new Transform[6];

        // Every go_option field must be assigned before Start, or reading its transform throws.
        go_options[0] = go_option_1.transform;
        go_options[1] = go_option_2.transform;
        go_options[2] = go_option_3.transform;
        go_options[3] = go_option_4.transform;
        go_options[4] = go_option_5.transform;
        go_options[5] = go_option_6.transform;

        foreach (var go in go_options)
        {
        }
    }

    // Update is called once per frame
    void Update()
    {
    }
}
