using System;
using System.Globalization;
using System.Reflection;
using System.Resources;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Drawing.Drawing2D;
using System.Text;
using System.Web;

namespace BelveTec.MyExifLib
{
    /// <summary>
    /// Some general internal utility methods which is used by the library.
    /// </summary>
    internal static class Util
    {
        /// <summary>
        /// Simplifies a rational
        /// </summary>
        internal static void Simplify(ref int a, ref int b)
        {
            // A zero part is returned unchanged. This also covers both parts being zero, where
            // Euclid would return 0 and the divisions would throw. Example: 6/8 has divisor 2 and
            // becomes 3/4.
            if(a == 0 || b == 0)
                return;
            int c = Euclid(a,b);
            a /= c;
            b /= c;
        }

        /// <summary>
        /// Simplifies a rational
        /// </summary>
        internal static void Simplify(ref uint a, ref uint b)
        {
            if(a == 0u || b == 0u)
                return;

            uint c = Euclid(a,b);
            a /= c;
            b /= c;
        }

        /// <summary>
        /// Euclid an integer
        /// </summary>
        private static int Euclid(int a, int b)
        {
            if(b == 0)
                return a;

            // C# % keeps the dividend's sign, so the divisor can come out negative: Simplify(-6,
            // 4) gives 3 and -2.
            return Euclid(b, a % b);
        }

        /// <summary>
        /// Euclid an unsigned integer
        /// </summary>
        private static uint Euclid(uint a, uint b)
        {
            if(b == 0u)
                return a;

            return Euclid(b, a % b);
        }

        /// <summary>
        /// Gets GPS position based on degrees, minutes and seconds
        /// </summary>
        internal static double GetPositionFromDegMinSec(double deg, double min, double sec)
        {
            // Example: 50, 30, 36 gives 50 + 0.5 + 0.01 = 50.51.
            return deg + min / 60 + sec / 3600;
        }

        /// <summary>
        /// Gets GPS latitude position based on a string
        /// </summary>
        internal static double GetLatPositionFromString(string latString)
        {
            // Expects the layout the Get...StringFromPosition methods write: degrees, minutes and
            // seconds with their unit suffixes, then an optional direction, split by single
            // spaces. Fewer than three parts throw IndexOutOfRangeException. Numbers parse with
            // the current culture.
            string[] split = latString.Split(new char[]{' '});
            double deg = Double.Parse(split[0].TrimEnd(Util.GetString("EXI_482").ToCharArray()));
            double min = Double.Parse(split[1].TrimEnd(Util.GetString("EXI_483").ToCharArray()));
            double sec = Double.Parse(split[2].TrimEnd(Util.GetString("EXI_484").ToCharArray()));
            double result = GetPositionFromDegMinSec(deg, min, sec);
            // Any fourth part other than the EXI_302 text negates the result. With no fourth part
            // the value stays positive, matching the string written for 0.
            if(split.Length > 3 && split[3] != Util.GetString("EXI_302"))
            {
                result = -result;
            }
            return result;
        }

        /// <summary>
        /// Gets GPS longitude position based on a string
        /// </summary>
        internal static double GetLngPositionFromString(string lngString)
        {
            string[] split = lngString.Split(new char[]{' '});
            double deg = Double.Parse(split[0].TrimEnd(Util.GetString("EXI_482").ToCharArray()));
            double min = Double.Parse(split[1].TrimEnd(Util.GetString("EXI_483").ToCharArray()));
            double sec = Double.Parse(split[2].TrimEnd(Util.GetString("EXI_484").ToCharArray()));
            double result = GetPositionFromDegMinSec(deg, min, sec);
            if(split.Length > 3 && split[3] != Util.GetString("EXI_304"))
            {
                result = -result;
            }
            return result;
        }
        
        /// <summary>
        /// Gets the degrees, minutes and seconds from a certain latitude or longitude
        /// </summary>
        internal static void GetDegMinSecFromPosition(double position, ref double deg, ref double min, ref double sec)
        {
            // The sign is dropped, so all three outputs are non-negative and the direction carries
            // the sign. Example: 50.51 gives 50, 30 and about 36, possibly 35.99... from floating
            // error, which callers round to two places.
            double pos = Math.Abs(position);
			
            deg = (int)pos;
            min = (pos - deg) * 60;
            sec = (min - (int)min) * 60;
            min = (int)min;
        }

        /// <summary>
        /// Gets the latitude indication from a certain latitude
        /// </summary>
        internal static string GetLatDirectionFromPosition(double position)
        {
            string latDirection = string.Empty;
            // Zero matches neither test and gives an empty string.
            if(position < 0)
            {
                latDirection = GetString("EXI_303");
            }
            if(position > 0)
            {
                latDirection = GetString("EXI_302");
            }
            return latDirection;
        }

