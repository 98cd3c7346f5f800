using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Obsalin
{
    public static class App
    {
        /// <summary>The open windows whose captions follow the language of CT.</summary>
        public static List<Form> TranslateForms = new List<Form>();

        private static readonly Dictionary<string, string> codes = new Dictionary<string, string>();

        public static void Debug(string message, string type)
        {
            Console.WriteLine($"{DateTime.Now:HH:mm:ss} [{type}] {message}");
        }

        /// <summary>Registers the selector or script that a tool uses under a key.</summary>
        public static void IsiListKode(int toolId, int listId, string key, string value)
        {
            codes[toolId + "|" + key] = value;
        }

        /// <summary>The code registered for this tool and key, else "".</summary>
        public static string ProsesCode(int toolId, string key)
        {
            return codes.TryGetValue(toolId + "|" + key, out string value) ? value : "";
        }
    }
}
