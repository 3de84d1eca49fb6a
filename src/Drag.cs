/*
 * Lets the player carry an object at a fixed grab offset and puts it back at its press position on
 * release, with the object's name choosing what the drag does. Shower and then Towel wipe ten Dust
 * patches tracked by GameManager flags A to J, WebTool clears three Web objects tracked by M, N
 * and O, Blender and Spoon stir in a bowl, and six ingredient containers pour into Bowl through
 * tween callbacks that set Mix flags. OnMouseDown shows markers, OnMouseDrag moves the object and
 * tests renderer bounds each frame, and OnMouseUp hides markers and resets. Finishing a wipe or
 * web stage, or reaching Bowl with an ingredient, destroys this component.
 */
using System;
using UnityEngine;
using DG.Tweening;
using elnerex_namespace;

/// <summary>
/// OnMouseDown, OnMouseDrag and OnMouseUp fire only for objects with a collider under the pointer,
/// so this attribute has Unity add a BoxCollider if one is missing; that collider's size sets the
/// area the player can grab.
/// </summary>
[RequireComponent(typeof(BoxCollider))]
public class Drag : MonoBehaviour
{
    /// <summary>
    /// Supplies the depth for both screen-to-world conversions. No code in this class assigns it,
    /// so its z stays at the default 0 and both conversions use that depth.
    /// </summary>
    private Vector3 screenPoint;
    /// <summary>
    /// Holds the gap between the object's position and the pointer's world point at press time. It
    /// is added back on every drag frame, so the object keeps the spot where it was grabbed and its
    /// pivot does not jump to the pointer. Example: object at (1, 0) and pointer at (0.8, 0.1) give
    /// offset (0.2, -0.1); dragging the pointer to (1.8, 0.1) then places the object at (2.0, 0.0).
    /// </summary>
    private Vector3 offset;
    /// <summary>
    /// Captured in OnMouseDown and restored in OnMouseUp, so a dragged tool returns to where that
    /// press began. An object whose component is destroyed mid-drag never gets that restore and is
    /// left to its tweens.
    /// </summary>
    private Vector3 DefaultPosition;

    /// <summary>
    /// Raised from OnMouseDown after the offset is measured but before DefaultPosition is read. A
    /// handler that moves the object therefore changes the position it returns to on release, while
    /// the grab offset still uses the old spot.
    /// </summary>
    public event Action ActionDownEvent;
    /// <summary>
    /// Raised on every drag frame before any position is written or any overlap is tested, so
    /// handlers see the object where the previous frame left it.
    /// </summary>
    public event Action ActionMoveEvent;
    /// <summary>
    /// Raised from OnMouseUp before the object is moved back to DefaultPosition.
    /// </summary>
    public event Action ActionUpEvent;

    /// <summary>
    /// Measures the grab offset, raises ActionDownEvent and stores the return position. Then, by
    /// object name, it scales up the matching Indi markers so the targets are visible while a tool
    /// is held. Names not listed here only get the offset, the event and the stored position.
    /// </summary>
    private void OnMouseDown()
    {
        // Converts the current pointer position to world space at depth screenPoint.z and
        // subtracts it from the object's position. OnMouseDrag adds this back, so it must be set
        // here before the first drag frame.
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
        // The null check avoids a NullReferenceException when no handler is subscribed; the move
        // and up events use the same guard.
        if (ActionDownEvent != null)
        {
            ActionDownEvent();
        }

        // Stored after the event call; see ActionDownEvent for why that order matters.
        DefaultPosition = gameObject.transform.position;
        // Shower shows all ten patch markers. The scaling uses zero-duration tweens, so the
        // markers appear at once instead of growing.
        if (transform.name == "Shower")
        {
            // The loop runs i = 1 to 10, building the names Indi1 to Indi10 that match Dust1 to
            // Dust10 in OnMouseDrag. Each of these objects must exist, or Find returns null and
            // the call throws.
            for (int i = 1; i < 11; i++)
            {
                // The Vector2 converts to a Vector3 with z set to 0, so the marker's z scale
                // becomes 0 while x and y become 0.3. The same holds for every DOScale given a
                // Vector2 in this class.
                GameObject.Find("Indi" + i).transform.DOScale(new Vector2(0.3f, 0.3f), 0);
            }
            // Rain plays only while the Shower is held: it is stopped in OnMouseUp, or when the
            // last patch is washed, since OnMouseUp then never runs.
            GameObject.Find("Rain").GetComponent<ParticleSystem>().Play();

        }
        // Towel reuses the same ten markers as Shower because it works the same Dust patches in a
        // second pass; it starts no Rain.
        if (transform.name == "Towel")
        {
            for (int i = 1; i < 11; i++)
            {
                GameObject.Find("Indi" + i).transform.DOScale(new Vector2(0.3f, 0.3f), 0);
            }
        }
        // WebTool shows only Indi11 to Indi13, one for each of Web1 to Web3.
        if (transform.name == "WebTool")
        {
            GameObject.Find("Indi11").transform.DOScale(new Vector2(0.3f, 0.3f), 0);
            GameObject.Find("Indi12").transform.DOScale(new Vector2(0.3f, 0.3f), 0);
            GameObject.Find("Indi13").transform.DOScale(new Vector2(0.3f, 0.3f), 0);
        }
        // The ingredient containers and the Spoon share the single Indi14 marker, shown at 0.6
        // instead of 0.3. OnMouseUp and each pour branch scale it back to zero.
        if (transform.name == "Powder" || transform.name == "SodaPowder" || transform.name == "Flavour" || transform.name == "Cream" || transform.name == "Water" || transform.name == "Glue" || transform.name == "Spoon")
        {
            GameObject.Find("Indi14").transform.DOScale(new Vector2(0.6f, 0.6f), 0);
        }
    }
    /// <summary>
    /// Runs each frame while the button is held after a press on this collider. It turns the
    /// pointer into a target position and lets the object follow it: Blender and Spoon are clamped,
    /// and Spoon stays put while AnimAStop is set. It then runs every block that matches the
    /// object's name. Each block checks whether the target lies inside another object's renderer
    /// bounds in x and y and, if so, advances that stage: fading dust, clearing webs, stirring or
    /// starting a pour.
    /// </summary>
    void OnMouseDrag()
    {
        // Uses the same depth as OnMouseDown, so the pointer and the stored offset are measured in
        // one plane.
        Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);

        // The target pivot position is the pointer's world point plus the grab offset. Every
        // overlap test below uses this value, not the object's current transform, and for Blender
        // and Spoon it is the clamped value.
        Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
        // The move event fires once per frame, before the object is moved.
        if (ActionMoveEvent != null)
        {
            ActionMoveEvent();
        }
        // Blender is kept inside a fixed box and runs the mixing effect while over bowl. The else
        // branch further down writes its clamped curPosition a second time, with the same value.
        if (transform.name == "Blender")
        {
            // The clamp keeps the blender within x -1.43 to 1.71 and y -1.22 to 0.4. Example: a
            // target of (2.5, -2.0) becomes (1.71, -1.22). Because curPosition itself is modified,
            // the bounds test below uses the clamped point.
            curPosition.x = Mathf.Clamp(curPosition.x, -1.43f, 1.71f);
            curPosition.y = Mathf.Clamp(curPosition.y, -1.22f, 0.4f);
            transform.position = curPosition;

            // Finds the object named bowl in lower case; Spoon and the ingredients look up Bowl.
            // The test is strict, so a point exactly on an edge counts as outside, and z is
            // ignored. It also requires transform.hasChanged to be true.
            if (curPosition.x > GameObject.Find("bowl").transform.GetComponent<Renderer>().bounds.min.x && curPosition.x < GameObject.Find("bowl").transform.GetComponent<Renderer>().bounds.max.x && curPosition.y > GameObject.Find("bowl").transform.GetComponent<Renderer>().bounds.min.y && curPosition.y < GameObject.Find("bowl").transform.GetComponent<Renderer>().bounds.max.y && gameObject.transform.hasChanged)
            {

                // Checking isPlaying first keeps the mixing sound from restarting every frame,
                // since calling Play on a playing AudioSource starts it over.
                if (!GameObject.Find("MixS").GetComponent<AudioSource>().isPlaying)
                {
                    GameObject.Find("MixS").GetComponent<AudioSource>().Play();
                }
                // GameManager.Instance.Anim is shared with the Spoon branch. Whichever tool
                // reaches the bowl first runs the one-time change from separate ingredients to the
                // mixed layer; later strokes by either tool only re-enable the animation.
                if (!GameManager.Instance.Anim)
                {

                    // Each named layer shrinks to zero over 2 seconds while MixLayer fades in.
                    GameObject.Find("BoraxP").transform.DOScale(new Vector2(0, 0), 2f);
                    GameObject.Find("SodaP").transform.DOScale(new Vector2(0, 0), 2f);
                    GameObject.Find("Cream").transform.DOScale(new Vector2(0, 0), 2f);
                    GameObject.Find("Glue").transform.DOScale(new Vector2(0, 0), 2f);
                    GameObject.Find("Water").transform.DOScale(new Vector2(0, 0), 2f);
                    GameObject.Find("Flav").transform.DOScale(new Vector2(0, 0), 2f);
                    // The fade to full opacity takes 2 seconds after a 0.5-second delay. It ends
                    // at 2.5 seconds, half a second after the ingredient layers have vanished.
                    GameObject.Find("MixLayer").GetComponent<SpriteRenderer>().DOFade(1, 2f).SetDelay(0.5f);
                    // Animator and _2dxFX_Jelly are switched on here and off in OnMouseUp, so
                    // MixLayer animates from the first frame over the bowl until release.
                    GameObject.Find("MixLayer").GetComponent<Animator>().enabled = true;
                    GameObject.Find("MixLayer").GetComponent<_2dxFX_Jelly>().enabled = true;
                    // Marks the one-time transition as done, so later frames take the else branch
                    // and do not restart the shrink and fade tweens.
                    GameManager.Instance.Anim = true;
                }
                else
                {

                    // Later strokes only re-enable the effects that OnMouseUp switched off.
                    GameObject.Find("MixLayer").GetComponent<Animator>().enabled = true;
                    GameObject.Find("MixLayer").GetComponent<_2dxFX_Jelly>().enabled = true;
                }

            }

        }

