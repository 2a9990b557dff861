/*
 * Runs a 30-second round. Each frame it counts down a timer and pushes the shared static speed to
 * the three Mono_Background panels. When time runs out it stops their wrapping and starts the
 * ending, which slides an end image left and loads a scene. Start resets the static flags because
 * statics keep their values across scene loads.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class BackGround_Manager: MonoBehaviour
{

    public GameObject Mono_b1;
    public GameObject Mono_b2;
    public GameObject Mono_b3;
    public GameObject GoodEnd;
    public GameObject NormalEnd;
    public static bool Finish_flag;
    public Sprite[] GoodEnd_sprite = new Sprite[5];
    public Sprite[] NormalEnd_sprite = new Sprite[5];
    private int border = 50;
    // Start is called before the first frame update
    public static int count;

    private GameObject AudioManager;

    void Start()
    {
        count = 0;
        setTimer = false;
        Finish_flag = false;
        AudioManager = GameObject.Find("AudioManager");

    }

    public float timer;
    /// <summary>
    /// Static so that Start can clear it. While it is false, the next Update sets timer to 30,
    /// which overrides any value set on the public field.
    /// </summary>
    public static bool setTimer;

    // Update is called once per frame
    public static float speed = 5;
    void Update()
    {
        Debug.Log("speed:" + speed);

        // The decrement runs before the reset, so on the first frame the timer simply becomes 30
        // and runs out about 30 seconds later.
        timer -= Time.deltaTime;
        if (!setTimer)
        {
            timer = 30;
            setTimer = true;
        }

        if (timer<0)
        {
            Finish_flag = true;
            Mono_b1.GetComponent<Mono_Background>().End_flag = true;
            Mono_b2.GetComponent<Mono_Background>().End_flag = true;
            Mono_b3.GetComponent<Mono_Background>().End_flag = true;
        }

        // Speed_Manager changes speed by 2 per call, caps it at 500 and sets it to 2 if it would
        // reach 0 or below.
        Mono_b1.GetComponent<Mono_Background>().speed = speed;
        Mono_b2.GetComponent<Mono_Background>().speed = speed;
        Mono_b3.GetComponent<Mono_Background>().speed = speed;
        if(Finish_flag)
        {
            Ending();
        }
        Debug.Log("count" + count);
    }

    private void Ending()
    {
        int score = GameObject.Find("Player").GetComponent<Player>().GetScore();
        Debug.Log("SCORE:"+score);
        // A score above border (50) picks the good ending; 50 or less picks the normal one. This
        // runs every frame once Finish_flag is set, so the image moves 5 units per frame; for
        // example, an image starting at x = 300 loads the scene on the 61st frame, at x = -5.
        if(score > border )
        {
            // Player.playertype indexes arrays of size 5, so it must stay within 0 to 4.
            GoodEnd.GetComponent<Image>().sprite = GoodEnd_sprite[Player.playertype];
            GoodEnd.GetComponent<RectTransform>().localPosition += new Vector3(-5, 0, 0);
            if(GoodEnd.GetComponent<RectTransform>().localPosition.x < 0)
            {
                Speed_Manager.Sp_Reset = false;
                AudioManager.GetComponent<AudioManager>().PlayKirakira();
                SceneManager.LoadScene("GoodEnd");
            }
        }
        else
        {
            NormalEnd.GetComponent<Image>().sprite = NormalEnd_sprite[Player.playertype];
            NormalEnd.GetComponent<RectTransform>().localPosition += new Vector3(-5, 0, 0);
            if (NormalEnd.GetComponent<RectTransform>().localPosition.x < 0)
            {
                Speed_Manager.Sp_Reset = false;
                AudioManager.GetComponent<AudioManager>().PlayNormalEnd();
                SceneManager.LoadScene("NormalEnd");
            }
        }
    }
}
