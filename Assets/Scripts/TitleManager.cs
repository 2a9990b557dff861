/*
 * Runs the title screen. Enter or the start button plays a sound and loads the play scene, and two
 * button handlers show and hide the credits panel.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class TitleManager : MonoBehaviour
{
    GameObject AudioManager;

    public GameObject CreditShow;

    // Start is called before the first frame update
    void Start()
    {
        // Found by name; ClickButton needs an object called AudioManager in the scene.
        AudioManager = GameObject.Find("AudioManager");
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Return))
        {
            ClickButton();
        }
    }

    public void ClickButton()
    {
        AudioManager.GetComponent<AudioManager>().PlayKirakira();
        SceneManager.LoadScene("Play");
    }

    public void CreditShowButton()
    {
        CreditShow.SetActive(true);
    }

    public void CreditCloseButton()
    {
        CreditShow.SetActive(false);
    }
}
