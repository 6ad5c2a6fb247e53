/*
 * Turns text into hex digits, one group per character, and reads hex back two digits per
 * character.
 */
using Microsoft.VisualBasic;

namespace ralteVan
{
    public static class basiccrypt
    {
        public static string encryptString( string text )
        {
            string hexChar;
            string encoded = "";
            while ( text.Length > 0 )
            {
                // Asc gives the character code and Hex writes it unpadded: "A" becomes "41", but a
                // code below 16 yields one digit.
                hexChar = Conversion.Hex(Strings.Asc(text.Substring(0, 1)));
                text = text.Substring(1, text.Length - 1);  
                encoded += hexChar;
            }

            return  encoded;
        }

        /// <summary>
        /// Data is consumed from the front, so the caller's string is empty afterwards.
        /// </summary>
        public static string decryptString( ref string Data )
        {
            string character = "";
            string decoded = "";
            while ( Data.Length > 0 )
            {
                character = System.Convert.ToChar(System.Convert.ToUInt32(Data.Substring(0, 2), 16)).ToString();
                decoded += character;
                Data = Data.Substring(2, Data.Length - 2);
            }
            return decoded;
        }
    }

}
