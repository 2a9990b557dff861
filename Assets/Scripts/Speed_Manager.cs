using UnityEngine;
using UnityEngine.UI;

public class Speed_Manager : MonoBehaviour
{

    public Button speed_up;
    public Button speed_down;


    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
    public static bool Sp_Reset = false;
    /// <summary>
    /// Raises speed in steps of 2, capped at 500.
    /// </summary>
    public void Sp_Up()
    {
        BackGround_Manager.speed += 2;
        if (BackGround_Manager.speed > 500)
        {
            BackGround_Manager.speed = 500;
        }
    }
    /// <summary>
    /// Speed never stays at zero or below. Dropping to 0 snaps it back to 2, so from 2 a press
    /// leaves it at 2.
    /// </summary>
    public void Sp_Down()
    {
        BackGround_Manager.speed -= 2;
        if (BackGround_Manager.speed <= 0)
        {
            BackGround_Manager.speed = 2;
        }

    }

}
