/*
 * Drives the walking character in the play scene. Start picks one of five characters at random
 * into a static that the end screen reads, and a coroutine animates the walk. A speech bubble
 * holding the wanted item is shown by CanPush(true) on a repeating timer in FixedUpdate and hidden
 * after each accepted SetScore call, so only one answer counts per showing. Callers set the wanted
 * item through SetPlayerYokuNum. Once BackGround_Manager.Finish_flag is raised, the bubble stays
 * hidden and answers are ignored.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Player : MonoBehaviour
{

    public GameObject ScoreText;

    /// <summary>
    /// Static, so it outlives this scene; EndScript indexes its background sprites with it.
    /// </summary>
    [SerializeField] public static int playertype; // 0 春子 1 女子　2 少女　3 カレー　4カツオ

    const int  playernum = 5;

    public GameObject FukidashiBG;
    public GameObject Fukidashi;
    public GameObject YokuIMG;

    float timer;
    public float walktime = 0.2f;
    public Sprite[] WalkSprite = new Sprite[3];
    public Sprite[] JoshiSprite = new Sprite[3];
    public Sprite[] GirlSprite = new Sprite[3];
    public Sprite[] CurrySprite = new Sprite[3];
    public Sprite[] KatsuoSprite = new Sprite[3];

    public float deltaTime = 0.5f;
    int walkFrame = 1;
    int dir = 1;

    int Score;

    public Button.YokuType PlayerYoku;
    public int PlayerYokuNum;

    GameObject BGObj;

    GameObject AudioManager;

    /// <summary>
    /// Latches true once the background finishes; nothing here sets it back.
    /// </summary>
    bool isEnd;

    bool canPush;
    // Start is called before the first frame update
    void Start()
    {
        playertype = UnityEngine.Random.Range(0, playernum);
        Score = 0;

        BGObj = GameObject.Find("Background_Canvas");

        StartCoroutine(WalkCoroutine());

        AudioManager = GameObject.Find("AudioManager");

        isEnd = false;

        CanPush(false);
    }

    private void FixedUpdate()
    {
        GetComponent<UnityEngine.UI.Image>().sprite = SelectSprite(walkFrame);
        ScoreText.GetComponent<UnityEngine.UI.Text>().text = "" + Score;

        if (BackGround_Manager.Finish_flag && !isEnd)
        {
            isEnd = true;
            Debug.Log("背景終了しました");

            CanPush(false);
        }

        // The countdown runs before the reload below, so a fresh deltaTime is not shortened in the
        // same step. With deltaTime 0.5 and a 0.02 s fixed step, the bubble reopens about 25 steps
        // after the reload, whether or not an answer was given.
        timer -= Time.deltaTime;

        if (!setTimer)
        {
            timer = deltaTime;
            setTimer = true;
        }


        // Clearing setTimer makes the next step reload the timer, so this fires once per period.
        if (timer < 0 && !isEnd)
        {
            CanPush(true);
            setTimer = false;
        }
    }

    void CanPush(bool t)
    {
        FukidashiBG.SetActive(t);
        Fukidashi.SetActive(t);
        YokuIMG.SetActive(t);
        canPush = t;
    }

    public void SetScore(int n)
    {
        // Answers are taken only while the bubble is shown and the round has not ended; the score
        // text is refreshed either way.
        if (!isEnd && canPush)
        {
            Button.YokuType ButtonYoku = Button.ReturnYokuType(n);

            Debug.Log("PYokuNum:" + PlayerYokuNum + "(" + PlayerYoku + ") Button:" + n + "(" + ButtonYoku + ")");

            //ジャンルと中身が一致　+10点
            if (PlayerYokuNum == n)
            {
                Score += 10;
                Debug.Log("ジャンルも中身も一致！ +10点");

                AudioManager.GetComponent<AudioManager>().PlayKirakira();
            }
            //ジャンルが一致　+5点
            else if (PlayerYoku == ButtonYoku)
            {
                Score += 5;
                Debug.Log("ジャンル一致！ +5点");
                AudioManager.GetComponent<AudioManager>().PlayPinponTwo();
            }
            //近いジャンル +3点
            else if (PlayerYoku == Button.YokuType.SYOKU && ButtonYoku == Button.YokuType.SYOKU ||
                        PlayerYoku == Button.YokuType.GORAKU && ButtonYoku == Button.YokuType.IYASHI ||
                        PlayerYoku == Button.YokuType.IYASHI && ButtonYoku == Button.YokuType.GORAKU ||
                        PlayerYoku == Button.YokuType.IYASHI && ButtonYoku == Button.YokuType.YASUMI ||
                        PlayerYoku == Button.YokuType.YASUMI && ButtonYoku == Button.YokuType.IYASHI ||
                        PlayerYoku == Button.YokuType.IYASHI && ButtonYoku == Button.YokuType.LOVE ||
                        PlayerYoku == Button.YokuType.LOVE && ButtonYoku == Button.YokuType.IYASHI)
            {
                Score += 3;
                Debug.Log("近いジャンル！ +3点");

                AudioManager.GetComponent<AudioManager>().PlayPinpon();
            }
            //遠いジャンル -10点
            else if ((PlayerYoku == Button.YokuType.TOUHI && ButtonYoku == Button.YokuType.SEICHO) ||
                (PlayerYoku == Button.YokuType.SEICHO && ButtonYoku == Button.YokuType.TOUHI))
            {
                Score -= 10;
                Debug.Log("遠いジャンル！ -10点");
                AudioManager.GetComponent<AudioManager>().PlayExplode();
            }
            else
            {
                Score -= 1;
                Debug.Log("何もなし -1点");
                AudioManager.GetComponent<AudioManager>().PlayWrong();
            }

            // Hides the bubble, so a second press before the timer reopens it is rejected.
            CanPush(false);
        }
        else
        {
            Debug.Log("すでに選んだので押せません");
        }

        ScoreText.GetComponent<UnityEngine.UI.Text>().text = "" + Score;
    }

    IEnumerator YokuCoroutine()
    {
        while (true)
        {
            ChangeYoku();

            yield return new WaitForSeconds(1f);
        }
    }

    IEnumerator WalkCoroutine()
    {
        while (true)
        {
            // Moves one frame in the current direction and turns at the ends, holding the end
            // frame twice. Starting at 1, the frames run 2, 2, 1, 0, 0, 1, 2, 2, so walkFrame
            // stays within the three-sprite arrays.
            walkFrame += dir;

            if (walkFrame > 2)
            {
                dir = -1;
                walkFrame = 2;
            }
            else if(walkFrame < 0)
            {
                dir = 1;
                walkFrame = 0;
            }
            yield return new WaitForSeconds(walktime);
        }
    }

    // 吹き出しの中を変更する関数
    void ChangeYoku()
    {
        Debug.Log("PlayerYokuNum:" + PlayerYokuNum);
        PlayerYoku = Button.ReturnYokuType(PlayerYokuNum);

        FukidashiBG.GetComponent<UnityEngine.UI.Image>().color = Button.ReturnYokuColor(PlayerYokuNum);
        // The sprite table is read from the Button component under the object named Button1, so
        // that object must exist in the scene.
        YokuIMG.GetComponent<UnityEngine.UI.Image>().sprite = GameObject.Find("Button1").GetComponentInChildren<Button>().GetYokuSprite(PlayerYokuNum);
    }

    // 獲得した点数を返す関数
    public int GetScore()
    {
        return Score;
    }

    // プレイヤーがほしい欲求番号（1~16）
    public void SetPlayerYokuNum(int n)
    {
        Debug.Log("SetPlayerYokuNum:" + n);

        PlayerYokuNum = n;
        ChangeYoku();
    }

    Sprite SelectSprite(int n)
    {
        // Any playertype outside 0 to 4 keeps this default sprite set.
        Sprite WalkSpriteBuff = WalkSprite[n];
        switch (playertype)
        {
            case 0://春子
                WalkSpriteBuff = WalkSprite[n];
                break;
            case 1://女子
                WalkSpriteBuff = JoshiSprite[n];
                break;
            case 2://少女
                WalkSpriteBuff = GirlSprite[n];
                break;
            case 3://カレー
                WalkSpriteBuff = CurrySprite[n];
                break;
            case 4://かつお
                WalkSpriteBuff = KatsuoSprite[n];
                break;
        }
        return WalkSpriteBuff;
    }

    public static bool setTimer = false;
}
