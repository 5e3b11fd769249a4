/*
 * Bundles the settings for smoothing one channel: a level, the channel and the mean-value mode,
 * all set through the constructor and changeable through the properties.
 */
using System;

namespace Hydrocom6.Data
{
    [Serializable]
    public class Smoothdefinition
    {
        public int Level { get => level; set => level = value; }
        public Channel SmoothChannel { get => smoothChannel; set => smoothChannel = value; }

        int level;

        Channel smoothChannel;
        Intern.General.MeanvalueModus modus;
        public Intern.General.MeanvalueModus Modus { get => modus; set => modus = value; }

        public Smoothdefinition(int level, Channel smoothChannel, Intern.General.MeanvalueModus modus)
        {
            this.level = level;
            this.smoothChannel = smoothChannel;
            this.modus = modus;
        }

        /// <summary>
        /// Turns a mode name into a MeanvalueModus; matching is exact and case-sensitive, and any
        /// other text, including null, gives Normal.
        /// </summary>
        public static Intern.General.MeanvalueModus GetModusByString(string modus)
        {
            switch (modus)
            {
                case "Floating":
                    return Intern.General.MeanvalueModus.Floating;
                case "Median":
                    return Intern.General.MeanvalueModus.Median;
                case "Normal":
                    return Intern.General.MeanvalueModus.Normal;
                default:
                    return Intern.General.MeanvalueModus.Normal;
            }

        }

    }
}
