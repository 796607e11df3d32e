using System;
using System.Text;

namespace BriveRio.BLL
{
    /// <summary>
    /// Text helpers shared by the forms: Persian letters, password encoding and digit grouping.
    /// </summary>
    class Utility
    {
        /// <summary>
        /// Replaces the Arabic letters ي and ك with the Persian ی and ک, so the same word typed on
        /// either keyboard is stored and searched alike.
        /// </summary>
        public string ChangeChar(string Text)
        {
            return Text.Replace('\u064A', '\u06CC').Replace('\u0643', '\u06A9');
        }

        /// <summary>
        /// Encodes a password for storage (tblUser, NC.dat) as Base64 of its UTF-8 bytes, which
        /// never holds NC.dat's separator '&amp;'. Decode reverses it.
        /// </summary>
        public string Encode(string Text)
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(Text));
        }

        public string Decode(string Text)
        {
            return Encoding.UTF8.GetString(Convert.FromBase64String(Text));
        }

        /// <summary>
        /// Groups the digits in threes with commas: "1250000" becomes "1,250,000".
        /// </summary>
        public string ThousandSeparator(string Number)
        {
            for (int i = Number.Length - 3; i > 0; i -= 3)
                Number = Number.Insert(i, ",");
            return Number;
        }
    }
}
