/// <summary>
/// The state that the screens share: each level's step flags, the mixing flags, the chosen flavour
/// and the clock's last reading. One instance lives for the whole run, across scene loads.
/// </summary>
public class GameManager
{
    public static readonly GameManager Instance = new GameManager();

    public bool A, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q;
    public bool checklevel;
    public bool Mix1, Mix2, Mix3, Mix4, Mix5;
    public bool Anim, AnimAStop, Stopped;
    public bool Level2Comp, Level3Comp, Level4Comp;
    public int Flavourint;
    public int timecheck;
}
