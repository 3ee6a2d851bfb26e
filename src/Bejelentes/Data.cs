/*
 * Shared static list that the reader fills and every report queries.
 */
using System.Collections.Generic;

namespace Bejelentes
{
    public static class Data
    {
        public static List<Bejelentes> Bejelentesek = new List<Bejelentes>();
    }
}
