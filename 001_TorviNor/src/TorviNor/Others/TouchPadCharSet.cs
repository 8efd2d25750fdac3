using System;
using System.Collections.Generic;

namespace TorviNor.Others
{
    /// <summary>
    /// Touch pad character set.
    /// </summary>
    public class TouchPadCharSet
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TorviNor.Others.TouchPadCharSet"/> class.
        /// </summary>
        public TouchPadCharSet()
        {
            //Declare defaults for initialization
            SubCharsets = new List<TouchPadCharSet>();
            // Symbol starts empty rather than null, so a key built this way has a usable label
            // string. CharacterSets is left null here, so callers must check it before reading.
            Symbol = string.Empty;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TorviNor.Others.TouchPadCharSet"/> class.
        /// </summary>
        /// <param name='symbol'>
        /// Symbol.
        /// </param>
        /// <param name='charSets'>
        /// Char sets.
        /// </param>
        public TouchPadCharSet(string symbol, string[] charSets)
        {
            //Declare defaults for initialzation
            Symbol = string.Empty;

            // The argument replaces the empty default, so a null symbol passed in leaves Symbol
            // null.
            Symbol = symbol;
            // The array is kept by reference, not copied, so later changes to the caller's array
            // show through this key.
            CharacterSets = charSets;
            // Each key gets its own empty list, so nested groups are never shared between keys.
            SubCharsets = new List<TouchPadCharSet>();
        }

        /// <summary>
        /// Gets or sets the character sets.
        /// </summary>
        /// <value>
        /// The character sets.
        /// </value>
        public string[] CharacterSets { get; set; }

        /// <summary>
        /// Gets or sets the symbol.
        /// </summary>
        /// <value>
        /// The symbol.
        /// </value>
        public string Symbol { get; set; }

        /// <summary>
        /// Gets or sets the sub charsets.
        /// </summary>
        /// <value>
        /// The sub charsets.
        /// </value>
        public List<TouchPadCharSet> SubCharsets { get; set; }
    }
}