        // Spoon moves in a narrow strip and mixes in Bowl. While GameManager.Instance.AnimAStop is
        // true this whole branch is skipped. Because the else below belongs to this if, the spoon
        // is then not moved at all.
        if (transform.name == "Spoon")
        {
            if (!GameManager.Instance.AnimAStop)
            {

                // The clamp keeps the spoon within x -1.11 to 1.28 and y -1.83 to -1.30.
                // FlavMethod drops the spoon to y -1.82, just inside this strip.
                curPosition.x = Mathf.Clamp(curPosition.x, -1.11f, 1.28f);
                curPosition.y = Mathf.Clamp(curPosition.y, -1.83f, -1.30f);
                transform.position = curPosition;

                // Same strict x/y test as the Blender branch, but against Bowl.
                if (curPosition.x > GameObject.Find("Bowl").transform.GetComponent<Renderer>().bounds.min.x && curPosition.x < GameObject.Find("Bowl").transform.GetComponent<Renderer>().bounds.max.x && curPosition.y > GameObject.Find("Bowl").transform.GetComponent<Renderer>().bounds.min.y && curPosition.y < GameObject.Find("Bowl").transform.GetComponent<Renderer>().bounds.max.y && gameObject.transform.hasChanged)
                {

                    if (!GameObject.Find("MixS").GetComponent<AudioSource>().isPlaying)
                    {
                        GameObject.Find("MixS").GetComponent<AudioSource>().Play();
                    }
                    // Because the Anim flag is shared, this block runs only if the Blender has not
                    // already run its transition, and the reverse.
                    if (!GameManager.Instance.Anim)
                    {
                        // Same transition as the Blender branch, but it shrinks BoraxP, SodaP,
                        // CreamP, GlueP, WaterL and FL, the layers that the pour callbacks grow.
                        GameObject.Find("BoraxP").transform.DOScale(new Vector2(0, 0), 2f);
                        GameObject.Find("SodaP").transform.DOScale(new Vector2(0, 0), 2f);
                        GameObject.Find("CreamP").transform.DOScale(new Vector2(0, 0), 2f);
                        GameObject.Find("GlueP").transform.DOScale(new Vector2(0, 0), 2f);
                        GameObject.Find("WaterL").transform.DOScale(new Vector2(0, 0), 2f);
                        GameObject.Find("FL").transform.DOScale(new Vector2(0, 0), 2f);
                        GameObject.Find("MixLayer").GetComponent<SpriteRenderer>().DOFade(1, 2f).SetDelay(0.5f);
                        GameObject.Find("MixLayer").GetComponent<Animator>().enabled = true;
                        GameObject.Find("MixLayer").GetComponent<_2dxFX_Jelly>().enabled = true;
                        GameManager.Instance.Anim = true;
                    }
                    else
                    {

                        GameObject.Find("MixLayer").GetComponent<Animator>().enabled = true;
                        GameObject.Find("MixLayer").GetComponent<_2dxFX_Jelly>().enabled = true;
                    }
                }
            }
        }
        else
        {
            // Reached for every object not named Spoon, including Blender. Tools other than
            // Blender and Spoon follow the target with no clamp.
            transform.position = curPosition;
        }
        // First of ten Shower blocks, one per patch: Dust1 pairs with Part1, Indi1 and flag A, and
        // so on up to Dust10, Part10, Indi10 and flag J. All ten blocks run every frame, so a
        // shower over overlapping patches washes all of them at once.
        if (transform.name == "Shower")
        {
            // Strict x/y test of the target against Dust1's renderer bounds; z is ignored.
            if (curPosition.x > GameObject.Find("Dust1").transform.GetComponent<Renderer>().bounds.min.x && curPosition.x < GameObject.Find("Dust1").transform.GetComponent<Renderer>().bounds.max.x && curPosition.y > GameObject.Find("Dust1").transform.GetComponent<Renderer>().bounds.min.y && curPosition.y < GameObject.Find("Dust1").transform.GetComponent<Renderer>().bounds.max.y)
            {
                // Spray starts on entering any patch; the isPlaying check keeps it from restarting
                // every frame.
                if (!GameObject.Find("Spray").GetComponent<AudioSource>().isPlaying)
                {
                    GameObject.Find("Spray").GetComponent<AudioSource>().Play();
                }

                // Shower fades a patch only down to the 0.5 threshold and leaves the rest to the
                // Towel pass, whose threshold is 0. From alpha 1, at 0.005 per frame it takes
                // about 100 frames over the patch to reach 0.5; after that the else branch runs.
                if (GameObject.Find("Dust1").GetComponent<SpriteRenderer>().color.a > 0.5f)
                {
                    // Rebuilds the colour with RGB set to 1, so any tint on the patch sprite turns
                    // white on the first frame and only alpha carries progress.
                    GameObject.Find("Dust1").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, GameObject.Find("Dust1").GetComponent<SpriteRenderer>().color.a - 0.005f);

                    // Part1 plays only while the patch is still being faded.
                    GameObject.Find("Part1").GetComponent<ParticleSystem>().Play();
                }
                else
                {
                    // A zero-duration fade hides this patch's marker once the patch is done. This
                    // step and setting the flag repeat on every later frame over the patch, with
                    // the same result.
                    GameObject.Find("Indi1").GetComponent<SpriteRenderer>().DOFade(0, 0);

                    // Flags A to J live on GameManager.Instance and are shared with the Towel
                    // pass, which is why the finish block below clears them.
                    GameManager.Instance.A = true;
                    // B & C is evaluated first because & binds more tightly than &&. For bool
                    // operands it gives the same result as &&; it only skips short-circuiting. The
                    // stage finishes in the block of whichever patch is completed last.
                    if (GameManager.Instance.A && GameManager.Instance.B & GameManager.Instance.C && GameManager.Instance.D && GameManager.Instance.E && GameManager.Instance.F && GameManager.Instance.G && GameManager.Instance.H && GameManager.Instance.I && GameManager.Instance.J)
                    {
                        // Destroy takes effect at the end of the frame, so the rest of this
                        // OnMouseDrag call still runs. Once the component is gone, OnMouseUp is
                        // never called for this press. That is why this block scales the markers
                        // to zero and stops the Rain itself instead of relying on OnMouseUp.
                        Destroy(gameObject.GetComponent<Drag>());
                        // Slides the shower to x 8 over one second. The tween runs on the
                        // transform, so it continues after this component is gone.
                        gameObject.transform.DOMoveX(8f, 1f);
                        elnerex.particles_3();
                        // BtnT slides to x -3.86 starting one second later, once the shower has
                        // left, with InOutBack easing that overshoots at both ends.
                        GameObject.Find("BtnT").transform.DOMoveX(-3.86f, 1f).SetDelay(1f).SetEase(Ease.InOutBack);
                        GameObject.Find("Rain").GetComponent<ParticleSystem>().Stop();
                        // Markers are restored to full opacity but kept at scale zero. When Towel
                        // is pressed, all ten therefore show as unfinished.
                        for (int i = 1; i < 11; i++)
                        {
                            GameObject.Find("Indi" + i).GetComponent<SpriteRenderer>().DOFade(1, 0);
                        }
                        for (int i = 1; i < 11; i++)
                        {
                            GameObject.Find("Indi" + i).transform.DOScale(new Vector2(0, 0), 0);
                        }
                        // Clears A to J so the Towel pass counts its ten patches from scratch.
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
                        // This class sets checklevel but never reads it.
                        GameManager.Instance.checklevel = true;
                    }
                }
            }

        }
        // Dust2 block: same rules as Dust1, using Part2, Indi2 and flag B.
        if (transform.name == "Shower")
        {
            if (curPosition.x > GameObject.Find("Dust2").transform.GetComponent<Renderer>().bounds.min.x && curPosition.x < GameObject.Find("Dust2").transform.GetComponent<Renderer>().bounds.max.x && curPosition.y > GameObject.Find("Dust2").transform.GetComponent<Renderer>().bounds.min.y && curPosition.y < GameObject.Find("Dust2").transform.GetComponent<Renderer>().bounds.max.y)
            {
                if (!GameObject.Find("Spray").GetComponent<AudioSource>().isPlaying)
                {
                    GameObject.Find("Spray").GetComponent<AudioSource>().Play();
                }
                if (GameObject.Find("Dust2").GetComponent<SpriteRenderer>().color.a > 0.5f)
                {

                    GameObject.Find("Dust2").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, GameObject.Find("Dust2").GetComponent<SpriteRenderer>().color.a - 0.005f);

                    GameObject.Find("Part2").GetComponent<ParticleSystem>().Play();
                }
                else
                {
                    GameObject.Find("Indi2").GetComponent<SpriteRenderer>().DOFade(0, 0);

                    GameManager.Instance.B = true;
                    if (GameManager.Instance.A && GameManager.Instance.B & GameManager.Instance.C && GameManager.Instance.D && GameManager.Instance.E && GameManager.Instance.F && GameManager.Instance.G && GameManager.Instance.H && GameManager.Instance.I && GameManager.Instance.J)
                    {
                        Destroy(gameObject.GetComponent<Drag>());
                        gameObject.transform.DOMoveX(8f, 1f);
                        elnerex.particles_3();
                        GameObject.Find("BtnT").transform.DOMoveX(-3.86f, 1f).SetDelay(1f).SetEase(Ease.InOutBack);
                        GameObject.Find("Rain").GetComponent<ParticleSystem>().Stop();
                        for (int i = 1; i < 11; i++)
                        {
                            GameObject.Find("Indi" + i).GetComponent<SpriteRenderer>().DOFade(1, 0);
                        }
                        for (int i = 1; i < 11; i++)
                        {
                            GameObject.Find("Indi" + i).transform.DOScale(new Vector2(0, 0), 0);
                        }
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
                        GameManager.Instance.checklevel = true;
                    }
                }
            }

        }
        // Dust3 block: Part3, Indi3 and flag C.
        if (transform.name == "Shower")
        {
            if (curPosition.x > GameObject.Find("Dust3").transform.GetComponent<Renderer>().bounds.min.x && curPosition.x < GameObject.Find("Dust3").transform.GetComponent<Renderer>().bounds.max.x && curPosition.y > GameObject.Find("Dust3").transform.GetComponent<Renderer>().bounds.min.y && curPosition.y < GameObject.Find("Dust3").transform.GetComponent<Renderer>().bounds.max.y)
            {
                if (!GameObject.Find("Spray").GetComponent<AudioSource>().isPlaying)
                {
                    GameObject.Find("Spray").GetComponent<AudioSource>().Play();
                }
                if (GameObject.Find("Dust3").GetComponent<SpriteRenderer>().color.a > 0.5f)
                {

                    GameObject.Find("Dust3").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, GameObject.Find("Dust3").GetComponent<SpriteRenderer>().color.a - 0.005f);

                    GameObject.Find("Part3").GetComponent<ParticleSystem>().Play();
                }
                else
                {
                    GameObject.Find("Indi3").GetComponent<SpriteRenderer>().DOFade(0, 0);

                    GameManager.Instance.C = true;
                    if (GameManager.Instance.A && GameManager.Instance.B & GameManager.Instance.C && GameManager.Instance.D && GameManager.Instance.E && GameManager.Instance.F && GameManager.Instance.G && GameManager.Instance.H && GameManager.Instance.I && GameManager.Instance.J)
                    {
                        Destroy(gameObject.GetComponent<Drag>());
                        gameObject.transform.DOMoveX(8f, 1f);
                        elnerex.particles_3();
                        GameObject.Find("BtnT").transform.DOMoveX(-3.86f, 1f).SetDelay(1f).SetEase(Ease.InOutBack);
                        GameObject.Find("Rain").GetComponent<ParticleSystem>().Stop();
                        for (int i = 1; i < 11; i++)
                        {
                            GameObject.Find("Indi" + i).GetComponent<SpriteRenderer>().DOFade(1, 0);
                        }
                        for (int i = 1; i < 11; i++)
                        {
                            GameObject.Find("Indi" + i).transform.DOScale(new Vector2(0, 0), 0);
                        }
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
                        GameManager.Instance.checklevel = true;
                    }
                }
            }
        }
        // Dust4 block: Part4, Indi4 and flag D.
        if (transform.name == "Shower")
        {
            if (curPosition.x > GameObject.Find("Dust4").transform.GetComponent<Renderer>().bounds.min.x && curPosition.x < GameObject.Find("Dust4").transform.GetComponent<Renderer>().bounds.max.x && curPosition.y > GameObject.Find("Dust4").transform.GetComponent<Renderer>().bounds.min.y && curPosition.y < GameObject.Find("Dust4").transform.GetComponent<Renderer>().bounds.max.y)
            {
                if (!GameObject.Find("Spray").GetComponent<AudioSource>().isPlaying)
                {
                    GameObject.Find("Spray").GetComponent<AudioSource>().Play();
                }
                if (GameObject.Find("Dust4").GetComponent<SpriteRenderer>().color.a > 0.5f)
                {
                    GameObject.Find("Dust4").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, GameObject.Find("Dust4").GetComponent<SpriteRenderer>().color.a - 0.005f);

                    GameObject.Find("Part4").GetComponent<ParticleSystem>().Play();
                }
                else
                {
                    GameObject.Find("Indi4").GetComponent<SpriteRenderer>().DOFade(0, 0);

                    GameManager.Instance.D = true;
                    if (GameManager.Instance.A && GameManager.Instance.B & GameManager.Instance.C && GameManager.Instance.D && GameManager.Instance.E && GameManager.Instance.F && GameManager.Instance.G && GameManager.Instance.H && GameManager.Instance.I && GameManager.Instance.J)
                    {
                        Destroy(gameObject.GetComponent<Drag>());
                        gameObject.transform.DOMoveX(8f, 1f);
                        elnerex.particles_3();
                        GameObject.Find("BtnT").transform.DOMoveX(-3.86f, 1f).SetDelay(1f).SetEase(Ease.InOutBack);
                        GameObject.Find("Rain").GetComponent<ParticleSystem>().Stop();
                        for (int i = 1; i < 11; i++)
                        {
                            GameObject.Find("Indi" + i).GetComponent<SpriteRenderer>().DOFade(1, 0);
                        }
                        for (int i = 1; i < 11; i++)
                        {
                            GameObject.Find("Indi" + i).transform.DOScale(new Vector2(0, 0), 0);
                        }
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
                        GameManager.Instance.checklevel = true;
                    }
                }
            }

        }
        // Dust5 block: Part5, Indi5 and flag E.
        if (transform.name == "Shower")
        {
            if (curPosition.x > GameObject.Find("Dust5").transform.GetComponent<Renderer>().bounds.min.x && curPosition.x < GameObject.Find("Dust5").transform.GetComponent<Renderer>().bounds.max.x && curPosition.y > GameObject.Find("Dust5").transform.GetComponent<Renderer>().bounds.min.y && curPosition.y < GameObject.Find("Dust5").transform.GetComponent<Renderer>().bounds.max.y)
            {
                if (!GameObject.Find("Spray").GetComponent<AudioSource>().isPlaying)
                {
                    GameObject.Find("Spray").GetComponent<AudioSource>().Play();
                }
                if (GameObject.Find("Dust5").GetComponent<SpriteRenderer>().color.a > 0.5f)
                {
                    GameObject.Find("Dust5").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, GameObject.Find("Dust5").GetComponent<SpriteRenderer>().color.a - 0.005f);

                    GameObject.Find("Part5").GetComponent<ParticleSystem>().Play();
                }
                else
                {
                    GameObject.Find("Indi5").GetComponent<SpriteRenderer>().DOFade(0, 0);

                    GameManager.Instance.E = true;
                    if (GameManager.Instance.A && GameManager.Instance.B & GameManager.Instance.C && GameManager.Instance.D && GameManager.Instance.E && GameManager.Instance.F && GameManager.Instance.G && GameManager.Instance.H && GameManager.Instance.I && GameManager.Instance.J)
                    {
                        Destroy(gameObject.GetComponent<Drag>());
                        gameObject.transform.DOMoveX(8f, 1f);
                        elnerex.particles_3();
                        GameObject.Find("BtnT").transform.DOMoveX(-3.86f, 1f).SetDelay(1f).SetEase(Ease.InOutBack);
                        GameObject.Find("Rain").GetComponent<ParticleSystem>().Stop();
                        for (int i = 1; i < 11; i++)
                        {
                            GameObject.Find("Indi" + i).GetComponent<SpriteRenderer>().DOFade(1, 0);
                        }
                        for (int i = 1; i < 11; i++)
                        {
                            GameObject.Find("Indi" + i).transform.DOScale(new Vector2(0, 0), 0);
                        }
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
                        GameManager.Instance.checklevel = true;
                    }
                }
            }
        }
        // Dust6 block: Part6, Indi6 and flag F.
        if (transform.name == "Shower")
        {
            if (curPosition.x > GameObject.Find("Dust6").transform.GetComponent<Renderer>().bounds.min.x && curPosition.x < GameObject.Find("Dust6").transform.GetComponent<Renderer>().bounds.max.x && curPosition.y > GameObject.Find("Dust6").transform.GetComponent<Renderer>().bounds.min.y && curPosition.y < GameObject.Find("Dust6").transform.GetComponent<Renderer>().bounds.max.y)
            {
                if (!GameObject.Find("Spray").GetComponent<AudioSource>().isPlaying)
                {
                    GameObject.Find("Spray").GetComponent<AudioSource>().Play();
                }
                if (GameObject.Find("Dust6").GetComponent<SpriteRenderer>().color.a > 0.5f)
                {
                    GameObject.Find("Dust6").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, GameObject.Find("Dust6").GetComponent<SpriteRenderer>().color.a - 0.005f);

                    GameObject.Find("Part6").GetComponent<ParticleSystem>().Play();
                }
                else
                {
                    GameObject.Find("Indi6").GetComponent<SpriteRenderer>().DOFade(0, 0);

                    GameManager.Instance.F = true;
                    if (GameManager.Instance.A && GameManager.Instance.B & GameManager.Instance.C && GameManager.Instance.D && GameManager.Instance.E && GameManager.Instance.F && GameManager.Instance.G && GameManager.Instance.H && GameManager.Instance.I && GameManager.Instance.J)
                    {
                        Destroy(gameObject.GetComponent<Drag>());
                        gameObject.transform.DOMoveX(8f, 1f);
                        elnerex.particles_3();
                        GameObject.Find("BtnT").transform.DOMoveX(-3.86f, 1f).SetDelay(1f).SetEase(Ease.InOutBack);
                        GameObject.Find("Rain").GetComponent<ParticleSystem>().Stop();
                        for (int i = 1; i < 11; i++)
                        {
                            GameObject.Find("Indi" + i).GetComponent<SpriteRenderer>().DOFade(1, 0);
                        }
                        for (int i = 1; i < 11; i++)
                        {
                            GameObject.Find("Indi" + i).transform.DOScale(new Vector2(0, 0), 0);
                        }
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
                        GameManager.Instance.checklevel = true;
                    }
                }
            }
        }
        // Dust7 block: Part7, Indi7 and flag G.
        if (transform.name == "Shower")
        {
            if (curPosition.x > GameObject.Find("Dust7").transform.GetComponent<Renderer>().bounds.min.x && curPosition.x < GameObject.Find("Dust7").transform.GetComponent<Renderer>().bounds.max.x && curPosition.y > GameObject.Find("Dust7").transform.GetComponent<Renderer>().bounds.min.y && curPosition.y < GameObject.Find("Dust7").transform.GetComponent<Renderer>().bounds.max.y)
            {
                if (!GameObject.Find("Spray").GetComponent<AudioSource>().isPlaying)
                {
                    GameObject.Find("Spray").GetComponent<AudioSource>().Play();
                }
                if (GameObject.Find("Dust7").GetComponent<SpriteRenderer>().color.a > 0.5f)
                {
                    GameObject.Find("Dust7").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, GameObject.Find("Dust7").GetComponent<SpriteRenderer>().color.a - 0.005f);

                    GameObject.Find("Part7").GetComponent<ParticleSystem>().Play();
                }
                else
                {
                    GameObject.Find("Indi7").GetComponent<SpriteRenderer>().DOFade(0, 0);

                    GameManager.Instance.G = true;
                    if (GameManager.Instance.A && GameManager.Instance.B & GameManager.Instance.C && GameManager.Instance.D && GameManager.Instance.E && GameManager.Instance.F && GameManager.Instance.G && GameManager.Instance.H && GameManager.Instance.I && GameManager.Instance.J)
                    {
                        Destroy(gameObject.GetComponent<Drag>());
                        gameObject.transform.DOMoveX(8f, 1f);
                        elnerex.particles_3();
                        GameObject.Find("BtnT").transform.DOMoveX(-3.86f, 1f).SetDelay(1f).SetEase(Ease.InOutBack);
                        GameObject.Find("Rain").GetComponent<ParticleSystem>().Stop();
                        for (int i = 1; i < 11; i++)
                        {
                            GameObject.Find("Indi" + i).GetComponent<SpriteRenderer>().DOFade(1, 0);
                        }
                        for (int i = 1; i < 11; i++)
                        {
                            GameObject.Find("Indi" + i).transform.DOScale(new Vector2(0, 0), 0);
                        }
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
                        GameManager.Instance.checklevel = true;
                    }
                }
            }
        }
        // Dust8 block: Part8, Indi8 and flag H.
        if (transform.name == "Shower")
        {
            if (curPosition.x > GameObject.Find("Dust8").transform.GetComponent<Renderer>().bounds.min.x && curPosition.x < GameObject.Find("Dust8").transform.GetComponent<Renderer>().bounds.max.x && curPosition.y > GameObject.Find("Dust8").transform.GetComponent<Renderer>().bounds.min.y && curPosition.y < GameObject.Find("Dust8").transform.GetComponent<Renderer>().bounds.max.y)
            {
                if (!GameObject.Find("Spray").GetComponent<AudioSource>().isPlaying)
                {
                    GameObject.Find("Spray").GetComponent<AudioSource>().Play();
                }
                if (GameObject.Find("Dust8").GetComponent<SpriteRenderer>().color.a > 0.5f)
                {
                    GameObject.Find("Dust8").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, GameObject.Find("Dust8").GetComponent<SpriteRenderer>().color.a - 0.005f);

                    GameObject.Find("Part8").GetComponent<ParticleSystem>().Play();
                }
                else
                {
                    GameObject.Find("Indi8").GetComponent<SpriteRenderer>().DOFade(0, 0);

                    GameManager.Instance.H = true;
                    if (GameManager.Instance.A && GameManager.Instance.B & GameManager.Instance.C && GameManager.Instance.D && GameManager.Instance.E && GameManager.Instance.F && GameManager.Instance.G && GameManager.Instance.H && GameManager.Instance.I && GameManager.Instance.J)
                    {
                        Destroy(gameObject.GetComponent<Drag>());
                        gameObject.transform.DOMoveX(8f, 1f);
                        elnerex.particles_3();
                        GameObject.Find("BtnT").transform.DOMoveX(-3.86f, 1f).SetDelay(1f).SetEase(Ease.InOutBack);
                        GameObject.Find("Rain").GetComponent<ParticleSystem>().Stop();
                        for (int i = 1; i < 11; i++)
                        {
                            GameObject.Find("Indi" + i).GetComponent<SpriteRenderer>().DOFade(1, 0);
                        }
                        for (int i = 1; i < 11; i++)
                        {
                            GameObject.Find("Indi" + i).transform.DOScale(new Vector2(0, 0), 0);
                        }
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
                        GameManager.Instance.checklevel = true;
                    }
                }
            }
        }
        // Dust9 block: Part9, Indi9 and flag I.
        if (transform.name == "Shower")
        {
            if (curPosition.x > GameObject.Find("Dust9").transform.GetComponent<Renderer>().bounds.min.x && curPosition.x < GameObject.Find("Dust9").transform.GetComponent<Renderer>().bounds.max.x && curPosition.y > GameObject.Find("Dust9").transform.GetComponent<Renderer>().bounds.min.y && curPosition.y < GameObject.Find("Dust9").transform.GetComponent<Renderer>().bounds.max.y)
            {
                if (!GameObject.Find("Spray").GetComponent<AudioSource>().isPlaying)
                {
                    GameObject.Find("Spray").GetComponent<AudioSource>().Play();
                }
                if (GameObject.Find("Dust9").GetComponent<SpriteRenderer>().color.a > 0.5f)
                {
                    GameObject.Find("Dust9").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, GameObject.Find("Dust9").GetComponent<SpriteRenderer>().color.a - 0.005f);

                    GameObject.Find("Part9").GetComponent<ParticleSystem>().Play();
                }
                else
                {
                    GameObject.Find("Indi9").GetComponent<SpriteRenderer>().DOFade(0, 0);

                    GameManager.Instance.I = true;
                    if (GameManager.Instance.A && GameManager.Instance.B & GameManager.Instance.C && GameManager.Instance.D && GameManager.Instance.E && GameManager.Instance.F && GameManager.Instance.G && GameManager.Instance.H && GameManager.Instance.I && GameManager.Instance.J)
                    {
                        Destroy(gameObject.GetComponent<Drag>());
                        gameObject.transform.DOMoveX(8f, 1f);
                        elnerex.particles_3();
                        GameObject.Find("BtnT").transform.DOMoveX(-3.86f, 1f).SetDelay(1f).SetEase(Ease.InOutBack);
                        GameObject.Find("Rain").GetComponent<ParticleSystem>().Stop();
                        for (int i = 1; i < 11; i++)
                        {
                            GameObject.Find("Indi" + i).GetComponent<SpriteRenderer>().DOFade(1, 0);
                        }
                        for (int i = 1; i < 11; i++)
                        {
                            GameObject.Find("Indi" + i).transform.DOScale(new Vector2(0, 0), 0);
                        }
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
                        GameManager.Instance.checklevel = true;
                    }
                }
            }
        }
        // Dust10 block: Part10, Indi10 and flag J; its finish block matches the one after Dust1.
        if (transform.name == "Shower")
        {
            if (curPosition.x > GameObject.Find("Dust10").transform.GetComponent<Renderer>().bounds.min.x && curPosition.x < GameObject.Find("Dust10").transform.GetComponent<Renderer>().bounds.max.x && curPosition.y > GameObject.Find("Dust10").transform.GetComponent<Renderer>().bounds.min.y && curPosition.y < GameObject.Find("Dust10").transform.GetComponent<Renderer>().bounds.max.y)
            {
                if (!GameObject.Find("Spray").GetComponent<AudioSource>().isPlaying)
                {
                    GameObject.Find("Spray").GetComponent<AudioSource>().Play();
                }
                if (GameObject.Find("Dust10").GetComponent<SpriteRenderer>().color.a > 0.5f)
                {
                    GameObject.Find("Dust10").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, GameObject.Find("Dust10").GetComponent<SpriteRenderer>().color.a - 0.005f);

                    GameObject.Find("Part10").GetComponent<ParticleSystem>().Play();
                }
                else
                {
                    GameObject.Find("Indi10").GetComponent<SpriteRenderer>().DOFade(0, 0);

                    GameManager.Instance.J = true;
                    if (GameManager.Instance.A && GameManager.Instance.B & GameManager.Instance.C && GameManager.Instance.D && GameManager.Instance.E && GameManager.Instance.F && GameManager.Instance.G && GameManager.Instance.H && GameManager.Instance.I && GameManager.Instance.J)
                    {
                        Destroy(gameObject.GetComponent<Drag>());
                        gameObject.transform.DOMoveX(8f, 1f);
                        elnerex.particles_3();
                        GameObject.Find("BtnT").transform.DOMoveX(-3.86f, 1f).SetDelay(1f).SetEase(Ease.InOutBack);
                        GameObject.Find("Rain").GetComponent<ParticleSystem>().Stop();
                        for (int i = 1; i < 11; i++)
                        {
                            GameObject.Find("Indi" + i).GetComponent<SpriteRenderer>().DOFade(1, 0);
                        }
                        for (int i = 1; i < 11; i++)
                        {
                            GameObject.Find("Indi" + i).transform.DOScale(new Vector2(0, 0), 0);
                        }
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
                        GameManager.Instance.checklevel = true;
                    }
                }
            }

        }
        // First of ten Towel blocks, with the same pairing of Dust, Part, Indi and flag as the
        // Shower blocks. It plays TS instead of Spray and starts no particles. It depends on the
        // Shower pass having cleared the flags, because a flag left true would count that patch as
        // done.
        if (transform.name == "Towel")
        {

            if (curPosition.x > GameObject.Find("Dust1").transform.GetComponent<Renderer>().bounds.min.x && curPosition.x < GameObject.Find("Dust1").transform.GetComponent<Renderer>().bounds.max.x && curPosition.y > GameObject.Find("Dust1").transform.GetComponent<Renderer>().bounds.min.y && curPosition.y < GameObject.Find("Dust1").transform.GetComponent<Renderer>().bounds.max.y)
            {
                if (!GameObject.Find("TS").GetComponent<AudioSource>().isPlaying)
                {
                    GameObject.Find("TS").GetComponent<AudioSource>().Play();
                }
                // The threshold here is 0, so the towel finishes the fade that the shower stopped
                // near 0.5. From 0.5, at 0.005 per frame, that takes about 100 frames. Alpha may
                // step just below 0, which still fails this test and ends the patch.
                if (GameObject.Find("Dust1").GetComponent<SpriteRenderer>().color.a > 0f)
                {
                    // Same rebuild as in the Shower pass: white, with alpha lowered by 0.005.
                    GameObject.Find("Dust1").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, GameObject.Find("Dust1").GetComponent<SpriteRenderer>().color.a - 0.005f);
                }
                else
                {

                    GameObject.Find("Indi1").GetComponent<SpriteRenderer>().DOFade(0, 0);

                    GameManager.Instance.A = true;
                    // Destroys the Part1 object, so its particles are gone for the rest of the
                    // scene.
                    Destroy(GameObject.Find("Part1"));

                    // Same ten-flag check as in the Shower pass, but nothing in this branch clears
                    // the flags, so A to J stay true after the Towel pass.
                    if (GameManager.Instance.A && GameManager.Instance.B & GameManager.Instance.C && GameManager.Instance.D && GameManager.Instance.E && GameManager.Instance.F && GameManager.Instance.G && GameManager.Instance.H && GameManager.Instance.I && GameManager.Instance.J)
                    {
                        // Destroying the component ends dragging for the towel. With no OnMouseUp
                        // call, the towel is not returned to DefaultPosition and stays wherever
                        // the slide tween leaves it.
                        Destroy(gameObject.GetComponent<Drag>());
                        gameObject.transform.DOMoveX(8f, 1f);
                        // BtnWeb comes in one second later, after the towel has slid off, with the
                        // same easing as BtnT.
                        GameObject.Find("BtnWeb").transform.DOMoveX(-3.86f, 1f).SetDelay(1f).SetEase(Ease.InOutBack);
                        // This pass calls particles_1, where the Shower finish calls particles_3.
                        elnerex.particles_1();
                    }
                }
            }
        }
        // Towel block for Dust2: Part2, Indi2 and flag B.
        if (transform.name == "Towel")
        {

            if (curPosition.x > GameObject.Find("Dust2").transform.GetComponent<Renderer>().bounds.min.x && curPosition.x < GameObject.Find("Dust2").transform.GetComponent<Renderer>().bounds.max.x && curPosition.y > GameObject.Find("Dust2").transform.GetComponent<Renderer>().bounds.min.y && curPosition.y < GameObject.Find("Dust2").transform.GetComponent<Renderer>().bounds.max.y)
            {
                if (!GameObject.Find("TS").GetComponent<AudioSource>().isPlaying)
                {
                    GameObject.Find("TS").GetComponent<AudioSource>().Play();
                }
                if (GameObject.Find("Dust2").GetComponent<SpriteRenderer>().color.a > 0f)
                {
                    GameObject.Find("Dust2").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, GameObject.Find("Dust2").GetComponent<SpriteRenderer>().color.a - 0.005f);
                }
                else
                {

                    GameObject.Find("Indi2").GetComponent<SpriteRenderer>().DOFade(0, 0);

                    GameManager.Instance.B = true;
                    Destroy(GameObject.Find("Part2"));

                    if (GameManager.Instance.A && GameManager.Instance.B & GameManager.Instance.C && GameManager.Instance.D && GameManager.Instance.E && GameManager.Instance.F && GameManager.Instance.G && GameManager.Instance.H && GameManager.Instance.I && GameManager.Instance.J)
                    {
                        Destroy(gameObject.GetComponent<Drag>());
                        gameObject.transform.DOMoveX(8f, 1f);
                        GameObject.Find("BtnWeb").transform.DOMoveX(-3.86f, 1f).SetDelay(1f).SetEase(Ease.InOutBack);
                        elnerex.particles_1();

                    }
                }
            }
        }
        // Towel block for Dust3: Part3, Indi3 and flag C.
        if (transform.name == "Towel")
        {

            if (curPosition.x > GameObject.Find("Dust3").transform.GetComponent<Renderer>().bounds.min.x && curPosition.x < GameObject.Find("Dust3").transform.GetComponent<Renderer>().bounds.max.x && curPosition.y > GameObject.Find("Dust3").transform.GetComponent<Renderer>().bounds.min.y && curPosition.y < GameObject.Find("Dust3").transform.GetComponent<Renderer>().bounds.max.y)
            {
                if (!GameObject.Find("TS").GetComponent<AudioSource>().isPlaying)
                {
                    GameObject.Find("TS").GetComponent<AudioSource>().Play();
                }
                if (GameObject.Find("Dust3").GetComponent<SpriteRenderer>().color.a > 0f)
                {
                    GameObject.Find("Dust3").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, GameObject.Find("Dust3").GetComponent<SpriteRenderer>().color.a - 0.005f);
                }
                else
                {

                    GameObject.Find("Indi3").GetComponent<SpriteRenderer>().DOFade(0, 0);

                    GameManager.Instance.C = true;
                    Destroy(GameObject.Find("Part3"));

                    if (GameManager.Instance.A && GameManager.Instance.B & GameManager.Instance.C && GameManager.Instance.D && GameManager.Instance.E && GameManager.Instance.F && GameManager.Instance.G && GameManager.Instance.H && GameManager.Instance.I && GameManager.Instance.J)
                    {
                        Destroy(gameObject.GetComponent<Drag>());
                        gameObject.transform.DOMoveX(8f, 1f);
                        GameObject.Find("BtnWeb").transform.DOMoveX(-3.86f, 1f).SetDelay(1f).SetEase(Ease.InOutBack);
                        elnerex.particles_1();

                    }
                }
            }
        }
        // Towel block for Dust4: Part4, Indi4 and flag D.
        if (transform.name == "Towel")
        {

            if (curPosition.x > GameObject.Find("Dust4").transform.GetComponent<Renderer>().bounds.min.x && curPosition.x < GameObject.Find("Dust4").transform.GetComponent<Renderer>().bounds.max.x && curPosition.y > GameObject.Find("Dust4").transform.GetComponent<Renderer>().bounds.min.y && curPosition.y < GameObject.Find("Dust4").transform.GetComponent<Renderer>().bounds.max.y)
            {
                if (!GameObject.Find("TS").GetComponent<AudioSource>().isPlaying)
                {
                    GameObject.Find("TS").GetComponent<AudioSource>().Play();
                }
                if (GameObject.Find("Dust4").GetComponent<SpriteRenderer>().color.a > 0f)
                {
                    GameObject.Find("Dust4").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, GameObject.Find("Dust4").GetComponent<SpriteRenderer>().color.a - 0.005f);
                }
                else
                {

                    GameObject.Find("Indi4").GetComponent<SpriteRenderer>().DOFade(0, 0);

                    GameManager.Instance.D = true;
                    Destroy(GameObject.Find("Part4"));

                    if (GameManager.Instance.A && GameManager.Instance.B & GameManager.Instance.C && GameManager.Instance.D && GameManager.Instance.E && GameManager.Instance.F && GameManager.Instance.G && GameManager.Instance.H && GameManager.Instance.I && GameManager.Instance.J)
                    {
                        Destroy(gameObject.GetComponent<Drag>());
                        gameObject.transform.DOMoveX(8f, 1f);
                        GameObject.Find("BtnWeb").transform.DOMoveX(-3.86f, 1f).SetDelay(1f).SetEase(Ease.InOutBack);
                        elnerex.particles_1();

                    }
                }
            }
        }
        // Towel block for Dust5: Part5, Indi5 and flag E.
        if (transform.name == "Towel")
        {

            if (curPosition.x > GameObject.Find("Dust5").transform.GetComponent<Renderer>().bounds.min.x && curPosition.x < GameObject.Find("Dust5").transform.GetComponent<Renderer>().bounds.max.x && curPosition.y > GameObject.Find("Dust5").transform.GetComponent<Renderer>().bounds.min.y && curPosition.y < GameObject.Find("Dust5").transform.GetComponent<Renderer>().bounds.max.y)
            {
                if (!GameObject.Find("TS").GetComponent<AudioSource>().isPlaying)
                {
                    GameObject.Find("TS").GetComponent<AudioSource>().Play();
                }
                if (GameObject.Find("Dust5").GetComponent<SpriteRenderer>().color.a > 0f)
                {
                    GameObject.Find("Dust5").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, GameObject.Find("Dust5").GetComponent<SpriteRenderer>().color.a - 0.005f);
                }
                else
                {

                    GameObject.Find("Indi5").GetComponent<SpriteRenderer>().DOFade(0, 0);

                    GameManager.Instance.E = true;
                    Destroy(GameObject.Find("Part5"));

                    if (GameManager.Instance.A && GameManager.Instance.B & GameManager.Instance.C && GameManager.Instance.D && GameManager.Instance.E && GameManager.Instance.F && GameManager.Instance.G && GameManager.Instance.H && GameManager.Instance.I && GameManager.Instance.J)
                    {
                        Destroy(gameObject.GetComponent<Drag>());
                        gameObject.transform.DOMoveX(8f, 1f);
                        GameObject.Find("BtnWeb").transform.DOMoveX(-3.86f, 1f).SetDelay(1f).SetEase(Ease.InOutBack);
                        elnerex.particles_1();

                    }
                }
            }
        }
        // Towel block for Dust6: Part6, Indi6 and flag F.
        if (transform.name == "Towel")
        {
            if (curPosition.x > GameObject.Find("Dust6").transform.GetComponent<Renderer>().bounds.min.x && curPosition.x < GameObject.Find("Dust6").transform.GetComponent<Renderer>().bounds.max.x && curPosition.y > GameObject.Find("Dust6").transform.GetComponent<Renderer>().bounds.min.y && curPosition.y < GameObject.Find("Dust6").transform.GetComponent<Renderer>().bounds.max.y)
            {
                if (!GameObject.Find("TS").GetComponent<AudioSource>().isPlaying)
                {
                    GameObject.Find("TS").GetComponent<AudioSource>().Play();
                }
                if (GameObject.Find("Dust6").GetComponent<SpriteRenderer>().color.a > 0f)
                {
                    GameObject.Find("Dust6").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, GameObject.Find("Dust6").GetComponent<SpriteRenderer>().color.a - 0.005f);
                }
                else
                {

                    GameObject.Find("Indi6").GetComponent<SpriteRenderer>().DOFade(0, 0);

                    GameManager.Instance.F = true;
                    Destroy(GameObject.Find("Part6"));

                    if (GameManager.Instance.A && GameManager.Instance.B & GameManager.Instance.C && GameManager.Instance.D && GameManager.Instance.E && GameManager.Instance.F && GameManager.Instance.G && GameManager.Instance.H && GameManager.Instance.I && GameManager.Instance.J)
                    {
                        Destroy(gameObject.GetComponent<Drag>());
                        gameObject.transform.DOMoveX(8f, 1f);
                        GameObject.Find("BtnWeb").transform.DOMoveX(-3.86f, 1f).SetDelay(1f).SetEase(Ease.InOutBack);
                        elnerex.particles_1();

                    }
                }
            }
        }
        // Towel block for Dust7: Part7, Indi7 and flag G.
        if (transform.name == "Towel")
        {

            if (curPosition.x > GameObject.Find("Dust7").transform.GetComponent<Renderer>().bounds.min.x && curPosition.x < GameObject.Find("Dust7").transform.GetComponent<Renderer>().bounds.max.x && curPosition.y > GameObject.Find("Dust7").transform.GetComponent<Renderer>().bounds.min.y && curPosition.y < GameObject.Find("Dust7").transform.GetComponent<Renderer>().bounds.max.y)
            {
                if (!GameObject.Find("TS").GetComponent<AudioSource>().isPlaying)
                {
                    GameObject.Find("TS").GetComponent<AudioSource>().Play();
                }
                if (GameObject.Find("Dust7").GetComponent<SpriteRenderer>().color.a > 0f)
                {
                    GameObject.Find("Dust7").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, GameObject.Find("Dust7").GetComponent<SpriteRenderer>().color.a - 0.005f);
                }
                else
                {

                    GameObject.Find("Indi7").GetComponent<SpriteRenderer>().DOFade(0, 0);

                    GameManager.Instance.G = true;
                    Destroy(GameObject.Find("Part7"));

                    if (GameManager.Instance.A && GameManager.Instance.B & GameManager.Instance.C && GameManager.Instance.D && GameManager.Instance.E && GameManager.Instance.F && GameManager.Instance.G && GameManager.Instance.H && GameManager.Instance.I && GameManager.Instance.J)
                    {
                        Destroy(gameObject.GetComponent<Drag>());
                        gameObject.transform.DOMoveX(8f, 1f);
                        GameObject.Find("BtnWeb").transform.DOMoveX(-3.86f, 1f).SetDelay(1f).SetEase(Ease.InOutBack);
                        elnerex.particles_1();

                    }
                }
            }
        }
        // Towel block for Dust8: Part8, Indi8 and flag H.
        if (transform.name == "Towel")
        {

            if (curPosition.x > GameObject.Find("Dust8").transform.GetComponent<Renderer>().bounds.min.x && curPosition.x < GameObject.Find("Dust8").transform.GetComponent<Renderer>().bounds.max.x && curPosition.y > GameObject.Find("Dust8").transform.GetComponent<Renderer>().bounds.min.y && curPosition.y < GameObject.Find("Dust8").transform.GetComponent<Renderer>().bounds.max.y)
            {
                if (!GameObject.Find("TS").GetComponent<AudioSource>().isPlaying)
                {
                    GameObject.Find("TS").GetComponent<AudioSource>().Play();
                }
                if (GameObject.Find("Dust8").GetComponent<SpriteRenderer>().color.a > 0f)
                {
                    GameObject.Find("Dust8").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, GameObject.Find("Dust8").GetComponent<SpriteRenderer>().color.a - 0.005f);
                }
                else
                {

                    GameObject.Find("Indi8").GetComponent<SpriteRenderer>().DOFade(0, 0);

                    GameManager.Instance.H = true;
                    Destroy(GameObject.Find("Part8"));

                    if (GameManager.Instance.A && GameManager.Instance.B & GameManager.Instance.C && GameManager.Instance.D && GameManager.Instance.E && GameManager.Instance.F && GameManager.Instance.G && GameManager.Instance.H && GameManager.Instance.I && GameManager.Instance.J)
                    {
                        Destroy(gameObject.GetComponent<Drag>());
                        gameObject.transform.DOMoveX(8f, 1f);
                        GameObject.Find("BtnWeb").transform.DOMoveX(-3.86f, 1f).SetDelay(1f).SetEase(Ease.InOutBack);
                        elnerex.particles_1();

                    }
                }
            }
        }
        // Towel block for Dust9: Part9, Indi9 and flag I.
        if (transform.name == "Towel")
        {

            if (curPosition.x > GameObject.Find("Dust9").transform.GetComponent<Renderer>().bounds.min.x && curPosition.x < GameObject.Find("Dust9").transform.GetComponent<Renderer>().bounds.max.x && curPosition.y > GameObject.Find("Dust9").transform.GetComponent<Renderer>().bounds.min.y && curPosition.y < GameObject.Find("Dust9").transform.GetComponent<Renderer>().bounds.max.y)
            {
                if (!GameObject.Find("TS").GetComponent<AudioSource>().isPlaying)
                {
                    GameObject.Find("TS").GetComponent<AudioSource>().Play();
                }
                if (GameObject.Find("Dust9").GetComponent<SpriteRenderer>().color.a > 0f)
                {
                    GameObject.Find("Dust9").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, GameObject.Find("Dust9").GetComponent<SpriteRenderer>().color.a - 0.005f);
                }
                else
                {

                    GameObject.Find("Indi9").GetComponent<SpriteRenderer>().DOFade(0, 0);

                    GameManager.Instance.I = true;
                    Destroy(GameObject.Find("Part9"));

                    if (GameManager.Instance.A && GameManager.Instance.B & GameManager.Instance.C && GameManager.Instance.D && GameManager.Instance.E && GameManager.Instance.F && GameManager.Instance.G && GameManager.Instance.H && GameManager.Instance.I && GameManager.Instance.J)
                    {
                        Destroy(gameObject.GetComponent<Drag>());
                        gameObject.transform.DOMoveX(8f, 1f);
                        GameObject.Find("BtnWeb").transform.DOMoveX(-3.86f, 1f).SetDelay(1f).SetEase(Ease.InOutBack);
                        elnerex.particles_1();

                    }
                }
            }
        }
        // Towel block for Dust10: Part10, Indi10 and flag J.
        if (transform.name == "Towel")
        {
            if (curPosition.x > GameObject.Find("Dust10").transform.GetComponent<Renderer>().bounds.min.x && curPosition.x < GameObject.Find("Dust10").transform.GetComponent<Renderer>().bounds.max.x && curPosition.y > GameObject.Find("Dust10").transform.GetComponent<Renderer>().bounds.min.y && curPosition.y < GameObject.Find("Dust10").transform.GetComponent<Renderer>().bounds.max.y)
            {
                if (!GameObject.Find("TS").GetComponent<AudioSource>().isPlaying)
                {
                    GameObject.Find("TS").GetComponent<AudioSource>().Play();
                }
                if (GameObject.Find("Dust10").GetComponent<SpriteRenderer>().color.a > 0f)
                {
                    GameObject.Find("Dust10").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, GameObject.Find("Dust10").GetComponent<SpriteRenderer>().color.a - 0.005f);
                }
                else
                {

                    GameObject.Find("Indi10").GetComponent<SpriteRenderer>().DOFade(0, 0);

                    GameManager.Instance.J = true;
                    Destroy(GameObject.Find("Part10"));

                    if (GameManager.Instance.A && GameManager.Instance.B & GameManager.Instance.C && GameManager.Instance.D && GameManager.Instance.E && GameManager.Instance.F && GameManager.Instance.G && GameManager.Instance.H && GameManager.Instance.I && GameManager.Instance.J)
                    {
                        Destroy(gameObject.GetComponent<Drag>());
                        gameObject.transform.DOMoveX(8f, 1f);
                        GameObject.Find("BtnWeb").transform.DOMoveX(-3.86f, 1f).SetDelay(1f).SetEase(Ease.InOutBack);
                        elnerex.particles_1();

                    }
                }
            }
        }
        // First of three WebTool blocks: Web1, Web2 and Web3 pair with Indi11, Indi12 and Indi13
        // and with flags M, N and O.
        if (transform.name == "WebTool")
        {
            if (curPosition.x > GameObject.Find("Web1").transform.GetComponent<Renderer>().bounds.min.x && curPosition.x < GameObject.Find("Web1").transform.GetComponent<Renderer>().bounds.max.x && curPosition.y > GameObject.Find("Web1").transform.GetComponent<Renderer>().bounds.min.y && curPosition.y < GameObject.Find("Web1").transform.GetComponent<Renderer>().bounds.max.y)
            {
                // elnerex.click() is called on every frame the target is over this web, whether or
                // not the web is done.
                elnerex.click();
                // Subtracting a full 1 clears the web in one frame, and marking it done takes a
                // second frame over it, once alpha is no longer above 0. Example: alpha 1 becomes
                // 0 on the first frame, and the else branch runs on the next.
                if (GameObject.Find("Web1").GetComponent<SpriteRenderer>().color.a > 0f)
                {
                    GameObject.Find("Web1").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, GameObject.Find("Web1").GetComponent<SpriteRenderer>().color.a - 1f);
                }
                else
                {
                    GameObject.Find("Indi11").GetComponent<SpriteRenderer>().DOFade(0, 0);
                    GameManager.Instance.M = true;
                    // Same precedence as the dust checks: M & N is evaluated first, with the same
                    // result as &&.
                    if (GameManager.Instance.M & GameManager.Instance.N && GameManager.Instance.O)
                    {
                        // Destroying the component stops dragging; the tool slides to x 8 and is
                        // not returned.
                        Destroy(gameObject.GetComponent<Drag>());
                        gameObject.transform.DOMoveX(8f, 1f);
                        // The Web1 and Web2 blocks call particles_3 while the Web3 block calls
                        // particles_1, so which one runs depends on which web is cleared last.
                        elnerex.particles_3();

                    }
                }
            }

        }
        // Web2 block: Indi12 and flag N.
        if (transform.name == "WebTool")
        {
            if (curPosition.x > GameObject.Find("Web2").transform.GetComponent<Renderer>().bounds.min.x && curPosition.x < GameObject.Find("Web2").transform.GetComponent<Renderer>().bounds.max.x && curPosition.y > GameObject.Find("Web2").transform.GetComponent<Renderer>().bounds.min.y && curPosition.y < GameObject.Find("Web2").transform.GetComponent<Renderer>().bounds.max.y)
            {
                elnerex.click();
                if (GameObject.Find("Web2").GetComponent<SpriteRenderer>().color.a > 0f)
                {
                    GameObject.Find("Web2").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, GameObject.Find("Web2").GetComponent<SpriteRenderer>().color.a - 1f);
                }
                else
                {
                    GameObject.Find("Indi12").GetComponent<SpriteRenderer>().DOFade(0, 0);
                    GameManager.Instance.N = true;
                    if (GameManager.Instance.M & GameManager.Instance.N && GameManager.Instance.O)
                    {
                        Destroy(gameObject.GetComponent<Drag>());
                        gameObject.transform.DOMoveX(8f, 1f);
                        elnerex.particles_3();

                    }
                }
            }

        }

        // Web3 block: Indi13 and flag O.
        if (transform.name == "WebTool")
        {
            if (curPosition.x > GameObject.Find("Web3").transform.GetComponent<Renderer>().bounds.min.x && curPosition.x < GameObject.Find("Web3").transform.GetComponent<Renderer>().bounds.max.x && curPosition.y > GameObject.Find("Web3").transform.GetComponent<Renderer>().bounds.min.y && curPosition.y < GameObject.Find("Web3").transform.GetComponent<Renderer>().bounds.max.y)
            {
                elnerex.click();
                if (GameObject.Find("Web3").GetComponent<SpriteRenderer>().color.a > 0f)
                {
                    GameObject.Find("Web3").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, GameObject.Find("Web3").GetComponent<SpriteRenderer>().color.a - 1f);
                }
                else
                {
                    GameObject.Find("Indi13").GetComponent<SpriteRenderer>().DOFade(0, 0);
                    GameManager.Instance.O = true;
                    if (GameManager.Instance.M & GameManager.Instance.N && GameManager.Instance.O)
                    {
                        Destroy(gameObject.GetComponent<Drag>());
                        gameObject.transform.DOMoveX(8f, 1f);
                        // Only this web block calls particles_1.
                        elnerex.particles_1();
                    }
                }
            }

        }
        // Powder pour: once the target enters Bowl's bounds, dragging ends and a tween chain takes
        // over. Timeline from this frame: from 0 to 0.5 s the container moves to (0.9, -0.48) and
        // tilts to 100 degrees; at 0.5 s the tilt completes and BoraxMethod runs; from 1 to 2 s
        // the container lifts to (0.85, 0.13).
        if (transform.name == "Powder")
        {
            if (curPosition.x > GameObject.Find("Bowl").transform.GetComponent<Renderer>().bounds.min.x && curPosition.x < GameObject.Find("Bowl").transform.GetComponent<Renderer>().bounds.max.x && curPosition.y > GameObject.Find("Bowl").transform.GetComponent<Renderer>().bounds.min.y && curPosition.y < GameObject.Find("Bowl").transform.GetComponent<Renderer>().bounds.max.y)
            {
                // Destroying the component means OnMouseUp never runs. The container is not
                // snapped back to DefaultPosition, and the tweens keep control of its position.
                Destroy(gameObject.GetComponent<Drag>());
                gameObject.transform.DOMove(new Vector2(0.9f, -0.48f), 0.5f);
                // The rotation tween's OnComplete starts the pour. The callback is a method of
                // this component, so it runs after the component is destroyed; see BoraxMethod.
                gameObject.transform.DORotate(new Vector3(0, 0, 100f), 0.5f).OnComplete(BoraxMethod);
                // SetDelay(1f) starts the lift half a second after the first move ends, so the two
                // position tweens do not overlap.
                gameObject.transform.DOMove(new Vector2(0.85f, 0.13f), 1f).SetDelay(1f);
                // Hides the shared ingredient marker, since OnMouseUp will not run to hide it.
                GameObject.Find("Indi14").transform.DOScale(new Vector2(0, 0), 0);

            }
        }
        // Soda pour: same pattern as Powder. The target is (1.36, -0.38), the tilt is 110 degrees,
        // SodaMethod runs at 0.5 s and the lift to (1.36, -0.05) starts at 1 s.
        if (transform.name == "SodaPowder")
        {
            if (curPosition.x > GameObject.Find("Bowl").transform.GetComponent<Renderer>().bounds.min.x && curPosition.x < GameObject.Find("Bowl").transform.GetComponent<Renderer>().bounds.max.x && curPosition.y > GameObject.Find("Bowl").transform.GetComponent<Renderer>().bounds.min.y && curPosition.y < GameObject.Find("Bowl").transform.GetComponent<Renderer>().bounds.max.y)
            {
                Destroy(gameObject.GetComponent<Drag>());
                gameObject.transform.DOMove(new Vector2(1.36f, -0.38f), 0.5f);
                gameObject.transform.DORotate(new Vector3(0, 0, 110f), 0.5f).OnComplete(SodaMethod);
                gameObject.transform.DOMove(new Vector2(1.36f, -0.05f), 1f).SetDelay(1f);
                GameObject.Find("Indi14").transform.DOScale(new Vector2(0, 0), 0);
            }
        }
        // Water pour: tilts the other way, to -100 degrees, at the left side of the bowl, then
        // calls WaterMethod.
        if (transform.name == "Water")
        {
            if (curPosition.x > GameObject.Find("Bowl").transform.GetComponent<Renderer>().bounds.min.x && curPosition.x < GameObject.Find("Bowl").transform.GetComponent<Renderer>().bounds.max.x && curPosition.y > GameObject.Find("Bowl").transform.GetComponent<Renderer>().bounds.min.y && curPosition.y < GameObject.Find("Bowl").transform.GetComponent<Renderer>().bounds.max.y)
            {
                Destroy(gameObject.GetComponent<Drag>());
                // WaterA is shown at full scale at once, before the pour tweens begin.
                GameObject.Find("WaterA").transform.DOScale(new Vector2(1f, 1f), 0);
                gameObject.transform.DOMove(new Vector2(-1.23f, -0.75f), 0.5f);
                gameObject.transform.DORotate(new Vector3(0, 0, -100f), 0.5f).OnComplete(WaterMethod);
                gameObject.transform.DOMove(new Vector2(-1.23f, -0.1f), 1f).SetDelay(1f);
                GameObject.Find("Indi14").transform.DOScale(new Vector2(0, 0), 0);
            }
        }
        // Cream pour: moves to (-1.08, -1.55) while turning to -780 degrees in half a second, then
        // TubeMethod runs. There is no lift tween; TubeMethod slides the tube away instead.
        if (transform.name == "Cream")
        {
            if (curPosition.x > GameObject.Find("Bowl").transform.GetComponent<Renderer>().bounds.min.x && curPosition.x < GameObject.Find("Bowl").transform.GetComponent<Renderer>().bounds.max.x && curPosition.y > GameObject.Find("Bowl").transform.GetComponent<Renderer>().bounds.min.y && curPosition.y < GameObject.Find("Bowl").transform.GetComponent<Renderer>().bounds.max.y)
            {
                Destroy(gameObject.GetComponent<Drag>());
                gameObject.transform.DOMove(new Vector2(-1.08f, -1.55f), 0.5f);
                gameObject.transform.DORotate(new Vector3(0, 0, -780f), 0.5f).OnComplete(TubeMethod);
                GameObject.Find("Indi14").transform.DOScale(new Vector2(0, 0), 0);

            }
        }
        // Glue pour: turns upside down to 180 degrees over (0.12, -0.05) and runs GlueMethod at
        // 0.5 s. From 1 s it moves only along x, to 0.79.
        if (transform.name == "Glue")
        {
            if (curPosition.x > GameObject.Find("Bowl").transform.GetComponent<Renderer>().bounds.min.x && curPosition.x < GameObject.Find("Bowl").transform.GetComponent<Renderer>().bounds.max.x && curPosition.y > GameObject.Find("Bowl").transform.GetComponent<Renderer>().bounds.min.y && curPosition.y < GameObject.Find("Bowl").transform.GetComponent<Renderer>().bounds.max.y)
            {
                Destroy(gameObject.GetComponent<Drag>());
                gameObject.transform.DOMove(new Vector2(0.12f, -0.05f), 0.5f);
                gameObject.transform.DORotate(new Vector3(0, 0, 180f), 0.5f).OnComplete(GlueMethod);
                gameObject.transform.DOMoveX(0.79f, 1f).SetDelay(1f);
                GameObject.Find("Indi14").transform.DOScale(new Vector2(0, 0), 0);
            }
        }
        // Flavour pour: same positions and tilt as SodaPowder, then FlavMethod.
        if (transform.name == "Flavour")
        {
            if (curPosition.x > GameObject.Find("Bowl").transform.GetComponent<Renderer>().bounds.min.x && curPosition.x < GameObject.Find("Bowl").transform.GetComponent<Renderer>().bounds.max.x && curPosition.y > GameObject.Find("Bowl").transform.GetComponent<Renderer>().bounds.min.y && curPosition.y < GameObject.Find("Bowl").transform.GetComponent<Renderer>().bounds.max.y)
            {
                Destroy(gameObject.GetComponent<Drag>());
                gameObject.transform.DOMove(new Vector2(1.36f, -0.38f), 0.5f);
                gameObject.transform.DORotate(new Vector3(0, 0, 110f), 0.5f).OnComplete(FlavMethod);
                gameObject.transform.DOMove(new Vector2(1.36f, -0.05f), 1f).SetDelay(1f);
                GameObject.Find("Indi14").transform.DOScale(new Vector2(0, 0), 0);
            }
        }
    }
    /// <summary>
    /// The pour callbacks run from tween completions after this component has been destroyed. They
    /// therefore reach every object through GameObject.Find and GameManager.Instance; reading this
    /// component's transform or gameObject there would throw. Borax: PP plays its particles and
    /// sound, BoraxP grows to full size over 3 s, and the powder slides off to x 8 after 3 s.
    /// </summary>
    void BoraxMethod()
    {
        GameObject.Find("PP").GetComponent<ParticleSystem>().Play();
        GameObject.Find("PP").GetComponent<AudioSource>().Play();
        // BoraxP is one of the layers the Spoon transition later shrinks back to zero.
        GameObject.Find("BoraxP").transform.DOScale(new Vector3(1, 1, 1), 3);

        // OnStart fires when the slide actually begins, after its 3-second delay, so BoraxOut and
        // Mix1 come once BoraxP has finished growing. The object must still be named Powder for
        // Find to reach it.
        GameObject.Find("Powder").transform.DOMoveX(8f, 1f).SetDelay(3f).OnStart(BoraxOut);
    }
    /// <summary>
    /// Soda: SP plays its particles and sound, SodaP grows over 3 s, then the container slides to x
    /// 8 and SodaOut sets Mix2.
    /// </summary>
    void SodaMethod()
    {

        GameObject.Find("SP").GetComponent<ParticleSystem>().Play();
        GameObject.Find("SP").GetComponent<AudioSource>().Play();
        GameObject.Find("SodaP").transform.DOScale(new Vector3(1, 1, 1), 3);

        GameObject.Find("SodaPowder").transform.DOMoveX(8f, 1f).SetDelay(3f).OnStart(SodaOut);
    }
    /// <summary>
    /// Water: WP plays its particles and sound, WaterL grows over 3 s, then the jug slides left to
    /// x -8 and WaterOut sets Mix3.
    /// </summary>
    void WaterMethod()
    {

        GameObject.Find("WP").GetComponent<ParticleSystem>().Play();
        GameObject.Find("WP").GetComponent<AudioSource>().Play();
        GameObject.Find("WaterL").transform.DOScale(new Vector3(1, 1, 1), 3);

        GameObject.Find("Water").transform.DOMoveX(-8f, 1f).SetDelay(3f).OnStart(WaterOut);
    }
    /// <summary>
    /// Cream tube: CP plays its particles and sound, CreamP grows over 2 s, then the tube slides to
    /// x -8 after 2 s and CreamOut sets Mix5.
    /// </summary>
    void TubeMethod()
    {
        GameObject.Find("CP").GetComponent<ParticleSystem>().Play();
        GameObject.Find("CP").GetComponent<AudioSource>().Play();
        GameObject.Find("CreamP").transform.DOScale(new Vector3(1, 1, 1), 2);

        GameObject.Find("Cream").transform.DOMoveX(-8f, 1f).SetDelay(2f).OnStart(CreamOut);
    }
    /// <summary>
    /// Glue: GP plays its particles and sound. GlueP grows along x only, over 2 s after a 0.5 s
    /// delay, so it reaches full size at 2.5 s, before the slide at 3 s.
    /// </summary>
    void GlueMethod()
    {

        GameObject.Find("GP").GetComponent<ParticleSystem>().Play();
        GameObject.Find("GP").GetComponent<AudioSource>().Play();
        GameObject.Find("GlueP").transform.DOScaleX(1, 2).SetDelay(0.5f);

        // The glue particles keep playing until GlueOut stops them when this slide starts, 3 s
        // later.
        GameObject.Find("Glue").transform.DOMoveX(-8f, 1f).SetDelay(3f).OnStart(GlueOut);
    }
    /// <summary>
    /// Flavour: GameManager.Instance.Flavourint picks the particle object; for example, 2 selects
    /// P2. That object needs both a ParticleSystem and an AudioSource.
    /// </summary>
    void FlavMethod()
    {
        GameObject.Find("P" + GameManager.Instance.Flavourint).GetComponent<ParticleSystem>().Play();
        GameObject.Find("P" + GameManager.Instance.Flavourint).GetComponent<AudioSource>().Play();
        // FL grows over 2 s; it is one of the layers the Spoon transition later shrinks.
        GameObject.Find("FL").transform.DOScale(new Vector3(1, 1, 1), 2);

        // This slide, unlike the other pours, has no OnStart, so no Mix flag is set and PartPlay
        // does not run for the flavour.
        GameObject.Find("Flavour").transform.DOMoveX(8f, 1f).SetDelay(3f);

        // At 3.5 s, half a second into the flavour's exit, the Spoon drops to y -1.82 with a
        // bouncing ease, inside the Spoon drag strip.
        GameObject.Find("Spoon").transform.DOMoveY(-1.82f, 1f).SetDelay(3.5f).SetEase(Ease.OutBounce);

    }
    /// <summary>
    /// Each exit callback sets its GameManager Mix flag and then plays the shared hit effect: Borax
    /// sets Mix1, Soda Mix2, Water Mix3, Glue Mix4 and Cream Mix5.
    /// </summary>
    void BoraxOut()
    {
        GameManager.Instance.Mix1 = true;
        PartPlay();
    }
    /// <summary>
    /// Runs when the soda container starts sliding off.
    /// </summary>
    void SodaOut()
    {
        GameManager.Instance.Mix2 = true;
        PartPlay();
    }
    /// <summary>
    /// Runs when the water jug starts sliding off.
    /// </summary>
    void WaterOut()
    {
        GameManager.Instance.Mix3 = true;
        PartPlay();
    }
    /// <summary>
    /// Stops the glue particles started in GlueMethod, then plays the shared hit effect.
    /// </summary>
    void GlueOut()
    {
        GameManager.Instance.Mix4 = true;
        GameObject.Find("GP").GetComponent<ParticleSystem>().Stop();
        PartPlay();


    }
    /// <summary>
    /// Runs when the cream tube starts sliding off.
    /// </summary>
    void CreamOut()
    {
        GameManager.Instance.Mix5 = true;

        PartPlay();

    }
    /// <summary>
    /// Shared by the five exit callbacks: plays the Hit particles and calls elnerex.click().
    /// </summary>
    void PartPlay()
    {
        GameObject.Find("Hit").GetComponent<ParticleSystem>().Play();
        elnerex.click();
    }
    /// <summary>
    /// Shows the cursor, raises ActionUpEvent, puts the object back where the press began and
    /// undoes the press-time visuals by name. It does not run for objects whose component was
    /// destroyed during the drag.
    /// </summary>
    private void OnMouseUp()
    {
        // Makes the cursor visible on every release; nothing in this class hides it.
        Cursor.visible = true;
        if (ActionUpEvent != null)
        {
            ActionUpEvent();
        }
        // Every tool with a live component returns here, Blender and Spoon included. A Spoon held
        // still by AnimAStop is already at this spot.
        transform.position = DefaultPosition;
        // Shower hides the ten markers and stops Rain. A Shower that finished its pass did this in
        // OnMouseDrag instead.
        if (transform.name == "Shower")
        {
            for (int i = 1; i < 11; i++)
            {
                GameObject.Find("Indi" + i).transform.DOScale(new Vector2(0f, 0f), 0);
            }
            GameObject.Find("Rain").GetComponent<ParticleSystem>().Stop();
        }
        // Towel hides the same ten markers but has no Rain to stop.
        if (transform.name == "Towel")
        {
            for (int i = 1; i < 11; i++)
            {
                GameObject.Find("Indi" + i).transform.DOScale(new Vector2(0f, 0f), 0);
            }
        }
        // WebTool hides only its three markers.
        if (transform.name == "WebTool")
        {
            GameObject.Find("Indi11").transform.DOScale(new Vector2(0f, 0f), 0);
            GameObject.Find("Indi12").transform.DOScale(new Vector2(0f, 0f), 0);
            GameObject.Find("Indi13").transform.DOScale(new Vector2(0f, 0f), 0);
        }
        // Spoon switches off MixLayer's animation and jelly effect. MixS is paused rather than
        // stopped; the isPlaying check in OnMouseDrag then sees it as not playing and calls Play
        // on the next stroke over the bowl.
        if (transform.name == "Spoon")
        {
            GameObject.Find("MixLayer").GetComponent<Animator>().enabled = false;
            GameObject.Find("MixLayer").GetComponent<_2dxFX_Jelly>().enabled = false;
            GameObject.Find("MixS").GetComponent<AudioSource>().Pause();
        }
        // Spoon appears both here and in the branch above, so releasing it also hides Indi14.
        if (transform.name == "Powder" || transform.name == "SodaPowder" || transform.name == "Flavour" || transform.name == "Cream" || transform.name == "Water" || transform.name == "Glue" || transform.name == "Spoon")
        {
            GameObject.Find("Indi14").transform.DOScale(new Vector2(0, 0), 0);
        }
        // Blender gets the same shutdown as Spoon but leaves Indi14 alone, since OnMouseDown never
        // shows that marker for Blender.
        if (transform.name == "Blender")
        {
            GameObject.Find("MixLayer").GetComponent<Animator>().enabled = false;
            GameObject.Find("MixLayer").GetComponent<_2dxFX_Jelly>().enabled = false;
            GameObject.Find("MixS").GetComponent<AudioSource>().Pause();
        }

    }
}
