/*
 * Builds a strip of ten random category panels followed by a None panel and an end panel, all
 * parented to Empty_Object. Start spaces the panels 512 units apart and starts the strip moving
 * left at once. Update keeps the strip moving and asks return_Color which slot its x position has
 * reached. Near the end, return_Color uses the player's score to decide whether the end panel
 * shows the normal sprite, and past the last band it loads the GoodEnd or NormalEnd scene. Space
 * rerolls the ten panels while scrolling continues.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Create_Background : MonoBehaviour
{


    public GameObject Butuyoku;
    public GameObject Syokuyoku;
    public GameObject Goraku;
    public GameObject Iyashi;
    public GameObject Touhi;
    public GameObject Seityou;
    public GameObject Yasumi;
    public GameObject Ai;
    public GameObject Good_End;
    public GameObject Normal_End;
    public GameObject None;

    public Sprite Normal_Sprite;


    /// <summary>
    /// Zero until the first Update sets it to (0, 0, 1), so the panels made in Start are
    /// instantiated at the origin before being moved under Empty_Object.
    /// </summary>
    private Vector3 Desire_pos;
    private GameObject obj;
    private GameObject emp_obj;
    private GameObject End_obj,None_obj;

    private bool Pushed_Space;

    /// <summary>
    /// Units per second along x. Update scales it by Time.deltaTime, so -100 moves the strip 100
    /// units left each second.
    /// </summary>
    public float speed = -100.0f;




    /// <summary>
    /// Category of each of the ten panels, 0 to 7, in the order Butuyoku, Goraku, Iyashi, Ai,
    /// Seityou, Syokuyoku, Touhi, Yasumi. This order matches the YokuColor indices that Button
    /// assigns.
    /// </summary>
    private int[] map = new int [10];
    private GameObject[] panel_obj = new GameObject[10];
    /// <summary>
    /// Stays true unless return_Color sees a score of 200 or less in slot 10; it decides the scene
    /// loaded in slot 11.
    /// </summary>
    public bool Clear_f = true;
    // Start is called before the first frame update
    void Start()
    {
        
        Pushed_Space = false;

        emp_obj = GameObject.Find("Empty_Object");
        // A start x of 160 lies right of the first band's upper edge (130), so return_Color
        // reports -1 for the first 0.3 seconds at the default speed.
        emp_obj.transform.position = new Vector3(160, 240, 0);

        

        // i is declared outside the loop because its final value, 10, places the None and end
        // panels after the last random one.
        int i = 0;
        for (; i < 10; i++)
        {
            // Random.Range with int arguments excludes the upper bound, so this draws 0 to 7.
            switch (Random.Range(0, 8))
            {
                case 0:
                    obj = Instantiate(Butuyoku, Desire_pos, Quaternion.identity);
                    map[i] = 0;
                    break;
                case 1:
                    obj = Instantiate(Goraku, Desire_pos, Quaternion.identity);
                    map[i] = 1;
                    break;
                case 2:
                    obj = Instantiate(Iyashi, Desire_pos, Quaternion.identity);
                    map[i] = 2;
                    break;
                case 3:
                    obj = Instantiate(Ai, Desire_pos, Quaternion.identity);
                    map[i] = 3;
                    break;
                case 4:
                    obj = Instantiate(Seityou, Desire_pos, Quaternion.identity);
                    map[i] = 4;
                    break;
                case 5:
                    obj = Instantiate(Syokuyoku, Desire_pos, Quaternion.identity);
                    map[i] = 5;
                    break;
                case 6:
                    obj = Instantiate(Touhi, Desire_pos, Quaternion.identity);
                    map[i] = 6;
                    break;
                case 7:
                    obj = Instantiate(Yasumi, Desire_pos, Quaternion.identity);
                    map[i] = 7;
                    break;
                default:
                    Debug.Log("ERROR.");
                    break;
            }
            // Anchored positions are set after parenting, so they are relative to Empty_Object.
            // The panels sit at x = 0, 512, and so on up to 4608, with y = 400.
            obj.transform.SetParent(GameObject.Find("Empty_Object").transform);
            obj.GetComponent<RectTransform>().anchoredPosition = new Vector3(i * 512, 400, 0);
            obj.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
            panel_obj[i] = obj;

        }

        None_obj = Instantiate(None, Desire_pos, Quaternion.identity);
        None_obj.transform.SetParent(GameObject.Find("Empty_Object").transform);
        // x = 10 * 512 = 5120, one step past the last random panel, with y = 200.
        None_obj.GetComponent<RectTransform>().anchoredPosition = new Vector3(i * 512, 200, 0);
        None_obj.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);

        End_obj = Instantiate(Good_End, Desire_pos, Quaternion.identity);
        End_obj.transform.SetParent(GameObject.Find("Empty_Object").transform);
        // x = 11 * 512 = 5632; return_Color may later swap this panel's sprite to Normal_Sprite.
        End_obj.GetComponent<RectTransform>().anchoredPosition = new Vector3((i + 1) * 512, 200, 0);
        End_obj.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
        
        // Scrolling starts immediately, without waiting for a space press.
        Pushed_Space = true;
    }

    // Update is called once per frame
    void Update()
    {
        Desire_pos = new Vector3(0, 0, 1);
        // Space rerolls all ten slots and overwrites map. The old panels are destroyed and the new
        // ones take their places under Empty_Object.
        if (Input.GetKeyDown("space"))
        {

            for (int i = 0; i < 10; i++)
            {
                // Destroy takes effect at the end of the frame, and the array slot receives the
                // new panel right away.
                Destroy(panel_obj[i]);
                switch (Random.Range(0, 8))
                {
                    case 0:
                        obj = Instantiate(Butuyoku, Desire_pos, Quaternion.identity);
                        map[i] = 0;
                        break;
                    case 1:
                        obj = Instantiate(Goraku, Desire_pos, Quaternion.identity);
                        map[i] = 1;
                        break;
                    case 2:
                        obj = Instantiate(Iyashi, Desire_pos, Quaternion.identity);
                        map[i] = 2;
                        break;
                    case 3:
                        obj = Instantiate(Ai, Desire_pos, Quaternion.identity);
                        map[i] = 3;
                        break;
                    case 4:
                        obj = Instantiate(Seityou, Desire_pos, Quaternion.identity);
                        map[i] = 4;
                        break;
                    case 5:
                        obj = Instantiate(Syokuyoku, Desire_pos, Quaternion.identity);
                        map[i] = 5;
                        break;
                    case 6:
                        obj = Instantiate(Touhi, Desire_pos, Quaternion.identity);
                        map[i] = 6;
                        break;
                    case 7:
                        obj = Instantiate(Yasumi, Desire_pos, Quaternion.identity);
                        map[i] = 7;
                        break;
                    default:
                        Debug.Log("ERROR.");
                        break;
                }
                obj.transform.SetParent(GameObject.Find("Empty_Object").transform);
                obj.GetComponent<RectTransform>().anchoredPosition = new Vector3(i * 512, 400, 0);
                obj.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
                panel_obj[i] = obj;

            }

            Pushed_Space = true;
        }

        if (Pushed_Space)
        {
            emp_obj.transform.position += new Vector3(speed * Time.deltaTime, 0, 0);
            // Called every frame while scrolling, so the slot-10 and slot-11 checks run as soon as
            // the strip reaches those bands.
            int n =  return_Color();
            Debug.Log("num:"+n+" type:"+Button.ReturnYokuType(n));
            Debug.Log(emp_obj.transform.position.x);
        }
        

       
    }

    /// <summary>
    /// Maps emp_obj's x to a slot using bands 256 wide that count down from 130. (-126, 130] is
    /// slot 0, (-382, -126] is slot 1, and so on to slot 9 at (-2430, -2174]. For example, x = -200
    /// gives slot 1 and returns map[1]. The method returns -1 right of 130 and for slots 10 and 11,
    /// which have no entry in map.
    /// </summary>
    public int return_Color()
    {
        int ret = 0, score = 0;
        int num;


        if (emp_obj.transform.position.x <= 130 && -126 < emp_obj.transform.position.x)
            num = 0;
        else if (emp_obj.transform.position.x <= -126 && -382 < emp_obj.transform.position.x)
            num = 1;
        else if (emp_obj.transform.position.x <= -382 && -638 < emp_obj.transform.position.x)
            num = 2;
        else if (emp_obj.transform.position.x <= -638 && -894 < emp_obj.transform.position.x)
            num = 3;
        else if (emp_obj.transform.position.x <= -894 && -1150 < emp_obj.transform.position.x)
            num = 4;
        else if (emp_obj.transform.position.x <= -1150 && -1406 < emp_obj.transform.position.x)
            num = 5;
        else if (emp_obj.transform.position.x <= -1406 && -1662 < emp_obj.transform.position.x)
            num = 6;
        else if (emp_obj.transform.position.x <= -1662 && -1918 < emp_obj.transform.position.x)
            num = 7;
        else if (emp_obj.transform.position.x <= -1918 && -2174 < emp_obj.transform.position.x)
            num = 8;
        else if (emp_obj.transform.position.x <= -2174 && -2430 < emp_obj.transform.position.x)
            num = 9;
        else if (emp_obj.transform.position.x <= -2430 && -2686 < emp_obj.transform.position.x)
        {
            // Slot 10 reads the Player object's score on each frame spent in the band and switches
            // the end panel to the normal sprite when the score is 200 or less. Once Clear_f is
            // false, nothing here sets it back.
            num = 10; score = GameObject.Find("Player").GetComponent<Player>().GetScore();
            if (score <= 200)
            {
                End_obj.GetComponent<Image>().sprite = Normal_Sprite;
                Clear_f = false;
            }
        }
        else if (emp_obj.transform.position.x <= -2686)
        {
            // A scene loads at -2686 or beyond. From the start x of 160 at 100 units per second,
            // this takes about 28.5 seconds.
            num = 11;
            if (Clear_f == true)
                SceneManager.LoadScene("GoodEnd");
            else
                SceneManager.LoadScene("NormalEnd");
        }
        else
            num = -1;

        // Keeps the index within map's ten entries for slots 10 and 11 and for the -1 case.
        if (num == -1 || num >= map.Length)
        {
            return -1;
        }
            ret = map[num];
        Debug.Log(num);

        return ret;
    }
}
