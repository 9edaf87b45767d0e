/*
 * Declares access to accounts: all of them, those under a structure path, how many lie under a
 * path, and moving a list of accounts to another path.
 */
using System.Collections.Generic;

namespace GarnoLin.Base
{
    /// <summary>
    /// Interface zu GarnoLin.Model.Kontenfilter 
    /// </summary>
    public interface IKontenfilter
	{
		List<IKonto> GetKonten();

		List<IKonto> GetKonten(IStrukturPfad pfad);

		int Count(IStrukturPfad pfad);
		
		void KontenVerschieben(List<IKonto> konten, IStrukturPfad nach);
	}
}
