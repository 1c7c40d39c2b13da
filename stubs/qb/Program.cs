// Stand-in for qb.exe, the game's own script compiler, which can't be had here. It reads the text
// format that the editor writes and turns each token into bytes from one small table, so that the
// editor's Compile button runs end to end. Its bytes are not the game's format.
namespace QbStub
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Reflection;
    using System.Text;
    using System.Text.RegularExpressions;

    internal static class Program
    {
        /// <summary>
        /// One opcode byte a token kind: "$" names, "%i" integers, "%s" strings, "%vec2" and "%vec3"
        /// floats. Words are looked up lower-cased.
        /// </summary>
        private static readonly Dictionary<string, byte> Ops = new Dictionary<string, byte>
        {
            { ":i", 0x01 }, { ":s{", 0x03 }, { ":s}", 0x04 }, { ":a{", 0x05 }, { ":a}", 0x06 },
            { "=", 0x07 }, { ".", 0x08 }, { ",", 0x09 }, { "(", 0x0E }, { ")", 0x0F },
            { "$", 0x16 }, { "%i", 0x17 }, { "%s", 0x1B }, { "%vec3", 0x1E }, { "%vec2", 0x1F },
            { "%GLOBAL%", 0x2D }, { "while", 0x20 }, { "loop_to", 0x21 }, { "continue", 0x22 },
            { "function", 0x23 }, { "endfunction", 0x24 }, { "if", 0x25 }, { "else", 0x26 },
            { "endif", 0x28 }, { "return", 0x29 }, { "call", 0x2A }, { "arguments", 0x2C },
            { "not", 0x39 }, { "and", 0x33 }, { "or", 0x32 }, { "switch", 0x3C }, { "case", 0x3E },
        };

        private static readonly Regex Token = new Regex(
            @"\G(?:(?<nl>\n)|[ \t\r]+|\#/[^\n]*" +
            @"|%include[ \t]+""(?<file>[^""\n]*)""" +
            @"|\$(?<name>[^$\n]*)\$" +
            @"|%i\((?<int>-?\d+),[0-9A-Fa-f]*\)" +
            @"|%s\(\d*,""(?<string>[^""\n]*)""\)" +
            @"|%vec(?<dim>[23])\((?<float>[^,)\n]*)(?:,(?<float>[^,)\n]*))*\)" +
            @"|(?<op>:i|:s\{|:s\}|:a\{|:a\}|%GLOBAL%|[=(),.])" +
            @"|(?<word>[A-Za-z_]\w*))");

        private static int Main(string[] args)
        {
            string input = (args.Length > 1 && args[0] == "-e") ? args[1] : string.Empty;
            int line = 0;
            try
            {
                if (!File.Exists(input))
                {
                    throw new FormatException("can't read script '" + input + "'");
                }
                string text = File.ReadAllText(input);
                MemoryStream output = new MemoryStream();
                BinaryWriter writer = new BinaryWriter(output);
                line = 1;
                for (int i = 0; i < text.Length;)
                {
                    Match m = Token.Match(text, i);
                    if (!m.Success)
                    {
                        throw new FormatException(Unreadable(text, i));
                    }
                    i += m.Length;
                    if (m.Groups["nl"].Success)
                    {
                        line++;
                    }
                    else if (m.Groups["file"].Success)
                    {
                        string file = Path.Combine(Path.GetDirectoryName(Path.GetFullPath(input)), m.Groups["file"].Value);
                        if (!File.Exists(file))
                        {
                            throw new FormatException("include file '" + m.Groups["file"].Value + "' not found");
                        }
                    }
                    else if (m.Groups["name"].Success)
                    {
                        writer.Write(Ops["$"]);
                        writer.Write(Crc32(m.Groups["name"].Value.ToLowerInvariant()));
                    }
                    else if (m.Groups["int"].Success)
                    {
                        writer.Write(Ops["%i"]);
                        writer.Write(int.Parse(m.Groups["int"].Value, CultureInfo.InvariantCulture));
                    }
                    else if (m.Groups["string"].Success)
                    {
                        byte[] bytes = Encoding.UTF8.GetBytes(m.Groups["string"].Value);
                        writer.Write(Ops["%s"]);
                        writer.Write(bytes.Length);
                        writer.Write(bytes);
                    }
                    else if (m.Groups["dim"].Success)
                    {
                        CaptureCollection floats = m.Groups["float"].Captures;
                        if (floats.Count.ToString(CultureInfo.InvariantCulture) != m.Groups["dim"].Value)
                        {
                            throw new FormatException("'" + m.Value + "' needs " + m.Groups["dim"].Value + " numbers");
                        }
                        writer.Write(Ops["%vec" + m.Groups["dim"].Value]);
                        foreach (Capture f in floats)
                        {
                            float value;
                            if (!float.TryParse(f.Value, NumberStyles.Float, CultureInfo.InvariantCulture, out value))
                            {
                                throw new FormatException("'" + f.Value + "' is not a number");
                            }
                            writer.Write(value);
                        }
                    }
                    else if (m.Groups["op"].Success)
                    {
                        writer.Write(Ops[m.Groups["op"].Value]);
                    }
                    else if (m.Groups["word"].Success)
                    {
                        byte op;
                        if (!Ops.TryGetValue(m.Groups["word"].Value.ToLowerInvariant(), out op))
                        {
                            throw new FormatException("unknown word '" + m.Groups["word"].Value + "'");
                        }
                        writer.Write(op);
                    }
                }
                string qbscript = Path.ChangeExtension(input, ".qbscript");
                File.WriteAllBytes(qbscript, output.ToArray());
                Console.WriteLine("qb: compiled " + input + " to " + qbscript + ", " + output.Length + " bytes");
                return 0;
            }
            catch (FormatException e)
            {
                string what = "line " + line + ": " + e.Message;
                Console.WriteLine(what);
                // Started as "<folder>\qb.exe", Mono may report the location as "/folder\qb.exe".
                string folder = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location.Replace('\\', '/'));
                File.WriteAllText(Path.Combine(folder, "temp.dump"), what);
                return 1;
            }
        }

        /// <summary>
        /// Says what stops the read at index i.
        /// </summary>
        private static string Unreadable(string text, int i)
        {
            string rest = text.Substring(i).Split('\n')[0];
            if (rest.StartsWith("$"))
            {
                return "name left open: " + rest;
            }
            if (rest.StartsWith("%s(") && rest.IndexOf('"') >= 0)
            {
                return "string left open: " + rest;
            }
            return "can't read '" + rest + "'";
        }

        /// <summary>
        /// CRC-32 (polynomial 0xEDB88320) of the name's ASCII bytes.
        /// </summary>
        private static uint Crc32(string name)
        {
            uint crc = 0xFFFFFFFF;
            foreach (byte b in Encoding.ASCII.GetBytes(name))
            {
                crc ^= b;
                for (int k = 0; k < 8; k++)
                {
                    crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xEDB88320 : crc >> 1;
                }
            }
            return ~crc;
        }
    }
}
