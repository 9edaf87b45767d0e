/*
 * A concrete Kfilter with no behaviour beyond the base class.
 */
using GarnoLin.Base;

namespace GarnoLin.Model.Kontenfilter {
	class KfilterMeta : Kfilter {
		public KfilterMeta(IKontenfilter kf, string filter) : base(kf, filter) {

        }
	}
}
