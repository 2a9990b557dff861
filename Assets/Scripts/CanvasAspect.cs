using UnityEngine;
using UnityEngine.UI;

public class CanvasAspect : MonoBehaviour
{

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // This is the height-to-width ratio, and it is checked every frame so rotation or resizing
        // takes effect. Screens taller than 1.5 match width; for example, 1080x2400 gives 2.22.
        // All others match height.
        float aspectRatio = (float)Screen.height / Screen.width;
        float canvasRatio = 1.5f;
        if (canvasRatio < aspectRatio)
        {
            GetComponent<CanvasScaler>().matchWidthOrHeight = 0f;
        }
        else
        {
            GetComponent<CanvasScaler>().matchWidthOrHeight = 1f;
        }
    }
}
