/*
 * Runs a timed level in which the player presses machine buttons in a fixed order, and each press
 * starts DOTween animations whose callbacks unlock the next button and its indicator. Start
 * launches a 100-second clock tween whose completion calls LevelComplete, which picks a win or
 * loss screen from the shared GameManager flags. The machine chain ends in a panel where three
 * Btns picks set mold and color sprites. After that, a single button, rewired by name between
 * presses, fills the three molds in turn. The last fill sets GameManager.Instance.Level3Comp,
 * which Update turns into the win screen with two or three stars before clearing the flag.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using elnerex_namespace;

public class Level3 : MonoBehaviour {
    /// <summary>
    /// Each machine array holds two objects: [0] is shown while the machine is idle and [1] while
    /// it runs. The handlers swap them with SetActive.
    /// </summary>
    public GameObject[] Borx;
    public GameObject[] SodaG;
    public GameObject[] GLueG;
    public  GameObject[] WaterG;
    public GameObject[] CreamG;
    public GameObject[] Rainbow;
    public GameObject Panelsss;
    public GameObject[] MaterialMachine;
    /// <summary>
    /// Indexed by Select - 1 in Btns and paired by index with Colors, so both arrays need an entry
    /// for every button value.
    /// </summary>
    public Sprite[] Moldss;
    public Sprite[] Colors;
    /// <summary>
    /// Counts Btns calls: picks 1 to 3 fill Mold1 to Mold3, and any count above 3 matches no
    /// branch.
    /// </summary>
    int SaveMold;
    

    void Start()
    {
        ElneRex.ShowAddBanner(ElneRex.BannerPosition.BOTTOM);
        // Indicators are shown at scale 0.5 and hidden at 0, both with zero duration. This marks
        // the first machine as ready.
        GameObject.Find("Indi1").transform.DOScale(new Vector2(0.5f, 0.5f),0);
        GameManager.Instance.Anim = false;
        // Cleared so Update does not show the win screen on the first frame.
        GameManager.Instance.Level3Comp = false;
        

        GameObject.Find("2").transform.DOScaleX(1f, 100f);
        // After 100 seconds this calls LevelComplete. Pausing this tween, as the win path does,
        // keeps the callback from firing.
        GameObject.Find("clock").transform.DOMoveX(4.27f, 100f).OnComplete(LevelComplete);
    }

    void LevelComplete()
    {
        if (GameManager.Instance.Level3Comp)
        {
            // timecheck comes from GameManager: 20 or more lights Active1 to Active3, while 19
            // lights only Active1 and Active2.
            if (GameManager.Instance.timecheck >= 20)
            {
                Debug.Log("3 Stars");
            
                for (int i = 1; i < 4; i++)
                {
                    GameObject.Find("Active" + i).transform.DOScale(new Vector2(1f, 1f), 0);
                }
                GameObject.Find("Black").transform.DOScale(new Vector2(1f, 1f), 0);
                GameObject.Find("Number3").transform.DOScale(new Vector2(1f, 1f), 0);
                GameObject.Find("Win").transform.DOScale(new Vector2(1f, 1f), 0);

                // Both timer tweens are paused in place, so the clock cannot reach its
                // LevelComplete callback afterwards.
                GameObject.Find("2").transform.DOPause();
                GameObject.Find("clock").transform.DOPause();

            }
            else //2 stars
            {
                Debug.Log("2 stars");

                for (int i = 1; i < 3; i++)
                {
                    GameObject.Find("Active" + i).transform.DOScale(new Vector2(1f, 1f), 0);
                }
                GameObject.Find("Black").transform.DOScale(new Vector2(1f, 1f), 0);
                GameObject.Find("Number3").transform.DOScale(new Vector2(1f, 1f), 0);
                GameObject.Find("Win").transform.DOScale(new Vector2(1f, 1f), 0);


                GameObject.Find("2").transform.DOPause();
                GameObject.Find("clock").transform.DOPause();
            }
        }
        else //loose
        {
            // On a loss the play objects are destroyed so the player cannot keep using the
            // machines behind the lose screen, and the steps still under way are stopped, so none
            // of them finishes the level behind it.
            DOTween.KillAll();
            Destroy(GameObject.Find("pipe"));
            Destroy(GameObject.Find("canvas"));
            Destroy(GameObject.Find("machine"));
            GameObject.Find("Black").transform.DOScale(new Vector2(1f, 1f), 0);
            GameObject.Find("Number3").transform.DOScale(new Vector2(1f, 1f), 0);
            GameObject.Find("Loose").transform.DOScale(new Vector2(1f, 1f), 0);
            GameObject.Find("Reply").transform.DOScale(new Vector2(1f, 1f), 0);
        }
    }





    /// <summary>
    /// Waits half a second, then moves both scroll axes together from startPosition to endPosition
    /// over duration seconds, one step per frame.
    /// </summary>
    IEnumerator AutoScroll(UnityEngine.UI.ScrollRect scrollRect, float startPosition, float endPosition, float duration)
    {
        
        yield return new WaitForSeconds(0.5f);
        print("L");
        float t = 0;
        while (t < 1)
        {
            // With duration 2 at 60 frames per second, t grows by about 0.0083 a frame and reaches
            // 1 after about 120 frames. Mathf.Lerp clamps t, so the last step lands exactly on
            // endPosition.
            t += Time.deltaTime / duration;
            scrollRect.horizontalNormalizedPosition = Mathf.Lerp(startPosition, endPosition, t);
            scrollRect.verticalNormalizedPosition = Mathf.Lerp(startPosition, endPosition, t);
            yield return null;
        }
    }


    /// <summary>
    /// First machine: locks its own button, runs its effect, and after a 4-second delay moves the
    /// pipe on. The move's start unlocks the next machine, and its end restores the idle object.
    /// </summary>
    void BMachine()
    {
        GameObject.Find("Off1").GetComponent<tk2dButton>().enabled = false;
        Borx[0].SetActive(false);
        Borx[1].SetActive(true);

        GameObject.Find("BP").GetComponent<ParticleSystem>().Play();
        GameObject.Find("BP").GetComponent<AudioSource>().Play();
        GameObject.Find("BoraxP").transform.DOScale(new Vector2(1f, 1f), 3f).SetDelay(0.5f);
        // The pipe move starts 4 s after the press, once the 3 s scale that begins at 0.5 s has
        // finished. OnStart and OnComplete split the handover from the reset.
        GameObject.Find("pipe").transform.DOMoveX(-1.54f, 1f).SetEase(Ease.Linear).SetDelay(4f).OnStart(SodaEnable).OnComplete(BoraxOff);
        GameObject.Find("Indi1").transform.DOScale(new Vector2(0, 0), 0);
        elnerex.click();
    }

    /// <summary>
    /// Runs when the pipe reaches -1.54, putting the borax machine back to idle.
    /// </summary>
    void BoraxOff()
    {
        Borx[1].SetActive(false);
        Borx[0].SetActive(true);
        GameObject.Find("Hit").GetComponent<ParticleSystem>().Play();
        elnerex.click();
    }

    void SodaEnable()
    {
        GameObject.Find("off2").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("Indi2").transform.DOScale(new Vector2(0.5f, 0.5f), 0);
    }


    /// <summary>
    /// Same pattern as BMachine, one pipe stop further on, handing over to the water button.
    /// </summary>
    void SMachine()
    {
        GameObject.Find("off2").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("Indi2").transform.DOScale(new Vector2(0, 0), 0);
        SodaG[0].SetActive(false);
        SodaG[1].SetActive(true);
      
        GameObject.Find("SP").GetComponent<ParticleSystem>().Play();
        GameObject.Find("SP").GetComponent<AudioSource>().Play();
        GameObject.Find("SodaP").transform.DOScale(new Vector2(1f, 1f), 3f).SetDelay(0.5f);
        GameObject.Find("pipe").transform.DOMoveX(-3.85f, 1f).SetEase(Ease.Linear).SetDelay(4f).OnStart(waterenable).OnComplete(Sodaoff);
        elnerex.click();
    }


    void Sodaoff ()
    {
        SodaG[1].SetActive(false);
        SodaG[0].SetActive(true);
        GameObject.Find("Hit").GetComponent<ParticleSystem>().Play();
        elnerex.click();
    }

    void waterenable()
    {
        GameObject.Find("off3").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("Indi3").transform.DOScale(new Vector2(0.5f, 0.5f), 0);
    }

    /// <summary>
    /// The water step continues from the end of the water scale (0.5 s delay plus 3 s) instead of
    /// from a pipe move.
    /// </summary>
    void WaterW()
    {
        GameObject.Find("off3").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("Indi3").transform.DOScale(new Vector2(0, 0), 0);
        WaterG[0].SetActive(false);
        WaterG[1].SetActive(true);
        
        GameObject.Find("WP").GetComponent<ParticleSystem>().Play();
        GameObject.Find("WP").GetComponent<AudioSource>().Play();
        GameObject.Find("Water").transform.DOScale(new Vector2(1f, 1f), 3f).SetDelay(0.5f).OnComplete(wateroff);
       
    }

    void wateroff()
    {
        WaterG[1].SetActive(false);
        WaterG[0].SetActive(true);
        // This pipe move has no callback, so off4 unlocks at once while the pipe is still moving.
        GameObject.Find("pipe").transform.DOMoveX(-6.49f, 2f);
        GameObject.Find("off4").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("Indi4").transform.DOScale(new Vector2(0.5f, 0.5f), 0);
        GameObject.Find("Hit").GetComponent<ParticleSystem>().Play();
        elnerex.click();
    }

    /// <summary>
    /// The glue step hands over from the start of the pipe move, 4 s after the press, so off5 opens
    /// as the pipe begins to move.
    /// </summary>
    void GMachine()
    {
        GameObject.Find("off4").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("Indi4").transform.DOScale(new Vector2(0, 0), 0);
        GLueG[0].SetActive(false);
        GLueG[1].SetActive(true);
     
        GameObject.Find("GP").GetComponent<ParticleSystem>().Play();
        GameObject.Find("GP").GetComponent<AudioSource>().Play();
        GameObject.Find("GP").transform.DOScale(new Vector2(1f, 1f), 3f).SetDelay(0.5f);
        GameObject.Find("Glue").transform.DOScale(new Vector2(1f, 1f), 3f).SetDelay(0.5f);
        GameObject.Find("pipe").transform.DOMoveX(-8.97f, 1f).SetEase(Ease.Linear).SetDelay(4f).OnStart(GlueOff);
        elnerex.click();
    }


    void GlueOff()
    {
        GLueG[1].SetActive(false);
        GLueG[0].SetActive(true);
        GameObject.Find("off5").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("Indi5").transform.DOScale(new Vector2(0.5f, 0.5f), 0);
        GameObject.Find("Hit").GetComponent<ParticleSystem>().Play();
        elnerex.click();
    }

    /// <summary>
    /// The cream step uses a shorter 2-second delay before the pipe moves. Creamclose runs when
    /// that move starts.
    /// </summary>
    void CreamC()
    {
        GameObject.Find("off5").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("Indi5").transform.DOScale(new Vector2(0, 0), 0);
        CreamG[0].SetActive(false);
        CreamG[1].SetActive(true);
       
        GameObject.Find("CP").GetComponent<ParticleSystem>().Play();
        GameObject.Find("CP").GetComponent<AudioSource>().Play();
        GameObject.Find("Cream").transform.DOScale(new Vector2(1f, 1f), 3f).SetDelay(0.5f);
        GameObject.Find("pipe").transform.DOMoveX(-11.81f, 1f).SetDelay(2f).OnStart(Creamclose);
        elnerex.click();
    }

    void Creamclose()
    {
        CreamG[1].SetActive(false);
        CreamG[0].SetActive(true);
        GameObject.Find("Indi6").transform.DOScale(new Vector2(0.5f, 0.5f), 0);
        GameObject.Find("off6").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("Hit").GetComponent<ParticleSystem>().Play();
        elnerex.click();
    }

    /// <summary>
    /// Last machine: no button is unlocked here. The flavor fill ends in PartPlay, the pipe slides
    /// away to -20, and the Blender slides in at 3 s.
    /// </summary>
    void FlavM()
    {
        GameObject.Find("off6").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("Indi6").transform.DOScale(new Vector2(0, 0), 0);
        Rainbow[0].SetActive(false);
        Rainbow[1].SetActive(true);
        GameObject.Find("P0").GetComponent<ParticleSystem>().Play();
        GameObject.Find("P0").GetComponent<AudioSource>().Play();
        GameObject.Find("Flav").transform.DOScale(new Vector2(1f, 1f), 3f).SetDelay(0.5f).OnComplete(PartPlay);
        GameObject.Find("pipe").transform.DOMoveX(-20f, 1f).SetDelay(2f);
        GameObject.Find("Blender").transform.DOMoveX(2.37f, 1f).SetDelay(3f).SetEase(Ease.InOutBack);
        elnerex.click();
    }


    /// <summary>
    /// Plays the shared hit effect and click once the flavor fill completes.
    /// </summary>
    void PartPlay()
    {
        GameObject.Find("Hit").GetComponent<ParticleSystem>().Play();
        elnerex.click();
    }

    /// <summary>
    /// Public entry that opens the mold panel and scrolls its ScrollRect from 1 to 0 on both axes
    /// over 2 seconds.
    /// </summary>
    public void activepanel()
    {
        Panelsss.SetActive(true);
        GameObject.Find("TextA").transform.DOScale(new Vector2(1f, 1f), 0);
        StartCoroutine(AutoScroll(GameObject.Find("P").GetComponent<UnityEngine.UI.ScrollRect>(), 1, 0, 2));
    }

    

    /// <summary>
    /// Select is 1-based: Select 2 uses Moldss[1] and Colors[1]. Each call fills the next mold slot
    /// in order.
    /// </summary>
    public void Btns(int Select)
{
        SaveMold++;

        elnerex.click();
        if (SaveMold == 1)
        {
            GameObject.Find("Mold1").GetComponent<SpriteRenderer>().sprite = Moldss[Select - 1];
            GameObject.Find("F1").GetComponent<SpriteRenderer>().sprite = Colors[Select - 1];
        }
        if (SaveMold == 2)
        {
            GameObject.Find("Mold2").GetComponent<SpriteRenderer>().sprite = Moldss[Select - 1];
            GameObject.Find("F2").GetComponent<SpriteRenderer>().sprite = Colors[Select - 1];
        }
        if (SaveMold == 3)
        {
            GameObject.Find("Mold3").GetComponent<SpriteRenderer>().sprite = Moldss[Select - 1];
            GameObject.Find("F3").GetComponent<SpriteRenderer>().sprite = Colors[Select - 1];
            // The machine drops after 2 s and then calls MaterialDone, which unlocks offM for the
            // first fill.
            GameObject.Find("machine").transform.DOMoveY(1.5f, 1f).SetEase(Ease.Linear).SetDelay(2f).OnComplete(MaterialDone);


            // The three molds jump to their slots 0.3 s apart.
            GameObject.Find("Mold1").transform.DOJump(new Vector2(-2.93f, -1.29f), 1f, 1, 1f).SetDelay(0.2f);
            GameObject.Find("Mold2").transform.DOJump(new Vector2(0f, -1.29f), 1f, 1, 1f).SetDelay(0.5f);
            GameObject.Find("Mold3").transform.DOJump(new Vector2(3.07f, -1.29f), 1f, 1, 1f).SetDelay(0.8f);
            GameObject.Find("MoldObj").transform.DOMoveX(2.59f, 1f).SetDelay(2f);
            // The picking UI is removed once three picks are in, so no further picks reach this
            // method through it.
            Destroy(GameObject.Find("Canvas"));
            Destroy(GameObject.Find("TextA"));
            Destroy(GameObject.Find("bowl"));
            Destroy(GameObject.Find("MixLayerA"));

        }



    }

    /// <summary>
    /// Shared end of the machine drop and of the first two fills: it restores the idle machine and
    /// re-enables offM with its indicator.
    /// </summary>
    void MaterialDone()
    {
        MaterialMachine[1].SetActive(false);
        MaterialMachine[0].SetActive(true);
        GameObject.Find("offM").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("Indi7").transform.DOScale(new Vector2(0.5f, 0.5f), 0);
        GameObject.Find("Hit").GetComponent<ParticleSystem>().Play();
        elnerex.click();
    }

    /// <summary>
    /// First fill. Setting TouchDown to "MaterA" makes the next press of the same offM button run
    /// MaterA instead of this method.
    /// </summary>
    void Mater()
    {
        GameObject.Find("offM").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("offM").GetComponent<tk2dButton>().TouchDown = "MaterA";
        MaterialMachine[0].SetActive(false);
        MaterialMachine[1].SetActive(true);

        GameObject.Find("Indi7").transform.DOScale(new Vector2(0, 0), 0);
        GameObject.Find("MO").GetComponent<ParticleSystem>().Play();
        GameObject.Find("F1").GetComponent<SpriteRenderer>().DOFade(1f, 2f).SetDelay(0.5f);
        // MoldObj moves to -0.04 after 4 s, placing the next mold under the machine before
        // MaterialDone reopens the button.
        GameObject.Find("MoldObj").transform.DOMoveX(-0.04f, 1f).SetDelay(4f).OnComplete(MaterialDone);
        elnerex.click();
    }

    void MaterA()
    {
        GameObject.Find("offM").GetComponent<tk2dButton>().enabled = false;
        // Rewires the same button again so the third press runs MaterB.
        GameObject.Find("offM").GetComponent<tk2dButton>().TouchDown = "MaterB";
        MaterialMachine[0].SetActive(false);
        MaterialMachine[1].SetActive(true);

        GameObject.Find("Indi7").transform.DOScale(new Vector2(0, 0), 0);
        GameObject.Find("MO").GetComponent<ParticleSystem>().Play();
        GameObject.Find("F2").GetComponent<SpriteRenderer>().DOFade(1f, 2f).SetDelay(0.5f);
        GameObject.Find("MoldObj").transform.DOMoveX(-3.44f, 1f).SetDelay(4f).OnComplete(MaterialDone);
        elnerex.click();
    }
    /// <summary>
    /// Third fill. TouchDown is not changed and MaterialDone is not called, so offM stays disabled.
    /// The move ends in LevelChak instead.
    /// </summary>
    void MaterB()
    {
        GameObject.Find("offM").GetComponent<tk2dButton>().enabled = false;
        MaterialMachine[0].SetActive(false);
        MaterialMachine[1].SetActive(true);

        GameObject.Find("Indi7").transform.DOScale(new Vector2(0, 0), 0);
        GameObject.Find("MO").GetComponent<ParticleSystem>().Play();
        GameObject.Find("F3").GetComponent<SpriteRenderer>().DOFade(1f, 2f).SetDelay(0.5f);
        GameObject.Find("MoldObj").transform.DOMoveX(0f, 1f).SetDelay(4f).OnComplete(LevelChak);
        elnerex.click();
    }

    /// <summary>
    /// Sets the shared flag that Update reads on the next frame to show the win screen.
    /// </summary>
    void LevelChak()
    {
        elnerex.particles_3();
        GameManager.Instance.Level3Comp = true;
    }


    /// <summary>
    /// Reloads the current scene, restarting the level from Start.
    /// </summary>
    void Re()
    {
        Application.LoadLevel(Application.loadedLevel);
    }
    void NEXT()
    {
        
        // Both PlayerPrefs keys are stored as 1 before leaving the scene.
        PlayerPrefs.SetInt("Val3", 1);
        PlayerPrefs.SetInt("frame3", 1);
        // The scene number is handed to LoadingScene as a static value before it is loaded.
        LoadingScene.SceneNumber = 6;
        Application.LoadLevel("LoadingScene");
       
    }
    /// <summary>
    /// Polls the completion flag each frame. When it is set, this shows the win screen, slides in
    /// next1, and pauses both timer tweens.
    /// </summary>
    void Update ()
    {
        if (GameManager.Instance.Level3Comp)
        {
            GameObject.Find("next1").transform.DOMoveX(3.88f, 1f).SetEase(Ease.InOutBack).SetDelay(1f);
            // Same star rule as LevelComplete: timecheck of 20 or more gives three stars, anything
            // lower gives two.
            if (GameManager.Instance.timecheck >= 20)
            {
                Debug.Log("3 Stars");

                for (int i = 1; i < 4; i++)
                {
                    GameObject.Find("Active" + i).transform.DOScale(new Vector2(1f, 1f), 0);
                }
                GameObject.Find("Black").transform.DOScale(new Vector2(1f, 1f), 0);
                GameObject.Find("Number3").transform.DOScale(new Vector2(1f, 1f), 0);
                GameObject.Find("Win").transform.DOScale(new Vector2(1f, 1f), 0);

                GameObject.Find("2").transform.DOPause();
                GameObject.Find("clock").transform.DOPause();
            }
            else //2 stars
            {
                Debug.Log("2 stars");

                for (int i = 1; i < 3; i++)
                {
                    GameObject.Find("Active" + i).transform.DOScale(new Vector2(1f, 1f), 0);
                }
                GameObject.Find("Black").transform.DOScale(new Vector2(1f, 1f), 0);
                GameObject.Find("Number3").transform.DOScale(new Vector2(1f, 1f), 0);
                GameObject.Find("Win").transform.DOScale(new Vector2(1f, 1f), 0);


                GameObject.Find("2").transform.DOPause();
                GameObject.Find("clock").transform.DOPause();
            }
            // Clearing the flag makes this block run once per completion instead of every frame.
            GameManager.Instance.Level3Comp = false;
        }
        
    }
}
