using UnityEngine;
using UnityEngine.UI;

public class ClickButtonScript : MonoBehaviour
{
    /// <summary>
    /// Must equal TalkText.Length; a larger value lets TalkNext index past the array.
    /// </summary>
    private const int TalkNum = 5; //定数
    public Text NowText; //現在の会話を表示するテキストの参照
    private int nowTextNum; //今の会話が何番目か

    private string[] TalkText = { "一番目の会話","2番目の会話","3番目の会話","4番目の会話","5番目の会話。これで最後！"};    //テキストメッセージ

    // Start is called before the first frame update
    void Start()
    {
        nowTextNum = 0;
        // NowText must be assigned in the Inspector or this throws.
        NowText.text = TalkText[nowTextNum]; //最初は設定されている最初の会話を表示する
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void TalkNext() //会話を進めるボタン
    {
        nowTextNum++; //会話を進める関数
        // nowTextNum keeps rising past TalkNum on extra presses; this guard stops TalkText[5] from
        // throwing, so the last line stays shown.
        if(nowTextNum >= TalkNum)
        {
            return;
        }
        NowText.text = TalkText[nowTextNum]; //次のテキストを表示するようにする
    }
}
