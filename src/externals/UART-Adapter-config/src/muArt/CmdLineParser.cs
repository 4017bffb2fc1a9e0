/*
 * Groups command-line tokens under the switch before them, so "-port 3 4 -v" gives port mapped to
 * {"3","4"} and v mapped to an empty array.
 */
using System.Collections.Generic;

namespace muArt
{
    internal class CmdLineParser
    {
        // the values that follow each "-name" on the command line
        internal Dictionary<string, string[]> Arguments = new Dictionary<string, string[]>();

        /// <summary>
        /// Tokens before the first switch are dropped. The entry is rewritten after every token, so
        /// a switch with no values still appears, and a repeated switch keeps only its last values.
        /// </summary>
        internal CmdLineParser(string[] args)
        {
            string name = null;
            List<string> values = new List<string>();
            foreach (string arg in args)
            {
                if (arg.StartsWith("-"))
                {
                    name = arg.TrimStart('-');
                    values = new List<string>();
                }
                else if (name != null)
                {
                    values.Add(arg);
                }
                if (name != null)
                {
                    Arguments[name] = values.ToArray();
                }
            }
        }

        internal bool Contains(string name)
        {
            return Arguments.ContainsKey(name);
        }
    }
}
