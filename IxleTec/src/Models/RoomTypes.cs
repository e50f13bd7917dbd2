using System;
using System.Collections;

namespace IxleTec.Models
{
	/// <summary>
	/// Summary description for RoomTypes.
	/// </summary>
	public class RoomTypes
	{
		/// <summary>
		/// Returns a hard coded list of possible room types
		/// </summary>
		public static ArrayList List()
		{
			// Order is not strictly alphabetical: a name with a suffix can precede the bare name,
			// as Den Closet before Den and Hall Bath before Hall.
			return new ArrayList() {"Basement", "Bath 2", "Bath 3", "Bath 4", "Bed 1", "Bed 2", "Bed 3", "Bed 4", "Bed 5", "Bed 6", "Bed 7",
				"Bed Closet", "Closet", "Coat Closet", "Custom", "Den Closet", "Den", "Double Doors", "Entry closet", "Entry Door", "Family",
				"Furnace", "Garage", "Guest", "Hall Bath", "Hall", "Kitchen", "Laundry", "Library", "Linen", "Master Bath", "Master Closet", "Master",
				"Office Closet", "Office", "Pantry", "Storage", "Up Stairs", "Utility", "Water"};

		} //end members function
	}
}
