/*
 * Event data for a finished magnetic-stripe swipe: whether it looked encrypted, whether it passed
 * validation, and the captured text.
 */
using System;

namespace FendaNex
{
    public class MagStripeCaptured : EventArgs
    {
        public bool Encrypted;
        public bool Valid;
        public string MagStripe;

        public MagStripeCaptured(bool encrypted = false, bool valid = false, string magstripe = "")
        {
            // Clear resets the defaults first, then the arguments overwrite all three fields.
            Clear();

            Encrypted = encrypted;
            Valid = valid;
            MagStripe = magstripe;
        }

        public void Clear()
        {
            Encrypted = false;
            Valid = false;
            MagStripe = "";
        }
    }
}
