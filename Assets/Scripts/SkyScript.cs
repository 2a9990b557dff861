using UnityEngine;

public class SkyScript : MonoBehaviour
{
    int speed;
    int startpos = 3776;
    int endpos = -3776;
    int duration = 40;

    // Start is called before the first frame update
    void Start()
    {
        gameObject.GetComponent<RectTransform>().localPosition = new Vector3(startpos, 0, 0);
        // Integer division: 7552 / 1200 gives 6 units per frame, about 40 seconds at 30 frames per
        // second, slower or faster at other frame rates.
        speed = (startpos - endpos) / (duration * 30);
    }

    // Update is called once per frame
    void Update()
    {
        gameObject.GetComponent<RectTransform>().localPosition += new Vector3(-speed, 0, 0);
        // Stops at endpos so the sky never scrolls past the left edge.
        if (gameObject.GetComponent<RectTransform>().localPosition.x < endpos)
        {
            gameObject.GetComponent<RectTransform>().localPosition = new Vector3(endpos, 0, 0);
        }
    }
}
