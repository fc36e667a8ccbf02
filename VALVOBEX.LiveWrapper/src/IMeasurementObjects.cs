/*
 * Declares getters that hand out each kind of measurement object collection.
 */
namespace VALVOBEX.LiveWrapper
{
  public interface IMeasurementObjects
  {
	  Spots GetSpots(); 

	  Boxes GetBoxes(); 

	  Grid GetGrid(); 

	  Diffs GetDiffs(); 

	  RefTemps GetRefTemps(); 

	  Isotherms GetIsotherms(); 
  };
}
