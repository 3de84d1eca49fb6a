/*
 * Runs one timed level in which finished tasks set boolean flags on the shared GameManager
 * singleton, and each frame Update polls those flags to advance the level. Start clears every flag
 * and starts two 150-second DOTween tweens on "2" and "clock". When the clock tween completes, it
 * calls LevelComplete, which settles the outcome if the win has not been reached first. Button
 * handlers disable their own tk2dButton and animate objects. Flavorss and SelectShape choose
 * sprites by index. LevelDComp sets Q one second later, and that flag is what Update's win check
 * waits for.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using elnerex_namespace;
public class Level1 : MonoBehaviour
{
    /// <summary>
    /// Stays inactive until Update sees checklevel and flags A through O all true; it is then
    /// activated once.
    /// </summary>
    public GameObject Items;
    /// <summary>
    /// FlavorsBtn, FlavourMix, Mixing1 and Mixing2 are all indexed by the same flavour number in
    /// Flavorss, so each must have an entry for every selectable flavour.
    /// </summary>
    public Sprite[] FlavorsBtn;
    public Sprite[] FlavourMix;
    public Sprite[] Mixing1;
    public Sprite[] Mixing2;
    public GameObject moveparent;
    /// <summary>
    /// Shape1 to Shape10 are chosen by the Select value in SelectShape and indexed by the stored
    /// flavour, so each needs an entry per flavour.
    /// </summary>
    public Sprite[] Shape1;
    public Sprite[] Shape2;
    public Sprite[] Shape3;
    public Sprite[] Shape4;
    public Sprite[] Shape5;
    public Sprite[] Shape6;
    public Sprite[] Shape7;
    public Sprite[] Shape8;
    public Sprite[] Shape9;
    public Sprite[] Shape10;
    /// <summary>
    /// Indexed by Select - 1, so Select 1 uses Moulds[0].
    /// </summary>
    public Sprite[] Moulds;
    /// <summary>
    /// Scratch value used only by R to compute the new x position.
    /// </summary>
    private float TempXPos;
    /// <summary>
    /// Clears every task and mix flag so that values left in the singleton by an earlier play
    /// cannot count toward this run.
    /// </summary>
    void Start()
    {
        ElneRex.ShowAddBanner(ElneRex.BannerPosition.BOTTOM);
        GameManager.Instance.A = false;
        GameManager.Instance.B = false;
        GameManager.Instance.C = false;
        GameManager.Instance.D = false;
        GameManager.Instance.E = false;
        GameManager.Instance.F = false;
        GameManager.Instance.G = false;
        GameManager.Instance.H = false;
        GameManager.Instance.I = false;
        GameManager.Instance.J = false;
        GameManager.Instance.K = false;
        GameManager.Instance.L = false;
        GameManager.Instance.M = false;
        GameManager.Instance.N = false;
        GameManager.Instance.O = false;
        GameManager.Instance.P = false;
        GameManager.Instance.Q = false;
        GameManager.Instance.checklevel = false;
        GameManager.Instance.Mix1 = false;
        GameManager.Instance.Mix2 = false;
        GameManager.Instance.Mix3 = false;
        GameManager.Instance.Mix4 = false;
        GameManager.Instance.Mix5 = false;
        GameManager.Instance.Anim = false;
        GameManager.Instance.AnimAStop = false;
        // Both tweens last 150 seconds. Pausing them from LevelComplete or Update freezes the
        // timer, and if they run to the end the OnComplete callback decides the result.
        GameObject.Find("2").transform.DOScaleX(1, 150);
        GameObject.Find("clock").transform.DOMoveX(4.34f, 150).OnComplete(LevelComplete);
     

    }
    /// <summary>
    /// Waits half a second, then moves both scroll axes together from startPosition to endPosition.
    /// Each frame, t grows by deltaTime / duration. With duration 2 at 60 fps, that is about 0.0083
    /// per frame, or roughly 120 frames. Mathf.Lerp clamps t, so the last frame lands exactly on
    /// endPosition even when t passes 1.
    /// </summary>
    IEnumerator AutoScroll(ScrollRect scrollRect, float startPosition, float endPosition, float duration)
    {
        yield return new WaitForSeconds(0.5f);
       print("L");
        float t = 0f;
        while (t < 1)
        {
            t += Time.deltaTime / duration;
            scrollRect.horizontalNormalizedPosition = Mathf.Lerp(startPosition, endPosition, t);
            scrollRect.verticalNormalizedPosition = Mathf.Lerp(startPosition, endPosition, t);
            yield return null;
        }
    }
    /// <summary>
    /// Called when the 150-second clock tween finishes. If flags A to N and P are set, it only
    /// pauses the timer tweens. Otherwise it shows the losing panel and turns off the colliders on
    /// the tools and on every child of MixingObj, so nothing can be clicked after time runs out.
    /// </summary>
    void LevelComplete()
    {
        if (GameManager.Instance.A == true && GameManager.Instance.B == true && GameManager.Instance.C == true && GameManager.Instance.D == true && GameManager.Instance.E == true && GameManager.Instance.F == true && GameManager.Instance.G == true && GameManager.Instance.H == true && GameManager.Instance.I == true && GameManager.Instance.J == true && GameManager.Instance.K == true && GameManager.Instance.L == true && GameManager.Instance.M == true && GameManager.Instance.N == true && GameManager.Instance.P == true)
        {
            // timecheck at 20 or above is the three-star case; below 20 is the two-star case.
            if (GameManager.Instance.timecheck >= 20)
            {
                 Debug.Log("Three STars");
                GameObject.Find("2").transform.DOPause();
                GameObject.Find("clock").transform.DOPause();
            }
            else
            {
                 Debug.Log("two STars");
                GameObject.Find("2").transform.DOPause();
                GameObject.Find("clock").transform.DOPause();
            }
        }
        else
        {
            Debug.Log("one star");
            GameObject.Find("Active1").transform.DOScale(new Vector2(1, 1), 0);
            GameObject.Find("Number1").transform.DOScale(new Vector2(1, 1), 0);
            GameObject.Find("Black").transform.DOScale(new Vector2(1, 1), 0);
            GameObject.Find("Loose").transform.DOScale(new Vector2(1, 1), 0);
            GameObject.Find("Reply").transform.DOScale(new Vector2(1, 1), 0);
            GameObject.Find("BtnFlav").GetComponent<BoxCollider>().enabled = false;
            GameObject.Find("WebTool").GetComponent<BoxCollider>().enabled = false;
            GameObject.Find("Towel").GetComponent<BoxCollider>().enabled = false;
            GameObject.Find("BtnWeb").GetComponent<BoxCollider>().enabled = false;
            GameObject.Find("BtnT").GetComponent<BoxCollider>().enabled = false;
            GameObject.Find("cup").GetComponent<BoxCollider>().enabled = false;
            GameObject.Find("Pan").GetComponent<BoxCollider>().enabled = false;
            GameObject.Find("Shower").GetComponent<BoxCollider>().enabled = false;
            GameObject.Find("BtnS").GetComponent<BoxCollider>().enabled = false;
              
               
            // MixingObj is looked up again on every pass; each child must have a BoxCollider or
            // GetComponent returns null.
            for (int i = 0; i < GameObject.Find("MixingObj").transform.childCount; i++)
            {
                GameObject.Find("MixingObj").transform.GetChild(i).gameObject.GetComponent<BoxCollider>().enabled = false;
            }
        }
    }
    /// <summary>
    /// ShowerB, TowelB and Jala share one pattern. Each disables its button so it cannot fire
    /// twice, jumps the tool to a fixed spot after a 0.5-second delay, and slides the button off to
    /// x = -8.
    /// </summary>
    void ShowerB()
    {
        GameObject.Find("BtnS").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("Shower").transform.DOJump(new Vector2(-0.22f, -0.44f), 1, 1, 1).SetDelay(0.5f);
        GameObject.Find("BtnS").transform.DOMoveX(-8, 1);
        elnerex.click();
    }
    void TowelB()
    {
        GameObject.Find("BtnT").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("Towel").transform.DOJump(new Vector2(-0.22f, -0.44f), 1, 1, 1).SetDelay(0.5f);
        GameObject.Find("BtnT").transform.DOMoveX(-8, 1);
    }
    /// <summary>
    /// Cup and pan disable their Animator so it no longer drives the transform, set their task flag
    /// (K or L), and rotate the object back to zero over 2 seconds.
    /// </summary>
    void Cup()
    {
        GameObject.Find("cup").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("cup").GetComponent<Animator>().enabled = false;
        GameManager.Instance.K = true;
        GameObject.Find("cup").transform.DORotate(new Vector3(0, 0, 0), 2, RotateMode.Fast);
        elnerex.click();
    }
    void pan()
    {
        GameObject.Find("Pan").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("Pan").GetComponent<Animator>().enabled = false;
        GameManager.Instance.L = true;
        GameObject.Find("Pan").transform.DORotate(new Vector3(0, 0, 0), 2, RotateMode.Fast);
        elnerex.click();
    }
    void Jala()
    {
        GameObject.Find("BtnWeb").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("WebTool").transform.DOJump(new Vector2(-0.22f, -2), 1, 1, 1).SetDelay(0.5f);
        GameObject.Find("BtnWeb").transform.DOMoveX(-8, 1);
        elnerex.click();
    }
    /// <summary>
    /// Moves the flavour button away, scrolls the "P" list from 1 to 0 over 2 seconds after
    /// AutoScroll's half-second wait, and shows "Panel" at the same 0.5-second mark.
    /// </summary>
    void Flav()
    {
        GameObject.Find("BtnFlav").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("BtnFlav").transform.DOMoveX(-8, 1);
        StartCoroutine(AutoScroll(GameObject.Find("P").GetComponent<ScrollRect>(), 1, 0, 2));
        GameObject.Find("Panel").transform.DOScale(new Vector3(1, 0.8f, 1), 0).SetDelay(0.5f);
        elnerex.click();
    }
    /// <summary>
    /// select is stored in Flavourint, which SelectShape later uses to index the Shape arrays, so
    /// it must be valid for those arrays as well as the four used here.
    /// </summary>
    public void Flavorss(int select)
    {
        GameManager.Instance.Flavourint = select;
        GameObject.Find("Flavour").GetComponent<SpriteRenderer>().sprite = FlavorsBtn[select];
        GameObject.Find("FL").GetComponent<SpriteRenderer>().sprite = FlavourMix[select];
        GameObject.Find("MixLayer").GetComponent<SpriteRenderer>().sprite = Mixing1[select];
        GameObject.Find("MixLayerA").GetComponent<SpriteRenderer>().sprite = Mixing2[select];
        GameObject.Find("Flavour").transform.DOMoveY(-1.1f, 1).SetEase(Ease.OutBounce);
        // Removing the Canvas closes the flavour list, so only one flavour can be picked per run.
        Destroy(GameObject.Find("Canvas"));
        elnerex.click();
    }
    /// <summary>
    /// direction 1 moves moveparent left and direction 2 moves it right; any other value only plays
    /// the click.
    /// </summary>
    void R(int direction)
    {
        elnerex.click();
        // The two conditions together reduce to x >= -90, so scrolling only works inside the range
        // -90..0. Each press moves the row by 10. For example, from -80, direction 1 goes to -90
        // and a further direction 1 is ignored, while direction 2 goes back to -70. Exact float
        // comparison assumes positions stay on multiples of 10.
        if (moveparent.transform.position.x == -90 || moveparent.transform.position.x >= -90)
        {
            if (direction == 1)
            {
                if (moveparent.transform.position.x > -90)
                {
                    TempXPos = moveparent.transform.position.x;
                    TempXPos -= 10;
                    moveparent.transform.position = new Vector2(TempXPos, moveparent.transform.position.y);
                }
            }
            else if (direction == 2)
            {
                if (moveparent.transform.position.x < 0)
                {
                    TempXPos = moveparent.transform.position.x;
                    TempXPos += 10;
                    moveparent.transform.position = new Vector2(TempXPos, moveparent.transform.position.y);
                }
            }
        }
    }
    /// <summary>
    /// Runs when the mould's scale tween completes. It plays the particle effect and starts
    /// LevelComp, which sets Q one second later; Q is the last flag Update's win check needs.
    /// </summary>
    void LevelDComp()
    {
        elnerex.particles_2();
        StartCoroutine(LevelComp());
    }
    IEnumerator LevelComp()
    {
        yield return new WaitForSeconds(1f);
        GameManager.Instance.Q = true;
    }
    /// <summary>
    /// Select is expected to be 1 to 10. For example, Select 3 with Flavourint 2 shows Moulds[2]
    /// and Shape3[2]. Select 0 reaches Moulds[-1] and throws after the mixing objects have already
    /// been destroyed.
    /// </summary>
    void SelectShape(int Select)
    {
        // Removing the mixing objects first means the mould and shape replace them on screen.
        Destroy(GameObject.Find("BlackShape"));
        Destroy(GameObject.Find("MixingObj"));
        Destroy(GameObject.Find("MixLayer"));
        Destroy(GameObject.Find("MixLayerA"));
     
        GameObject.Find("MouldShape").GetComponent<SpriteRenderer>().sprite = Moulds[Select - 1];
        // The OnComplete chain means Q is set about 2.5 seconds after this call: 0.5 seconds of
        // delay, 1 second of scaling, then LevelComp's 1-second wait.
        GameObject.Find("MouldShape").transform.DOScale(new Vector2(1, 1), 1).SetDelay(0.5f).OnComplete(LevelDComp);
        if (Select == 1)
        {
            GameObject.Find("ShapeObj").GetComponent<SpriteRenderer>().sprite = Shape1[GameManager.Instance.Flavourint];
        }
        if (Select == 2)
        {
            GameObject.Find("ShapeObj").GetComponent<SpriteRenderer>().sprite = Shape2[GameManager.Instance.Flavourint];
        }
        if (Select == 3)
        {
            GameObject.Find("ShapeObj").GetComponent<SpriteRenderer>().sprite = Shape3[GameManager.Instance.Flavourint];
        }
        if (Select == 4)
        {
            GameObject.Find("ShapeObj").GetComponent<SpriteRenderer>().sprite = Shape4[GameManager.Instance.Flavourint];
        }
        if (Select == 5)
        {
            GameObject.Find("ShapeObj").GetComponent<SpriteRenderer>().sprite = Shape5[GameManager.Instance.Flavourint];
        }
        if (Select == 6)
        {
            GameObject.Find("ShapeObj").GetComponent<SpriteRenderer>().sprite = Shape6[GameManager.Instance.Flavourint];
        }
        if (Select == 7)
        {
            
            GameObject.Find("ShapeObj").GetComponent<SpriteRenderer>().sprite = Shape7[GameManager.Instance.Flavourint];
        }
        if (Select == 8)
        {
            GameObject.Find("ShapeObj").GetComponent<SpriteRenderer>().sprite = Shape8[GameManager.Instance.Flavourint];
        }
        if (Select == 9)
        {
            GameObject.Find("ShapeObj").GetComponent<SpriteRenderer>().sprite = Shape9[GameManager.Instance.Flavourint];
        }
        if (Select == 10)
        {
            GameObject.Find("ShapeObj").GetComponent<SpriteRenderer>().sprite = Shape10[GameManager.Instance.Flavourint];
        }
        elnerex.click();
    }
    /// <summary>
    /// Reloads the scene that is currently loaded, so Start resets every flag again.
    /// </summary>
    void Re()
    {
        Application.LoadLevel(Application.loadedLevel);
        elnerex.click();
    }
    /// <summary>
    /// Saves both preference values before switching scenes, then loads the loading scene with
    /// SceneNumber set to 6 for it to read.
    /// </summary>
    void NEXT()
    {
        PlayerPrefs.SetInt("Val1", 1);
      PlayerPrefs.SetInt("frame1", 1);
        LoadingScene.SceneNumber = 6;
        Application.LoadLevel("LoadingScene");
    }
    /// <summary>
    /// Polls the shared flags every frame. Each block clears the flags it tested, so its effects
    /// run once instead of on every frame.
    /// </summary>
    void Update()
    {
        if (GameManager.Instance.checklevel == true && GameManager.Instance.A == true && GameManager.Instance.B == true && GameManager.Instance.C == true && GameManager.Instance.D == true && GameManager.Instance.E == true && GameManager.Instance.F == true && GameManager.Instance.G == true && GameManager.Instance.H == true && GameManager.Instance.I == true && GameManager.Instance.J == true && GameManager.Instance.K == true && GameManager.Instance.L == true && GameManager.Instance.M == true && GameManager.Instance.N == true && GameManager.Instance.O == true)
        {
             Debug.Log("Cleaning Done");
            Items.SetActive(true);
            GameManager.Instance.checklevel = false;
        }

        // When all five mix steps are done, the flavour button slides in after one second and the
        // mix flags are cleared.
        if (GameManager.Instance.Mix1 == true && GameManager.Instance.Mix2 == true && GameManager.Instance.Mix3 == true && GameManager.Instance.Mix4 == true && GameManager.Instance.Mix5 == true)
        {
            GameObject.Find("BtnFlav").transform.DOMoveX(-3.86f, 1).SetDelay(1).SetEase(Ease.InOutBack);
            GameManager.Instance.Mix1 = false;
            GameManager.Instance.Mix2 = false;
            GameManager.Instance.Mix3 = false;
            GameManager.Instance.Mix4 = false;
            GameManager.Instance.Mix5 = false;
        }
       // The win needs Q, and Q is only set by LevelComp, so this block cannot fire before a shape
       // has been chosen and its mould tween has finished.
       if (GameManager.Instance.A == true && GameManager.Instance.B == true && GameManager.Instance.C == true && GameManager.Instance.D == true && GameManager.Instance.E == true && GameManager.Instance.F == true && GameManager.Instance.G == true && GameManager.Instance.H == true && GameManager.Instance.I == true && GameManager.Instance.J == true && GameManager.Instance.K == true && GameManager.Instance.L == true && GameManager.Instance.M == true && GameManager.Instance.N == true && GameManager.Instance.P == true  && GameManager.Instance.Q == true)
        {
            Debug.Log("LevelComplete");
            GameObject.Find("next1").transform.DOMoveX(3.88f, 1).SetEase(Ease.InOutBack).SetDelay(1);
            if (GameManager.Instance.timecheck >= 20)
            {
                 Debug.Log("Three STars");
                GameObject.Find("2").transform.DOPause();
                GameObject.Find("clock").transform.DOPause();
                // Scales Active1, Active2 and Active3 for three stars; the two-star branch below
                // scales Active1 and Active2.
                for (int i = 1; i < 4; i++)
                {
                    GameObject.Find("Active" + i).transform.DOScale(new Vector2(1, 1), 0);
                }
                GameObject.Find("Win").transform.DOScale(new Vector2(1, 1), 0);
                GameObject.Find("Number1").transform.DOScale(new Vector2(1, 1), 0);
                GameObject.Find("Black").transform.DOScale(new Vector2(1, 1), 0);
            }
            else
            {
                 Debug.Log("two STars");
               GameObject.Find("next1").transform.DOMoveX(3.88f, 1).SetEase(Ease.InOutBack).SetDelay(1);
                GameObject.Find("2").transform.DOPause();
                GameObject.Find("clock").transform.DOPause();
                GameObject.Find("Active2").transform.DOScale(new Vector2(1, 1), 0);
                GameObject.Find("Number1").transform.DOScale(new Vector2(1, 1), 0);
                GameObject.Find("Black").transform.DOScale(new Vector2(1, 1), 0);
                GameObject.Find("Win").transform.DOScale(new Vector2(1, 1), 0);
                for (int x = 1; x < 3; x++)
                {
                    GameObject.Find("Active" + x).transform.DOScale(new Vector2(1, 1), 0);
                }
            }
            // Clearing every flag stops this block from running again on the next frame while the
            // win screen is shown.
            GameManager.Instance.A = false;
            GameManager.Instance.B = false;
            GameManager.Instance.C = false;
            GameManager.Instance.D = false;
            GameManager.Instance.E = false;
            GameManager.Instance.F = false;
            GameManager.Instance.G = false;
            GameManager.Instance.H = false;
            GameManager.Instance.I = false;
            GameManager.Instance.J = false;
            GameManager.Instance.K = false;
            GameManager.Instance.L = false;
            GameManager.Instance.M = false;
            GameManager.Instance.N = false;
            GameManager.Instance.O = false;
            GameManager.Instance.P = false;
            GameManager.Instance.Q = false;
        }
    }
}
