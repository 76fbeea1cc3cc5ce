// Compiling stub written by helper B; helper E (issue 8) replaces this file whole.
using System;

namespace FuturesClient.Froms
{
    public class StopFloat
    {
        public event Action StopFloats;

        public StopFloat()
        {
        }
    }
}
