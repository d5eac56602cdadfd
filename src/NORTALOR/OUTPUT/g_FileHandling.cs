/*
 * Groups file write, append and read operations and string-array helpers behind one shared
 * instance reached through GET. The private constructor stops other code from making further
 * instances.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

namespace NORTALOR.OUTPUT
{
    class g_FileHandling
    {
        #region Initialisation

        /// <summary>
        /// Singleton constructor.
        /// </summary>
        private g_FileHandling() 
        {
            //Does nothing, doesn't need to.
        }

        /// <summary>
        /// Singleton instance declaration; instance is readonly and assigned via constructor.
        /// </summary>
        public static readonly g_FileHandling GET = new g_FileHandling();

        #endregion Initialisation

        #region Write and Read from Files

        public void WriteLine(string Path, string TextToWrite)
        {
        }

        public void WriteLine(string Path, string FileName, string FileExtention, string TextToWrite)
        {
        }

        /// <summary>
        /// Returns String.Empty for any arguments, so callers always get a non-null string.
        /// </summary>
        public string ReadFile(string Path, string FileName, string FileExtention) {
            return (String.Empty);
        }

        public void AppendLine(string Path, string TextToWrite) {
        }

        public void AppendLine(string Path, string FileName, string FileExtention, string TextToWrite)
        {
        }
        #endregion Write and Read from Files

        #region Helper methods

        /// <summary>
        /// Likewise returns String.Empty whatever path, name and extension are given.
        /// </summary>
        public string FilePathCombine(string Path, string FileName, string FileExtention) 
        {
            return (String.Empty);
        }

        public void AlphabeticalBubble(ref string [] values) 
        { 
        } 

        public void ReadToStringArrayCommaSep(ref string [] List, string Text) 
        { 
        } 

        public void ReadToStringCommaSepFromArray(string[] List, ref string Text) 
        { 
        } 
        #endregion Helper methods
    }
}
