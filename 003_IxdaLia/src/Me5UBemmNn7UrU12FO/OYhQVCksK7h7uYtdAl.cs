namespace Me5UBemmNn7UrU12FO
{
    /// <summary>
    /// Empty protection hook called from the settings, resources and migration constructors.
    /// </summary>
    internal static class OYhQVCksK7h7uYtdAl
    {
        internal static void vZOnRDHzay1St()
        {
        }
    }
}
