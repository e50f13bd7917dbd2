namespace IxleTec.Models
{
	public class DoorTemplateFactory
	{
		/*
		 * Purpose: Creation method for door templates
		 * Details: Takes the generic door and sets fields corresponding to the Y offset to zero. 
		 *			Also sets the door template and the Xoffset to zero. 
		 * 
		 * Params:
		 *		Door door - takes a generic IxleTec Door class
		 *
		 * Return: DoorTemplate
		 *		Doortemplate with default values
		 */ 
		public static DoorTemplate Create(Door door)
		{
			//Create new door template
			DoorTemplate doorTemplate = new DoorTemplate(door);

			//Set Y Offset to zero
			doorTemplate.YOffset = 0;

			//Select the door template
			doorTemplate.SelectDoorTemplate();

			// Set X Offset to zero
			doorTemplate.XOffset = 0;
			// YOffset is zeroed before SelectDoorTemplate, so selection sees a zero Y; XOffset is
			// zeroed after, so any X offset set during selection is discarded.
			return doorTemplate;
		}

		/*
		 * Purpose: Creation method for Laser door templates
		 * Details: Takes the generic door and sets fields corresponding to the Y offset to zero. 
		 *			Also sets the door template and the Xoffset to zero. 
		 * 
		 * Params:
		 *		Door door - takes a generic IxleTec Door class
		 *
		 * Return: LaserDoorTemplate
		 *		Doortemplate with default values
		 */ 
		public static LaserDoorTemplate CreateLaser(Door door)
		{
			//Create new door template
			LaserDoorTemplate doorTemplate = new LaserDoorTemplate(door);

			//Set Y Offset to zero
			doorTemplate.YOffset = 0;

			//Select the door template
			doorTemplate.SelectDoorTemplate();

			// Set X Offset to zero
			doorTemplate.XOffset = 0;
			// Same order as Create: Y is zeroed before selection and X after it, so the returned
			// template always has both offsets at zero.
			return doorTemplate;
		}
	}
}
