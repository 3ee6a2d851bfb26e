/*
 * Holds one record: a timestamp plus two strings for priority and status, all set by the
 * constructor.
 */
using System;

namespace Bejelentes
{
    public class Bejelentes
    {
        public DateTime idopont;
        public string prioritas;
        public string stausz;
        public Bejelentes(DateTime Idopont, string Prioritas, string Statusz)
        {
            idopont = Idopont;
            prioritas = Prioritas;
            stausz = Statusz;
        }
    }

    
}
