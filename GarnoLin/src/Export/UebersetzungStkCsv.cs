/*
 * Writes the STK translation file: placeholder lines are written for nodes without accounts, and
 * only accounts with STK "1" are included. Node name, split and Case are read from NameStk,
 * SplitStk and CaseStk, and the name falls back to Text when NameStk is empty.
 */
using System;

namespace GarnoLin.Export
{
    class UebersetzungStkCsv : UebersetzungCsv
    {
        public UebersetzungStkCsv(String datei, Struktur struktur, EbeneTreeNode rootNode) : base(datei, struktur, rootNode) {
            manuelleKonten = true;
            nurStk = true;
        }

        protected override string Text(EbeneTreeNode currentNode)
        {
            if (currentNode.NameStk.Equals(""))
            {
                return currentNode.Text;
            }
            else return currentNode.NameStk;
        }
        
        protected override String SplitKonto(EbeneTreeNode currentNode)
        {
            if (currentNode.SplitStk.IndexOf(suchkriterium) < 0) return currentNode.SplitStk;
            else return currentNode.SplitStk.Substring(0, currentNode.SplitStk.IndexOf(suchkriterium));
        }

        protected override bool CaseGesetzt(EbeneTreeNode currentNode)
        {
            return currentNode.CaseStk != "";
        }

    }
}
