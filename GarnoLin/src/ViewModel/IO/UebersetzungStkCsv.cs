/*
 * Adapts the translation CSV to the Stk variant. The constructor turns on manual accounts and
 * Stk-only output, and the overrides read text, split account and case from a node's Stk fields.
 */
using GarnoLin.Base;

namespace GarnoLin.ViewModel.IO
{
    internal class UebersetzungStkCsv : UebersetzungCsv
    {
        public UebersetzungStkCsv(string datei, IStruktur struktur) : base(datei, struktur)
        {
            ManuelleKonten = true;
            NurStk = true;
        }

        protected override string Text(IEbeneTreeNode currentNode)
        {
            // An empty NameStk falls back to the node's plain Text.
            return currentNode.NameStk.Equals("") ? currentNode.Text : currentNode.NameStk;
        }

        protected override string SplitKonto(IEbeneTreeNode currentNode)
        {
            return Kontonummer(currentNode.SplitStk);
        }

        protected override bool CaseGesetzt(IEbeneTreeNode currentNode)
        {
            return currentNode.CaseStk != "";
        }

    }
}
