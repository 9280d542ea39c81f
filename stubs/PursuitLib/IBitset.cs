/*
 * Stand-in for the outside library PursuitLib, which no package registry serves: only the bitset
 * interface that IVehicleInfo names, with no members, since nothing in the project calls any.
 */
namespace PursuitLib
{
	public interface IBitset<T>
	{
	}
}
