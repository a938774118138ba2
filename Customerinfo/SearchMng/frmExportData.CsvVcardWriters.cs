/*
 * Exports the rows of a DataTable to disk, either as delimited text or as a run of text blocks
 * built from a format template. The delimited export writes a header of column names and then one
 * line per row. In each row, three named columns are filled with the parts that
 * SplitIntoThreeParts cuts from one source column's value. The template export formats two column
 * values per row and pauses after each. Both overwrite any existing file and close their writer
 * and stream when writing fails.
 */
namespace Customerinfo.SearchMng
{
    using System;
    using System.Data;
    using System.IO;
    using System.Runtime.CompilerServices;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.Threading;

    public partial class frmExportData : FormBase
    {
        /// <summary>
        /// Column 0 is left out of the header and of every row, so each line has Columns.Count - 1
        /// fields joined by GetString(3346). A one-column table therefore gives only empty lines.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SaveCSV(DataTable dt, string fileName)
        {
            // FileMode.Create truncates an existing file, and Encoding.Default uses the platform's
            // default encoding rather than the UTF-8 used by SaveVcard.
            FileStream stream = new FileStream(fileName, FileMode.Create, FileAccess.Write);
            StreamWriter writer = new StreamWriter(stream, Encoding.Default);
            try
            {
            string str2 = "";
            for (int num = 1; num < dt.Columns.Count; num++)
            {
                str2 = str2 + dt.Columns[num].ColumnName;
                if (num < (dt.Columns.Count - 1))
                {
                    str2 = str2 + GetString(3346);
                }
            }
            writer.WriteLine(str2);

            for (int num = 0; num < dt.Rows.Count; num++)
            {
                str2 = "";
                // The source value is split once per row, before the column loop, and a missing
                // column name throws from the DataRow indexer. Null parts concatenate as empty
                // text.
                string[] strArray = this.SplitIntoThreeParts(dt.Rows[num][GetString(14466)].ToString().Trim());
                for (int column = 1; column < dt.Columns.Count; column++)
                {
                    string columnName = dt.Columns[column].ColumnName;
                    // Columns matching the three GetString names get parts 0, 1 and 2 in place of
                    // their own cell value, and every other column writes its cell's ToString().
                    if (columnName == GetString(14522))
                    {
                        str2 = str2 + strArray[0];
                    }
                    else if (columnName == GetString(16110))
                    {
                        str2 = str2 + strArray[1];
                    }
                    else if (columnName == GetString(14528))
                    {
                        str2 = str2 + strArray[2];
                    }
                    else
                    {
                        str2 = str2 + dt.Rows[num][column].ToString();
                    }

                    if (column < (dt.Columns.Count - 1))
                    {
                        str2 = str2 + GetString(3346);
                    }
                }
                writer.WriteLine(str2);
            }
            }
            finally
            {
                // Closing the writer flushes buffered text and closes the stream, so the following
                // stream.Close() has no further effect.
                writer.Close();
                stream.Close();
            }
        }

        /// <summary>
        /// Each row's trimmed values of columns GetString(14466) and GetString(14498) are passed as
        /// the first and second format arguments to the template GetString(16120). Blocks are
        /// written back to back.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SaveVcard(DataTable dt, string fileName)
        {
            FileStream stream = null;
            StreamWriter writer = null;
            try
            {
                // Passing false omits the UTF-8 byte-order mark.
                UTF8Encoding encoding = new UTF8Encoding(false);
                stream = new FileStream(fileName, FileMode.Create, FileAccess.Write);
                writer = new StreamWriter(stream, encoding);
                string str = "";
                for (int num = 0; num < dt.Rows.Count; num++)
                {
                    string str2 = dt.Rows[num][GetString(14466)].ToString().Trim();
                    string str3 = dt.Rows[num][GetString(14498)].ToString().Trim();
                    str = string.Format(GetString(16120), str2, str3);
                    writer.Write(str);
                    // Sleeping 10 ms per row adds about 10 seconds for 1,000 rows, on the calling
                    // thread.
                    Thread.Sleep(10);
                }
                writer.Close();
                stream.Close();
            }
            catch (Exception exception)
            {
                // The new message carries the original's full ToString() text, but the original is
                // not kept as InnerException.
                throw new Exception(exception.ToString());
            }
            finally
            {
                if (writer != null)
                {
                    writer.Close();
                }
                if (stream != null)
                {
                    stream.Close();
                }
            }
        }

