using System.Collections.Generic;
using Cpl_Net;

namespace SolriNia
{
    public partial class Ascii
    {
        /// <summary>
        /// The outlines of the characters, by character code, as the gdx_init_ascii_list functions register them.
        /// </summary>
        public static Dictionary<int, Vertex3Array> asciiMap = new Dictionary<int, Vertex3Array>();
    }
}
