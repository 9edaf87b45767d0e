/*
 * Shared composite format strings used across the program.
 */
using System.Windows.Forms;
using GarnoLin.View;

namespace GarnoLin.Model
{
    /// <summary>
    /// Alle Konstanten
    /// </summary>
    internal class ModelConst
    {
        public const string KontoDarstellung = "{0} - {1}";
        /// <summary>
        /// Argument {1} is printed before {0}.
        /// </summary>
        public const string ProgrammKopfzeile = "[{1}] GarnoLin {0}";
    }
}
