/*
 * Builds each scene's object tree in code. Register maps scene names to builder methods, and each
 * builder creates objects through Make and Picture. It then attaches the game's scripts and fills
 * their fields with placeholder sprites and clips named after the field plus an index. Play and
 * Strip share Stage, and both ending names share End. The order of AddComponent calls matters,
 * because the engine starts and updates scripts in the order they were attached.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The scenes the code loads by name, built as the engine would load them: the objects the scripts
/// look up, with their components and Inspector values. Art and sounds are blank placeholders
/// named after their field and index.
/// </summary>
public static class Scenes
{
    public static void Register()
    {
        Engine.Scenes["Title"] = Title;
        Engine.Scenes["Play"] = Play;
        Engine.Scenes["Strip"] = Strip;
        // Both ending names build identical objects; only the name, which becomes
        // Engine.ActiveScene, tells them apart.
        Engine.Scenes["GoodEnd"] = End;
        Engine.Scenes["NormalEnd"] = End;
        Engine.Scenes["Talk"] = Talk;
    }

    static void Title()
    {
        Audio();
        GameObject canvas = Make("Canvas", null, 0, 0);
        TitleManager title = canvas.AddComponent<TitleManager>();
        title.CreditShow = Picture("CreditShow", canvas, 0, 0);
        // CreditShow starts inactive, so GameObject.Find misses it until a script activates it.
        title.CreditShow.SetActive(false);
    }

    static void Play()
    {
        Stage();
        GameObject bgCanvas = Make("Background_Canvas", null, 0, 0);
        BackGround_Manager background = bgCanvas.AddComponent<BackGround_Manager>();
        // The three panels start 555 apart on one row at y 200, each with a Mono_Background script
        // added by Panel.
        background.Mono_b1 = Panel("Mono_b1", bgCanvas, 0);
        background.Mono_b2 = Panel("Mono_b2", bgCanvas, 555);
        background.Mono_b3 = Panel("Mono_b3", bgCanvas, 1110);
        background.GoodEnd = Picture("GoodEnd", bgCanvas, 640, 0);
        background.NormalEnd = Picture("NormalEnd", bgCanvas, 640, 0);
        // Five sprites per ending, named with indices 0 to 4, so a shown name such as
        // GoodEnd_sprite3 reveals the index picked.
        background.GoodEnd_sprite = Sprites("GoodEnd_sprite", 5);
        background.NormalEnd_sprite = Sprites("NormalEnd_sprite", 5);
    }

    /// <summary>
    /// The Play scene with the strip background of Create_Background in place of the
    /// Background_Canvas panels. The panel prefabs wait under an inactive holder, out of play.
    /// </summary>
    static void Strip()
    {
        Stage();
        Make("Empty_Object", null, 0, 0);
        GameObject prefabs = Make("Prefabs", null, 0, 0);
        // Children of an inactive holder are inactive in the hierarchy, so they get no Start or
        // Update and Find skips them. Instantiate can still copy them as active root objects.
        prefabs.SetActive(false);
        Create_Background strip = Make("Create_Background", null, 0, 0).AddComponent<Create_Background>();
        strip.Butuyoku = Prefab("Butuyoku", prefabs);
        strip.Syokuyoku = Prefab("Syokuyoku", prefabs);
        strip.Goraku = Prefab("Goraku", prefabs);
        strip.Iyashi = Prefab("Iyashi", prefabs);
        strip.Touhi = Prefab("Touhi", prefabs);
        strip.Seityou = Prefab("Seityou", prefabs);
        strip.Yasumi = Prefab("Yasumi", prefabs);
        strip.Ai = Prefab("Ai", prefabs);
        strip.Good_End = Prefab("Good_End", prefabs);
        strip.Normal_End = Prefab("Normal_End", prefabs);
        strip.None = Prefab("None", prefabs);
        strip.Normal_Sprite = new Sprite { name = "Normal_Sprite" };
    }

    static void Talk()
    {
        Audio();
        GameObject canvas = Make("TalkCanvas", null, 0, 0);
        // The Text lives on its own NowText object and is assigned straight into the script's
        // field.
        canvas.AddComponent<ClickButtonScript>().NowText = Make("NowText", canvas, 0, -300).AddComponent<Text>();
    }

    /// <summary>
    /// What the Play scene and the strip scene share: the player, the cards and the rest.
    /// </summary>
    static void Stage()
    {
        Audio();
        Picture("Sky", null, 0, 0).AddComponent<SkyScript>();
        Make("Speed_Manager", null, 0, 0).AddComponent<Speed_Manager>();

        GameObject walk = Make("WalkCanvas", null, 0, 0);
        Player player = Picture("Player", walk, -200, -100).AddComponent<Player>();
        // ScoreText is kept as a GameObject; its Text is added on the next line, so a script
        // reaches it through GetComponent.
        player.ScoreText = Make("ScoreText", walk, 300, 400);
        player.ScoreText.AddComponent<Text>();
        player.FukidashiBG = Picture("FukidashiBG", walk, -100, 100);
        player.Fukidashi = Picture("Fukidashi", walk, -100, 100);
        player.YokuIMG = Picture("YokuIMG", walk, -100, 100);
        player.WalkSprite = Sprites("WalkSprite", 3);
        player.JoshiSprite = Sprites("JoshiSprite", 3);
        player.GirlSprite = Sprites("GirlSprite", 3);
        player.CurrySprite = Sprites("CurrySprite", 3);
        player.KatsuoSprite = Sprites("KatsuoSprite", 3);

        // The cards are added before BtnCanvas's ButtonManager, so they start first and it reads
        // the numbers they drew.
        GameObject btnCanvas = Make("BtnCanvas", null, 0, -300);
        GameObject[] holders = new GameObject[9];
        // Column i % 3 gives x -200, 0 or 200, and row i / 3 gives y 0, -150 or -300. For example,
        // i = 4 (Button5) sits at (0, -150) inside BtnCanvas, which is itself at y -300.
        for (int i = 0; i < 9; i++)
        {
            // Button1-3 hold the lanes' current cards, Button4-6 the next, Button7-9 the third.
            holders[i] = Picture("Button" + (i + 1), btnCanvas, (i % 3 - 1) * 200, -(i / 3) * 150);
            // Each holder has one child named Card carrying the game's Button script, which is why
            // paths end in ButtonN/Card.
            Button card = Picture("Card", holders[i], 0, 0).AddComponent<Button>();
            // Array lengths come from Button's static counts, so each matches what Button declares
            // for that kind.
            card.ButuyokuImg = Sprites("ButuyokuImg", Button.butunum);
            card.SyokuImg = Sprites("SyokuImg", Button.syokunum);
            card.GorakuImg = Sprites("GorakuImg", Button.gorakunum);
            card.IyashiImg = Sprites("IyashiImg", Button.iyashinum);
            card.TouhiImg = Sprites("TouhiImg", Button.touhinum);
            card.SeichoImg = Sprites("SeichoImg", Button.seichonum);
            card.YasumiImg = Sprites("YasumiImg", Button.yasuminum);
            card.LoveImg = Sprites("LoveImg", Button.lovenum);
        }
        // BtnCanvas carries the CanvasScaler whose matchWidthOrHeight changes with the screen
        // shape.
        btnCanvas.AddComponent<CanvasScaler>();
        btnCanvas.AddComponent<CanvasAspect>();
        ButtonManager buttons = btnCanvas.AddComponent<ButtonManager>();
        // Take and Skip slice the same holders array, so ButtonManager's rows are the very objects
        // of the grid above.
        buttons.ButtonNow = holders.Take(3).ToArray();
        buttons.ButtonNext = holders.Skip(3).Take(3).ToArray();
        buttons.ButtonThird = holders.Skip(6).ToArray();
        buttons.ButuyokuBG = Sprites("ButuyokuBG", ButtonManager.butunum);
        buttons.SyokuBG = Sprites("SyokuBG", ButtonManager.syokunum);
        buttons.GorakuBG = Sprites("GorakuBG", ButtonManager.gorakunum);
        buttons.IyashiBG = Sprites("IyashiBG", ButtonManager.iyashinum);
        buttons.TouhiBG = Sprites("TouhiBG", ButtonManager.touhinum);
        buttons.SeichoBG = Sprites("SeichoBG", ButtonManager.seichonum);
        buttons.YasumiBG = Sprites("YasumiBG", ButtonManager.yasuminum);
        buttons.LoveBG = Sprites("LoveBG", ButtonManager.lovenum);
    }

    static void End()
    {
        Audio();
        GameObject canvas = Picture("EndCanvas", null, 0, 0);
        EndScript end = canvas.AddComponent<EndScript>();
        end.BGImage = Sprites("BGImage", 5);
        end.Cursor = Picture("Cursor", canvas, 0, -200);
    }

    static void Audio()
    {
        // Every builder here calls Audio first. The AudioSource is added before AudioManager on
        // the same object, so the manager can find it with GetComponent.
        GameObject obj = new GameObject("AudioManager");
        obj.AddComponent<AudioSource>();
        AudioManager audio = obj.AddComponent<AudioManager>();
        audio.Kirakira = new AudioClip { name = "Kirakira" };
        audio.NormalEnd = new AudioClip { name = "NormalEnd" };
        audio.PinponTwo = new AudioClip { name = "PinponTwo" };
        audio.Pinpon = new AudioClip { name = "Pinpon" };
        audio.Explode = new AudioClip { name = "Explode" };
        audio.Wrong = new AudioClip { name = "Wrong" };
        audio.Select = new AudioClip { name = "Select" };
    }

    static GameObject Panel(string name, GameObject parent, float x)
    {
        GameObject panel = Picture(name, parent, x, 200);
        panel.AddComponent<Mono_Background>();
        return panel;
    }

    static GameObject Prefab(string name, GameObject holder)
    {
        GameObject prefab = Picture(name, holder, 0, 0);
        // The prefab's Image gets a sprite named after the prefab; Instantiate copies the Image,
        // so every clone shows that sprite.
        prefab.GetComponent<Image>().sprite = new Sprite { name = name };
        return prefab;
    }

    static GameObject Picture(string name, GameObject parent, float x, float y)
    {
        GameObject obj = Make(name, parent, x, y);
        obj.AddComponent<Image>();
        return obj;
    }

    static GameObject Make(string name, GameObject parent, float x, float y)
    {
        GameObject obj = new GameObject(name);
        if (parent != null)
        {
            // SetParent keeps the world position, so localPosition is set only after parenting for
            // x and y to count from the parent.
            obj.transform.SetParent(parent.transform);
        }
        obj.transform.localPosition = new Vector3(x, y, 0);
        return obj;
    }

    static Sprite[] Sprites(string field, int count)
    {
        // Names run from field0 to field(count-1). Sprites("WalkSprite", 3) gives WalkSprite0,
        // WalkSprite1 and WalkSprite2, and a count of 0 gives an empty array.
        return Enumerable.Range(0, count).Select(i => new Sprite { name = field + i }).ToArray();
    }
}
