/*
 * Re-indents a compact JSON string character by character: braces and brackets open or close an
 * indent level, commas start a new line, colons get surrounding spaces, and whitespace outside
 * strings is dropped. String literals, including escaped characters, are copied verbatim.
 */
using System;
using System.Text;

namespace fastJSON
{
    internal static class Formatter
    {
        /// <summary>
        /// Indent is a mutable public static, so changing it alters all later output.
        /// </summary>
        public static string Indent = "   ";
        public static void AppendIndent(StringBuilder sb, int count)
        {
            for (; count > 0; --count) sb.Append(Indent);
        }

        public static string PrettyPrint(string input)
        {
            StringBuilder output = new StringBuilder();
            int depth = 0;
            int length = input.Length;
            char[] chars = input.ToCharArray();

            for (int i = 0; i < length; ++i)
            {
                char ch = chars[i];
                // After a backslash the next character is taken unconditionally, so an escaped
                // quote does not end the string; an unterminated string runs past the array and
                // throws IndexOutOfRangeException.
                if (ch == '"')
                {
                    bool inString = true;
                    while (inString)
                    {
                        output.Append(ch);
                        ch = chars[++i];

                        if (ch == '\\')
                        {
                            output.Append(ch);
                            ch = chars[++i];
                        }
                        else if (ch == '"')
                        {
                            inString = false;
                        }
                    }
                }

                // After a string, ch holds its closing quote, which falls to the default case and
                // is appended.
                switch (ch)
                {
                    case '{':
                    case '[':
                        output.Append(ch);
                        output.AppendLine();
                        AppendIndent(output, ++depth);
                        break;
                    case '}':
                    case ']':
                        // A closing bracket goes on its own line one level out; for example,
                        // {"a":1} becomes {, a newline, three spaces and "a" : 1, then a newline
                        // and }.
                        output.AppendLine();
                        AppendIndent(output, --depth);
                        output.Append(ch);
                        break;
                    case ',':
                        output.Append(ch);
                        output.AppendLine();
                        AppendIndent(output, depth);
                        break;
                    case ':':
                        output.Append(" : ");
                        break;
                    default:
                        // Whitespace between tokens is discarded, so any existing layout is
                        // replaced rather than doubled.
                        if (!Char.IsWhiteSpace(ch))
                        {
                            output.Append(ch);
                        }
                        break;
                }
            }
            return output.ToString();
        }

    }
}
