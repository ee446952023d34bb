/*
 * Parses every card entry embedded in a customer's free text into cards, so that the text can hold
 * several entries mixed with other notes. The marker is matched without regard to case. Each entry
 * is cut at its closing bracket and handed to the cCardOnFile string constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace PelveTor
{
    /// <summary>
    /// Represents the list of card on file for this customer
    /// </summary>
    public class cCardsOnFile
    {
        /// <summary>
        /// Keyed by ToKey, which begins with the two-digit expiry year and month, so cards are
        /// ordered by expiry. Text that fails to parse keeps the cleared values and gets the key
        /// "0000U-1", so all such entries collapse into one.
        /// </summary>
        public SortedDictionary<string, cCardOnFile> cards = new SortedDictionary<string, cCardOnFile>();

        /// <summary>
        /// load data from a source string
        /// </summary>
        /// <param name="source"></param>
        public cCardsOnFile(string source)
        {
            cards.Clear();
            if (source.ToUpper().Contains("[TALDETO GATEID:"))
            {
                string as_string = source; 
                while (as_string.ToUpper().Contains("[TALDETO GATEID:"))
                {
                    // Drops any text before the next marker, so the entry always starts at index
                    // 0.
                    if (as_string.ToUpper().IndexOf("[TALDETO GATEID:") > 0)
                        as_string = as_string.Remove(0, as_string.ToUpper().IndexOf("[TALDETO GATEID:"));
                    if (as_string.Contains(']'))
                    {
                        string cardEntry = as_string.Substring(0, (as_string.IndexOf(']') + 1));
                        cCardOnFile card = new cCardOnFile(cardEntry);
                        // A repeated key makes the later entry replace the earlier one.
                        if (!cards.ContainsKey(card.ToKey()))
                            cards.Add(card.ToKey(), card);
                        else cards[card.ToKey()] = card;
                        as_string = as_string.Substring(as_string.IndexOf(']') + 1);
                    }
                    else as_string = "";

                }
            }
        }
    }
}
