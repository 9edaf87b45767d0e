/*
 * Builds an adjacency export from a structure tree through DatenIO's overrides: each node handled
 * in JedenKnotenVerarbeiten adds one line with its path, text, filter and parent path.
 * ZeilenExportieren returns the lines collected so far.
 */
using System.Collections.Generic;
using GarnoLin.Base;
using GarnoLin.Model;

// ReSharper disable once CheckNamespace
namespace GarnoLin.ViewModel.IO
{
    internal class AdjazenzCsv : DatenIO
    {
        private readonly List<string> _export = new List<string>();

        public AdjazenzCsv(string datei, IStruktur struktur)
            : base(datei, struktur)
        {
        }

        protected override string Kopfzeile()
        {
            // Writing and header matching use the same four-column header.
            return "StrukturId;Name;Filter;Parent";
        }

        protected override string KopfzeileRegex()
        {
            return "StrukturId;Name;Filter;Parent";
        }

        public override string[] ZeilenExportieren()
        {
            return _export.ToArray();
        }

        protected override void JedenKnotenVerarbeiten(IEbeneTreeNode currentNode)
        {
            // A node without a parent gets an empty Parent field, which marks it as a root in the
            // export.
            var parent = currentNode.Parent != null ? currentNode.Parent.Pfad.ToString() : "";
            var zeile = string.Format("{0};{1};{2};{3}", currentNode.Pfad, currentNode.Text, currentNode.Filter, parent);

            _export.Add(zeile);
        }

        /// <summary>
        /// Leaves add no line of their own here.
        /// </summary>
        protected override void BlattVerarbeiten(IEbeneTreeNode currentNode)
        {
        }

        /// <summary>
        /// Read lines are ignored; this class only exports.
        /// </summary>
        protected override void AktuelleZeileVerarbeiten(string zeile) { }
    }
}
