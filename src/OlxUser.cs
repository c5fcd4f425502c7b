/*
 * Wraps a single OlxUserData under the lowercase property data, which stays null until something
 * assigns it.
 */
using Newtonsoft.Json;
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace Obsalin
{
    public class OlxUser
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private OlxUserData userData;

        /// <summary>
        /// Readers must handle null here, because the empty constructor sets nothing.
        /// </summary>
        public OlxUserData data
        {
            get { return userData; }
            set { userData = value; }
        }

        public OlxUser()
        {
        }
    }
}
