/*
 * Loads semicolon-separated records from a CSV file into the shared list, then prints three
 * reports: counts by priority, counts by status, and the earliest pending and earliest resolved
 * records. Main runs the reader first because the reports only query the list. Records whose
 * priority or status matches none of the compared strings are left out of every count.
 */
using System;
using System.IO;
using System.Linq;

namespace Bejelentes
{
    class Program
    {
        static void Main(string[] args)
        {
            string path = "bejelentes.csv";
            // The reports below read the list this call fills, so loading has to finish first.
            DataRead(path);
            AFeladat();
            BFeladat();
            CFeladat();
            Console.ReadLine();
            
        }
        public static void BFeladat()
        {
            int megoldott = Data.Bejelentesek.Where(elem => elem.stausz == "Megoldott").Count();
            int fuggoben = Data.Bejelentesek.Where(elem => elem.stausz == "Függőben").Count();

            Console.WriteLine($"Megoldottak száma: {megoldott}");
            Console.WriteLine($"Függőben lévők száma: {fuggoben}");
        }
        public static void CFeladat()
        {
            // The list is sorted by time before filtering, and filtering keeps that order, so
            // element 0 is the earliest matching record; with no match, indexing the empty list
            // throws ArgumentOutOfRangeException.
            Bejelentes legregebbi = Data.Bejelentesek.
                OrderBy(x => x.idopont).
                Where(x => x.stausz == "Függőben").
                Take(1).
                ToList()[0];

            Console.WriteLine($"A legrégebbi függőben lévő jegy: {legregebbi.idopont},{legregebbi.prioritas},{legregebbi.stausz}");

            Bejelentes legkoraibb = Data.Bejelentesek.
                OrderBy(x => x.idopont).
                Where(x => x.stausz == "Megoldott").
                Take(1).
                ToList()[0];
            Console.WriteLine($"A leghamarabb megoldott probléma: {legkoraibb.idopont},{legkoraibb.prioritas}, {legkoraibb.stausz}");
        }
        public static void AFeladat()
        {
            int magasprioritasu = Data.Bejelentesek.Where(x => x.prioritas == "Magas").Count();
            int kozepprioritasu = Data.Bejelentesek.Where(x => x.prioritas == "Közepes").Count();
            int alacsonyprioritasu = Data.Bejelentesek.Where(x => x.prioritas == "Alacsony").Count();

            Console.WriteLine($"Az alacsony prioritásúak száma: {alacsonyprioritasu}");
            Console.WriteLine($"A közepes prioritásúak száma: {kozepprioritasu}");
            Console.WriteLine($"A magas prioritásúak száma: {magasprioritasu}");
        }
        public static void DataRead(string path)
        {
            using (StreamReader reader = new StreamReader(path))
            {
                string line = reader.ReadLine();
                // The first line is read and dropped as a header, so the loop starts at the second
                // line.
                line = reader.ReadLine();
                while (line != null)
                {
                    string[] line_split = line.Split(';');
                    
                    // Field 0 is parsed using the current culture's date format, and fields 1 and
                    // 2 are stored as priority and status without changes.
                    DateTime datum = Convert.ToDateTime(line_split[0]);

                    Bejelentes bejelentes = new Bejelentes (datum,line_split[1],line_split[2]);
                    Data.Bejelentesek.Add(bejelentes);

                    line = reader.ReadLine();
                }
                

                reader.Close();
            }

        }
    }
}
