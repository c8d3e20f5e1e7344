namespace NorleriaDefines
{
    /// <summary>
    /// The axis an item is drawn against, and the unit of an axis.
    /// </summary>
    public enum AxisTypes
    {
        Left,
        Y1Axis,
        Y2Axis,
        angle,
        independent,
        TEMPERATURE,
        POLARIZATION,
        MOLAR_ABSORPTIVITY,
        ENERGY,
        TRANSMISSION,
        PERCENT_REFLECTANCE,
        RELATIVE_INTENSITY,
        RATIO,
        WAVENUMBER,
        WAVELENGTH,
        PIXEL_NUMBER,
        PHOTON_COUNT,
    }
}
