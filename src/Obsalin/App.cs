using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Obsalin
{
    public static class App
    {
        /// <summary>
        /// The open forms whose texts are set anew when the language changes.
        /// </summary>
        public static readonly List<Form> TranslateForms = new List<Form>();

        public static void Debug(string message, string detail)
        {
            Console.WriteLine($"{DateTime.Now:HH:mm:ss} {message} {detail}");
        }
    }
}
