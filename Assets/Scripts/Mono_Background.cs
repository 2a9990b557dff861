/*
 * Moves one background panel left by speed units every physics step. After the panel passes x =
 * -640 it wraps back to x = 1024 with a new random desire number. While the panel is within 256
 * units of the center, it reports its number to the Player each step. Once End_flag is set, the
 * panel keeps moving but stops wrapping and reporting.
 */
using UnityEngine;
using UnityEngine.UI;

public class Mono_Background : MonoBehaviour
{
    public GameObject Test;
    private GameObject player;
    private GameObject Button_Manager;
    public float speed;
    private int n;
    public bool End_flag;

    // Start is called before the first frame update
    void Start()
    {
        player = GameObject.Find("Player");
        Button_Manager = GameObject.Find("BtnCanvas");
        // Must follow the BtnCanvas lookup, since Rand takes its sprite from ButtonManager.
        Rand();
    }

    private void FixedUpdate()
    {
        GetComponent<RectTransform>().localPosition += new Vector3(-speed, 0, 0);
        if (!End_flag)
        {
            if (GetComponent<RectTransform>().localPosition.x < -640)
            {
                GetComponent<RectTransform>().localPosition = new Vector3(1024, 200, 0);
                Rand();
                BackGround_Manager.count++;
            }


            if (GetComponent<RectTransform>().localPosition.x < 1024 / 4)
            {
                if (GetComponent<RectTransform>().localPosition.x > -1024 / 4)
                {
                    player.GetComponent<Player>().SetPlayerYokuNum(n);
                }
            }
            Debug.Log("rand" + n);
        }
    }

    void Rand()
    {
        n = Random.Range(0, ButtonManager.maximagenum);
        GetComponent<Image>().sprite = Button_Manager.GetComponent<ButtonManager>().GetBGImage(n);
    }
}
