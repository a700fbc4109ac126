/*
 * Sets up a bike level when the scene starts, then tracks its score and unlock progress while it
 * runs. Start reads the chosen level and bike from PlayerPrefs. It switches on one environment,
 * one level object and one bike at that level's spawn point, and assigns the skybox. It then
 * starts a four-step countdown, chained through Invoke calls, that ends by telling GuiManager the
 * bike is ready. Update polls two flags set elsewhere: the static score flag, which it clears and
 * turns into one level-dependent addition to the saved Score, and BodyTrigger.finish, which
 * unlocks the next level's key.
 */
using UnityEngine;

/// <summary>
/// All per-level data lives in the twenty branches of Start and Update rather than in tables.
/// Adding a level means adding a field, a Start branch, a score branch and an unlock branch of the
/// same form.
/// </summary>
public class levelManager : MonoBehaviour
{
    /// <summary>
    /// Start switches on only the field that matches the saved level number and never switches any
    /// off, so any level that should be hidden must already be inactive in the scene.
    /// </summary>
    public GameObject level1,level2,level3,level4,level5,level6,level7,level8,level9,level10,level11,level12,level13,level14,level15,level16,level17,level18,level19,level20;          //Activate GameObjects on this level
    /// <summary>
    /// The saved BikeNum value chooses the bike: 1 selects ZinkBike, 2 yellowBike and 3 redBike.
    /// Any other value activates no bike, including the 0 that PlayerPrefs returns for a missing
    /// key, while the countdown still runs.
    /// </summary>
    public GameObject ZinkBike, yellowBike, redBike;
    /// <summary>
    /// Countdown objects are shown one at a time, in the order digit1, digit2, digit3, goAlpha,
    /// each for one second. Each is hidden by the next step, and goAlpha is hidden by StartGame.
    /// </summary>
    public GameObject digit1, digit2, digit3, goAlpha;
    /// <summary>
    /// Levels share these four objects, and each branch in Start fixes the pairing; for example,
    /// levels 3, 8, 13 and 18 all use Env3.
    /// </summary>
    public GameObject Env1, Env3, Env4, Env5;                        //Environment
    /// <summary>
    /// Static, so every instance shares one value and it outlives a scene reload. Start resets both
    /// to false so a value left from an earlier run cannot carry into the new one. score is a
    /// one-shot request consumed by Update, and leftRight turns true only when the countdown ends.
    /// </summary>
    public static bool score, leftRight;
    GameObject tanki;
    /// <summary>
    /// Assigned to RenderSettings.skybox in rotation by level number. Levels 1, 5, 9, 13 and 17 get
    /// Skybox1 and each following level steps to the next, so level 7 gets Skybox3 and level 20
    /// gets Skybox4.
    /// </summary>
    public Material Skybox1, Skybox2, Skybox3, Skybox4;

