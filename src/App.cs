using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Obsalin
{
    public static class App
    {
        /// <summary>The open forms to translate; each form adds itself.</summary>
        public static List<Form> TranslateForms { get; } = new List<Form>();

        /// <summary>Writes a debug message, and its detail when given, to standard error.</summary>
        public static void Debug(string message, string detail)
        {
            Console.Error.WriteLine(string.IsNullOrEmpty(detail) ? message : message + " " + detail);
        }
    }
}