        /// <summary>
        /// Gets the latitude indication string from a certain latitude
        /// </summary>
        internal static string GetLatStringFromPosition(double position)
        {
            double deg = 0;
            double min = 0;
            double sec = 0;
            Util.GetDegMinSecFromPosition(Math.Abs(position), ref deg, ref min, ref sec);
            string latDirection = string.Empty;
            if(position < 0)
            {
                // The leading space makes the direction its own fourth part when parsed back. At 0
                // no direction is appended.
                latDirection = " " + GetString("EXI_303");
            }
            if(position > 0)
            {
                latDirection = " " + GetString("EXI_302");
            }
            string result = 
                deg + GetString("EXI_482") + " " + 
                min + GetString("EXI_483") + " " +
                Math.Round(sec, 2) + GetString("EXI_484") + 
                latDirection;
            return result;
        }

        /// <summary>
        /// Gets the longitude indication from a certain longitude
        /// </summary>
        internal static string GetLngDirectionFromPosition(double position)
        {
            string lngDirection = string.Empty;
            if(position < 0)
            {
                lngDirection = GetString("EXI_305");
            }
            if(position > 0)
            {
                lngDirection = GetString("EXI_304");
            }
            return lngDirection;
        }

        /// <summary>
        /// Gets the longitude indication string from a certain longitude
        /// </summary>
        internal static string GetLngStringFromPosition(double position)
        {
            double deg = 0;
            double min = 0;
            double sec = 0;
            Util.GetDegMinSecFromPosition(Math.Abs(position), ref deg, ref min, ref sec);
            string lngDirection = string.Empty;
            if(position < 0)
            {
                lngDirection = " " + GetString("EXI_305");
            }
            if(position > 0)
            {
                lngDirection = " " + GetString("EXI_304");
            }
            string result = 
                deg + GetString("EXI_482") + " " + 
                min + GetString("EXI_483") + " " +
                Math.Round(sec, 2) + GetString("EXI_484") + 
                lngDirection;
            return result;
        }

        /// <summary>
		/// Sets the language
		/// </summary>
		internal static void SetResources(CultureInfo culture)
		{
            Stopwatch sw = new Stopwatch();
            sw.Start();
            // Falls back to the English table when none exists for the two-letter code. If that is
            // missing too, the stream is null and the ResourceReader constructor throws.
            Stream resourceStream = Assembly.GetExecutingAssembly().GetManifestResourceStream("BelveTec.MyExifLib.Language.Strings_" + culture.TwoLetterISOLanguageName + ".da");
            if(resourceStream == null)
            {
                resourceStream = Assembly.GetExecutingAssembly().GetManifestResourceStream("BelveTec.MyExifLib.Language.Strings.en");
            }
            sw.Stop();
            Debug.WriteLine(string.Format("BelveTec.MyExifLib.Util: SetResources({0}): {1} ms", culture.TwoLetterISOLanguageName, sw.ElapsedMilliseconds));

			// Each call replaces the whole table. A duplicate key makes Add throw.
			resourceTable = new Hashtable();
			ResourceReader reader = new ResourceReader(resourceStream);
			IDictionaryEnumerator entry = reader.GetEnumerator();
			while(entry.MoveNext())
			{
				resourceTable.Add(entry.Key, entry.Value);
			}
			reader.Close();
		}

		/// <summary>
		/// Gets language representation of the string.
		/// </summary>
		internal static string GetString(string str)
		{
			// SetResources must have run first. For a missing key the Hashtable returns null, so
			// ToString throws NullReferenceException.
			return resourceTable[str].ToString();
		}

        /// <summary>
		/// Decodes a base 64 encoded string.
        /// This conversion methods seems to be adequate since TIFF and JPEG files does not support
        /// unicode characters in exif. If the software is changed to support other image
        /// representation this needs to be fixed.
		/// </summary>
		private static string decodeBase64String(String encodedData)
		{
            byte[] encodedDataAsBytes = System.Convert.FromBase64String(encodedData);
            // ASCII decoding turns bytes above 127 into '?'. Malformed base64 throws
            // FormatException.
            string returnValue = System.Text.Encoding.ASCII.GetString(encodedDataAsBytes);
			return returnValue;
		}

		/// <summary>
        /// Writes an log-entry to a log-file.
		/// </summary>
        internal static void AddToFile(string contents)
        {
            string logPath;
            if(HttpContext.Current != null)
            {
                logPath = Path.Combine(HttpContext.Current.Server.MapPath("~/bin"), "MyExifLib.log");
            }
            else
            {
                logPath = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "MyExifLib.log");
            }
            using(FileStream fs = new FileStream(logPath, FileMode.OpenOrCreate, FileAccess.Write))
            {
                using (StreamWriter streamWriter = new StreamWriter(fs))
                {
                    // OpenOrCreate keeps existing content but starts at offset 0. Seeking to the
                    // end makes each entry append instead of overwriting the start of the log.
                    streamWriter.BaseStream.Seek(0, SeekOrigin.End);
                    streamWriter.WriteLine(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss ") + contents);
                    streamWriter.Flush();
                }
            }
        }

        /// <summary>
		/// The resource table containing all environment independent strings in 
		/// a sort after value
		/// </summary>
        private static Hashtable resourceTable;
    }
}
