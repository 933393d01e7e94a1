/*
 * Declares the Bpps enum with three named options.
 */
namespace Dyzen_V_0._5
{
    public enum Bpps
    {
        /// <summary>
        /// Without explicit values these are 0, 1 and 2, not 2, 4, 8.
        /// </summary>
        Two,
        Four,
        Eigth
    }
}