    /// <summary>
    /// Runs once when the component starts, reading the level and bike from PlayerPrefs, so
    /// levelSelected and BikeNum must be saved before this scene loads. The level checks are
    /// separate ifs, but the values exclude each other, so at most one branch runs.
    /// </summary>
    void Start()
    {
        // Needs a GuiManager in the scene. FindObjectOfType returns null when none exists, and
        // this call would then throw before any level setup happens.
        FindObjectOfType<GuiManager>().BikeNotReady();
        leftRight = false;
        score = false;
        // A levelSelected outside 1 to 20 matches no branch. That leaves no level, environment or
        // bike active and the skybox unchanged, though the countdown below still starts.
        if (PlayerPrefs.GetInt("levelSelected") == 1)
        {
            Env1.SetActive(true);
            level1.SetActive(true);
            // RenderSettings.skybox is a scene-wide setting, so this changes the sky for the whole
            // scene, not just the level object.
            RenderSettings.skybox = Skybox1;
            // The three bike checks differ only in which object they use; on a given level every
            // bike gets the same spawn point.
            if (PlayerPrefs.GetInt("BikeNum") == 1)
            {
                ZinkBike.SetActive(true);
                // Spawn points vary only in x and y, and z is 0 on every level. Level 1 places the
                // bike furthest along x, at 72, while levels 2 and 3 use 40.
                ZinkBike.transform.position = new Vector3(72, -0.2f, 0);
            }
            if (PlayerPrefs.GetInt("BikeNum") == 2)
            {
                yellowBike.SetActive(true);
                yellowBike.transform.position = new Vector3(72, -0.2f, 0);
            }
            if (PlayerPrefs.GetInt("BikeNum") == 3)
            {
                redBike.SetActive(true);
                redBike.transform.position = new Vector3(72, -0.2f, 0);
            }
        }
        // Level 2 reuses Env4, which level 4 also uses, but pairs it with Skybox2.
        if (PlayerPrefs.GetInt("levelSelected") == 2)
        {
            Env4.SetActive(true);
            level2.SetActive(true);
            RenderSettings.skybox = Skybox2;
            if (PlayerPrefs.GetInt("BikeNum") == 1)
            {
                ZinkBike.SetActive(true);
                ZinkBike.transform.position = new Vector3(40, -0.2f, 0);
            }
            if (PlayerPrefs.GetInt("BikeNum") == 2)
            {
                yellowBike.SetActive(true);
                yellowBike.transform.position = new Vector3(40, -0.2f, 0);
            }
            if (PlayerPrefs.GetInt("BikeNum") == 3)
            {
                redBike.SetActive(true);
                redBike.transform.position = new Vector3(40, -0.2f, 0);
            }
        }
        // Level 3 is the first to use Env3 and Skybox3; its spawn point matches level 2.
        if (PlayerPrefs.GetInt("levelSelected") == 3)
        {
            Env3.SetActive(true);
            level3.SetActive(true);
            RenderSettings.skybox = Skybox3;
            if (PlayerPrefs.GetInt("BikeNum") == 1)
            {
                ZinkBike.SetActive(true);
                ZinkBike.transform.position = new Vector3(40, -0.2f, 0);
            }
            if (PlayerPrefs.GetInt("BikeNum") == 2)
            {
                yellowBike.SetActive(true);
                yellowBike.transform.position = new Vector3(40, -0.2f, 0);
            }
            if (PlayerPrefs.GetInt("BikeNum") == 3)
            {
                redBike.SetActive(true);
                redBike.transform.position = new Vector3(40, -0.2f, 0);
            }
        }
        if (PlayerPrefs.GetInt("levelSelected") == 4)
        {
            Env4.SetActive(true);
            level4.SetActive(true);
            RenderSettings.skybox = Skybox4;
            if (PlayerPrefs.GetInt("BikeNum") == 1)
            {
                ZinkBike.SetActive(true);
                // Level 4 raises the spawn y to 2.1 instead of a value near 0; levels 10, 11, 12,
                // 13 and 15 do the same.
                ZinkBike.transform.position = new Vector3(53, 2.1f, 0);
            }
            if (PlayerPrefs.GetInt("BikeNum") == 2)
            {
                yellowBike.SetActive(true);
                yellowBike.transform.position = new Vector3(53, 2.1f, 0);
            }
            if (PlayerPrefs.GetInt("BikeNum") == 3)
            {
                redBike.SetActive(true);
                redBike.transform.position = new Vector3(53, 2.1f, 0);
            }
        }
        // From level 5 on, the spawn x stays between 50 and 55: levels 5 to 9 use 53, level 11
        // uses 51, level 14 uses 50 and level 15 uses 55.
        if (PlayerPrefs.GetInt("levelSelected") == 5)
        {
            Env5.SetActive(true);
            level5.SetActive(true);
            RenderSettings.skybox = Skybox1;
            if (PlayerPrefs.GetInt("BikeNum") == 1)
            {
                ZinkBike.SetActive(true);
                ZinkBike.transform.position = new Vector3(53, 0, 0);
            }
            if (PlayerPrefs.GetInt("BikeNum") == 2)
            {
                yellowBike.SetActive(true);
                yellowBike.transform.position = new Vector3(53, 0, 0);
            }
            if (PlayerPrefs.GetInt("BikeNum") == 3)
            {
                redBike.SetActive(true);
                redBike.transform.position = new Vector3(53, 0, 0);
            }
        }
        if (PlayerPrefs.GetInt("levelSelected") == 6)
        {
            Env1.SetActive(true);
            level6.SetActive(true);
            RenderSettings.skybox = Skybox2;
            if (PlayerPrefs.GetInt("BikeNum") == 1)
            {
                ZinkBike.SetActive(true);
                ZinkBike.transform.position = new Vector3(53, 0, 0);
            }
            if (PlayerPrefs.GetInt("BikeNum") == 2)
            {
                yellowBike.SetActive(true);
                yellowBike.transform.position = new Vector3(53, 0, 0);
            }
            if (PlayerPrefs.GetInt("BikeNum") == 3)
            {
                redBike.SetActive(true);
                redBike.transform.position = new Vector3(53, 0, 0);
            }
        }
        if (PlayerPrefs.GetInt("levelSelected") == 7)
        {
            Env4.SetActive(true);
            level7.SetActive(true);
            RenderSettings.skybox = Skybox3;
            if (PlayerPrefs.GetInt("BikeNum") == 1)
            {
                ZinkBike.SetActive(true);
                ZinkBike.transform.position = new Vector3(53, 0, 0);
            }
            if (PlayerPrefs.GetInt("BikeNum") == 2)
            {
                yellowBike.SetActive(true);
                yellowBike.transform.position = new Vector3(53, 0, 0);
            }
            if (PlayerPrefs.GetInt("BikeNum") == 3)
            {
                redBike.SetActive(true);
                redBike.transform.position = new Vector3(53, 0, 0);
            }
        }
        if (PlayerPrefs.GetInt("levelSelected") == 8)
        {
            Env3.SetActive(true);
            level8.SetActive(true);
            RenderSettings.skybox = Skybox4;
            if (PlayerPrefs.GetInt("BikeNum") == 1)
            {
                ZinkBike.SetActive(true);
                ZinkBike.transform.position = new Vector3(53, 0, 0);
            }
            if (PlayerPrefs.GetInt("BikeNum") == 2)
            {
                yellowBike.SetActive(true);
                yellowBike.transform.position = new Vector3(53, 0, 0);
            }
            if (PlayerPrefs.GetInt("BikeNum") == 3)
            {
                redBike.SetActive(true);
                redBike.transform.position = new Vector3(53, 0, 0);
            }
        }
        if (PlayerPrefs.GetInt("levelSelected") == 9)
        {
            Env4.SetActive(true);
            level9.SetActive(true);
            RenderSettings.skybox = Skybox1;
            if (PlayerPrefs.GetInt("BikeNum") == 1)
            {
                ZinkBike.SetActive(true);
                ZinkBike.transform.position = new Vector3(53, 0, 0);
            }
            if (PlayerPrefs.GetInt("BikeNum") == 2)
            {
                yellowBike.SetActive(true);
                yellowBike.transform.position = new Vector3(53, 0, 0);
            }
            if (PlayerPrefs.GetInt("BikeNum") == 3)
            {
                redBike.SetActive(true);
                redBike.transform.position = new Vector3(53, 0, 0);
            }
        }
        if (PlayerPrefs.GetInt("levelSelected") == 10)
        {
            Env5.SetActive(true);
            level10.SetActive(true);
            RenderSettings.skybox = Skybox2;
            if (PlayerPrefs.GetInt("BikeNum") == 1)
            {
                ZinkBike.SetActive(true);
                ZinkBike.transform.position = new Vector3(54, 2.1f, 0);
            }
            if (PlayerPrefs.GetInt("BikeNum") == 2)
            {
                yellowBike.SetActive(true);
                yellowBike.transform.position = new Vector3(54, 2.1f, 0);
            }
            if (PlayerPrefs.GetInt("BikeNum") == 3)
            {
                redBike.SetActive(true);
                redBike.transform.position = new Vector3(54, 2.1f, 0);
            }
        }
        if (PlayerPrefs.GetInt("levelSelected") == 11)
        {
            Env1.SetActive(true);
            level11.SetActive(true);
            RenderSettings.skybox = Skybox3;
            if (PlayerPrefs.GetInt("BikeNum") == 1)
            {
                ZinkBike.SetActive(true);
                ZinkBike.transform.position = new Vector3(51, 2.1f, 0);
            }
            if (PlayerPrefs.GetInt("BikeNum") == 2)
            {
                yellowBike.SetActive(true);
                yellowBike.transform.position = new Vector3(51, 2.1f, 0);
            }
            if (PlayerPrefs.GetInt("BikeNum") == 3)
            {
                redBike.SetActive(true);
                redBike.transform.position = new Vector3(51, 2.1f, 0);
            }
        }
        if (PlayerPrefs.GetInt("levelSelected") == 12)
        {
            Env5.SetActive(true);
            level12.SetActive(true);
            RenderSettings.skybox = Skybox4;
            if (PlayerPrefs.GetInt("BikeNum") == 1)
            {
                ZinkBike.SetActive(true);
                ZinkBike.transform.position = new Vector3(54, 2.1f, 0);
            }
            if (PlayerPrefs.GetInt("BikeNum") == 2)
            {
                yellowBike.SetActive(true);
                yellowBike.transform.position = new Vector3(54, 2.1f, 0);
            }
            if (PlayerPrefs.GetInt("BikeNum") == 3)
            {
                redBike.SetActive(true);
                redBike.transform.position = new Vector3(54, 2.1f, 0);
            }
        }
        if (PlayerPrefs.GetInt("levelSelected") == 13)
        {
            Env3.SetActive(true);
            level13.SetActive(true);
            RenderSettings.skybox = Skybox1;
            if (PlayerPrefs.GetInt("BikeNum") == 1)
            {
                ZinkBike.SetActive(true);
                ZinkBike.transform.position = new Vector3(54, 2.1f, 0);
            }
            if (PlayerPrefs.GetInt("BikeNum") == 2)
            {
                yellowBike.SetActive(true);
                yellowBike.transform.position = new Vector3(54, 2.1f, 0);
            }
            if (PlayerPrefs.GetInt("BikeNum") == 3)
            {
                redBike.SetActive(true);
                redBike.transform.position = new Vector3(54, 2.1f, 0);
            }
        }
        if (PlayerPrefs.GetInt("levelSelected") == 14)
        {
            Env4.SetActive(true);
            level14.SetActive(true);
            RenderSettings.skybox = Skybox2;
            if (PlayerPrefs.GetInt("BikeNum") == 1)
            {
                ZinkBike.SetActive(true);
                ZinkBike.transform.position = new Vector3(50, 0, 0);
            }
            if (PlayerPrefs.GetInt("BikeNum") == 2)
            {
                yellowBike.SetActive(true);
                yellowBike.transform.position = new Vector3(50, 0, 0);
            }
            if (PlayerPrefs.GetInt("BikeNum") == 3)
            {
                redBike.SetActive(true);
                redBike.transform.position = new Vector3(50, 0, 0);
            }
        }
        if (PlayerPrefs.GetInt("levelSelected") == 15)
        {
            Env5.SetActive(true);
            level15.SetActive(true);
            RenderSettings.skybox = Skybox3;
            if (PlayerPrefs.GetInt("BikeNum") == 1)
            {
                ZinkBike.SetActive(true);
                ZinkBike.transform.position = new Vector3(55, 2.1f, 0);
            }
            if (PlayerPrefs.GetInt("BikeNum") == 2)
            {
                yellowBike.SetActive(true);
                yellowBike.transform.position = new Vector3(55, 2.1f, 0);
            }
            if (PlayerPrefs.GetInt("BikeNum") == 3)
            {
                redBike.SetActive(true);
                redBike.transform.position = new Vector3(55, 2.1f, 0);
            }
        }
        if (PlayerPrefs.GetInt("levelSelected") == 16)
        {
            Env1.SetActive(true);
            level16.SetActive(true);
            RenderSettings.skybox = Skybox4;
            if (PlayerPrefs.GetInt("BikeNum") == 1)
            {
                ZinkBike.SetActive(true);
                ZinkBike.transform.position = new Vector3(54, 0, 0);
            }
            if (PlayerPrefs.GetInt("BikeNum") == 2)
            {
                yellowBike.SetActive(true);
                yellowBike.transform.position = new Vector3(54, 0, 0);
            }
            if (PlayerPrefs.GetInt("BikeNum") == 3)
            {
                redBike.SetActive(true);
                redBike.transform.position = new Vector3(54, 0, 0);
            }
        }
        if (PlayerPrefs.GetInt("levelSelected") == 17)
        {
            Env5.SetActive(true);
            level17.SetActive(true);
            RenderSettings.skybox = Skybox1;
            if (PlayerPrefs.GetInt("BikeNum") == 1)
            {
                ZinkBike.SetActive(true);
                ZinkBike.transform.position = new Vector3(54, 0, 0);
            }
            if (PlayerPrefs.GetInt("BikeNum") == 2)
            {
                yellowBike.SetActive(true);
                yellowBike.transform.position = new Vector3(54, 0, 0);
            }
            if (PlayerPrefs.GetInt("BikeNum") == 3)
            {
                redBike.SetActive(true);
                redBike.transform.position = new Vector3(54, 0, 0);
            }
        }
        if (PlayerPrefs.GetInt("levelSelected") == 18)
        {
            Env3.SetActive(true);
            level18.SetActive(true);
            RenderSettings.skybox = Skybox2;
            if (PlayerPrefs.GetInt("BikeNum") == 1)
            {
                ZinkBike.SetActive(true);
                ZinkBike.transform.position = new Vector3(54, 0, 0);
            }
            if (PlayerPrefs.GetInt("BikeNum") == 2)
            {
                yellowBike.SetActive(true);
                yellowBike.transform.position = new Vector3(54, 0, 0);
            }
            if (PlayerPrefs.GetInt("BikeNum") == 3)
            {
                redBike.SetActive(true);
                redBike.transform.position = new Vector3(54, 0, 0);
            }
        }
        if (PlayerPrefs.GetInt("levelSelected") == 19)
        {
            Env4.SetActive(true);
            level19.SetActive(true);
            RenderSettings.skybox = Skybox3;
            if (PlayerPrefs.GetInt("BikeNum") == 1)
            {
                ZinkBike.SetActive(true);
                ZinkBike.transform.position = new Vector3(54, 0, 0);
            }
            if (PlayerPrefs.GetInt("BikeNum") == 2)
            {
                yellowBike.SetActive(true);
                yellowBike.transform.position = new Vector3(54, 0, 0);
            }
            if (PlayerPrefs.GetInt("BikeNum") == 3)
            {
                redBike.SetActive(true);
                redBike.transform.position = new Vector3(54, 0, 0);
            }
        }
        // Level 20 is the last level set up here. Update has a score branch for it but no unlock
        // branch, so finishing level 20 writes no unlock key.
        if (PlayerPrefs.GetInt("levelSelected") == 20)
        {
            Env5.SetActive(true);
            level20.SetActive(true);
            RenderSettings.skybox = Skybox4;
            if (PlayerPrefs.GetInt("BikeNum") == 1)
            {
                ZinkBike.SetActive(true);
                ZinkBike.transform.position = new Vector3(54, 0, 0);
            }
            if (PlayerPrefs.GetInt("BikeNum") == 2)
            {
                yellowBike.SetActive(true);
                yellowBike.transform.position = new Vector3(54, 0, 0);
            }
            if (PlayerPrefs.GetInt("BikeNum") == 3)
            {
                redBike.SetActive(true);
                redBike.transform.position = new Vector3(54, 0, 0);
            }
        }
            // Called after setup so the countdown begins with the chosen bike already placed. From
            // here the chain runs on Invoke timers and reaches StartGame about four seconds later.
            Digit1();
    }
    /// <summary>
    /// Polls both flags every frame. The score check runs before the finish check, so if both are
    /// set in the same frame the points are added before the next level is unlocked.
    /// </summary>
    void Update()
    {
        if (score)
        {
            // Cleared before the points are added, so each time other code sets score to true
            // exactly one award is made; without this the amount would be added again every frame.
            score = false;
            // The reward grows with the level number, from 300 on level 1 to 2000 on level 20. For
            // example, with a saved Score of 1000 on level 3, the branch reads 1000, adds 450 and
            // stores 1450.
            if (PlayerPrefs.GetInt("levelSelected") == 1)
            {
                // Score builds up across levels and sessions in PlayerPrefs; a missing key reads
                // as 0, so the first award on level 1 stores 300.
                PlayerPrefs.SetInt("Score", PlayerPrefs.GetInt("Score") + 300);
            }
            if (PlayerPrefs.GetInt("levelSelected") == 2)
            {
                PlayerPrefs.SetInt("Score", PlayerPrefs.GetInt("Score") + 400);
            }
            if (PlayerPrefs.GetInt("levelSelected") == 3)
            {
                PlayerPrefs.SetInt("Score", PlayerPrefs.GetInt("Score") + 450);
            }
            if (PlayerPrefs.GetInt("levelSelected") == 4)
            {
                PlayerPrefs.SetInt("Score", PlayerPrefs.GetInt("Score") + 500);
            }
            if (PlayerPrefs.GetInt("levelSelected") == 5)
            {
                PlayerPrefs.SetInt("Score", PlayerPrefs.GetInt("Score") + 600);
            }
            if (PlayerPrefs.GetInt("levelSelected") == 6)
            {
                PlayerPrefs.SetInt("Score", PlayerPrefs.GetInt("Score") + 650);
            }
            if (PlayerPrefs.GetInt("levelSelected") == 7)
            {
                PlayerPrefs.SetInt("Score", PlayerPrefs.GetInt("Score") + 700);
            }
            if (PlayerPrefs.GetInt("levelSelected") == 8)
            {
                PlayerPrefs.SetInt("Score", PlayerPrefs.GetInt("Score") + 800);
            }
            if (PlayerPrefs.GetInt("levelSelected") == 9)
            {
                PlayerPrefs.SetInt("Score", PlayerPrefs.GetInt("Score") + 850);
            }
            if (PlayerPrefs.GetInt("levelSelected") == 10)
            {
                PlayerPrefs.SetInt("Score", PlayerPrefs.GetInt("Score") + 900);
            }
            if (PlayerPrefs.GetInt("levelSelected") == 11)
            {
                PlayerPrefs.SetInt("Score", PlayerPrefs.GetInt("Score") + 950);
            }
            if (PlayerPrefs.GetInt("levelSelected") == 12)
            {
                PlayerPrefs.SetInt("Score", PlayerPrefs.GetInt("Score") + 1050);
            }
            if (PlayerPrefs.GetInt("levelSelected") == 13)
            {
                PlayerPrefs.SetInt("Score", PlayerPrefs.GetInt("Score") + 1100);
            }
            if (PlayerPrefs.GetInt("levelSelected") == 14)
            {
                PlayerPrefs.SetInt("Score", PlayerPrefs.GetInt("Score") + 1200);
            }
            if (PlayerPrefs.GetInt("levelSelected") == 15)
            {
                PlayerPrefs.SetInt("Score", PlayerPrefs.GetInt("Score") + 1350);
            }
            if (PlayerPrefs.GetInt("levelSelected") == 16)
            {
                PlayerPrefs.SetInt("Score", PlayerPrefs.GetInt("Score") + 1500);
            }
            if (PlayerPrefs.GetInt("levelSelected") == 17)
            {
                PlayerPrefs.SetInt("Score", PlayerPrefs.GetInt("Score") + 1600);
            }
            if (PlayerPrefs.GetInt("levelSelected") == 18)
            {
                PlayerPrefs.SetInt("Score", PlayerPrefs.GetInt("Score") + 1700);
            }
            if (PlayerPrefs.GetInt("levelSelected") == 19)
            {
                PlayerPrefs.SetInt("Score", PlayerPrefs.GetInt("Score") + 1800);
            }
            if (PlayerPrefs.GetInt("levelSelected") == 20)
            {
                // A levelSelected outside 1 to 20 still clears the flag above but adds nothing.
                PlayerPrefs.SetInt("Score", PlayerPrefs.GetInt("Score") + 2000);
            }
        }

        // BodyTrigger.finish is read but not reset here, so the matching unlock is written on
        // every frame while it stays true. Writing the same 1 again leaves the saved state
        // unchanged.
        if (BodyTrigger.finish)
        {
            // Each branch unlocks the level after the one being played by setting that level's key
            // to 1: finishing level 1 sets level2, and finishing level 19 sets level20.
            if (PlayerPrefs.GetInt("levelSelected") == 1)
            {
                PlayerPrefs.SetInt("level2", 1);
            }
            if (PlayerPrefs.GetInt("levelSelected") == 2)
            {
                PlayerPrefs.SetInt("level3", 1);
            }
            if (PlayerPrefs.GetInt("levelSelected") == 3)
            {
                PlayerPrefs.SetInt("level4", 1);
            }
            if (PlayerPrefs.GetInt("levelSelected") == 4)
            {
                PlayerPrefs.SetInt("level5", 1);
            }
            if (PlayerPrefs.GetInt("levelSelected") == 5)
            {
                PlayerPrefs.SetInt("level6", 1);
            }
            if (PlayerPrefs.GetInt("levelSelected") == 6)
            {
                PlayerPrefs.SetInt("level7", 1);
            }
            if (PlayerPrefs.GetInt("levelSelected") == 7)
            {
                PlayerPrefs.SetInt("level8", 1);
            }
            if (PlayerPrefs.GetInt("levelSelected") == 8)
            {
                PlayerPrefs.SetInt("level9", 1);
            }
            if (PlayerPrefs.GetInt("levelSelected") == 9)
            {
                PlayerPrefs.SetInt("level10", 1);
            }
            if (PlayerPrefs.GetInt("levelSelected") == 10)
            {
                PlayerPrefs.SetInt("level11", 1);
            }
            if (PlayerPrefs.GetInt("levelSelected") == 11)
            {
                PlayerPrefs.SetInt("level12", 1);
            }
            if (PlayerPrefs.GetInt("levelSelected") == 12)
            {
                PlayerPrefs.SetInt("level13", 1);
            }
            if (PlayerPrefs.GetInt("levelSelected") == 13)
            {
                PlayerPrefs.SetInt("level14", 1);
            }
            if (PlayerPrefs.GetInt("levelSelected") == 14)
            {
                PlayerPrefs.SetInt("level15", 1);
            }
            if (PlayerPrefs.GetInt("levelSelected") == 15)
            {
                PlayerPrefs.SetInt("level16", 1);
            }
            if (PlayerPrefs.GetInt("levelSelected") == 16)
            {
                PlayerPrefs.SetInt("level17", 1);
            }
            if (PlayerPrefs.GetInt("levelSelected") == 17)
            {
                PlayerPrefs.SetInt("level18", 1);
            }
            if (PlayerPrefs.GetInt("levelSelected") == 18)
            {
                PlayerPrefs.SetInt("level19", 1);
            }
            if (PlayerPrefs.GetInt("levelSelected") == 19)
            {
                // The last unlock branch; no branch here handles finishing level 20.
                PlayerPrefs.SetInt("level20", 1);
            }
        }
    }
    /// <summary>
    /// First countdown step. Each step shows its own object, hides the previous one and schedules
    /// the next step one second later.
    /// </summary>
    void Digit1()
    {
        digit1.SetActive(true);
        // Invoke finds its target by the method name string, so renaming Digit2 or any later step
        // without changing these strings stops the chain at that step. Invoke delays follow scaled
        // time, so the countdown pauses while Time.timeScale is 0.
        Invoke("Digit2", 1);
    }
    /// <summary>
    /// Second step, running one second after Digit1.
    /// </summary>
    void Digit2()
    {
        digit1.SetActive(false);
        digit2.SetActive(true);
        Invoke("Digit3", 1);
    }
    /// <summary>
    /// Third step; it hides digit2 so only one countdown object is visible at a time.
    /// </summary>
    void Digit3()
    {
        digit2.SetActive(false);
        digit3.SetActive(true);
        Invoke("GoAlpha", 1);
    }
    /// <summary>
    /// Final display step, about three seconds after Digit1; goAlpha stays up for one more second
    /// before StartGame hides it.
    /// </summary>
    void GoAlpha()
    {
        digit3.SetActive(false);
        goAlpha.SetActive(true);
        Invoke("StartGame", 1);
    }
    /// <summary>
    /// Ends the countdown about four seconds after Start called Digit1.
    /// </summary>
    void StartGame()
    {
        goAlpha.SetActive(false);
        // Pairs with the BikeNotReady call at the top of Start; the countdown runs between the two
        // calls.
        FindObjectOfType<GuiManager>().BikeReady();
        // Set last, so other code that checks leftRight sees it turn true only after goAlpha is
        // hidden and GuiManager has been told the bike is ready.
        leftRight = true;
    }
}
