/*
 * Drives one desire card. The card holds a desire number from 0 to 16, shows the matching sprite
 * and tints its parent image with the color of the number's category. Numbers map to categories in
 * consecutive blocks: 3 for BUTU, then 2 each for GORAKU, IYASHI, LOVE, SEICHO, SYOKU, TOUHI and
 * YASUMI. The same block tests are repeated in SetCardNum, ReturnYokuType and GetYokuSprite, so
 * changing a block size means changing all of them and the copies in ButtonManager. A click passes
 * the number to the Player's score and then asks ButtonManager to advance the card's column.
 */
using UnityEngine;
using UnityEngine.UI;

public class Button : MonoBehaviour
{
    /// <summary>
    /// Block sizes for the number ranges. They sum to 17, which must equal maximagenum here and in
    /// ButtonManager so that every drawn number lands in a block.
    /// </summary>
    public const int butunum      = 3;
    public const int syokunum     = 2;
    public const int gorakunum    = 2;
    public const int iyashinum    = 2;
    public const int touhinum     = 2;
    public const int seichonum    = 2;
    public const int yasuminum    = 2;
    public const int lovenum      = 2;
    
    /// <summary>
    /// The declaration order differs from the block order, and the color index for each type is
    /// chosen in SetYokuBG and ReturnYokuColor rather than taken from the enum value.
    /// </summary>
    public enum YokuType
    {
        BUTU,
        SYOKU,
        GORAKU,
        IYASHI,
        TOUHI,
        SEICHO,
        YASUMI,
        LOVE,
    }

    private GameObject BtnManager;
    private GameObject Player;
    public Sprite[] ButuyokuImg = new Sprite[butunum];
    public Sprite[] SyokuImg    = new Sprite[syokunum];
    public Sprite[] GorakuImg   = new Sprite[gorakunum];
    public Sprite[] IyashiImg   = new Sprite[iyashinum];
    public Sprite[] TouhiImg    = new Sprite[touhinum];
    public Sprite[] SeichoImg   = new Sprite[seichonum];
    public Sprite[] YasumiImg   = new Sprite[yasuminum];
    public Sprite[] LoveImg     = new Sprite[lovenum];
    public YokuType Yoku;
    public int YokuNum;
    /// <summary>
    /// Set by ButtonManager: 0 to 2 for the front row, 3 to 5 for the next row, 6 to 8 for the
    /// third row. Only 0 to 2 make PushButton change anything.
    /// </summary>
    public int Pos;
    /// <summary>
    /// Static and shared by all cards. Every Button's Start refills it with the same values; until
    /// one has started, the entries hold default Color values, and ReturnYokuColor would return
    /// those.
    /// </summary>
    public static Color[] YokuColor = new Color[8];
    // Start is called before the first frame update
    private int maximagenum = 17;
    void Start()
    {

        BtnManager = GameObject.Find("BtnCanvas");
        Player = GameObject.Find("WalkCanvas/Player");

        // Index order follows SetYokuBG's switch: 0 BUTU, 1 GORAKU, 2 IYASHI, 3 LOVE, 4 SEICHO, 5
        // SYOKU, 6 TOUHI, 7 YASUMI.
        YokuColor[2] = new Color(0.81f, 1f, 0.7f);     // iyashi
        YokuColor[3] = new Color(1f, 0.7f, 0.914f);    // love
        YokuColor[7] = new Color(0.7f, 1f, 1f);        // yasumi
        YokuColor[1] = new Color(1f, 0.937f, 0.7f);    // goraku
        YokuColor[0] = new Color(0f, 0.25f, 1f);       // butu
        YokuColor[5] = new Color(1f, 0f, 0f);          // syoku
        YokuColor[6] = new Color(0.7f, 0.7f, 0.7f);    // touhi
        YokuColor[4] = new Color(1f, 1f, 1f);          // seichou


        // Runs after the colors are filled, so SetYokuBG tints the parent with a set color.
        SetRandomYoku();
    }

    // Update is called once per frame
    void Update()
    {
      
        
    }

    public void SetPos(int n) { Pos = n; }

    public int GetYokuNum()
    {
        return YokuNum;
    }


    /// <summary>
    /// Draws a fresh number and refreshes sprite and tint through SetCardNum. ButtonManager calls
    /// this for the third-row card after each push.
    /// </summary>
    public void SetRandomYoku()
    {
        YokuNum = Random.Range(0, maximagenum);
        SetCardNum();
    }

    // 欲求番号を取得し、欲求番号を基に画像を割り当てる
    public void SetYokuNum(int n)
    {
        YokuNum = n;
        SetCardNum();
    }

