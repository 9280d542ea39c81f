/*
 * Contract for a vehicle's stored appearance and state: model, plate, colours, mods with
 * variations, light colours, horn and flags. Every member is settable except the collections,
 * which are exposed for in-place editing.
 */
using PursuitLib;
using RAGEInterface.Util;
using System.Collections.Generic;

namespace RAGEInterface.GTA5
{
	public interface IVehicleInfo
	{
		/// <summary>
		/// Zero value for DoorsState, meaning no lock.
		/// </summary>
		public const int DoorsStateNoLock = 0;

		int PlateType { get; set; }
		string LicensePlate { get; set; }
		int PrimaryColor { get; set; }
		int SecondaryColor { get; set; }
		int PearlescentColor { get; set; }
		int RimColor { get; set; }
		IList<int> Mods { get; }
		IList<int> ModVariations { get; }
		RageColor SmokeColor { get; set; }
		int WindowTint { get; set; }
		uint Model { get; set; }
		int Livery { get; set; }
		int RoofState { get; set; }
		int WheelsType { get; set; }
		int DoorsState { get; set; }
		RageColor CrewColor { get; set; }
		RageColor NeonColor { get; set; }
		IBitset<uint> Flags { get; }
		int Horn { get; set; }
		int HornVariation { get; set; }
		float PaintFade { get; set; }
		int InteriorColor { get; set; }
		int RoofLivery { get; set; }
		int DashboardColor { get; set; }
	}
}
