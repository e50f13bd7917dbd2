/*
 * Holds one extra-hardware item: its display text, names, option ids, handing, rosette and prices,
 * set by a constructor and changeable through property setters. The full constructor takes every
 * value; the short one fills function, handing and rosette with empty or zero values and marks the
 * item as added automatically. ToString gives the display text, so controls that list these
 * objects show Text.
 */
namespace IxleTec.Models
{
	public class ExtraHardware
		{
			protected string name;
			protected string text;
			protected string type;
			protected string finish;
			protected string function;
			protected string rosette;
			protected long hardwareId;
			protected long finishId; // Represents the actaul finish
			/// <summary>
			/// The short constructor passes zero for functionId and rosetteId and an empty string
			/// for their names.
			/// </summary>
			protected long functionId;
			protected long rosetteId;
			protected int handingId;
			/// <summary>
			/// Total price, computed once in the constructor; setting HardwarePrice, FinishPrice or
			/// FunctionPrice later does not change it, so Price has to be set as well when any part
			/// changes.
			/// </summary>
			protected decimal price;
			protected decimal hardwarePrice;
			protected decimal finishPrice;
			protected decimal functionPrice;
			/// <summary>
			/// Neither constructor sets size, so it stays 0 until the Size setter is used.
			/// </summary>
			protected double size;
			protected bool addedAutomatically;
					
			public ExtraHardware(
				string TheText,
				string theName,
				long TheHardwareId,
				string theType,
				decimal TheHardwarePrice,
				
				string theFinish, 
				long TheFinishId,
				decimal TheFinishPrice,
				
				string theFunction,
				long theFunctionId,
				decimal theFunctionPrice,

				int theHandingId,

				long theRosetteId,
				string theRosette,

				bool addedAutomatically)
			{
				
				this.text = TheText;
				
				this.hardwarePrice = TheHardwarePrice;
				this.finishPrice = TheFinishPrice;
				this.functionPrice = theFunctionPrice;
				// For example a hardware price of 12.50, a finish price of 2.25 and a function
				// price of 4.00 give 18.75; decimal keeps the sum exact.
				this.price = this.hardwarePrice + this.finishPrice + this.functionPrice;

				this.hardwareId = TheHardwareId;
				this.finishId = TheFinishId;
				this.finish = theFinish;
				this.type = theType;
				this.name = theName;
				this.function = theFunction;
				this.functionId = theFunctionId;
				this.functionPrice = theFunctionPrice;
				this.handingId = theHandingId;

				this.rosetteId = theRosetteId;
				this.rosette = theRosette;

				this.AddedAutomatically = addedAutomatically;
			
			}//eom

			/// <summary>
			/// Hardware with no function, handing or rosette, added automatically, as the hinge
			/// lookups create it.
			/// </summary>
			public ExtraHardware(
				string TheText,
				string theName,
				long TheHardwareId,
				string theType,
				decimal TheHardwarePrice,
				string theFinish,
				long TheFinishId,
				decimal TheFinishPrice)
				: this(TheText, theName, TheHardwareId, theType, TheHardwarePrice, theFinish, TheFinishId, TheFinishPrice, "", 0L, 0M, 0, 0L, "", true)
			{
			}
			
			#region get/set
			public long HardwareID { get { return this.hardwareId; } set { this.hardwareId = value; } }

			/// <summary>
			/// Foreign key that corresponds to the tblOptionDetails.OptionDetailsID field
			/// </summary>
			public long FinishID { get { return this.finishId; } set { this.finishId = value; } }

			public long FunctionID { get { return this.functionId; } set { this.functionId = value; } }
			public long RosetteID { get { return this.rosetteId; } set { this.rosetteId = value; } }

			public int HandingID { get { return this.handingId; } set { this.handingId = value; } }
			public string Text {get{return this.text;} set{this.text = value;}}

			public decimal HardwarePrice {get {return this.hardwarePrice;} set {this.hardwarePrice = value;}}
			public decimal FinishPrice {get {return this.finishPrice;} set {this.finishPrice = value;}}
			public decimal FunctionPrice {get {return this.functionPrice;} set {this.functionPrice = value;}}
			/// <summary>
			/// Price can be set on its own, so it can differ from the sum of the three part prices.
			/// </summary>
			public decimal Price {get {return this.price;} set {this.price = value;}}
			public string Name {get{return this.name;} set{this.name = value;}}
			public string Type {get{return this.type;} set{this.type = value;}}
			public string Finish {get{return this.finish;} set{this.finish = value;}}
			public string Function {get{return this.function;} set{this.function = value;}}
			public string Rosette { get { return this.rosette; } set { this.rosette = value; } }
			public double Size {get{return this.size;} set{this.size = value;}}
			public bool AddedAutomatically{get{return this.addedAutomatically;} set{this.addedAutomatically = value;}}
			#endregion get/set
			
			//Hacky stuff to make a list view looks consistent between sub windows and main windows
			#region overridden methods
			public override string ToString()
			{
				// Controls that list these objects as items call ToString for the label, so the
				// item shows its Text.
				return this.text;
			}
			#endregion overridden methods
			
		}
}
