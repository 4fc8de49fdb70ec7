using System;
using System.IO;

namespace bridgeToCPPengine
{
    // The analysis engine's tokenizer, in C#
    public class Bridge
    {
        private TextReader reader;

        public bool attach(string filename)
        {
            try
            {
                reader = new StreamReader(filename);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        // A word of letters, digits and '_', a newline, or any other
        // single character; other whitespace only separates tokens.
        public bool GetTok(ref string tok)
        {
            int c = reader.Read();
            // Read returns -1 at end of input, which casts to a non-whitespace char and stops the
            // skip. '\r' is skipped, so "\r\n" yields one newline token.
            while (c != '\n' && char.IsWhiteSpace((char)c))
                c = reader.Read();
            if (c < 0)
                return false;
            tok = ((char)c).ToString();
            // A first character that isn't a word character stays a one-character token.
            while (IsWordChar(c) && IsWordChar(reader.Peek()))
                tok += (char)reader.Read();
            return true;
        }

        private static bool IsWordChar(int c)
        {
            return c >= 0 && (char.IsLetterOrDigit((char)c) || c == '_');
        }
    }
}
