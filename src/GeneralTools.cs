namespace RoboTools
{
    /// <summary>
    /// General helpers shared by the analyzer classes.
    /// </summary>
    public static class GeneralTools
    {
        /// <summary>
        /// Exchanges the two values.
        /// </summary>
        public static void Swap<T>( ref T a, ref T b )
        {
            T tmp = a;
            a = b;
            b = tmp;
        }
    }
}
