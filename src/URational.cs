using System;

namespace BelveTec.MyExifLib
{
    /// <summary>
    /// An unsigned Exif rational: a 32-bit numerator followed by a 32-bit denominator.
    /// </summary>
    public class URational
    {
        private uint _numerator;
        private uint _denominator;

        public URational(byte[] value)
        {
            _numerator = BitConverter.ToUInt32(value, 0);
            _denominator = BitConverter.ToUInt32(value, 4);
        }

        public double ToDouble()
        {
            return ((double)_numerator) / ((double)_denominator);
        }

        /// <summary>
        /// Gives the reduced fraction, for example 10/2500 gives "1/250".
        /// </summary>
        public override string ToString()
        {
            uint numerator = _numerator;
            uint denominator = _denominator;
            Util.Simplify(ref numerator, ref denominator);
            return numerator + "/" + denominator;
        }
    }
}
