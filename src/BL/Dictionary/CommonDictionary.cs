/*
 * Supplies, through one shared instance, the code-to-label maps for the status and active-flag
 * lists. Each Get call builds a new dictionary, so a caller may change the one it receives without
 * affecting other callers.
 */
using System.Collections.Generic;

namespace Portfolio.BL.Dictionary
{
    /// <summary>
    /// The texts of the codes that articles and categories carry.
    /// </summary>
    public sealed class CommonDictionary
    {
        private static readonly CommonDictionary _instance = new CommonDictionary();

        private CommonDictionary() { }

        public static CommonDictionary Instance
        {
            get { return _instance; }
        }

        public Dictionary<int, string> GetStatusDictionary()
        {
            Dictionary<int, string> status = new Dictionary<int, string>();
            // Keys 0 to 2 are the Status codes; 1 is the code that ArticleBL's published filter
            // requires.
            status.Add(0, "Nieopublikowany");
            status.Add(1, "Opublikowany");
            status.Add(2, "Archiwalny");
            return status;
        }

        public Dictionary<int, string> GetActiveDictionary()
        {
            Dictionary<int, string> active = new Dictionary<int, string>();
            // Keys 0 and 1 are the two values of ActiveFlag, which the queries compare as 0 and 1.
            active.Add(0, "Nie");
            active.Add(1, "Tak");
            return active;
        }
    }
}
