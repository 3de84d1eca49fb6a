// Stand-in for the studio's ElneRex plugin. Ads are not rebuilt: a banner request is printed.
// The click sound and the three particle systems are the plugin's own objects, kept across screens.
using UnityEngine;

public static class ElneRex
{
    public enum BannerPosition { Top, BOTTOM, BOTTOM_CENTER }

    public static void ShowAddBanner(BannerPosition position) => Engine.Out.WriteLine("Banner requested: " + position);
}

namespace elnerex_namespace
{
    public static class elnerex
    {
        static GameObject own;

        static GameObject Own()
        {
            if (own == null || own.destroyed)
            {
                own = new GameObject("elnerex");
                own.AddComponent<AudioSource>();
                for (int i = 1; i < 4; i++)
                {
                    var particles = new GameObject("elnerex particles_" + i);
                    particles.AddComponent<ParticleSystem>();
                    particles.transform.parent = own.transform;
                }
                Object.DontDestroyOnLoad(own);
            }
            return own;
        }

        public static void click() => Own().GetComponent<AudioSource>().Play();
        public static void particles_1() => Particles(0);
        public static void particles_2() => Particles(1);
        public static void particles_3() => Particles(2);

        static void Particles(int index) => Own().transform.GetChild(index).GetComponent<ParticleSystem>().Play();
    }
}
