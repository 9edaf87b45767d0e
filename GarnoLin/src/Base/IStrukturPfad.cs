/*
 * Declares a path through structure levels: each level's entry, its depth, the last entry, a
 * display string, and opening a tree node from a given node.
 */
namespace GarnoLin.Base
{
	/// <summary>
	/// Interface zu GarnoLin.Model.StrukturPfad
	/// </summary>
	public interface IStrukturPfad
	{
        string GetEbene(int ebene);

        int Ebene { get; }

        string LetzteEbene { get; }

        string Anzeige { get; }

        IEbeneTreeNode Oeffnen(IEbeneTreeNode aktuellerKnoten);
	}
}