    /// <summary>
    /// Walks the blocks in order and subtracts the sizes of earlier blocks to get an index into
    /// that category's array. For example, 10 fails the tests for 0-2, 3-4, 5-6 and 7-8, lands in
    /// SEICHO's 9-10 and uses SeichoImg[1]. Numbers outside 0 to 16 fall through to the last branch
    /// and show the first YASUMI sprite.
    /// </summary>
    public void SetCardNum()
    {
        int num = YokuNum;

        if(num >= 0 && num < butunum)
        {
            // 物欲
            GetComponent<Image>().sprite = ButuyokuImg[num];
            Yoku                         = YokuType.BUTU;
        }
        else if(num >= butunum && num < butunum + gorakunum)
        {
            // 娯楽
            GetComponent<Image>().sprite = GorakuImg[num - butunum];
            Yoku                         = YokuType.GORAKU;
        }
        else if(num >= butunum + gorakunum && num < butunum + gorakunum + iyashinum)
        {
            // 癒し
            GetComponent<Image>().sprite = IyashiImg[num - butunum - gorakunum];
            Yoku                         = YokuType.IYASHI;
        }
        else if (num >= butunum + gorakunum + iyashinum && num < butunum + gorakunum + iyashinum + lovenum)
        {
            // 愛欲
            GetComponent<Image>().sprite = LoveImg[num - butunum - gorakunum - iyashinum];
            Yoku                         = YokuType.LOVE;
        }
        else if (num >= butunum + gorakunum + iyashinum + lovenum && num < butunum + gorakunum + iyashinum + lovenum + seichonum)
        {
            // 成長願望
            GetComponent<Image>().sprite = SeichoImg[num - butunum - gorakunum - iyashinum - lovenum];
            Yoku                         = YokuType.SEICHO;
        }
        else if (num >= butunum + gorakunum + iyashinum + lovenum + seichonum && num < butunum + gorakunum + iyashinum + lovenum + seichonum + syokunum)
        {
            // 食欲
            GetComponent<Image>().sprite = SyokuImg[num - butunum - gorakunum - iyashinum - lovenum - seichonum];
            Yoku                         = YokuType.SYOKU;
        }
        else if (num >= butunum + gorakunum + iyashinum + lovenum + seichonum + syokunum && num < butunum + gorakunum + iyashinum + lovenum + seichonum + syokunum + touhinum)
        {
            // 逃避欲求
            GetComponent<Image>().sprite = TouhiImg[num - butunum - gorakunum - iyashinum - lovenum - seichonum - syokunum];
            Yoku                         = YokuType.TOUHI;
        }
        else if (num >= butunum + gorakunum + iyashinum + lovenum + seichonum + syokunum + touhinum && num < butunum + gorakunum + iyashinum + lovenum + seichonum + syokunum + touhinum + yasuminum)
        {
            // 安眠欲求
            GetComponent<Image>().sprite = YasumiImg[num - butunum - gorakunum - iyashinum - lovenum - seichonum - syokunum - touhinum];
            Yoku                         = YokuType.YASUMI;
        }
        else
        {
            GetComponent<Image>().sprite = YasumiImg[0];
            Yoku                         = YokuType.YASUMI;
        }

        // Runs last so the tint follows the Yoku just chosen.
        SetYokuBG();
    }

    /// <summary>
    /// Colors the parent object's Image, so each card must sit under a parent that has one.
    /// </summary>
    private void SetYokuBG()
    {
        switch (Yoku)
        {
            case (YokuType.BUTU):
                transform.parent.GetComponent<Image>().color = YokuColor[0];
                break;
            case (YokuType.GORAKU):
                transform.parent.GetComponent<Image>().color = YokuColor[1];
                break;
             case (YokuType.IYASHI):
                transform.parent.GetComponent<Image>().color = YokuColor[2];
                break;
             case (YokuType.LOVE):
                transform.parent.GetComponent<Image>().color = YokuColor[3];
                break;
            case (YokuType.SEICHO):
                transform.parent.GetComponent<Image>().color = YokuColor[4];
                break;
             case (YokuType.SYOKU):
                transform.parent.GetComponent<Image>().color = YokuColor[5];
                break;
             case (YokuType.TOUHI):
                transform.parent.GetComponent<Image>().color = YokuColor[6];
                break;
            case (YokuType.YASUMI):
                transform.parent.GetComponent<Image>().color = YokuColor[7];
                break;
        }
    }

    /// <summary>
    /// The score is set before the push. PushButton replaces a front card's number with the next
    /// row's, so a SetScore call after it would pass the new number.
    /// </summary>
    public void ClickButton()
    {
        Debug.Log("Num:" + YokuNum + " Type:" + Yoku + " Pos:" + Pos);
        Player.GetComponent<Player>().SetScore(YokuNum);
        BtnManager.GetComponent<ButtonManager>().PushButton(Pos);
    }

