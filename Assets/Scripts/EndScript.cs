/*
 * Runs the end screen. The background shows the character from the last play, read from the static
 * Player.playertype. The Up and Down arrows move a cursor between two choices, and Enter reloads
 * the play scene at position 0 or the title scene at position 1.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class EndScript : MonoBehaviour
{
    public GameObject Cursor;

    /// <summary>
    /// 0 selects retry and 1 selects title; as an unset int it starts at 0.
    /// </summary>
    private int CursorPos;

    private GameObject AudioManager;

    public Sprite[] BGImage = new Sprite[5];

    // Start is called before the first frame update
    void Start()
    {
        AudioManager = GameObject.Find("AudioManager");

        GetComponent<UnityEngine.UI.Image>().sprite = BGImage[Player.playertype];
        Debug.Log("playertype:" + Player.playertype);
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.UpArrow))
        {
            CursorPos--;
            // The cursor is clamped, not wrapped, so the select sound plays only when it really
            // moves; it is redrawn at the top slot either way.
            if (CursorPos < 0)
            {
                CursorPos = 0;
            }
            else{
                AudioManager.GetComponent<AudioManager>().PlaySelect();
            }

            Cursor.GetComponent<RectTransform>().anchoredPosition3D = new Vector3(0, -200, 0);
        }

        if (Input.GetKeyDown(KeyCode.DownArrow))
        {
            CursorPos++;
            if (CursorPos > 1)
            {
                CursorPos = 1;
            }else{
                AudioManager.GetComponent<AudioManager>().PlaySelect();
            }

            Cursor.GetComponent<RectTransform>().anchoredPosition3D = new Vector3(0, -300, 0);
        }

        if (Input.GetKeyDown(KeyCode.Return))
        {
            if (CursorPos >= 1)
            {
                TitleButton();
            }
            else
            {
                RetryButton();
            }
        }
    }

    public void RetryButton()
    {
        SceneManager.LoadScene("Play");
    }

    public void TitleButton()
    {
        SceneManager.LoadScene("Title");
    }
}
