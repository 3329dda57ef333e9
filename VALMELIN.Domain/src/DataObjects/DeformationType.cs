/*
 * Pairs an integer key with a map from string keys to texts.
 */
using System.Collections.Generic;

namespace VALMELIN.Domain.DataObjects
{
    public class DeformationType
    {
        public int Key { get; set; }

        public Dictionary<string, string> TextDictionary { get; set; }
    }


}
