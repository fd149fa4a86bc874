using System;

namespace BelveTec.MyExifLib
{
    /// <summary>
    /// Three rationals of a GPS tag: degrees, minutes and seconds, or hours, minutes and seconds
    /// for GPSTimeStamp.
    /// </summary>
    public class GPSRational
    {
        private Rational[] _parts;

        public GPSRational(byte[] value)
        {
            _parts = new Rational[3];
            for (int i = 0; i < 3; i++)
            {
                byte[] part = new byte[8];
                Array.Copy(value, i * 8, part, 0, 8);
                _parts[i] = new Rational(part);
            }
        }

        public GPSRational(Rational degrees, Rational minutes, Rational seconds)
        {
            _parts = new Rational[] { degrees, minutes, seconds };
        }

        public byte[] GetBytes()
        {
            byte[] bytes = new byte[24];
            for (int i = 0; i < 3; i++)
            {
                _parts[i].GetBytes().CopyTo(bytes, i * 8);
            }
            return bytes;
        }

        /// <summary>
        /// Gives the form that Util's GPS helpers parse, for example 52° 30' 12.34".
        /// </summary>
        public override string ToString()
        {
            return _parts[0].ToDouble() + Util.GetString("EXI_482") + " " +
                _parts[1].ToDouble() + Util.GetString("EXI_483") + " " +
                Math.Round(_parts[2].ToDouble(), 2) + Util.GetString("EXI_484");
        }

        public string ToString(string separator)
        {
            return _parts[0].ToDouble() + separator + _parts[1].ToDouble() + separator + _parts[2].ToDouble();
        }
    }
}