    /// <summary>
    /// Uses the same block tests as SetCardNum but touches no sprites, and being static it can
    /// classify a number without a card. For example, 12 lands in 11-12 and gives SYOKU;
    /// out-of-range input gives YASUMI.
    /// </summary>
    public static YokuType ReturnYokuType(int n)
    {
        YokuType nType;

        if (n >= 0 && n < butunum)
        {
            // 物欲
            nType = YokuType.BUTU;
        }
        else if (n >= butunum && n < butunum + gorakunum)
        {
            // 娯楽
            nType = YokuType.GORAKU;
        }
        else if (n >= butunum + gorakunum && n < butunum + gorakunum + iyashinum)
        {
            // 癒し
            nType = YokuType.IYASHI;
        }
        else if (n >= butunum + gorakunum + iyashinum && n < butunum + gorakunum + iyashinum + lovenum)
        {
            // 愛欲
            nType = YokuType.LOVE;
        }
        else if (n >= butunum + gorakunum + iyashinum + lovenum && n < butunum + gorakunum + iyashinum + lovenum + seichonum)
        {
            // 成長願望
            nType = YokuType.SEICHO;
        }
        else if (n >= butunum + gorakunum + iyashinum + lovenum + seichonum && n < butunum + gorakunum + iyashinum + lovenum + seichonum + syokunum)
        {
            // 食欲
            nType = YokuType.SYOKU;
        }
        else if (n >= butunum + gorakunum + iyashinum + lovenum + seichonum + syokunum && n < butunum + gorakunum + iyashinum + lovenum + seichonum + syokunum + touhinum)
        {
            // 逃避欲求
            nType = YokuType.TOUHI;
        }
        else if (n >= butunum + gorakunum + iyashinum + lovenum + seichonum + syokunum + touhinum && n < butunum + gorakunum + iyashinum + lovenum + seichonum + syokunum + touhinum + yasuminum)
        {
            // 安眠欲求
            nType = YokuType.YASUMI;
        }
        else
        {
            nType = YokuType.YASUMI;
        }

        return nType;
    }

    /// <summary>
    /// Starts from the YASUMI color and replaces it according to ReturnYokuType's result. For
    /// example, 4 falls in 3-4, gives GORAKU and returns YokuColor[1].
    /// </summary>
    public static Color ReturnYokuColor(int n)
    {
        Color nColor = YokuColor[7];

        switch (ReturnYokuType(n))
        {
            case (YokuType.BUTU):
                nColor = YokuColor[0];
                break;
            case (YokuType.GORAKU):
                nColor = YokuColor[1];
                break;
            case (YokuType.IYASHI):
                nColor = YokuColor[2];
                break;
            case (YokuType.LOVE):
                nColor = YokuColor[3];
                break;
            case (YokuType.SEICHO):
                nColor = YokuColor[4];
                break;
            case (YokuType.SYOKU):
                nColor = YokuColor[5];
                break;
            case (YokuType.TOUHI):
                nColor = YokuColor[6];
                break;
            case (YokuType.YASUMI):
                nColor = YokuColor[7];
                break;
        }

        return nColor;
    }

    /// <summary>
    /// Looks up a sprite for any number from this card's arrays without changing the card.
    /// Out-of-range numbers get the first YASUMI sprite.
    /// </summary>
    public Sprite GetYokuSprite(int n)
    {
        Sprite nSprite = YasumiImg[0];

        if (n >= 0 && n < butunum)
        {
            // 物欲
            nSprite = ButuyokuImg[n];
        }
        else if (n >= butunum && n < butunum + gorakunum)
        {
            // 娯楽
            nSprite = GorakuImg[n - butunum];
        }
        else if (n >= butunum + gorakunum && n < butunum + gorakunum + iyashinum)
        {
            // 癒し
            nSprite = IyashiImg[n - butunum - gorakunum];
        }
        else if (n >= butunum + gorakunum + iyashinum && n < butunum + gorakunum + iyashinum + lovenum)
        {
            // 愛欲
            nSprite = LoveImg[n - butunum - gorakunum - iyashinum];
        }
        else if (n >= butunum + gorakunum + iyashinum + lovenum && n < butunum + gorakunum + iyashinum + lovenum + seichonum)
        {
            // 成長願望
            nSprite = SeichoImg[n - butunum - gorakunum - iyashinum - lovenum];
        }
        else if (n >= butunum + gorakunum + iyashinum + lovenum + seichonum && n < butunum + gorakunum + iyashinum + lovenum + seichonum + syokunum)
        {
            // 食欲
            nSprite = SyokuImg[n - butunum - gorakunum - iyashinum - lovenum - seichonum];
        }
        else if (n >= butunum + gorakunum + iyashinum + lovenum + seichonum + syokunum && n < butunum + gorakunum + iyashinum + lovenum + seichonum + syokunum + touhinum)
        {
            // 逃避欲求
            nSprite = TouhiImg[n - butunum - gorakunum - iyashinum - lovenum - seichonum - syokunum];
        }
        else if (n >= butunum + gorakunum + iyashinum + lovenum + seichonum + syokunum + touhinum && n < butunum + gorakunum + iyashinum + lovenum + seichonum + syokunum + touhinum + yasuminum)
        {
            // 安眠欲求
            nSprite = YasumiImg[n - butunum - gorakunum - iyashinum - lovenum - seichonum - syokunum - touhinum];
        }
        else
        {
            nSprite = YasumiImg[0];
        }


        return nSprite;
    }


}