        /// <summary>
        /// Slots not assigned stay null. All three are null when the cleaned value matches neither
        /// pattern, fails the GetString(16352) check, or ends with a length other than 2, 3 or 4.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string[] SplitIntoThreeParts(string number)
        {
            string[] strArray = new string[3];
            try
            {
                // Five substrings, GetString(3346) among them, are removed before matching.
                number = number.Replace(GetString(432), "");
                number = number.Replace(GetString(438), "");
                number = number.Replace(GetString(5280), "");
                number = number.Replace(GetString(5310), "");
                number = number.Replace(GetString(3346), "");
                number = number.Trim();
                Regex regex = new Regex(GetString(16280));
                Regex regex2 = new Regex(GetString(16298));

                if (regex.IsMatch(number))
                {
                    number = number.Replace(GetString(2388), "");
                    number = number.Replace(GetString(15906), "");
                    if (number.Length > 4)
                    {
                        // Substring(0, 5) cannot go out of range because the length is at least 5
                        // here.
                        number = number.Substring(0, 5);
                        // For each string in order, the value is cut before its first occurrence.
                        // If one character remains, that string is appended back after it.
                        string[] separators = new string[] { GetString(16320), GetString(16328), GetString(16336), GetString(16344) };
                        foreach (string separator in separators)
                        {
                            if (number.Contains(separator))
                            {
                                number = number.Substring(0, number.IndexOf(separator));
                                if (!number.Contains(separator) && number.Length == 1)
                                {
                                    number = number + separator;
                                }
                            }
                        }
                    }

                    if (!Regex.IsMatch(number, GetString(16352)))
                    {
                        return strArray;
                    }

                    // A two-character start counts as a prefix wherever it appears inside this
                    // string, since the test is a substring search.
                    string prefixes = GetString(16390);
                    // For example, "XY" gives ["X", "", "Y"].
                    if (number.Length == 2)
                    {
                        strArray[0] = number.Substring(0, 1);
                        strArray[1] = "";
                        strArray[2] = number.Substring(number.Length - 1, 1);
                    }
                    else if (number.Length == 3)
                    {
                        // For example, "XYZ" with "XY" found in the prefixes gives ["XY", "",
                        // "Z"], otherwise ["X", "Y", "Z"].
                        if (prefixes.Contains(number.Substring(0, 2)))
                        {
                            strArray[0] = number.Substring(0, 2);
                            strArray[1] = "";
                        }
                        else
                        {
                            strArray[0] = number.Substring(0, 1);
                            strArray[1] = number.Substring(1, 1);
                        }
                        strArray[2] = number.Substring(number.Length - 1, 1);
                    }
                    else if (number.Length == 4)
                    {
                        // For example, "ABCD" with "AB" found gives ["AB", "C", "D"], otherwise
                        // ["A", "BC", "D"].
                        if (prefixes.Contains(number.Substring(0, 2)))
                        {
                            strArray[0] = number.Substring(0, 2);
                            strArray[1] = number.Substring(2, 1);
                        }
                        else
                        {
                            strArray[0] = number.Substring(0, 1);
                            strArray[1] = number.Substring(1, 2);
                        }
                        strArray[2] = number.Substring(number.Length - 1, 1);
                    }
                    return strArray;
                }

                // Values matching only the second pattern go whole into part 0, with parts 1 and 2
                // empty.
                if (regex2.IsMatch(number))
                {
                    strArray[0] = number;
                    strArray[1] = "";
                    strArray[2] = "";
                }
                return strArray;
            }
            catch (Exception)
            {
                // Any failure, including a null input reaching Replace, surfaces as a plain
                // Exception with no message or inner exception.
                throw new Exception();
            }
        }
    }
}
