namespace IxleTec.Models
{
    /// <summary>
    /// The kind of door system, as DoorSystem classifies a system name. Unknown is the zero value,
    /// which a name that matches no kind keeps.
    /// </summary>
    public enum DoorSystemType
    {
        Unknown = 0,
        SingleBifold,
        DoubleBifold,
        DoublePrehung,
        DoubleSwing,
        SingleInteriorPrehung,
        SingleFirePrehung,
        SingleSwing,
        ThreeDoorBypass,
        TwoDoorBypass,
        FourDoorBypass,
        Pocket,
        BarnDoor,
        Existing
    }
}
