/*
 * Static helpers read a comma-separated file from a folder path, rewrite its lines and write the
 * result under OutputPath, named after the part of the input name before its first dot. Main runs
 * only RebuildSolution on a file in InputPath. Folder and file name are joined by plain
 * concatenation, so each folder string must end with a separator.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;

namespace PrintToLocalFile
{
    class Program
    {
        public static string OutputPath = @"../../../OutputFiles/"; //change if computer cannot find files
        public static string InputPath = @"../../../InputFiles/"; //^^^

        static void Main(string[] args)
        {
            RebuildSolution(InputPath, "ABBalanceResult");
        }

        public static void MAdummySumbission()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("ID,Prediction\n");
            // Writes rows for IDs 1 through 23842, because the loop stops when i reaches 23843.
            for(int i = 1; i != 23843; ++i)
            {
                sb.Append(i + ",1\n");
            }
            File.WriteAllText(OutputPath + "MaKCSV.csv", sb.ToString());
        }



        public static void RebuildSolution(string Filepath,string Filename)
        {
            string[] lines = File.ReadAllLines(Filepath + Filename);
            StringBuilder sb = new StringBuilder();
            sb.Append("ID,Prediction\n");
            for (int i = 0; i < lines.Length; i++)
            {
                String[] pieces = lines[i].Split(',');
                // Every line, including any header, keeps its first field plus only the final
                // character of its third field. A line with fewer than three fields, or an empty
                // third field, throws.
                sb.Append(pieces[0] + "," + pieces[2].Last().ToString() + "\n");
            }
            File.WriteAllText(OutputPath + Filename.Split('.')[0] + ".csv", sb.ToString());
        }
        public static void RemoveColAt(string Filepath, string Filename,int row,int col)
        {
            string[] lines = File.ReadAllLines(Filepath + Filename);
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < lines.Length; i++)
            {
                // Lines before index row, such as a header, are copied unchanged.
                if (i < row)
                {
                    sb.Append(lines[i] + "\n");
                    continue;
                }
                String[] line = lines[i].Split(',');
                for(int j = 0; j < line.Length; ++j)
                {
                    if (j == col)
                        continue;
                    sb.Append(line[j]);
                    // When col is the final column, the second-to-last field is the last one
                    // written, so the newline goes after it.
                    if (j == line.Length - 1 || (col == line.Length - 1 && j == line.Length - 2))
                        sb.Append('\n');
                    else
                        sb.Append(',');
                }
            }
            File.WriteAllText(OutputPath + Filename.Split('.')[0] + ".csv", sb.ToString());
        }
        public static void BalanceData(string Filepath, string Filename, int row)
        {
            string[] lines = File.ReadAllLines(Filepath + Filename);
            StringBuilder sb = new StringBuilder();
            int count = 0;
            for (int i = 0; i < lines.Length; i++)
            {
                if (i < row)
                {
                    sb.Append(lines[i] + "\n");
                    continue;
                }
                String[] line = lines[i].Split(',');
                // count is the number of kept 1-labelled rows minus kept 0-labelled rows, held
                // between -5 and 5. After five more 0s, count is -5 and further 0s are skipped
                // until a 1 is kept. Rows with any other label are dropped, and a last field that
                // is not an integer throws.
                if (int.Parse(line.Last()) == 0 && count > -5)
                {
                    sb.Append(lines[i] + "\n");
                    --count;
                }
                else if(int.Parse(line.Last()) == 1 && count < 5)
                {
                    sb.Append(lines[i] + "\n");
                    ++count;
                }

                
            }
            File.WriteAllText(OutputPath + Filename.Split('.')[0] + ".arff", sb.ToString());
        }



    }
}
