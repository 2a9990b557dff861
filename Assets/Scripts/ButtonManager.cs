/*
 * Keeps three columns of desire cards in three rows. The front row is what the player can pick,
 * and the next and third rows show what will move forward. Start numbers each card's Pos and
 * records its current number. Arrow keys click the front cards, and PushButton shifts one column
 * forward and draws a new third card. GetBGImage maps a desire number to a background sprite with
 * the same blocks that Button uses.
 */
using UnityEngine;
using UnityEngine.UI;

public class ButtonManager : MonoBehaviour
{
    /// <summary>
    /// Copies of Button's block sizes. They must stay equal to Button's, or the two scripts would
    /// file the same number under different categories.
    /// </summary>
    public const int butunum = 3;
    public const int syokunum = 2;
    public const int gorakunum = 2;
    public const int iyashinum = 2;
    public const int touhinum = 2;
    public const int seichonum = 2;
    public const int yasuminum = 2;
    public const int lovenum = 2;

    /// <summary>
    /// Static so that Mono_Background draws numbers in the same 0 to 16 range.
    /// </summary>
    public static int maximagenum = 17;


    public GameObject[] ButtonNow   = new GameObject[3];
    public GameObject[] ButtonNext  = new GameObject[3];
    public GameObject[] ButtonThird = new GameObject[3];
    /// <summary>
    /// Mirrors of the numbers shown in each row, indexed by column. PushButton moves values through
    /// these arrays rather than reading them from the front and next cards.
    /// </summary>
    private int[] ButtonNum         = new int[3];
    private int[] ButtonNextNum     = new int[3];
    private int[] ButtonThirdNum    = new int[3];
    public Sprite[] ButuyokuBG      = new Sprite[butunum];
    public Sprite[] SyokuBG         = new Sprite[syokunum];
    public Sprite[] GorakuBG        = new Sprite[gorakunum];
    public Sprite[] IyashiBG        = new Sprite[iyashinum];
    public Sprite[] TouhiBG         = new Sprite[touhinum];
    public Sprite[] SeichoBG        = new Sprite[seichonum];
    public Sprite[] YasumiBG        = new Sprite[yasuminum];
    public Sprite[] LoveBG          = new Sprite[lovenum];

    // Start is called before the first frame update
    void Start()
    {
        // Column i gets Pos i, i + 3 and i + 6 for its three rows, so Pos alone tells PushButton
        // which column and row a card is in. The recorded numbers are whatever each card holds
        // when this Start runs.
        for (int i = 0; i < 3; i++)
        {
            ButtonNum[i] = ButtonNow[i].GetComponentInChildren<Button>().GetYokuNum();
            ButtonNow[i].GetComponentInChildren<Button>().SetPos(i);

            ButtonNextNum[i] = ButtonNext[i].GetComponentInChildren<Button>().GetYokuNum();
            ButtonNext[i].GetComponentInChildren<Button>().SetPos(i + 3);
            
            ButtonThirdNum[i] = ButtonThird[i].GetComponentInChildren<Button>().GetYokuNum();
            ButtonThird[i].GetComponentInChildren<Button>().SetPos(i + 6);
        }
        Debug.Log("maximagenum:" + maximagenum);
    }

    // Update is called once per frame
    void Update()
    {
        // The left, up and right arrows click columns 0, 1 and 2 through ClickButton, so a key
        // scores the same as a tap.
        if (Input.GetKeyDown(KeyCode.LeftArrow))
            ButtonNow[0].GetComponentInChildren<Button>().ClickButton();
        if (Input.GetKeyDown(KeyCode.UpArrow))
            ButtonNow[1].GetComponentInChildren<Button>().ClickButton();
        if (Input.GetKeyDown(KeyCode.RightArrow))
            ButtonNow[2].GetComponentInChildren<Button>().ClickButton();
    }

    public void PushButton(int n)
    {
        // Only front-row positions advance a column; Pos 3 to 8 change nothing here.
        if(n >= 0 && n < 3)
        {
            // Next moves into now before third moves into next, so each value is copied before it
            // is overwritten. For example, a column holding 4, 9 and 15 becomes 9, 15 and a new
            // draw.
            ButtonNum[n] = ButtonNextNum[n];
            ButtonNow[n].GetComponentInChildren<Button>().SetYokuNum(ButtonNum[n]);

            ButtonNextNum[n] = ButtonThirdNum[n];
            ButtonNext[n].GetComponentInChildren<Button>().SetYokuNum(ButtonNextNum[n]);

            // The third card draws its own number, and the mirror array reads it back afterwards.
            ButtonThird[n].GetComponentInChildren<Button>().SetRandomYoku();
            ButtonThirdNum[n] = ButtonThird[n].GetComponentInChildren<Button>().GetYokuNum();
        }
    }
    /// <summary>
    /// Out-of-range numbers get YasumiBG[0].
    /// </summary>
    public Sprite GetBGImage(int n)
    {
        Sprite sprite;
        if (n >= 0 && n < butunum)
        {
            // 物欲
            sprite = ButuyokuBG[n];
        }
        else if (n >= butunum && n < butunum + gorakunum)
        {
            // 娯楽
            sprite = GorakuBG[n - butunum];
        }
        else if (n >= butunum + gorakunum && n < butunum + gorakunum + iyashinum)
        {
            // 癒し
            sprite = IyashiBG[n - butunum - gorakunum];
        }
        else if (n >= butunum + gorakunum + iyashinum && n < butunum + gorakunum + iyashinum + lovenum)
        {
            // 愛欲
             sprite = LoveBG[n - butunum - gorakunum - iyashinum];
        }
        else if (n >= butunum + gorakunum + iyashinum + lovenum && n < butunum + gorakunum + iyashinum + lovenum + seichonum)
        {
            // 成長願望
            sprite = SeichoBG[n - butunum - gorakunum - iyashinum - lovenum];
        }
        else if (n >= butunum + gorakunum + iyashinum + lovenum + seichonum && n < butunum + gorakunum + iyashinum + lovenum + seichonum + syokunum)
        {
            // 食欲
            sprite = SyokuBG[n - butunum - gorakunum - iyashinum - lovenum - seichonum];
        }
        else if (n >= butunum + gorakunum + iyashinum + lovenum + seichonum + syokunum && n < butunum + gorakunum + iyashinum + lovenum + seichonum + syokunum + touhinum)
        {
            // 逃避欲求
            sprite = TouhiBG[n - butunum - gorakunum - iyashinum - lovenum - seichonum - syokunum];
        }
        else if (n >= butunum + gorakunum + iyashinum + lovenum + seichonum + syokunum + touhinum && n < butunum + gorakunum + iyashinum + lovenum + seichonum + syokunum + touhinum + yasuminum)
        {
            // 安眠欲求
            sprite = YasumiBG[n - butunum - gorakunum - iyashinum - lovenum - seichonum - syokunum - touhinum];
        }
        else
        {
            sprite = YasumiBG[0];
        }

        return sprite;
    }
}
