/*
 * Runs one timed level: the player fills three mold slots, sends each through a machine, then
 * picks a shade for each, and a win or lose screen follows. Start begins a 90-second clock tween
 * whose completion calls LevelComplete. Picking the third shade makes LevelComp set
 * GameManager.Instance.Level4Comp, which Update polls to show the star screen, pause the clock and
 * clear the flag. Control runs through BTNS three times, then MaterialDone, then Mater, MaterA and
 * MaterB, each ended by MaterialDone except MaterB, which ends in LevelChak, and then Sahderss
 * three times. BTNS stores each slot's mold index in save1 to save3, and Sahderss reads them later
 * to choose the shade array.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;
using UnityEngine.UI;

public class Level4 : MonoBehaviour {

    /// <summary>
    /// Parallel to Colorss: BTNS shows Moldssss[Select - 1] and Colorss[Select - 1] together, so
    /// both need at least as many entries as the highest Select passed in.
    /// </summary>
    public Sprite[] Moldssss;
    public GameObject PANEL;
    public Sprite[] Colorss;
    /// <summary>
    /// One shade array per saved mold index from 0 to 9; Sahderss picks the array by that index, so
    /// a mold index of 10 or more matches no case and leaves its slot empty.
    /// </summary>
    public Sprite[] Shades0;
    public Sprite[] Shades1;
    public Sprite[] Shades2;
    public Sprite[] Shades3;
    public Sprite[] Shades4;
    public Sprite[] Shades5;
    public Sprite[] Shades6;
    public Sprite[] Shades7;
    public Sprite[] Shades8;
    public Sprite[] Shades9;
    /// <summary>
    /// Two alternate machine states swapped with SetActive: element 0 is on after MaterialDone
    /// re-enables offM, and element 1 is on while Mater, MaterA or MaterB runs.
    /// </summary>
    public GameObject[] MaterialMachine;
    public GameObject ShadePanels;
    /// <summary>
    /// SaveMold counts BTNS calls and SaveShades counts Sahderss calls; each call raises its count
    /// first and then fills the slot with that number, so calls past the third change nothing but
    /// the count.
    /// </summary>
    int SaveMold = 0;
    int SaveShades = 0;
    /// <summary>
    /// Zero-based mold index for slots 1 to 3, read by Sahderss; a slot that BTNS never filled
    /// keeps 0 and so would use Shades0.
    /// </summary>
    int save1, save2, save3;
    int SavePanelVal = 0;

    void Start()
    {
        ElneRex.ShowAddBanner(ElneRex.BannerPosition.Top);
        GameManager.Instance.Anim = false;
        // Clearing Level4Comp here keeps Update from showing the win screen before the shades are
        // picked.
        GameManager.Instance.Level4Comp = false;
        StartCoroutine(TimePlay());       
    }

    IEnumerator TimePlay()
    {
        // The 2.2-second wait delays the clock; both tweens then run 90 seconds, so the level
        // times out about 92.2 seconds after Start unless Update pauses the clock first.
        yield return new WaitForSeconds(2.2f);
        GameObject.Find("2").transform.DOScaleX(1f, 90f);
        // This completion is the only shown caller of LevelComplete, so pausing the clock tween
        // holds that call back.
        GameObject.Find("clock").transform.DOMoveX(3.93f, 90f).OnComplete(LevelComplete);
        FindObjectOfType<Timer>().enabled = true;
    }

    void LevelComplete()
    {
        // Update clears Level4Comp on its next run after LevelComp sets it and pauses the clock,
        // so this branch is reached only if the clock finishes while the flag is still set.
        if (GameManager.Instance.Level4Comp == true)
        {
            // At 20 or more three stars are lit: for example, a timecheck of 25 runs i from 1 to 3
            // and lights Active1 to Active3, while 19 takes the else branch and lights only
            // Active1 and Active2. A scale of 1 with duration 0 shows each at once.
            if (GameManager.Instance.timecheck >= 20)
            {
                Debug.Log("3 Stars");
                for (int i = 1; i < 4; i++)
                {
                    GameObject.Find("Active" + i).transform.DOScale(new Vector2(1, 1), 0);
                }
                GameObject.Find("Black").transform.DOScale(new Vector2(1, 1), 0);
                GameObject.Find("Number4").transform.DOScale(new Vector2(1, 1), 0);
                GameObject.Find("Win").transform.DOScale(new Vector2(1, 1), 0);
                GameObject.Find("2").transform.DOPause();
                GameObject.Find("clock").transform.DOPause();
            }
            else {
                Debug.Log("2 stars");
                for (int i = 1; i < 3; i++)
                {
                    GameObject.Find("Active" + i).transform.DOScale(new Vector2(1, 1), 0);
                }
                GameObject.Find("Black").transform.DOScale(new Vector2(1, 1), 0);
                GameObject.Find("Number4").transform.DOScale(new Vector2(1, 1), 0);
                GameObject.Find("Win").transform.DOScale(new Vector2(1, 1), 0);
                GameObject.Find("2").transform.DOPause();
                GameObject.Find("clock").transform.DOPause();
            }
        }
        else
        {
            // On the lose path the canvas and machine are destroyed and every ingredient collider
            // is turned off, so the player cannot keep interacting behind the lose screen, and the
            // steps still under way are stopped, so none of them finishes the level behind it.
            DOTween.KillAll();
            StopAllCoroutines();
            Destroy(GameObject.Find("canvas"));
            Destroy(GameObject.Find("machine"));
            GameObject.Find("Cream").GetComponent<BoxCollider>().enabled = false;
            GameObject.Find("Glue").GetComponent<BoxCollider>().enabled = false;
            GameObject.Find("Water").GetComponent<BoxCollider>().enabled = false;
            GameObject.Find("Soda").GetComponent<BoxCollider>().enabled = false;
            GameObject.Find("Powder").GetComponent<BoxCollider>().enabled = false;
            GameObject.Find("Blender").GetComponent<BoxCollider>().enabled = false;
            GameObject.Find("Black").transform.DOScale(new Vector2(1, 1), 0);
            GameObject.Find("Number4").transform.DOScale(new Vector2(1, 1), 0);
            GameObject.Find("Loose").transform.DOScale(new Vector2(1, 1), 0);
            GameObject.Find("Reply").transform.DOScale(new Vector2(1, 1), 0);
        }
    }

    /// <summary>
    /// Moves both scroll axes from startPosition to endPosition over duration seconds after a
    /// half-second wait. Each frame t grows by that frame's share of duration: 2 seconds at 60
    /// frames per second adds about 0.0083 a frame, so the scroll takes about 120 frames.
    /// Mathf.Lerp clamps t to 0..1, so the last step, where t passes 1, lands exactly on
    /// endPosition. A duration of 0 makes t infinite on the first frame and jumps straight to the
    /// end.
    /// </summary>
    IEnumerator AutoScroll(ScrollRect scrollRect, float startPosition, float endPosition, float duration)
    {
        yield return new WaitForSeconds(0.5f);
        print("L");
        float t = 0.0f;
        while (t < 1)
        {
            t += Time.deltaTime / duration;
            scrollRect.horizontalNormalizedPosition = Mathf.Lerp(startPosition, endPosition, t);
            scrollRect.verticalNormalizedPosition = Mathf.Lerp(startPosition, endPosition, t);
            yield return null;
        }
    }

    /// <summary>
    /// Each call fills the next of three mold slots with the mold and color for Select, which is
    /// 1-based, so Select 1 uses index 0. The third call also removes PanelA and Bowl, drops the
    /// three molds into a row with staggered delays, and after two seconds moves MoldObj and the
    /// machine, ending in MaterialDone. Calls after the third only raise SaveMold.
    /// </summary>
    public void BTNS(int Select) {
        SaveMold += 1;
        if (SaveMold == 1)
        {
            GameObject.Find("Mold1").GetComponent<SpriteRenderer>().sprite = Moldssss[Select - 1];
            GameObject.Find("Color1").GetComponent<SpriteRenderer>().sprite = Colorss[Select - 1];
            // The 0-based index is kept so Sahderss can pick the matching Shades array for this
            // slot.
            save1 = Select - 1;
            Debug.Log("Save1-" + save1);
        }
        if (SaveMold == 2)
        {
            GameObject.Find("Mold2").GetComponent<SpriteRenderer>().sprite = Moldssss[Select - 1];
            GameObject.Find("Color2").GetComponent<SpriteRenderer>().sprite = Colorss[Select - 1];
            save2 = Select - 1;
            Debug.Log("Save2-" + save2);
        }
        if (SaveMold == 3)
        {
            GameObject.Find("Mold3").GetComponent<SpriteRenderer>().sprite = Moldssss[Select - 1];
            GameObject.Find("Color3").GetComponent<SpriteRenderer>().sprite = Colorss[Select - 1];
            Destroy(GameObject.Find("PanelA"));
            save3 = Select - 1;
            Debug.Log("Save3-" + save3);
            Destroy(GameObject.Find("Bowl"));
            // The jumps start 0.2, 0.5 and 0.8 seconds in and last one second each, so all three
            // have landed by 1.8 seconds, before the two-second delay on MoldObj and the machine
            // runs out.
            GameObject.Find("Mold1").transform.DOJump(new Vector2(-2.93f, -0.93f), 1, 1, 1).SetDelay(0.2f);
            GameObject.Find("Mold2").transform.DOJump(new Vector2(0f, -0.93f), 1, 1, 1).SetDelay(0.5f);
            GameObject.Find("Mold3").transform.DOJump(new Vector2(3.07f, -0.93f), 1, 1, 1).SetDelay(0.8f);
            GameObject.Find("MoldObj").transform.DOMoveX(2.59f, 1).SetDelay(2);
            // Both tweens last one second after the same delay, but only the machine tween calls
            // MaterialDone.
            GameObject.Find("machine").transform.DOMoveY(1.5f, 1).SetEase(Ease.Linear).SetDelay(2).OnComplete(MaterialDone);

        }
    }

    /// <summary>
    /// Shared end of the first machine move and of the Mater and MaterA steps: swaps the machine
    /// back to element 0, re-enables offM for the next press and shows Indi7 at half scale.
    /// </summary>
    void MaterialDone()
    {
        MaterialMachine[1].SetActive(false);
        MaterialMachine[0].SetActive(true);
        GameObject.Find("offM").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("Indi7").transform.DOScale(new Vector2(0.5f, 0.5f), 0);
        GameObject.Find("Hit").GetComponent<ParticleSystem>().Play();
        elnerex_namespace.elnerex.click();
    }

    /// <summary>
    /// First machine step: fades in Color1, then four seconds later moves MoldObj to -0.04 over one
    /// second, so MaterialDone runs about five seconds after this call. offM stays disabled for
    /// that time so it cannot be pressed early, and its TouchDown is set to MaterA, the name of the
    /// next step.
    /// </summary>
    void Mater()
    {
        GameObject.Find("offM").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("offM").GetComponent<tk2dButton>().TouchDown = "MaterA";
        MaterialMachine[0].SetActive(false);
        MaterialMachine[1].SetActive(true);
        GameObject.Find("Indi7").transform.DOScale(new Vector2(0, 0), 0);
        GameObject.Find("MO").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Color1").GetComponent<SpriteRenderer>().DOFade(1, 2).SetDelay(0.5f);
        GameObject.Find("MoldObj").transform.DOMoveX(-0.04f, 1).SetDelay(4).OnComplete(MaterialDone);
        elnerex_namespace.elnerex.click();
    }

    /// <summary>
    /// Same as Mater for the second slot: Color2 fades in, MoldObj moves to -3.44, and TouchDown
    /// moves on to MaterB.
    /// </summary>
    void MaterA()
    {
        GameObject.Find("offM").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("offM").GetComponent<tk2dButton>().TouchDown = "MaterB";
        MaterialMachine[0].SetActive(false);
        MaterialMachine[1].SetActive(true);
        GameObject.Find("Indi7").transform.DOScale(new Vector2(0, 0), 0);
        GameObject.Find("MO").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Color2").GetComponent<SpriteRenderer>().DOFade(1, 2).SetDelay(0.5f);
        GameObject.Find("MoldObj").transform.DOMoveX(-3.44f, 1).SetDelay(4).OnComplete(MaterialDone);
        elnerex_namespace.elnerex.click();

    }

    /// <summary>
    /// Last step, for the third slot: TouchDown is left unchanged, and the move to 0 ends in
    /// LevelChak rather than MaterialDone. As a result offM is not re-enabled, and the machine
    /// stays in its running state until LevelChak destroys it.
    /// </summary>
    void MaterB()
    {
        GameObject.Find("offM").GetComponent<tk2dButton>().enabled = false;
        MaterialMachine[0].SetActive(false);
        MaterialMachine[1].SetActive(true);
        GameObject.Find("Indi7").transform.DOScale(new Vector2(0, 0), 0);
        GameObject.Find("MO").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Color3").GetComponent<SpriteRenderer>().DOFade(1, 2).SetDelay(0.5f);
        GameObject.Find("MoldObj").transform.DOMoveX(0, 1).SetDelay(4).OnComplete(LevelChak);
        elnerex_namespace.elnerex.click();
    }

    /// <summary>
    /// Opens the shade choice. ShadePanels is activated before P is looked up because
    /// GameObject.Find returns only active objects, so reversing the two would fail if P sits under
    /// ShadePanels. The scroll runs from 1 to 0 over two seconds after AutoScroll's half-second
    /// wait.
    /// </summary>
    void LevelChak()
    {
        elnerex_namespace.elnerex.particles_3();
        ShadePanels.SetActive(true);
        StartCoroutine(AutoScroll(GameObject.Find("P").GetComponent<ScrollRect>(), 1, 0, 2f));
        Destroy(GameObject.Find("machine"));
    }

    /// <summary>
    /// Shows PANEL and TextA and runs the same two-second scroll of P from 1 to 0 that LevelChak
    /// starts.
    /// </summary>
    public void PanelEnable() {
        PANEL.SetActive(true);
        GameObject.Find("TextA").transform.DOScale(new Vector2(1,1), 0);
        StartCoroutine(AutoScroll(GameObject.Find("P").GetComponent<ScrollRect>(), 1, 0, 2f));
    }

    /// <summary>
    /// Each call shows the chosen shade for the next slot: the mold chosen for that slot picks
    /// the shade array, and Select, 1-based as in BTNS, picks the shade in it, so Select - 1
    /// must be below the array's length.
    /// </summary>
    public void Sahderss(int Select) {
        // The count is raised before the checks, so the first call fills slot 1. For example, if
        // the first BTNS call was BTNS(3), save1 is 2, and Sahderss(4) then shows Shades2[3] in
        // Shade1.
        SaveShades += 1;
        elnerex_namespace.elnerex.click();
        if (SaveShades == 1) {
            // The hit effect plays before the switch, so it plays even when save1 is outside 0 to
            // 9 and no shade appears.
            GameObject.Find("Hit1").GetComponent<ParticleSystem>().Play();
            switch (save1)
            {
                case 0:
                    GameObject.Find("Shade1").transform.DOScale(new Vector2(1, 1), 0);
                    GameObject.Find("Shade1").GetComponent<SpriteRenderer>().sprite = Shades0[Select - 1];
                    break;
                case 1:
                    GameObject.Find("Shade1").transform.DOScale(new Vector2(1, 1), 0);
                    GameObject.Find("Shade1").GetComponent<SpriteRenderer>().sprite = Shades1[Select - 1];
                    break;
                case 2:
                    GameObject.Find("Shade1").transform.DOScale(new Vector2(1, 1), 0);
                    GameObject.Find("Shade1").GetComponent<SpriteRenderer>().sprite = Shades2[Select - 1];
                    break;
                case 3:
                    GameObject.Find("Shade1").transform.DOScale(new Vector2(1, 1), 0);
                    GameObject.Find("Shade1").GetComponent<SpriteRenderer>().sprite = Shades3[Select - 1];
                    break;
                case 4:
                    GameObject.Find("Shade1").transform.DOScale(new Vector2(1, 1), 0);
                    GameObject.Find("Shade1").GetComponent<SpriteRenderer>().sprite = Shades4[Select - 1];
                    break;
                case 5:
                    GameObject.Find("Shade1").transform.DOScale(new Vector2(1, 1), 0);
                    GameObject.Find("Shade1").GetComponent<SpriteRenderer>().sprite = Shades5[Select - 1];
                    break;
                case 6:
                    GameObject.Find("Shade1").transform.DOScale(new Vector2(1, 1), 0);
                    GameObject.Find("Shade1").GetComponent<SpriteRenderer>().sprite = Shades6[Select - 1];
                    break;
                case 7:
                    GameObject.Find("Shade1").transform.DOScale(new Vector2(1, 1), 0);
                    GameObject.Find("Shade1").GetComponent<SpriteRenderer>().sprite = Shades7[Select - 1];
                    break;
                case 8:
                    GameObject.Find("Shade1").transform.DOScale(new Vector2(1, 1), 0);
                    GameObject.Find("Shade1").GetComponent<SpriteRenderer>().sprite = Shades8[Select - 1];
                    break;
                case 9:
                    GameObject.Find("Shade1").transform.DOScale(new Vector2(1, 1), 0);
                    GameObject.Find("Shade1").GetComponent<SpriteRenderer>().sprite = Shades9[Select - 1];
                    break;
            }
        }
        // Separate ifs, not else-ifs, but SaveShades changes only once per call, so at most one
        // slot is filled per press.
        if (SaveShades == 2) {
            GameObject.Find("Hit2").GetComponent<ParticleSystem>().Play();
            switch (save2) {
                case 0:
                    GameObject.Find("Shade2").transform.DOScale(new Vector2(1, 1), 0);
                    GameObject.Find("Shade2").GetComponent<SpriteRenderer>().sprite = Shades0[Select - 1];
                    break;
                case 1:
                    GameObject.Find("Shade2").transform.DOScale(new Vector2(1, 1), 0);
                    GameObject.Find("Shade2").GetComponent<SpriteRenderer>().sprite = Shades1[Select - 1];
                    break;
                case 2:
                    GameObject.Find("Shade2").transform.DOScale(new Vector2(1, 1), 0);
                    GameObject.Find("Shade2").GetComponent<SpriteRenderer>().sprite = Shades2[Select - 1];
                    break;
                case 3:
                    GameObject.Find("Shade2").transform.DOScale(new Vector2(1, 1), 0);
                    GameObject.Find("Shade2").GetComponent<SpriteRenderer>().sprite = Shades3[Select - 1];
                    break;
                case 4:
                    GameObject.Find("Shade2").transform.DOScale(new Vector2(1, 1), 0);
                    GameObject.Find("Shade2").GetComponent<SpriteRenderer>().sprite = Shades4[Select - 1];
                    break;
                case 5:
                    GameObject.Find("Shade2").transform.DOScale(new Vector2(1, 1), 0);
                    GameObject.Find("Shade2").GetComponent<SpriteRenderer>().sprite = Shades5[Select - 1];
                    break;
                case 6:
                    GameObject.Find("Shade2").transform.DOScale(new Vector2(1, 1), 0);
                    GameObject.Find("Shade2").GetComponent<SpriteRenderer>().sprite = Shades6[Select - 1];
                    break;
                case 7:
                    GameObject.Find("Shade2").transform.DOScale(new Vector2(1, 1), 0);
                    GameObject.Find("Shade2").GetComponent<SpriteRenderer>().sprite = Shades7[Select - 1];
                    break;
                case 8:
                    GameObject.Find("Shade2").transform.DOScale(new Vector2(1, 1), 0);
                    GameObject.Find("Shade2").GetComponent<SpriteRenderer>().sprite = Shades8[Select - 1];
                    break;
                case 9:
                    GameObject.Find("Shade2").transform.DOScale(new Vector2(1, 1), 0);
                    GameObject.Find("Shade2").GetComponent<SpriteRenderer>().sprite = Shades9[Select - 1];
                    break;
            }
        }
        if (SaveShades == 3)
        {
            GameObject.Find("Hit3").GetComponent<ParticleSystem>().Play();
            switch (save3)
            {
                case 0:
                    GameObject.Find("Shade3").transform.DOScale(new Vector2(1, 1), 0);
                    GameObject.Find("Shade3").GetComponent<SpriteRenderer>().sprite = Shades0[Select - 1];
                    break;
                case 1:
                    GameObject.Find("Shade3").transform.DOScale(new Vector2(1, 1), 0);
                    GameObject.Find("Shade3").GetComponent<SpriteRenderer>().sprite = Shades1[Select - 1];
                    break;
                case 2:
                    GameObject.Find("Shade3").transform.DOScale(new Vector2(1, 1), 0);
                    GameObject.Find("Shade3").GetComponent<SpriteRenderer>().sprite = Shades2[Select - 1];
                    break;
                case 3:
                    GameObject.Find("Shade3").transform.DOScale(new Vector2(1, 1), 0);
                    GameObject.Find("Shade3").GetComponent<SpriteRenderer>().sprite = Shades3[Select - 1];
                    break;
                case 4:
                    GameObject.Find("Shade3").transform.DOScale(new Vector2(1, 1), 0);
                    GameObject.Find("Shade3").GetComponent<SpriteRenderer>().sprite = Shades4[Select - 1];
                    break;
                case 5:
                    GameObject.Find("Shade3").transform.DOScale(new Vector2(1, 1), 0);
                    GameObject.Find("Shade3").GetComponent<SpriteRenderer>().sprite = Shades5[Select - 1];
                    break;
                case 6:
                    GameObject.Find("Shade3").transform.DOScale(new Vector2(1, 1), 0);
                    GameObject.Find("Shade3").GetComponent<SpriteRenderer>().sprite = Shades6[Select - 1];
                    break;
                case 7:
                    GameObject.Find("Shade3").transform.DOScale(new Vector2(1, 1), 0);
                    GameObject.Find("Shade3").GetComponent<SpriteRenderer>().sprite = Shades7[Select - 1];
                    break;
                case 8:
                    GameObject.Find("Shade3").transform.DOScale(new Vector2(1, 1), 0);
                    GameObject.Find("Shade3").GetComponent<SpriteRenderer>().sprite = Shades8[Select - 1];
                    break;
                case 9:
                    GameObject.Find("Shade3").transform.DOScale(new Vector2(1, 1), 0);
                    GameObject.Find("Shade3").GetComponent<SpriteRenderer>().sprite = Shades9[Select - 1];
                    break;
            }
            // After the third shade the panel is hidden and TextA removed, and LevelComp sets the
            // completion flag one second later.
            ShadePanels.SetActive(false);
            Destroy(GameObject.Find("TextA"));
            StartCoroutine(LevelComp());
        }
    }

    /// <summary>
    /// Sets Level4Comp one second after the third shade. Update picks the flag up on its next run
    /// and shows the win screen, which is how a finished level ends before the clock does.
    /// </summary>
    IEnumerator LevelComp()
    {
        yield return new WaitForSeconds(1);
        GameManager.Instance.Level4Comp = true;
        elnerex_namespace.elnerex.particles_3();
        elnerex_namespace.elnerex.click();
    }

    void NEXT() {
        // SceneNumber is static, so the value 6 stays set across the load of LoadingScene.
        LoadingScene.SceneNumber = 6;
        Application.LoadLevel("LoadingScene");
    }

    /// <summary>
    /// Polls Level4Comp every frame and, when it is set, shows the win screen once. It slides next1
    /// in after one second, lights two or three stars by timecheck as LevelComplete does, pauses
    /// the tweens on 2 and clock, and clears the flag.
    /// </summary>
    void Update()
    {
        if (GameManager.Instance.Level4Comp == true)
        {
            // next1 moves to 3.88 over one second with InOutBack easing; because the flag is
            // cleared below, this tween starts only once per completion.
            GameObject.Find("next1").transform.DOMoveX(3.88f, 1).SetEase(Ease.InOutBack).SetDelay(1f);
            if (GameManager.Instance.timecheck >= 20)
            {
                Debug.Log("3 Stars");
                for (int i = 1; i < 4; i++)
                {
                    GameObject.Find("Active" + i).transform.DOScale(new Vector2(1, 1), 0);
                }
                GameObject.Find("Black").transform.DOScale(new Vector2(1, 1), 0);
                GameObject.Find("Number4").transform.DOScale(new Vector2(1, 1), 0);
                GameObject.Find("Win").transform.DOScale(new Vector2(1, 1), 0);
                // Pausing the clock tween keeps its OnComplete from calling LevelComplete later.
                // Since the flag is cleared below, that call would find it false and show the lose
                // screen once the 90 seconds ran out.
                GameObject.Find("2").transform.DOPause();
                GameObject.Find("clock").transform.DOPause();
            }
            else
            {
                Debug.Log("2 stars");
                for (int i = 1; i < 3; i++)
                {
                    GameObject.Find("Active" + i).transform.DOScale(new Vector2(1, 1), 0);
                }
                GameObject.Find("Black").transform.DOScale(new Vector2(1, 1), 0);
                GameObject.Find("Number4").transform.DOScale(new Vector2(1, 1), 0);
                GameObject.Find("Win").transform.DOScale(new Vector2(1, 1), 0);
                GameObject.Find("2").transform.DOPause();
                GameObject.Find("clock").transform.DOPause();
            }
            // Clearing the flag makes this block run once per completion; without it the tweens
            // and lookups above would restart every frame.
            GameManager.Instance.Level4Comp = false;
        }
    }
}
