using UnityEngine;
public class ScreenOrientationSelector : MonoBehaviour
{
    public ScreenOrientation screen;
    // Start is called before the first frame update
    void Start()
    {
        Screen.orientation = screen;
    }

    // Update is called once per frame
    void Update()
    {
        Screen.orientation = screen;
    }
}
