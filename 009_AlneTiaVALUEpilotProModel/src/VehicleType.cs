namespace AlneTia.VALUEpilot.Pro.Model
{
    /// <summary>
    /// Art des FZ ist im Code auch als 
    /// enum einmalig enthalten.
    /// </summary>
    public enum VehicleType
    {
        /// <summary>
        /// Members are referred to by name, so renaming one changes every use.
        /// </summary>
        PKW,
        KRAD,
        LKW
    }
}
