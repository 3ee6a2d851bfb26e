/*
 * These tests write sample rows to a temporary CSV, load them through Program.DataRead into the
 * shared static Data.Bejelentesek list, then capture what one task method prints and compare it
 * line by line. Every test goes through Futtat, so loading always happens before output is
 * captured.
 */
using System;
using System.IO;
using Xunit;

namespace Bejelentes.Tests
{
    public class ProgramTests
    {
        // Writes a csv (header first), loads it with Program.DataRead, runs the job and returns what it printed.
        static string[] Futtat(string sorok, Action feladat)
        {
            // The list is static, so without clearing it rows from earlier tests would pile up and
            // change the counts.
            Data.Bejelentesek.Clear();
            string path = Path.GetTempFileName();
            File.WriteAllText(path, "idopont;prioritas;statusz\n" + sorok);
            Program.DataRead(path);
            File.Delete(path);

            StringWriter kimenet = new StringWriter();
            // Output is redirected only after loading, so anything DataRead prints is not part of
            // the returned lines.
            Console.SetOut(kimenet);
            feladat();
            // RemoveEmptyEntries drops the empty piece after the final newline, so the expected
            // arrays list only the printed lines.
            return kimenet.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries);
        }

        [Fact]
        public void DataRead_SkipsHeaderAndReadsEveryField()
        {
            Futtat("2024-03-04 09:15;Magas;Megoldott\n2024-02-27 08:05;Közepes;Függőben\n", () => { });

            Assert.Equal(2, Data.Bejelentesek.Count);
            Assert.Equal(new DateTime(2024, 3, 4, 9, 15, 0), Data.Bejelentesek[0].idopont);
            Assert.Equal("Magas", Data.Bejelentesek[0].prioritas);
            Assert.Equal("Megoldott", Data.Bejelentesek[0].stausz);
            Assert.Equal("Közepes", Data.Bejelentesek[1].prioritas);
            Assert.Equal("Függőben", Data.Bejelentesek[1].stausz);
        }

        [Fact]
        public void AFeladat_CountsEachPriority()
        {
            string[] kiirt = Futtat(
                "2024-03-01 08:00;Magas;Megoldott\n2024-03-02 08:00;Magas;Függőben\n2024-03-03 08:00;Magas;Megoldott\n" +
                "2024-03-04 08:00;Közepes;Függőben\n2024-03-05 08:00;Közepes;Megoldott\n2024-03-06 08:00;Alacsony;Függőben\n",
                Program.AFeladat);

            // Six rows give 3 Magas, 2 Közepes and 1 Alacsony, expected in low, medium, high
            // order.
            Assert.Equal(new[]
            {
                "Az alacsony prioritásúak száma: 1",
                "A közepes prioritásúak száma: 2",
                "A magas prioritásúak száma: 3",
            }, kiirt);
        }

        [Fact]
        public void BFeladat_CountsSolvedAndPendingOnly()
        {
            string[] kiirt = Futtat(
                "2024-03-01 08:00;Magas;Megoldott\n2024-03-02 08:00;Alacsony;Megoldott\n" +
                "2024-03-03 08:00;Közepes;Függőben\n2024-03-04 08:00;Magas;Folyamatban\n",
                Program.BFeladat);

            // The Folyamatban row belongs to neither status, so four rows yield 2 and 1.
            Assert.Equal(new[] { "Megoldottak száma: 2", "Függőben lévők száma: 1" }, kiirt);
        }

        [Fact]
        public void CFeladat_FindsOldestPendingAndEarliestSolved()
        {
            string[] kiirt = Futtat(
                "2024-03-05 10:00;Magas;Függőben\n2024-03-02 09:30;Alacsony;Megoldott\n" +
                "2024-03-01 08:00;Közepes;Függőben\n2024-02-28 07:45;Magas;Megoldott\n",
                Program.CFeladat);

            // Of the pending rows, 03-01 08:00 is older than 03-05; of the solved rows, 02-28
            // 07:45 is earlier than 03-02. The dates are formatted with the current culture and
            // the text must match exactly, spacing included.
            Assert.Equal(new[]
            {
                $"A legrégebbi függőben lévő jegy: {new DateTime(2024, 3, 1, 8, 0, 0)},Közepes,Függőben",
                $"A leghamarabb megoldott probléma: {new DateTime(2024, 2, 28, 7, 45, 0)},Magas, Megoldott",
            }, kiirt);
        }
    }
}
