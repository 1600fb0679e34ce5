/*
 * Exercises Program's static file routines in a throwaway temp folder. Each test instance creates
 * a randomly named folder, points Program's shared static InputPath and OutputPath at it, writes a
 * small input file, runs one routine and compares the output text exactly. Dispose deletes the
 * folder and everything in it.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace PrintToLocalFile.Tests
{
    public class ProgramTests : IDisposable
    {
        /// <summary>
        /// The trailing slash matters because the tests build paths by plain concatenation, as in
        /// dir + "pred.csv".
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()) + "/";

        public ProgramTests()
        {
            Directory.CreateDirectory(dir);
            Program.InputPath = dir;
            Program.OutputPath = dir;
        }

        public void Dispose() => Directory.Delete(dir, true);

        static string Repeat(string line, int times) => string.Concat(Enumerable.Repeat(line, times));

        [Fact]
        public void RebuildSolutionWritesIdAndPredictedLabel()
        {
            // Expected output takes the ID from the first field and the label from after the colon
            // in the third field, so 2:1 gives 1 and 1:0 gives 0.
            File.WriteAllText(dir + "pred.b.txt", "1,1:?,2:1,,0.9\n2,1:?,1:0,,0.8\n");
            Program.RebuildSolution(Program.InputPath, "pred.b.txt");
            Assert.Equal("ID,Prediction\n1,1\n2,0\n", File.ReadAllText(dir + "pred.csv"));
        }

        [Fact]
        public void MAdummySumbissionPredictsOneForEveryId()
        {
            Program.MAdummySumbission();
            string[] lines = File.ReadAllLines(dir + "MaKCSV.csv");
            // 23843 lines are the header plus IDs 1 through 23842.
            Assert.Equal(23843, lines.Length);
            Assert.Equal("ID,Prediction", lines[0]);
            for (int i = 1; i < lines.Length; i++)
                Assert.Equal(i + ",1", lines[i]);
        }

        [Fact]
        public void RemoveColAtKeepsHeaderRowsAndDropsColumn()
        {
            File.WriteAllText(dir + "table.txt", "a,b,c\n1,2,3\n4,5,6\n");
            // The first row stays whole; column index 1 removes the middle values here, and index
            // 2 below removes the last column.
            Program.RemoveColAt(Program.InputPath, "table.txt", 1, 1);
            Assert.Equal("a,b,c\n1,3\n4,6\n", File.ReadAllText(dir + "table.csv"));
            Program.RemoveColAt(Program.InputPath, "table.txt", 1, 2);
            Assert.Equal("a,b,c\n1,2\n4,5\n", File.ReadAllText(dir + "table.csv"));
        }

        [Fact]
        public void BalanceDataKeepsLabelsWithinFiveOfEachOther()
        {
            string header = "@relation r\n@attribute x numeric\n@data\n";
            // Six a rows, eleven b rows and one c row become five a and ten b, with c dropped and
            // the header kept.
            File.WriteAllText(dir + "data.csv", header + Repeat("a,0\n", 6) + Repeat("b,1\n", 11) + "c,2\n");
            Program.BalanceData(Program.InputPath, "data.csv", 3);
            Assert.Equal(header + Repeat("a,0\n", 5) + Repeat("b,1\n", 10), File.ReadAllText(dir + "data.arff"));
        }
    }
}
