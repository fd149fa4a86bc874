using System;

namespace BelveTec.MyExifLib
{
    /// <summary>
    /// A signed Exif rational: a 32-bit numerator followed by a 32-bit denominator.
    /// </summary>
    public class Rational
    {
        private int _numerator;
        private int _denominator;

        public Rational(byte[] value)
        {
            _numerator = BitConverter.ToInt32(value, 0);
            _denominator = BitConverter.ToInt32(value, 4);
        }

        /// <summary>
        /// Stores the value over 10000, as MetaData.ToSRational does, reduced.
        /// </summary>
        public Rational(double value)
            : this(MetaData.ToSRational(value))
        {
            Util.Simplify(ref _numerator, ref _denominator);
        }

        public double ToDouble()
        {
            return ((double)_numerator) / ((double)_denominator);
        }

        /// <summary>
        /// Gives the 8 bytes of the rational, numerator first.
        /// </summary>
        public byte[] GetBytes()
        {
            byte[] bytes = new byte[8];
            BitConverter.GetBytes(_numerator).CopyTo(bytes, 0);
            BitConverter.GetBytes(_denominator).CopyTo(bytes, 4);
            return bytes;
        }

        public override string ToString()
        {
            int numerator = _numerator;
            int denominator = _denominator;
            Util.Simplify(ref numerator, ref denominator);
            return numerator + "/" + denominator;
        }
    }
}
