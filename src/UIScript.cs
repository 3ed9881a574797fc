/*
 * Keeps the running score, the power-up count labels and the per-level mission panel. Start copies
 * the texts and images assigned in the inspector into static fields, so that the static
 * CheckMission can update them. Update adds addValue to the static playerScore every frame and
 * displays it. CheckMission reads per-run counters from PlayerScript and progress from
 * GameControl, counts down targets or compares thresholds, advances the level when all three
 * objectives are met, saves, and refreshes two mirrored panels. Start must run before
 * CheckMission, or the static UI references are null.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIScript : MonoBehaviour
{

    /// <summary>
    /// Points added per frame, not per second, so the rate depends on frame rate: at 60 frames per
    /// second a value of 2 adds 120 points each second.
    /// </summary>
    public static int addValue;
    /// <summary>
    /// Shared by Update, IncreaseScore and CheckMission. CheckMission tests it against the score
    /// targets of levels 1, 4 and 10.
    /// </summary>
    public static int playerScore = 0;
    public Text score;
    public Text m1, m2, m3, m4, m5, m6, l1, l2;
    /// <summary>
    /// Static mirrors of the fields above, filled in Start. mission4 to mission6, tick4 to tick6
    /// and level2 repeat the first panel.
    /// </summary>
    public static Text mission1, mission2, mission3, mission4, mission5, mission6, level1, level2;
    public Image t1, t2, t3, t4, t5, t6;
    public static Image tick1, tick2, tick3, tick4, tick5, tick6;
    public GameObject scoreCanvas;
    public Text magnetCountText, missileCountText, milkCountText, xCountText;
    /// <summary>
    /// Owned counts, added to the free counts in SetupPowerCountUI. Nothing in this class resets
    /// them.
    /// </summary>
    public static int magnetCount, missileCount, milkCount, xCount;
    /// <summary>
    /// Reset to zero on every Start.
    /// </summary>
    public static int freeMagnet, freeMissile, freeMilk, freeX;
    /// <summary>
    /// Owned plus free, recomputed on every SetupPowerCountUI call.
    /// </summary>
    private int totalMagnet, totalMissile, totalMilk, totalX;
    
    // Use this for initialization
    void Start()
    {

        // These copies let static methods reach scene objects. A later UIScript Start would
        // overwrite them with its own references.
        mission1 = m1; mission2 = m2; mission3 = m3; mission4 = m4; mission5 = m5; mission6 = m6;
        tick1 = t1; tick2 = t2; tick3 = t3; tick4 = t4; tick5 = t5; tick6 = t6;
        level1 = l1; level2 = l2;

        freeMagnet = 0; freeMissile = 0; freeMilk = 0; freeX = 0;

    }

    // Update is called once per frame
    void Update()
    {
        // With addValue at 0, the score changes only through IncreaseScore.
        playerScore += addValue;
        score.text = playerScore.ToString();
    }

    /// <summary>
    /// Adds a one-time amount, separate from the per-frame addValue.
    /// </summary>
    public static void IncreaseScore(int score)
    {
        playerScore += score;
    }

    /// <summary>
    /// Sets the per-frame increment: 0 stops passive scoring, and larger values raise it
    /// proportionally.
    /// </summary>
    public void SetXPower(int multiple)
    {
        addValue = multiple;
    }

    void SetupSoundOnStart()
    {
        // AudioListener.volume is global, so 0 silences every audio source.
        AudioListener.volume = GameControl.enableSound ? 1f : 0f;
    }

    /// <summary>
    /// Labels show owned plus free counts, capped only in display: 99 shows "99" and 100 shows
    /// "99+". The totals themselves are not clamped.
    /// </summary>
    public void SetupPowerCountUI()
    {
        totalMagnet = freeMagnet + magnetCount;
        totalMissile = freeMissile + missileCount;
        totalMilk = freeMilk + milkCount;
        totalX = freeX + xCount;

        if(totalMagnet > 99)
            magnetCountText.text = "99+";
        else
            magnetCountText.text = totalMagnet.ToString();

        if (totalMissile > 99)
            missileCountText.text = "99+";
        else
            missileCountText.text = totalMissile.ToString();

        if (totalMilk > 99)
            milkCountText.text = "99+";
        else
            milkCountText.text = totalMilk.ToString();

        if (totalX > 99)
            xCountText.text = "99+";
        else
            xCountText.text = totalX.ToString();
    }

    /// <summary>
    /// Each call evaluates the current level's three objectives. Counter objectives subtract the
    /// PlayerScript value from a remaining target kept in GameControl, so 500 remaining and a
    /// coinCount of 120 leave 380. Threshold objectives compare a value directly. A flag turns true
    /// here and stays true until the level advances, which clears all three.
    /// </summary>
    public static void CheckMission()
    {
        // Levels outside 1 to 11 match no case, so the mission texts keep whatever they last
        // showed.
        switch(GameControl.level)
        {
            // The level 1 coin target is set outside this method. Completing the level seeds only
            // objectives 2 and 3, because level 2 checks coins as a threshold.
            case 1:
                mission1.text = "Collect 500 coins.";
                mission2.text = "1000 points in a run";
                mission3.text = "Pickup 2 power-ups";

                GameControl.remainingObjective1 -= PlayerScript.coinCount;
                if(GameControl.remainingObjective1 <= 0)
                    GameControl.completedObjective1 = true;

                // Compares the current running score, so it passes only if the run has reached
                // 1000 points when this is called.
                if(playerScore >= 1000)
                    GameControl.completedObjective2 = true;
                
                GameControl.remainingObjective3 -= PlayerScript.totalPowerCount;
                if(GameControl.remainingObjective3 <= 0)
                    GameControl.completedObjective3 = true;

                // All three flags must be true in the same call. After the advance, this call
                // still shows the old level's texts, while the ticks below are cleared and the
                // labels show the new level.
                if(GameControl.completedObjective1 && GameControl.completedObjective2 && GameControl.completedObjective3)
                {
                    GameControl.level += 1;
                    GameControl.completedObjective1 = GameControl.completedObjective2 = GameControl.completedObjective3 = false;
                    GameControl.remainingObjective2 = 20;
                    GameControl.remainingObjective3 = 2;
                }
                break;

            case 2:
                mission1.text = "200 coins in a run";
                mission2.text = "Jump 20 times";
                mission3.text = "Pick up 2 Tesseract";

                // A threshold on this run's coins, so no remaining counter is involved.
                if(PlayerScript.coinCount >= 200)
                    GameControl.completedObjective1 = true;

                GameControl.remainingObjective2 -= PlayerScript.jumpCount;
                if (GameControl.remainingObjective2 <= 0)
                    GameControl.completedObjective2 = true;
                
                GameControl.remainingObjective3 -= PlayerScript.tessaractCount;
                if (GameControl.remainingObjective3 <= 0)
                    GameControl.completedObjective3 = true;

                if (GameControl.completedObjective1 && GameControl.completedObjective2 && GameControl.completedObjective3)
                {
                    // These seed level 3's targets: two 2X powers, five manual milk uses and 2000
                    // coins spent.
                    GameControl.level += 1;
                    GameControl.completedObjective1 = GameControl.completedObjective2 = GameControl.completedObjective3 = false;
                    GameControl.remainingObjective1 = 2;
                    GameControl.remainingObjective2 = 5;
                    GameControl.remainingObjective3 = 2000;
                }
                break;

            case 3:
                mission1.text = "Get 2 2X Powers";
                mission2.text = "Use 5 manual milk";
                mission3.text = "Spend 2000 coins";

                GameControl.remainingObjective1 -= PlayerScript.xCount;
                if (GameControl.remainingObjective1 <= 0)
                    GameControl.completedObjective1 = true;
                
                GameControl.remainingObjective2 -= PlayerScript.manualMilk;
                if (GameControl.remainingObjective2 <= 0)
                    GameControl.completedObjective2 = true;

                // Unlike the other counters, spentCoins comes from GameControl rather than
                // PlayerScript.
                GameControl.remainingObjective3 -= GameControl.spentCoins;
                if (GameControl.remainingObjective3 <= 0)
                    GameControl.completedObjective3 = true;

                if (GameControl.completedObjective1 && GameControl.completedObjective2 && GameControl.completedObjective3)
                {
                    GameControl.level += 1;
                    GameControl.completedObjective1 = GameControl.completedObjective2 = GameControl.completedObjective3 = false;
                    // Only objectives 1 and 2 are seeded, because level 4's third objective
                    // compares playerScore with 6000.
                    GameControl.remainingObjective1 = 2;
                    GameControl.remainingObjective2 = 20;
                }
                break;

            case 4:
                mission1.text = "Earn Tessaract by watching Video";
                mission2.text = "jump 20 barriers";
                mission3.text = "Score 6000 points in single run";

                GameControl.remainingObjective1 -= PlayerScript.videoCount;
                if (GameControl.remainingObjective1 <= 0)
                    GameControl.completedObjective1 = true;
                
                GameControl.remainingObjective2 -= PlayerScript.barrierJumpCount;
                if (GameControl.remainingObjective2 <= 0)
                    GameControl.completedObjective2 = true;

                if (playerScore >= 6000)
                    GameControl.completedObjective3 = true;

                if (GameControl.completedObjective1 && GameControl.completedObjective2 && GameControl.completedObjective3)
                {
                    GameControl.level += 1;
                    GameControl.completedObjective1 = GameControl.completedObjective2 = GameControl.completedObjective3 = false;
                    // These seed level 5: 2500 coins, 30 jumps and 1 tessaract.
                    GameControl.remainingObjective1 = 2500;
                    GameControl.remainingObjective2 = 30;
                    GameControl.remainingObjective3 = 1;
                }
                break;

            case 5:
                mission1.text = "Collect 2500 coins";
                mission2.text = "jump 30 times in a run";
                mission3.text = "Collect 1 tessaract";

                GameControl.remainingObjective1 -= PlayerScript.coinCount;
                if (GameControl.remainingObjective1 <= 0)
                    GameControl.completedObjective1 = true;

                GameControl.remainingObjective2 -= PlayerScript.jumpCount;
                if (GameControl.remainingObjective2 <= 0)
                    GameControl.completedObjective2 = true;

                GameControl.remainingObjective3 -= PlayerScript.tessaractCount;
                if (GameControl.remainingObjective3 <= 0)
                    GameControl.completedObjective3 = true;

                if (GameControl.completedObjective1 && GameControl.completedObjective2 && GameControl.completedObjective3)
                {
                    GameControl.level += 1;
                    GameControl.completedObjective1 = GameControl.completedObjective2 = GameControl.completedObjective3 = false;
                    // These seed level 6: 5 magnets and 4 hurdle hits are counted down, while its
                    // first objective only needs saveMeManual above 0.
                    GameControl.remainingObjective1 = 1;
                    GameControl.remainingObjective2 = 5;
                    GameControl.remainingObjective3 = 4;
                }
                break;

            case 6:
                mission1.text = "Use 1 Save Me Tesseract";
                mission2.text = "Pick up 5 coin Magnets";
                mission3.text = "Colide with 4 hurdels";

                // Any positive count completes this, whatever remainingObjective1 holds.
                if (PlayerScript.saveMeManual > 0)
                    GameControl.completedObjective1 = true;

                GameControl.remainingObjective2 -= PlayerScript.magnetCount;
                if (GameControl.remainingObjective2 <= 0)
                    GameControl.completedObjective2 = true;

                GameControl.remainingObjective3 -= PlayerScript.hurdelHitCount;
                if (GameControl.remainingObjective3 <= 0)
                    GameControl.completedObjective3 = true;

                if (GameControl.completedObjective1 && GameControl.completedObjective2 && GameControl.completedObjective3)
                {
                    GameControl.level += 1;
                    GameControl.completedObjective1 = GameControl.completedObjective2 = GameControl.completedObjective3 = false;
                    // These seed level 7: 2 missiles, 1 friend beaten and 1 head start.
                    GameControl.remainingObjective1 = 2;
                    GameControl.remainingObjective2 = 1;
                    GameControl.remainingObjective3 = 1;
                }
                break;

            case 7:
                mission1.text = "Pickup 2 missiles";
                mission2.text = "Beat 1 freind";
                mission3.text = "Use 1 HeadStart";

                GameControl.remainingObjective1 -= PlayerScript.missileCount;
                if (GameControl.remainingObjective1 <= 0)
                    GameControl.completedObjective1 = true;

                GameControl.remainingObjective2 -= PlayerScript.freindHSBeatCount;
                if (GameControl.remainingObjective2 <= 0)
                    GameControl.completedObjective2 = true;

                GameControl.remainingObjective3 -= PlayerScript.headStartCount;
                if (GameControl.remainingObjective3 <= 0)
                    GameControl.completedObjective3 = true;

                if (GameControl.completedObjective1 && GameControl.completedObjective2 && GameControl.completedObjective3)
                {
                    GameControl.level += 1;
                    GameControl.completedObjective1 = GameControl.completedObjective2 = GameControl.completedObjective3 = false;
                    // These seed level 8: 8 cones jumped, 40 coins collected with the magnet and 1
                    // character change.
                    GameControl.remainingObjective1 = 8;
                    GameControl.remainingObjective2 = 40;
                    GameControl.remainingObjective3 = 1;
                }
                break;

            case 8:
                mission1.text = "Jump 8 trafic cones";
                mission2.text = "Get 40 coins with Magent";
                mission3.text = "Change Character";

                GameControl.remainingObjective1 -= PlayerScript.coneJumpCount;
                if (GameControl.remainingObjective1 <= 0)
                    GameControl.completedObjective1 = true;

                GameControl.remainingObjective2 -= PlayerScript.coinCountMagnet;
                if (GameControl.remainingObjective2 <= 0)
                    GameControl.completedObjective2 = true;

                GameControl.remainingObjective3 -= PlayerScript.changeCharacterCount;
                if (GameControl.remainingObjective3 <= 0)
                    GameControl.completedObjective3 = true;

                if (GameControl.completedObjective1 && GameControl.completedObjective2 && GameControl.completedObjective3)
                {
                    GameControl.level += 1;
                    GameControl.completedObjective1 = GameControl.completedObjective2 = GameControl.completedObjective3 = false;
                    // These seed level 9: 5 manual life savers, 2 milk powers and 30 double jumps.
                    GameControl.remainingObjective1 = 5;
                    GameControl.remainingObjective2 = 2;
                    GameControl.remainingObjective3 = 30;
                }
                break;

            case 9:
                mission1.text = "Use 5 LifeSaver manually";
                mission2.text = "Pickup 2 Milk Powers";
                mission3.text = "Double Jump 30 times";

                GameControl.remainingObjective1 -= PlayerScript.saveMeManual;
                if (GameControl.remainingObjective1 <= 0)
                    GameControl.completedObjective1 = true;

                GameControl.remainingObjective2 -= PlayerScript.milkPowerCount;
                if (GameControl.remainingObjective2 <= 0)
                    GameControl.completedObjective2 = true;

                GameControl.remainingObjective3 -= PlayerScript.doubleJumpCount;
                if (GameControl.remainingObjective3 <= 0)
                    GameControl.completedObjective3 = true;

                if (GameControl.completedObjective1 && GameControl.completedObjective2 && GameControl.completedObjective3)
                {
                    GameControl.level += 1;
                    GameControl.completedObjective1 = GameControl.completedObjective2 = GameControl.completedObjective3 = false;
                    // The 20000 matches level 10's score target, but level 10 compares playerScore
                    // directly, so only 12 power-ups and 2 truck smashes are counted down.
                    GameControl.remainingObjective1 = 20000;
                    GameControl.remainingObjective2 = 12;
                    GameControl.remainingObjective3 = 2;
                }
                break;
            
            
            case 10:
                mission1.text = "20000 points in a run";
                mission2.text = "Pickup 12 power ups";
                mission3.text = "Smash 2 trucks";

                if (playerScore >= 20000)
                    GameControl.completedObjective1 = true;

                GameControl.remainingObjective2 -= PlayerScript.totalPowerCount;
                if (GameControl.remainingObjective2 <= 0)
                    GameControl.completedObjective2 = true;

                GameControl.remainingObjective3 -= PlayerScript.truckSmashCount;
                if (GameControl.remainingObjective3 <= 0)
                    GameControl.completedObjective3 = true;

                if (GameControl.completedObjective1 && GameControl.completedObjective2 && GameControl.completedObjective3)
                {
                    GameControl.level += 1;
                    GameControl.completedObjective1 = GameControl.completedObjective2 = GameControl.completedObjective3 = false;
                    // Case 11 reads none of these targets, so they keep the values set here.
                    GameControl.remainingObjective1 = 2;
                    GameControl.remainingObjective2 = 30;
                    GameControl.remainingObjective3 = 2000;
                }
                break;

            // No objective is checked at level 11, so this method never advances past it. The
            // empty strings clear missions 2 and 3.
            case 11:
                mission1.text = "Wait for next Adventurous Update";
                mission2.text = string.Empty;
                mission3.text = string.Empty;
                break;
        }

        // Runs after the switch, so it sees the updated level, flags and counters.
        GameControl.Save();
        // The second panel copies the first one's texts after this call has set them.
        mission4.text = mission1.text;
        mission5.text = mission2.text;
        mission6.text = mission3.text;

        // Ticks follow the flags as they stand now, so right after a level advance all six are
        // hidden.
        tick1.gameObject.SetActive(GameControl.completedObjective1);
        tick2.gameObject.SetActive(GameControl.completedObjective2);
        tick3.gameObject.SetActive(GameControl.completedObjective3);

        tick4.gameObject.SetActive(GameControl.completedObjective1);
        tick5.gameObject.SetActive(GameControl.completedObjective2);
        tick6.gameObject.SetActive(GameControl.completedObjective3);

        // Both labels show the level after any advance made in this call.
        level1.text = "Level : " + GameControl.level.ToString();
        level2.text = "Level : " + GameControl.level.ToString();
    }
}
