using System;
using System.Collections.Generic;
using System.IO;

namespace Pelrobex
{
    /// <summary>
    /// Class <c>NameGenerator</c> runs queue numbers.
    /// </summary>
    public class NameGenerator
    {
        /// <summary>
        /// The next number of a queue.
        /// </summary>
        int _nextNumber;

        /// <summary>
        /// The format of the name. It must include '{0}' for the queue number.
        /// </summary>
        string _format;

        /// <summary>
        /// Initializes a queue with a specified format.
        /// </summary>
        /// <param name="format">The format of the name. It must include '{0}' for the queue number.</param>
        public NameGenerator(string format)
        {
            _format = format;
        }

        /// <summary>
        /// Gets the next name.
        /// </summary>
        /// <param name="arg">Additional format arguments, '{0}' is set to the queue number.</param>
        /// <returns>The next name. </returns>
        public string GetName(params object[] arg)
        {
            // The caller's arguments shift one slot right, so {0} is always the running number and
            // {1}, {2}… are the caller's.
            object[] obj = new object[arg.Length + 1];
            arg.CopyTo(obj, 1);
            // Pre-increment means the first name uses 1, not 0. For example, "Item{0}_{1}" with
            // "a" gives "Item1_a", then "Item2_a".
            obj[0] = ++_nextNumber;

            return string.Format(_format, obj);
        }

        /// <summary>
        /// Add a postfix to the path's name. Use case: filename.ext -> filename1.ext
        /// (calls AddPostfixToName(path,postfix,Path.GetExtension(path)))
        /// </summary>
        /// <param name="path">The path.</param>
        /// <param name="postfix">The postfix.</param>
        /// <returns>The modified path name.</returns>
        public static string AddPostfixToName(string path, string postfix)
        {
            return AddPostfixToName(path, postfix, Path.GetExtension(path));
        }

        /// <summary>
        /// Add a postfix to the path's name and change the extension. Use case for AddPostfixToName(filename.ext,1,"bmp") -> filename1.bmp
        /// </summary>
        /// <param name="path">The path.</param>
        /// <param name="postfix">The postfix to add.</param>
        /// <param name="ext">The new extension.</param>
        /// <returns>The modified path.</returns>
        public static string AddPostfixToName(string path, string postfix, string ext)
        {
            // Only the file name is kept and the directory part of path is dropped. For example,
            // ("C:\d\a.txt", "1", "bmp") gives "a1.bmp".
            string fname = Path.GetFileNameWithoutExtension(path);
            // The extension is accepted with or without its leading dot.
            string filext = ext.StartsWith(".") ? ext : "." + ext;
            return fname + postfix + filext;
        }
    }
}
