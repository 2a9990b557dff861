/*
 * Drives the game through Host with the same text commands the program reads. Each test loads a
 * scene, runs click, key, wait and screen commands, and checks scene names, script values and the
 * sound lines Host.Run returns. Some values are static and outlive a scene load, such as
 * BackGround_Manager.speed, Finish_flag and Player.playertype. Tests that change them restore
 * them, or set them before loading.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GameTests
{
    [Fact]
    public void TitleCreditButtonsShowAndHideThePanelAndReturnLoadsPlayWithKirakira()
    {
        Host.Load("Title");
        Host.Run("click Canvas CreditShowButton");
        Assert.NotNull(GameObject.Find("Canvas/CreditShow"));
        Host.Run("click Canvas CreditCloseButton");
        // Find skips inactive objects, so null here shows the close button deactivated the panel
        // again.
        Assert.Null(GameObject.Find("Canvas/CreditShow"));

        // The scene change asked for during this frame happens at the end of the same Step, so
        // Play is already active afterwards.
        Assert.Contains("sound: Kirakira", Host.Run("key Return"));
        Assert.Equal("Play", Engine.ActiveScene);
    }

    [Fact]
    public void RoundPanelInTheBandShowsItsWishInTheBubbleAndWrapsPastTheLeftEdge()
    {
        Host.Load("Play");
        // One second is 50 frames, enough for the first panel to reach the band from -255 to 255.
        Host.Run("wait 1");
        Player player = Host.Find<Player>("Player");
        GameObject panel = GameObject.Find("Background_Canvas/Mono_b1");
        Assert.InRange(panel.transform.localPosition.x, -255, 255);
        // The panel's sprite, the bubble colour and the wish image all follow the player's wish
        // number.
        Assert.Equal(Host.Find<ButtonManager>("BtnCanvas").GetBGImage(player.PlayerYokuNum), panel.GetComponent<Image>().sprite);
        Assert.Equal(Button.ReturnYokuColor(player.PlayerYokuNum), Host.Find<Image>("WalkCanvas/FukidashiBG").color);
        Assert.Equal(Host.Card(1).GetYokuSprite(player.PlayerYokuNum), Host.Find<Image>("WalkCanvas/YokuIMG").sprite);

        // Six samples 0.2 s (10 frames) apart must cover all three walk sprites.
        string[] walk = Enumerable.Range(0, 6).Select(i => { Host.Run("wait 0.2"); return player.GetComponent<Image>().sprite.name; }).ToArray();
        Assert.Equal(3, walk.Distinct().Count());

        // Steps until the static count turns 1, at most 200 frames, then expects the panel at x
        // 1024.
        for (int i = 0; i < 200 && BackGround_Manager.count == 0; i++)
        {
            Engine.Step();
        }
        Assert.Equal(1, BackGround_Manager.count);
        Assert.Equal(1024, panel.transform.localPosition.x);
    }

    [Fact]
    public void CardsTapAndArrowKeyScoreTheCardAndRotateItsLane()
    {
        Host.Load("Play");
        Player player = Host.Find<Player>("Player");
        Host.Run("wait 0.6");
        // Cards 4 and 7 are the left lane's next and third; a press moves each up one row.
        int next = Host.Card(4).GetYokuNum();
        int third = Host.Card(7).GetYokuNum();
        Host.Run("click BtnCanvas/Button1/Card ClickButton");
        Assert.NotEqual(0, player.GetScore());
        Assert.Equal(next, Host.Card(1).GetYokuNum());
        Assert.Equal(third, Host.Card(4).GetYokuNum());

        Host.Run("wait 0.6");
        int score = player.GetScore();
        next = Host.Card(5).GetYokuNum();
        third = Host.Card(8).GetYokuNum();
        // UpArrow acts on the middle lane, as the checks on cards 2, 5 and 8 show.
        Host.Run("key UpArrow");
        Assert.NotEqual(score, player.GetScore());
        Assert.Equal(next, Host.Card(2).GetYokuNum());
        Assert.Equal(third, Host.Card(5).GetYokuNum());
    }

    [Fact]
    public void ScoringRulesAddTheirPointsWithTheirSoundsAndASecondPressIsIgnored()
    {
        Host.Load("Play");
        Player player = Host.Find<Player>("Player");
        Button card = Host.Card(1);
        // wish, card number, points, sound: same number, same kind, near kinds, TOUHI/SEICHO, else.
        (int, int, int, string)[] rules = { (0, 0, 10, "Kirakira"), (0, 1, 5, "PinponTwo"), (3, 5, 3, "Pinpon"), (13, 9, -10, "Explode"), (0, 7, -1, "Wrong") };
        // Starting from 0, the points add up to 10 + 5 + 3 - 10 - 1 = 7, the total checked after
        // the loop.
        foreach ((int wish, int number, int points, string sound) in rules)
        {
            Host.Run("wait 0.6");
            player.SetPlayerYokuNum(wish);
            card.SetYokuNum(number);
            int before = player.GetScore();
            Assert.Contains("sound: " + sound, Host.Run("click BtnCanvas/Button1/Card ClickButton"));
            Assert.Equal(before + points, player.GetScore());
        }

        // A second press with no wait plays no sound and adds nothing.
        Assert.DoesNotContain("sound:", Host.Run("click BtnCanvas/Button1/Card ClickButton"));
        Assert.Equal(7, player.GetScore());
    }

    [Fact]
    public void SpeedButtonsStepByTwoUpToFiveHundredAndNeverBelowTwo()
    {
        Host.Load("Play");
        try
        {
            // 498 + 2 reaches the 500 cap and a further press stays there; further down, 4 - 2
            // reaches the floor of 2 and stays.
            BackGround_Manager.speed = 498;
            Host.Run("click Speed_Manager Sp_Up");
            Assert.Equal(500, BackGround_Manager.speed);
            Host.Run("click Speed_Manager Sp_Up");
            Assert.Equal(500, BackGround_Manager.speed);

            BackGround_Manager.speed = 4;
            Host.Run("click Speed_Manager Sp_Down");
            Assert.Equal(2, BackGround_Manager.speed);
            Host.Run("click Speed_Manager Sp_Down");
            Assert.Equal(2, BackGround_Manager.speed);
        }
        finally
        {
            // speed is static and outlives the scene, so it is restored for the other tests even
            // when an assertion fails.
            BackGround_Manager.speed = 5;
        }
    }

    [Fact]
    public void RoundEndAboveFiftyLoadsGoodEndAndFiftyLoadsNormalEnd()
    {
        // Each left-card press scores 10: six presses give 60, above fifty, and five give exactly
        // 50, the normal end.
        foreach ((int presses, string panel, string scene, string sound) in new[] { (6, "GoodEnd", "GoodEnd", "Kirakira"), (5, "NormalEnd", "NormalEnd", "NormalEnd") })
        {
            Host.Load("Play");
            Player player = Host.Find<Player>("Player");
            Host.AnswerWithTheLeftCard(presses);
            Assert.Equal(presses * 10, player.GetScore());

            // Past 30 s the round has finished: presses are ignored while the ending panel slides in.
            Host.Run("wait 27");
            Host.Run("click BtnCanvas/Button1/Card ClickButton");
            Assert.Equal(presses * 10, player.GetScore());
            // The ending panel's sprite index is the static Player.playertype.
            Assert.Equal(panel + "_sprite" + Player.playertype, Host.Find<Image>("Background_Canvas/" + panel).sprite.name);
            Assert.Equal("Play", Engine.ActiveScene);

            // The ending scene loads within the next 3 s, with its sound.
            Assert.Contains("sound: " + sound, Host.Run("wait 3"));
            Assert.Equal(scene, Engine.ActiveScene);
        }
    }

    [Fact]
    public void EndScreenShowsTheCharacterPlayedAndItsMenuLoadsTitleOrPlay()
    {
        // playertype is static, so it is set before the load for the end screen to pick BGImage3.
        Player.playertype = 3;
        Host.Load("GoodEnd");
        // UpArrow plays nothing here, while DownArrow plays Select.
        Assert.DoesNotContain("sound:", Host.Run("key UpArrow"));
        Assert.Equal("BGImage3", Host.Find<Image>("EndCanvas").sprite.name);
        Assert.Contains("sound: Select", Host.Run("key DownArrow"));
        Host.Run("key Return");
        Assert.Equal("Title", Engine.ActiveScene);

        Host.Load("NormalEnd");
        Host.Run("key Return");
        Assert.Equal("Play", Engine.ActiveScene);
    }

    [Fact]
    public void SkyMovesSixAFrameAndStopsAtItsEnd()
    {
        Host.Load("Play");
        Host.Run("wait 0.02");
        // The sky starts at 3776 and moves 6 per frame. Reaching -3776 takes about 1259 frames,
        // fewer than the 1300 in 26 s, so its position then shows where it stops.
        Assert.Equal(3776 - 6, GameObject.Find("Sky").transform.localPosition.x);
        Host.Run("wait 26");
        Assert.Equal(-3776, GameObject.Find("Sky").transform.localPosition.x);
    }

    [Fact]
    public void CanvasMatchesWidthOnTallScreensAndHeightOnWideOnes()
    {
        Host.Load("Play");
        // 1080 x 2400 is taller than wide and gives 0; 1920 x 1080 gives 1.
        Host.Run("screen 1080 2400", "wait 0.02");
        Assert.Equal(0f, Host.Find<CanvasScaler>("BtnCanvas").matchWidthOrHeight);
        Host.Run("screen 1920 1080", "wait 0.02");
        Assert.Equal(1f, Host.Find<CanvasScaler>("BtnCanvas").matchWidthOrHeight);
    }

    [Fact]
    public void StripReportsTheSlotUnderTheMarkerRerollsOnSpaceAndLoadsAnEnding()
    {
        // A kind's index in this array is the number return_Color reports for a panel of that
        // kind.
        string[] kinds = { "Butuyoku(Clone)", "Goraku(Clone)", "Iyashi(Clone)", "Ai(Clone)", "Seityou(Clone)", "Syokuyoku(Clone)", "Touhi(Clone)", "Yasumi(Clone)" };
        Host.Load("Strip");
        Host.Run("wait 0.02");
        Create_Background strip = Host.Find<Create_Background>("Create_Background");
        GameObject empty = GameObject.Find("Empty_Object");
        string[] panels = Engine.Objects.Where(o => o.transform.parent == empty.transform).Select(o => o.name).ToArray();
        // The last two of the twelve panels under Empty_Object are the None and Good_End clones,
        // and -1 shows no slot is under the marker yet.
        Assert.Equal(new[] { "None(Clone)", "Good_End(Clone)" }, panels.Skip(10));
        Assert.Equal(-1, strip.return_Color());

        Host.Run("wait 6");
        // After 6 s the strip has moved far enough that slot 2, panels[2], lies under the marker.
        Assert.InRange(empty.transform.position.x, -638, -382);
        Assert.Equal(System.Array.IndexOf(kinds, panels[2]), strip.return_Color());

        // Each Space puts ten new panels in place of the old ones. Over 100 draws every kind
        // shows, Yasumi too.
        bool yasumi = false;
        for (int i = 0; i < 10; i++)
        {
            Host.Run("key space");
            panels = Engine.Objects.Where(o => o.transform.parent == empty.transform).Select(o => o.name).ToArray();
            yasumi |= panels.Contains("Yasumi(Clone)");
        }
        // Still twelve panels after ten rerolls, so each reroll removes the old ones.
        Assert.Equal(12, panels.Length);
        // The blank and ending panels now come first, so slot 2 is panels[4].
        Assert.Equal(System.Array.IndexOf(kinds, panels[4]), strip.return_Color());
        Assert.True(yasumi);

        Host.Run("wait 20");
        // Twenty seconds later the Good_End clone shows Normal_Sprite, and the NormalEnd scene
        // follows.
        Assert.Equal("Normal_Sprite", Host.Find<Image>("Empty_Object/Good_End(Clone)").sprite.name);
        Host.Run("wait 3");
        Assert.Equal("NormalEnd", Engine.ActiveScene);

        // Nothing in this scene clears the flag a finished round leaves behind.
        BackGround_Manager.Finish_flag = false;
        Host.Load("Strip");
        Player player = Host.Find<Player>("Player");
        // 21 presses at 10 each give 210, and the strip scene then ends in GoodEnd.
        Host.AnswerWithTheLeftCard(21);
        Assert.Equal(210, player.GetScore());
        Host.Run("wait 20");
        Assert.Equal("GoodEnd", Engine.ActiveScene);
    }

    [Fact]
    public void TalkShowsTheFirstLineAdvancesAndKeepsTheLastLine()
    {
        Host.Load("Talk");
        Host.Run("wait 0.02");
        Text text = Host.Find<Text>("TalkCanvas/NowText");
        Assert.Equal("一番目の会話", text.text);
        // Each TalkNext shows the next line; the five clicks after this one go past the last line,
        // which stays shown.
        Host.Run("click TalkCanvas TalkNext");
        Assert.Equal("2番目の会話", text.text);
        Host.Run("click TalkCanvas TalkNext", "click TalkCanvas TalkNext", "click TalkCanvas TalkNext", "click TalkCanvas TalkNext", "click TalkCanvas TalkNext");
        Assert.Equal("5番目の会話。これで最後！", text.text);
    }
}
