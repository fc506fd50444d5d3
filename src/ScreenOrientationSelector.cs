using UnityEngine;
public class ScreenOrientationSelector : MonoBehaviour
{
    public ScreenOrientation screen;
    // Start is called before the first frame update
    void Start()
    {
        // Applied only once, at start; later changes to this field have no effect.
        Screen.orientation = screen;
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
