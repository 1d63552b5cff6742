// Stand-in for the eltaLia library namespace, which PromoIcon and Scale import but do not use.
namespace eltaLia {
	internal class Placeholder {
	}
}
