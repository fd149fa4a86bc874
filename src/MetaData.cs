/*
 * Reads the EXIF metadata of one image through GDI+ property items, turns each item into display
 * text, and can write edited or removed tags back to a file. Setting Image copies the source into
 * a private Bitmap, and ReadTags then rebuilds the tag lists from the source's property items.
 * ReadTags calls GetOryginalTagValue and GetTagValue to decode each item, then adds custom tags
 * built from tags already read. SetTagValue and RemoveTag change only the in-memory lists and
 * queue the changes. Save applies the queued changes to the copy and writes it in the source's
 * format.
 */
using System;
using System.Globalization;
using System.Drawing;
using System.Drawing.Imaging;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Diagnostics;
using System.Text;

namespace BelveTec.MyExifLib
{
    /// <summary>
    /// Owns a Bitmap copy of the last image given to it, so callers should call Dispose when done.
    /// Only one image is held at a time, and setting Image again replaces the copy and every tag
    /// list.
    /// </summary>
    public class MetaData : IDisposable
    {
        /// <summary>
        /// Format of the source image, captured in the Image setter before the copy is made. Save
        /// passes it to Image.Save so the output keeps the source's format instead of the Bitmap's.
        /// </summary>
        private ImageFormat _imageFormat;
        /// <summary>
        /// Recognised tags of the current image in property-item order, followed by any custom
        /// tags. It is null until Image is first set. Sort reorders it, SetTagValue appends new
        /// tags to it and RemoveTag takes tags out of it.
        /// </summary>
        private List<ExifTag> _tags;
        private Image _image;
        /// <summary>
        /// Catalogue of known tags keyed by ExifTagsEnum. ReadTags uses it to sort items into
        /// recognised and unrecognised, and every public tag method throws ArgumentException for a
        /// key that is not in it.
        /// </summary>
        private SupportedTags _supportedTags;
        /// <summary>
        /// Raw property items whose id is not a key of _supportedTags, kept as read so callers can
        /// still inspect them.
        /// </summary>
        private List<PropertyItem> _tagsNotRecognised;
        /// <summary>
        /// Ids queued by RemoveTag and applied by SetModifiedTags during Save. Save does not empty
        /// the list, so every later Save repeats the presence check and removal.
        /// </summary>
        private List<int> _removedPropertyItems;
        /// <summary>
        /// Size of the source image as read in the Image setter. It stays 0 until an image has been
        /// set.
        /// </summary>
        private int _imageWidth;
        private int _imageHeight;

        /// <summary>
        /// Static, so one table is shared by every MetaData instance, and each constructor replaces
        /// it with strings from its own culture. The index equals the component byte value in
        /// ComponentsConfiguration, and entry 0 is empty, so a zero byte adds nothing to the
        /// output.
        /// </summary>
        private static string[] _componentsConfigs;
        /// <summary>
        /// Exact patterns tried by GetDateTime after the culture-based parse fails. The variants
        /// ending in a NUL character match text that still carries its terminator, and the last
        /// pattern accepts a date with no time.
        /// </summary>
        private static string[] _exifDateFormats = new string[] { "yyyy:MM:dd HH:mm:ss", "yyyy:MM:dd HH:mm:ss tt", "yyyy:MM:dd HH:mm:ss\0", "yyyy:MM:dd HH:mm:ss tt\0", "yyyy:MM:dd" };

        /// <summary>
        /// Uses English resources regardless of the current culture. Only the construction of
        /// SupportedTags is timed, and the result goes to Debug output, which appears only in
        /// builds where DEBUG is defined.
        /// </summary>
        public MetaData()
        {
            Util.SetResources(new CultureInfo("en"));

            // The component table must be built after SetResources because each entry is looked up
            // through Util.GetString.
            _componentsConfigs = new string[] {
                "",                     
                Util.GetString("OTHER_003"), 
                Util.GetString("OTHER_004"), 
                Util.GetString("OTHER_005"), 
                Util.GetString("OTHER_006"), 
                Util.GetString("OTHER_007"), 
                Util.GetString("OTHER_008") 
            };

            Stopwatch s = new Stopwatch();
            s.Start();
            _supportedTags = new SupportedTags();
            s.Stop();

            Debug.WriteLine(string.Format("BelveTec.MyExifLib.MetaData: MetaData(): {0} ms", s.ElapsedMilliseconds));
        }

        /// <summary>
        /// Same setup as the default constructor, but the given culture is passed to both the
        /// resources and SupportedTags, so tag data and component names are built with one culture.
        /// This constructor does no timing.
        /// </summary>
        public MetaData(CultureInfo myCultureInfo)
        {
            Util.SetResources(myCultureInfo);

            _componentsConfigs = new string[] {
                "",                     
                Util.GetString("OTHER_003"), 
                Util.GetString("OTHER_004"), 
                Util.GetString("OTHER_005"), 
                Util.GetString("OTHER_006"), 
                Util.GetString("OTHER_007"), 
                Util.GetString("OTHER_008")
            };

            _supportedTags = new SupportedTags(myCultureInfo);
        }

        /// <summary>
        /// Dispose(false) releases nothing, because every cleanup step is inside the disposing
        /// branch. Without an explicit Dispose, the Bitmap copy is left to its own finalizer.
        /// </summary>
        ~MetaData()
        {
            Dispose(false);
        }

        /// <summary>
        /// Disposes the image copy, then empties and nulls the lists and the catalogue. _tags is
        /// left as it is. After this call, Save does nothing because _image is null, and the public
        /// tag methods cannot be used because _supportedTags is null.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (_image != null)
                {
                    _image.Dispose();
                    _image = null;
                }

                if (_removedPropertyItems != null)
                {
                    _removedPropertyItems.Clear();
                    _removedPropertyItems = null;
                }

                if (_supportedTags != null)
                {
                    _supportedTags.Clear();
                    _supportedTags = null;
                }

                if (_tagsNotRecognised != null)
                {
                    _tagsNotRecognised.Clear();
                    _tagsNotRecognised = null;
                }
            }
        }

        /// <summary>
        /// Once everything has been released there is nothing left for the finalizer to do, so
        /// finalization is suppressed.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Runs only from Save, just before the copy is written. Each tag whose IsModified is set
        /// has its PropertyItem put on the image. GDI+ SetPropertyItem adds the item if the id is
        /// absent and replaces it otherwise. IsModified is not reset here, so every Save writes all
        /// tags modified since the image was set.
        /// </summary>
        private void SetModifiedTags(ref Image image)
        {
            // Selecting by IsModified leaves tags that were read from the file unchanged and only
            // writes back items whose bytes SetTagValue has rebuilt.
            List<ExifTag> modifiedTags = _tags.FindAll(delegate(ExifTag myExifTag) { return myExifTag.IsModified; });

            foreach (ExifTag modifiedTag in modifiedTags)
            {
                image.SetPropertyItem(modifiedTag.Item);
            }

            // _removedPropertyItems holds raw tag ids. GDI+ RemovePropertyItem throws when the id
            // is not present on the image, for example when a tag that was only added in memory is
            // then removed, or on a second Save, so only ids still on the image are removed.
            foreach (int itemToRemove in _removedPropertyItems)
            {
                // PropertyIdList is read again on each pass, so it reflects the removals made on
                // earlier passes of this loop.
                if (Array.IndexOf(image.PropertyIdList, itemToRemove) >= 0)
                    image.RemovePropertyItem(itemToRemove);
            }
        }

        /// <summary>
        /// This rebuilds _tags, _tagsNotRecognised and _removedPropertyItems from scratch for each
        /// image. Items whose id is not a key of _supportedTags are recorded in _tagsNotRecognised.
        /// </summary>
        private void ReadTags(PropertyItem[] propertyItems)
        {
            // Elapsed time, together with the item count, goes to Debug output only.
            Stopwatch s = new Stopwatch();
            s.Start();
            _tagsNotRecognised = new List<PropertyItem>();
            _tags = new List<ExifTag>();
            _removedPropertyItems = new List<int>();

            ExifTagsEnum enumId;
            ExifTag tag;

            // Casting the raw id to the enum always succeeds, even for ids that have no named
            // member. Such ids are simply not keys of the catalogue, so they end up in
            // _tagsNotRecognised.
            foreach (PropertyItem item in propertyItems)
            {
                enumId = (ExifTagsEnum)item.Id;

                if (_supportedTags.ContainsKey(enumId))
                {
                    tag = _supportedTags[enumId];

                    // A catalogue entry may be null, and that item is then dropped from both
                    // lists.
                    if (tag != null)
                    {
                        // Item has to be set before the two decoders run, because both read the
                        // id, type and bytes from tag.Item. OryginalValue keeps a lightly decoded
                        // form of the item, while Value holds the localized display form.
                        tag.Item = item;
                        tag.OryginalValue = GetOryginalTagValue(tag);
                        tag.Value = GetTagValue(tag);

                        if (tag.OutputType == typeof(DateTime) && tag.Value != null)
                        {
                            // Tags whose OutputType is DateTime are parsed again from the
                            // formatted value. A value that does not parse becomes a null
                            // DateTime? rather than a string, and a null value stays null.
                            tag.Value = GetDateTime(tag.Value.ToString());
                        }

                        _tags.Add(tag);
                    }
                }
                else
                {
                    _tagsNotRecognised.Add(item);
                }
            }

            object o;

            // This pass has to come after the loop above, because GetCustomTag searches _tags for
            // the component tags it combines. For example, if PixelXDimension 4000 and
            // PixelYDimension 3000 were read, CustomImageDimensions gets the OTHER_009 format
            // applied to 4000 and 3000. A custom tag with a missing component gets null and is not
            // added.
            foreach (ExifTag exifTag in _supportedTags.Values)
            {
                if (exifTag.IsCustom)
                {
                    o = GetCustomTag(exifTag);

                    if (o != null)
                    {
                        exifTag.Value = o;
                        _tags.Add(exifTag);
                    }
                }
            }

            s.Stop();
            Debug.WriteLine(string.Format("BelveTec.MyExifLib.MetaData.ReadTags({0}) : {1} ms", propertyItems.Length, s.ElapsedMilliseconds));
        }

        /// <summary>
        /// Builds the value of a custom tag from ordinary tags that are already in _tags. Any
        /// custom enum value without a case here returns null, and ReadTags then leaves that tag
        /// out.
        /// </summary>
        private object GetCustomTag(ExifTag myExifTag)
        {
            object o = null;

            switch (myExifTag.TagsEnum)
            {
                case ExifTagsEnum.CustomImageDimensions:
                    // Find returns the first match, so if an id somehow appeared twice, the
                    // earlier tag is the one used.
                    ExifTag xTag = _tags.Find(delegate(ExifTag myTag) { return myTag.TagsEnum == ExifTagsEnum.PixelXDimension; });
                    ExifTag yTag = _tags.Find(delegate(ExifTag myTag) { return myTag.TagsEnum == ExifTagsEnum.PixelYDimension; });

                    if (xTag != null && yTag != null)
                    {
                        // The OTHER_009 resource is used as a format string with two placeholders:
                        // first the X value, then the Y value.
                        o = string.Format(Util.GetString("OTHER_009"), xTag.Value, yTag.Value);
                    }
                    break;

                case ExifTagsEnum.CustomImageResolution:
                    ExifTag xr = _tags.Find(delegate(ExifTag myTag) { return myTag.TagsEnum == ExifTagsEnum.XResolution; });
                    ExifTag yr = _tags.Find(delegate(ExifTag myTag) { return myTag.TagsEnum == ExifTagsEnum.YResolution; });

                    if (xr != null && yr != null)
                    {
                        o = string.Format(Util.GetString("OTHER_009"), xr.Value, yr.Value);
                    }
                    break;

                // latRef.Value has already been turned by GetTagValue into the resource string
                // EXI_282 for the letter N, so the comparison uses that same resource and does not
                // depend on the culture. Any other reference value, including the unknown text,
                // takes the EXI_303 suffix.
                case ExifTagsEnum.CustomGPSLatitudeInfo:
                    ExifTag lat = _tags.Find(delegate(ExifTag myTag) { return myTag.TagsEnum == ExifTagsEnum.GPSLatitude; });
                    ExifTag latRef = _tags.Find(delegate(ExifTag myTag) { return myTag.TagsEnum == ExifTagsEnum.GPSLatitudeRef; });
                    if (lat != null && latRef != null)
                    {
                        if (latRef.Value.ToString() == Util.GetString("EXI_282")) // N
                        {
                            o = string.Format("{0} {1}", lat.Value, Util.GetString("EXI_302")); // N
                        }
                        else
                        {
                            o = string.Format("{0} {1}", lat.Value, Util.GetString("EXI_303")); // S
                        }
                    }
                    break;

                // The east test works the same way: GetTagValue returns EXI_284 for the letter E,
                // and every other reference value, including unknown, takes the EXI_305 suffix.
                case ExifTagsEnum.CustomGPSLongitudeInfo:
                    ExifTag lon = _tags.Find(delegate(ExifTag myTag) { return myTag.TagsEnum == ExifTagsEnum.GPSLongitude; });
                    ExifTag lonRef = _tags.Find(delegate(ExifTag myTag) { return myTag.TagsEnum == ExifTagsEnum.GPSLongitudeRef; });
                    if (lon != null && lonRef != null)
                    {
                        if (lonRef.Value.ToString() == Util.GetString("EXI_284")) // E
                        {
                            o = string.Format("{0} {1}", lon.Value, Util.GetString("EXI_304")); // E
                        }
                        else
                        {
                            o = string.Format("{0} {1}", lon.Value, Util.GetString("EXI_305")); // W
                        }
                    }
                    break;
            }

            return o;
        }

        #region GetTagValue
        /// <summary>
        /// Decodes an item with little interpretation: raw numbers, trimmed text and rationals as
        /// fraction strings. The Byte branch mirrors GetTagValue, except that four-byte values get
        /// no Version prefix. Type codes not listed here return null.
        /// </summary>
        private object GetOryginalTagValue(ExifTag tag)
        {
            switch ((TagTypeEnum)tag.Item.Type)
            {
                case TagTypeEnum.Byte:
                    switch (tag.TagsEnum)
                    {
                        case ExifTagsEnum.GPSAltitudeRef:
                            // GPSAltitudeRef is tested before the UTF branch, so the first byte of
                            // this tag always maps to one of three resource strings.
                            switch (tag.Item.Value[0])
                            {
                                case 0:
                                    return Util.GetString("EXI_286"); // Above sea level
                                case 1:
                                    return Util.GetString("EXI_287"); // Below sea level
                                default:
                                    return Util.GetString("EXI_114"); // Unknown
                            }
                    }

                    switch (tag.SpecialFormat)
                    {
                        case SpecialFormatEnum.Utf8:
                            return GetUnicode(tag.Item).Trim('\0');
                    }

                    // A four-byte Byte value is shown as its first two bytes joined by a dot, so
                    // bytes 2,2,0,0 give "2.2". Any other length returns only the first byte, as a
                    // byte.
                    if (tag.Item.Value.Length == 4)
                    {
                        return (tag.Item.Value[0]).ToString() + "." + (tag.Item.Value[1]).ToString();
                    }
                    else
                    {
                        return tag.Item.Value[0];
                    }

                case TagTypeEnum.Ascii:
                    switch (tag.SpecialFormat)
                    {
                        case SpecialFormatEnum.Utf8:
                            return GetUnicode(tag.Item).Trim('\0');
                    }

                    return GetASCII(tag.Item).Trim('\0');

                // Only the first two bytes are read, so with a count above one only the first
                // value is returned. The Long and SLong branches below likewise read only the
                // first four bytes.
                case TagTypeEnum.Short:
                    return BitConverter.ToUInt16(tag.Item.Value, 0);

                case TagTypeEnum.Long:
                    return BitConverter.ToUInt32(tag.Item.Value, 0);

                case TagTypeEnum.Rational:
                    return new URational(tag.Item.Value).ToString();

                // Only tags marked Allchars are decoded, as Len bytes of ASCII. Encoding.ASCII
                // turns bytes above 127 into '?'. Every other Undefined tag becomes "-".
                case TagTypeEnum.Undefined:
                    if (tag.SpecialFormat == SpecialFormatEnum.Allchars)
                    {
                        return System.Text.Encoding.ASCII.GetString(tag.Item.Value, 0, tag.Item.Len);
                    }
                    else
                    {
                        return "-";
                    }

                case TagTypeEnum.SLong:
                    return BitConverter.ToInt32(tag.Item.Value, 0);

                case TagTypeEnum.SRational:
                    return new Rational(tag.Item.Value).ToString();
            }

            return null;
        }

        /// <summary>
        /// Produces the display value stored in ExifTag.Value. It returns a localized resource
        /// string for coded fields, text for ASCII fields, a byte, ushort, uint, int or rounded
        /// double for numbers, and DateTime? for the date tags. Any coded value not listed falls to
        /// that switch's default resource string. Unknown type codes return null.
        /// </summary>
        private object GetTagValue(ExifTag tag)
        {
            switch ((TagTypeEnum)tag.Item.Type)
            {
                case TagTypeEnum.Byte:
                    switch (tag.TagsEnum)
                    {
                        case ExifTagsEnum.GPSAltitudeRef:
                            switch (tag.Item.Value[0])
                            {
                                case 0:
                                    return Util.GetString("EXI_286"); // Above sea level
                                case 1:
                                    return Util.GetString("EXI_287"); // Below sea level
                                default:
                                    return Util.GetString("EXI_114"); // Unknown
                            }
                    }

                    switch (tag.SpecialFormat)
                    {
                        case SpecialFormatEnum.Utf8:
                            return GetUnicode(tag.Item).Trim('\0');
                    }

                    // The "Version " text is a literal and is not localized. For example, bytes
                    // 2,2,0,0 give "Version 2.2".
                    if (tag.Item.Value.Length == 4)
                    {
                        return "Version " + (tag.Item.Value[0]).ToString() + "." + (tag.Item.Value[1]).ToString();
                    }
                    else
                    {
                        return tag.Item.Value[0];
                    }

                // The text is decoded once and then passed through two switches. The first maps
                // GPS reference letters to resource strings, and tags not handled there fall
                // through to the date switch below.
                case TagTypeEnum.Ascii:
                    string asciiValue;

                    switch (tag.SpecialFormat)
                    {
                        case SpecialFormatEnum.Utf8:
                            asciiValue = GetUnicode(tag.Item).Trim('\0');
                            break;

                        default:
                            asciiValue = GetASCII(tag.Item).Trim('\0');
                            break;
                    }

                    // Letters are matched exactly and case-sensitively, so "n" for GPSLatitudeRef
                    // gets the unknown string, not the north one.
                    switch (tag.TagsEnum)
                    {
                        case ExifTagsEnum.GPSLatitudeRef:
                            switch (asciiValue)
                            {
                                case "N":
                                    return Util.GetString("EXI_282"); // N
                                case "S":
                                    return Util.GetString("EXI_283"); // S
                                default:
                                    return Util.GetString("EXI_114"); // Unknown
                            }
                        case ExifTagsEnum.GPSLongitudeRef:
                            switch (asciiValue)
                            {
                                case "E":
                                    return Util.GetString("EXI_284"); // E
                                case "W":
                                    return Util.GetString("EXI_285"); // W
                                default:
                                    return Util.GetString("EXI_114"); // Unknown
                            }
                        case ExifTagsEnum.GPSStatus:
                            switch (asciiValue)
                            {
                                case "A":
                                    return Util.GetString("EXI_288"); // In progress
                                case "V":
                                    return Util.GetString("EXI_289"); // Interrupted
                                default:
                                    return Util.GetString("EXI_114"); // Unknown
                            }
                        case ExifTagsEnum.GPSMeasureMode:
                            switch (asciiValue)
                            {
                                case "2":
                                    return Util.GetString("EXI_290"); // 2-dimensional measurement
                                case "3":
                                    return Util.GetString("EXI_291"); // 3-dimensional measurement
                                default:
                                    return Util.GetString("EXI_114"); // Unknown
                            }
                        // GPSDOP, GPSMapDatum and GPSDestBearing stored as ASCII are returned
                        // unchanged. The same tags stored as Rational are rounded in the Rational
                        // branch.
                        case ExifTagsEnum.GPSDOP:
                            return asciiValue;
                        case ExifTagsEnum.GPSSpeedRef:
                            switch (asciiValue)
                            {
                                case "K":
                                    return Util.GetString("EXI_292"); // km/h
                                case "M":
                                    return Util.GetString("EXI_293"); // mph
                                case "N":
                                    return Util.GetString("EXI_294"); // knots
                                default:
                                    return Util.GetString("EXI_114"); // Unknown
                            }
                        case ExifTagsEnum.GPSTrackRef:
                            switch (asciiValue)
                            {
                                case "T":
                                    return Util.GetString("EXI_295"); // True direction
                                case "M":
                                    return Util.GetString("EXI_296"); // Magnetic direction
                                default:
                                    return Util.GetString("EXI_114"); // Unknown
                            }
                        case ExifTagsEnum.GPSImgDirectionRef:
                            switch (asciiValue)
                            {
                                case "T":
                                    return Util.GetString("EXI_295"); // True direction
                                case "M":
                                    return Util.GetString("EXI_296"); // Magnetic direction
                                default:
                                    return Util.GetString("EXI_114"); // Unknown
                            }
                        case ExifTagsEnum.GPSMapDatum:
                            return asciiValue;
                        case ExifTagsEnum.GPSDestLatitudeRef:
                            switch (asciiValue)
                            {
                                case "N":
                                    return Util.GetString("EXI_282"); // N
                                case "S":
                                    return Util.GetString("EXI_283"); // S
                                default:
                                    return Util.GetString("EXI_114"); // Unknown
                            }
                        case ExifTagsEnum.GPSDestLongitudeRef:
                            switch (asciiValue)
                            {
                                case "E":
                                    return Util.GetString("EXI_284"); // E
                                case "W":
                                    return Util.GetString("EXI_285"); // W
                                default:
                                    return Util.GetString("EXI_114"); // Unknown
                            }
                        case ExifTagsEnum.GPSDestBearingRef:
                            switch (asciiValue)
                            {
                                case "T":
                                    return Util.GetString("EXI_295"); // True direction
                                case "M":
                                    return Util.GetString("EXI_296"); // Magnetic direction
                                default:
                                    return Util.GetString("EXI_114"); // Unknown
                            }
                        case ExifTagsEnum.GPSDestBearing:
                            return asciiValue;
                        case ExifTagsEnum.GPSDestDistanceRef:
                            switch (asciiValue)
                            {
                                case "K":
                                    return Util.GetString("EXI_292"); // km/h
                                case "M":
                                    return Util.GetString("EXI_293"); // mph
                                case "N":
                                    return Util.GetString("EXI_294"); // knots
                                default:
                                    return Util.GetString("EXI_114"); // Unknown
                            }
                    }

                    // The three date tags return the result of GetDateTime, which is a DateTime or
                    // null, never the raw text. Every other ASCII tag returns its trimmed text.
                    switch (tag.TagsEnum)
                    {
                        case ExifTagsEnum.DateTime:
                        case ExifTagsEnum.DateTimeOriginal:
                        case ExifTagsEnum.DateTimeDigitized:
                            return GetDateTime(asciiValue);
                        default:
                            return asciiValue;
                    }

                // Only the first two bytes are decoded. Tags with no case below return the raw
                // ushort.
                case TagTypeEnum.Short:
                    ushort shortValue = BitConverter.ToUInt16(tag.Item.Value, 0);

                    switch (tag.TagsEnum)
                    {
                        case ExifTagsEnum.SensingMethod:
                            switch (shortValue)
                            {
                                case 1:
                                    return Util.GetString("EXI_198"); // Undefined
                                case 2:
                                    return Util.GetString("EXI_199"); // One-chip color area sensor
                                case 3:
                                    return Util.GetString("EXI_200"); // Two-chip color area sensor
                                case 4:
                                    return Util.GetString("EXI_201"); // Three-chip color area sensor
                                case 5:
                                    return Util.GetString("EXI_202"); // Color sequential area sensor
                                case 7:
                                    return Util.GetString("EXI_203"); // Trilinear sensor
                                case 8:
                                    return Util.GetString("EXI_204"); // Color sequential linear sensor
                                default:
                                    return Util.GetString("EXI_205"); // Reserved
                            }
                        case ExifTagsEnum.ExposureProgram:
                            switch (shortValue)
                            {
                                case 0:
                                    return Util.GetString("EXI_114"); // Not defined
                                case 1:
                                    return Util.GetString("EXI_115"); // Manual
                                case 2:
                                    return Util.GetString("EXI_116"); // Normal program
                                case 3:
                                    return Util.GetString("EXI_117"); // Aperture priority
                                case 4:
                                    return Util.GetString("EXI_118"); // Shutter priority
                                case 5:
                                    return Util.GetString("EXI_119"); // Creative program
                                case 6:
                                    return Util.GetString("EXI_120"); // Action program
                                case 7:
                                    return Util.GetString("EXI_121"); // Portrait mode
                                case 8:
                                    return Util.GetString("EXI_122"); // Landscape mode
                                default:
                                    return Util.GetString("EXI_123"); // Reserved
                            }
                        case ExifTagsEnum.MeteringMode:
                            switch (shortValue)
                            {
                                case 0:
                                    return Util.GetString("EXI_124"); // Unknown
                                case 1:
                                    return Util.GetString("EXI_125"); // Average
                                case 2:
                                    return Util.GetString("EXI_126"); // CenterWeightedAverage
                                case 3:
                                    return Util.GetString("EXI_127"); // Spot
                                case 4:
                                    return Util.GetString("EXI_128"); // MultiSpot
                                case 5:
                                    return Util.GetString("EXI_129"); // Pattern
                                case 6:
                                    return Util.GetString("EXI_130"); // Partial
                                default:
                                    return Util.GetString("EXI_131"); // Other
                            }
                        case ExifTagsEnum.LightSource:
                            switch (shortValue)
                            {
                                case 0:
                                    return Util.GetString("EXI_132"); // Detect
                                case 1:
                                    return Util.GetString("EXI_133"); // Daylight
                                case 2:
                                    return Util.GetString("EXI_134"); // Tungsten (incandescent light)
                                case 3:
                                    return Util.GetString("EXI_135"); // Flash
                                case 17:
                                    return Util.GetString("EXI_136"); // Standard light
                                case 18:
                                    return Util.GetString("EXI_137"); // Standard light B
                                case 19:
                                    return Util.GetString("EXI_138"); // Standard light C
                                case 20:
                                    return Util.GetString("EXI_139"); // D55
                                case 21:
                                    return Util.GetString("EXI_140"); // D65
                                case 22:
                                    return Util.GetString("EXI_141"); // D75
                                case 255:
                                    return Util.GetString("EXI_142"); // Other
                                default:
                                    return Util.GetString("EXI_143"); // Invalid
                            }
                        // The whole value is matched against the listed codes, not split into bit
                        // fields, so any combination not listed, such as 0x03, gets the default
                        // unknown string.
                        case ExifTagsEnum.Flash:
                            switch (shortValue)
                            {
                                case 0x00:
                                    return Util.GetString("EXI_091"); // No flash. 
                                case 0x01:
                                    return Util.GetString("EXI_092"); // Fired.
                                case 0x05:
                                    return Util.GetString("EXI_093"); // Fired but strobe return light not detected. 
                                case 0x07:
                                    return Util.GetString("EXI_094"); // Fired and strobe return light detected.
                                case 0x09:
                                    return Util.GetString("EXI_095"); // Forced on.
                                case 0x0D:
                                    return Util.GetString("EXI_096"); // Fired but strobe return light not detected.
                                case 0x0F:
                                    return Util.GetString("EXI_097"); // Fired and strobe return light detected.
                                case 0x10:
                                    return Util.GetString("EXI_098"); // Off.
                                case 0x18:
                                    return Util.GetString("EXI_099"); // Auto off.
                                case 0x19:
                                    return Util.GetString("EXI_100"); // Auto on.
                                case 0x1D:
                                    return Util.GetString("EXI_101"); // Auto on, brightly possible.
                                case 0x1F:
                                    return Util.GetString("EXI_102"); // Auto on, brightly possible.
                                case 0x20:
                                    return Util.GetString("EXI_103"); // Auto off.
                                case 0x41:
                                    return Util.GetString("EXI_104"); // Red-eye reduction.
                                case 0x45:
                                    return Util.GetString("EXI_105"); // Red-eye reduction, no return light.
                                case 0x47:
                                    return Util.GetString("EXI_106"); // Red-eye reduction, return light.
                                case 0x49:
                                    return Util.GetString("EXI_107"); // On, red-eye reduction.
                                case 0x4D:
                                    return Util.GetString("EXI_108"); // On, return not detected, red-eye reduction.
                                case 0x4F:
                                    return Util.GetString("EXI_109"); // On, return light detected, red-eye reduction.
                                case 0x59:
                                    return Util.GetString("EXI_110"); // Auto on, red-eye. 
                                case 0x5D:
                                    return Util.GetString("EXI_111"); // Auto on, no return light detected, red-eye reduction.
                                case 0x5F:
                                    return Util.GetString("EXI_112"); // Auto on, strobe return light detected, red-eye reduction.
                                default:
                                    return Util.GetString("EXI_113"); // Unknown
                            }
                        // The main and thumbnail variants share one table, so a change to it
                        // affects both.
                        case ExifTagsEnum.ResolutionUnit:
                        case ExifTagsEnum.ThumbnailResolutionUnit:
                            switch (shortValue)
                            {
                                case 2:
                                    return Util.GetString("EXI_310"); // inch
                                case 3:
                                    return Util.GetString("EXI_311"); // centimeter
                                default:
                                    return Util.GetString("EXI_312"); // unit of length
                            }
                        case ExifTagsEnum.Saturation:
                            switch (shortValue)
                            {
                                case 0:
                                    return Util.GetString("EXI_185"); // normal
                                case 1:
                                    return Util.GetString("EXI_186"); // low saturation
                                case 2:
                                    return Util.GetString("EXI_187"); // high saturation
                                default:
                                    return Util.GetString("EXI_188"); // unit of saturation
                            }
                        case ExifTagsEnum.Sharpness:
                            switch (shortValue)
                            {
                                case 0:
                                    return Util.GetString("EXI_189"); // normal
                                case 1:
                                    return Util.GetString("EXI_190"); // soft
                                case 2:
                                    return Util.GetString("EXI_191"); // hard
                                default:
                                    return Util.GetString("EXI_192"); // unit of sharpness
                            }
                        case ExifTagsEnum.Contrast:
                            switch (shortValue)
                            {
                                case 0:
                                    return Util.GetString("EXI_181"); // normal
                                case 1:
                                    return Util.GetString("EXI_182"); // soft
                                case 2:
                                    return Util.GetString("EXI_183"); // hard
                                default:
                                    return Util.GetString("EXI_184"); // unit of contrast
                            }
                        // Codes above 32767, such as 65535, fit here because the value was read as
                        // an unsigned short.
                        case ExifTagsEnum.Compression:
                        case ExifTagsEnum.ThumbnailCompression:
                            switch (shortValue)
                            {
                                case 1:
                                    return Util.GetString("EXI_313"); // uncompressed
                                case 2:
                                    return Util.GetString("EXI_314"); // Modified Huffman 
                                case 3:
                                    return Util.GetString("EXI_315"); // T4 Group 3 Fax
                                case 4:
                                    return Util.GetString("EXI_316"); // T6 Group 3 Fax
                                case 5:
                                    return Util.GetString("EXI_317"); // lzw
                                case 6:
                                    return Util.GetString("EXI_318"); // JPEG
                                case 7:
                                    return Util.GetString("EXI_319"); // JPEG compressed_1	
                                case 8:
                                    return Util.GetString("EXI_320"); // pkzip
                                case 9:
                                    return Util.GetString("EXI_321"); // JBIG
                                case 10:
                                    return Util.GetString("EXI_322"); // JBIG compressed
                                case 99:
                                    return Util.GetString("EXI_323"); // JPEG Mode
                                case 262:
                                    return Util.GetString("EXI_324"); // Kodak262
                                case 32766:
                                    return Util.GetString("EXI_325"); // Next
                                case 32767:
                                    return Util.GetString("EXI_326"); // Sony_ARW_Compressed
                                case 32769:
                                    return Util.GetString("EXI_327"); // Packed_RAW
                                case 32771:
                                    return Util.GetString("EXI_328"); // Samsung_SRW_Compressed
                                case 32773:
                                    return Util.GetString("EXI_329"); // CCITTRLE
                                case 32809:
                                    return Util.GetString("EXI_330"); // Thunderscan
                                case 32867:
                                    return Util.GetString("EXI_331"); // Kodak_KDC_Compressed
                                case 32895:
                                    return Util.GetString("EXI_332"); // IT8CTPAD
                                case 32896:
                                    return Util.GetString("EXI_333"); // IT8LW
                                case 32897:
                                    return Util.GetString("EXI_334"); // IT8MP
                                case 32898:
                                    return Util.GetString("EXI_335"); // IT8BL
                                case 32908:
                                    return Util.GetString("EXI_336"); // PixarFilm
                                case 32909:
                                    return Util.GetString("EXI_337"); // PixarLog
                                case 32946:
                                    return Util.GetString("EXI_338"); // Deflate
                                case 32947:
                                    return Util.GetString("EXI_339"); // DCS
                                case 34661:
                                    return Util.GetString("EXI_340"); // JBIG
                                case 34676:
                                    return Util.GetString("EXI_341"); // SGILog
                                case 34677:
                                    return Util.GetString("EXI_342"); // SGILog24
                                case 34712:
                                    return Util.GetString("EXI_343"); // JPEG2000
                                case 34713:
                                    return Util.GetString("EXI_344"); // Nikon_NEF_Compressed
                                case 34718:
                                    return Util.GetString("EXI_345"); // Microsoft_Document_Imaging_(MDI)_Binary_Level_Codec
                                case 34719:
                                    return Util.GetString("EXI_346"); // Microsoft_Document_Imaging_(MDI)_Progressive_Transform_Codec
                                case 34720:
                                    return Util.GetString("EXI_347"); // Microsoft_Document_Imaging_(MDI)_Vector
                                case 65000:
                                    return Util.GetString("EXI_348"); // Kodak_DCR_Compressed
                                case 65535:
                                    return Util.GetString("EXI_349"); // Pentax_PEF_Compressed"
                                default:
                                    return Util.GetString("EXI_350"); // Unknown
                            }
                        case ExifTagsEnum.PhotometricInterpretation:
                            switch (shortValue)
                            {
                                case 0:
                                    return Util.GetString("EXI_351"); // WhiteIsZero
                                case 1:
                                    return Util.GetString("EXI_352"); // BlackIsZero
                                case 2:
                                    return Util.GetString("EXI_353"); // RGB
                                case 3:
                                    return Util.GetString("EXI_354"); // RGB Palette
                                case 4:
                                    return Util.GetString("EXI_355"); // Transparency Mask
                                case 5:
                                    return Util.GetString("EXI_356"); // CMYK
                                case 6:
                                    return Util.GetString("EXI_357"); // YCbCr
                                case 8:
                                    return Util.GetString("EXI_358"); // CIELab
                                case 9:
                                    return Util.GetString("EXI_359"); // ICCLab
                                case 10:
                                    return Util.GetString("EXI_360"); // ITULab
                                case 32803:
                                    return Util.GetString("EXI_361"); // Color Filter Array
                                case 32844:
                                    return Util.GetString("EXI_362"); // Pixar LogL
                                case 32845:
                                    return Util.GetString("EXI_363"); // Pixar LogL
                                case 34892:
                                    return Util.GetString("EXI_364"); // Linear Raw
                                default:
                                    return Util.GetString("EXI_365"); // Unknown
                            }
                        case ExifTagsEnum.Orientation:
                        case ExifTagsEnum.ThumbnailOrientation:
                            switch (shortValue)
                            {
                                case 1:
                                    return Util.GetString("EXI_144"); // Top_left
                                case 2:
                                    return Util.GetString("EXI_145"); // Top_right
                                case 3:
                                    return Util.GetString("EXI_146"); // Bottom_right 
                                case 4:
                                    return Util.GetString("EXI_147"); // Bottom_left
                                case 5:
                                    return Util.GetString("EXI_148"); // Left_top
                                case 6:
                                    return Util.GetString("EXI_149"); // Right_top
                                case 7:
                                    return Util.GetString("EXI_150"); // Right_bottom
                                case 8:
                                    return Util.GetString("EXI_151"); // Left_bottom
                                default:
                                    return Util.GetString("EXI_152"); // unit of orientation
                            }
                        case ExifTagsEnum.YCbCrPositioning:
                        case ExifTagsEnum.ThumbnailYCbCrPositioning:
                            switch (shortValue)
                            {
                                case 1:
                                    return Util.GetString("EXI_366"); // centered
                                case 2:
                                    return Util.GetString("EXI_367"); // co-sited 		
                                default:
                                    return Util.GetString("EXI_368"); // unknown value 		
                            }
                        // Any colour space code other than 1 or 2 reuses the generic unknown-value
                        // string EXI_368.
                        case ExifTagsEnum.ColorSpace:
                            switch (shortValue)
                            {
                                case 1:
                                    return Util.GetString("EXI_489"); // sRGB
                                case 2:
                                    return Util.GetString("EXI_490"); // Adobe RGB
                                default:
                                    return Util.GetString("EXI_368");
                            }
                        case ExifTagsEnum.CustomRendered:
                            switch (shortValue)
                            {
                                case 0:
                                    return Util.GetString("EXI_206"); // Normal
                                case 1:
                                    return Util.GetString("EXI_207"); // Custom
                                default:
                                    return Util.GetString("EXI_208"); // Undefined
                            }
                        case ExifTagsEnum.ExposureMode:
                            switch (shortValue)
                            {
                                case 0:
                                    return Util.GetString("EXI_209"); // Auto exposure
                                case 1:
                                    return Util.GetString("EXI_210"); // Manual exposure
                                case 2:
                                    return Util.GetString("EXI_211"); // Auto bracket
                                default:
                                    return Util.GetString("EXI_212"); // reserved
                            }
                        case ExifTagsEnum.WhiteBalance:
                            switch (shortValue)
                            {
                                case 0:
                                    return Util.GetString("EXI_213"); // Auto white balance
                                case 1:
                                    return Util.GetString("EXI_214"); // Manual white balance
                                default:
                                    return Util.GetString("EXI_215"); // reserved
                            }
                        case ExifTagsEnum.SceneCaptureType:
                            switch (shortValue)
                            {
                                case 0:
                                    return Util.GetString("EXI_170"); // Standard
                                case 1:
                                    return Util.GetString("EXI_171"); // Landscape
                                case 2:
                                    return Util.GetString("EXI_172"); // Portrait
                                case 3:
                                    return Util.GetString("EXI_173"); // Night scene 	
                                default:
                                    return Util.GetString("EXI_174"); // reserved 	
                            }
                        case ExifTagsEnum.SubjectDistanceRange:
                            switch (shortValue)
                            {
                                case 0:
                                    return Util.GetString("EXI_193"); // unknown
                                case 1:
                                    return Util.GetString("EXI_194"); // Macro
                                case 2:
                                    return Util.GetString("EXI_195"); // Close view
                                case 3:
                                    return Util.GetString("EXI_196"); // Distant view
                                default:
                                    return Util.GetString("EXI_197"); // unit of distance
                            }
                        case ExifTagsEnum.GPSDifferential:
                            switch (shortValue)
                            {
                                case 0:
                                    return Util.GetString("EXI_300"); // Measurement without differential correction
                                case 1:
                                    return Util.GetString("EXI_301"); // Differential correction applied
                                default:
                                    return Util.GetString("EXI_114"); // Unknown
                            }
                    }

                    return shortValue;

                // Long values are returned as uint with no lookup table.
                case TagTypeEnum.Long:
                    return BitConverter.ToUInt32(tag.Item.Value, 0);

                // The URational is built up front for every Rational tag. GPS coordinate tags,
                // however, decode the whole value again through GPSRational.
                case TagTypeEnum.Rational:
                    URational ratio = new URational(tag.Item.Value);

                    switch (tag.TagsEnum)
                    {
                        case ExifTagsEnum.GPSLatitude:
                        case ExifTagsEnum.GPSLongitude:
                        case ExifTagsEnum.GPSDestLatitude:
                        case ExifTagsEnum.GPSDestLongitude:
                            // A coordinate holds several rationals, so GPSRational reads the full
                            // byte array, while URational covers the single-rational cases.
                            return new GPSRational(tag.Item.Value).ToString();

                        case ExifTagsEnum.GPSAltitude:
                        case ExifTagsEnum.GPSDOP:
                        case ExifTagsEnum.GPSSpeed:
                        case ExifTagsEnum.GPSTrack:
                        case ExifTagsEnum.GPSImgDirection:
                        case ExifTagsEnum.GPSDestBearing:
                        case ExifTagsEnum.GPSDestDistance:
                            // Rounded to two decimals. For example, 1234/10 becomes 123.4.
                            return Math.Round(ratio.ToDouble(), 2);

                        case ExifTagsEnum.GPSTimeStamp:
                            // GPSTimeStamp uses GPSRational with ":" as the separator, which gives
                            // clock-style text.
                            return new GPSRational(tag.Item.Value).ToString(":");
                        case ExifTagsEnum.XResolution:
                        case ExifTagsEnum.YResolution:
                        case ExifTagsEnum.ThumbnailResolutionX:
                        case ExifTagsEnum.ThumbnailResolutionY:
                        case ExifTagsEnum.FocalPlaneXResolution:
                        case ExifTagsEnum.FocalPlaneXResolution2:
                        case ExifTagsEnum.FocalPlaneYResolution:
                        case ExifTagsEnum.FocalPlaneYResolution2:
                            return Math.Round(ratio.ToDouble(), 2);
                        case ExifTagsEnum.ExposureTime:
                            return ratio.ToString();
                        case ExifTagsEnum.FNumber:
                            return Math.Round(ratio.ToDouble(), 2);
                        case ExifTagsEnum.CompressedBitsPerPixel:
                            return Math.Round(ratio.ToDouble(), 2);
                        case ExifTagsEnum.ApertureValue:
                            // APEX conversion: the f-number is the square root of 2 raised to the
                            // stored value. A value of 4 gives 4.0, and a value of 5 gives 5.66
                            // after rounding.
                            return Math.Round(Math.Pow(Math.Sqrt(2), ratio.ToDouble()), 2);
                        case ExifTagsEnum.MaxApertureValue:
                            return Math.Round(Math.Pow(Math.Sqrt(2), ratio.ToDouble()), 2);
                        case ExifTagsEnum.FocalLength:
                            return Math.Round(ratio.ToDouble(), 2);
                        case ExifTagsEnum.DigitalZoomRatio:
                            // The double is compared through its text, so only an exact zero takes
                            // the resource string. Any other ratio returns a number rounded to two
                            // decimals, so 15/10 gives 1.5.
                            if (ratio.ToDouble().ToString() == "0")
                            {
                                return Util.GetString("EXI_370"); // Not used
                            }
                            else
                            {
                                return Math.Round(ratio.ToDouble(), 2);
                            }
                    }

                    // Rationals with no special case are returned as URational text, with no
                    // rounding.
                    return ratio.ToString();

                case TagTypeEnum.Undefined:
                    switch (tag.TagsEnum)
                    {
                        case ExifTagsEnum.GPSProcessingMethod:
                        case ExifTagsEnum.GPSAreaInformation:
                        case ExifTagsEnum.ExifVersion:
                        case ExifTagsEnum.MakerNote:
                        case ExifTagsEnum.UserComment:
                            // GetAsciiString decodes every byte of Value, not just Len bytes, and
                            // Trim then removes NUL characters from both ends.
                            return GetAsciiString(tag.Item).Trim('\0');
                        case ExifTagsEnum.ComponentsConfiguration:
                            return GetComponentsConfig(tag.Item.Value);
                        case ExifTagsEnum.FileSource:
                            // Only the first byte is checked. A value of 3 maps to EXI_371, and
                            // anything else maps to the unknown string.
                            if (tag.Item.Value[0] == 3)
                            {
                                return Util.GetString("EXI_371"); // DSC
                            }
                            else
                            {
                                return Util.GetString("EXI_368"); // unknown
                            }
                        case ExifTagsEnum.SceneType:
                            if (tag.Item.Value[0] == 1)
                            {
                                return Util.GetString("EXI_372"); // A directly photographed image
                            }
                            else
                            {
                                return Util.GetString("EXI_368"); // unknown
                            }
                        case ExifTagsEnum.FlashpixVersion:
                            // The four ASCII characters are compared with "0100". Any other
                            // version text gives the unknown string rather than the text itself.
                            if (GetAsciiString(tag.Item).Trim('\0') == "0100")
                            {
                                return Util.GetString("EXI_373"); // FlashPix Format Revision 1.0
                            }
                            else
                            {
                                return Util.GetString("EXI_368");
                            }
                        default:
                            // Undefined tags without a case follow the same Allchars-or-dash rule
                            // as GetOryginalTagValue.
                            if (tag.SpecialFormat == SpecialFormatEnum.Allchars)
                            {
                                return System.Text.Encoding.ASCII.GetString(tag.Item.Value, 0, tag.Item.Len);
                            }
                            else
                            {
                                return "-";
                            }
                    }

                case TagTypeEnum.SLong:
                    return BitConverter.ToInt32(tag.Item.Value, 0);
                case TagTypeEnum.SRational:
                    Rational signedRatio = new Rational(tag.Item.Value);

                    switch (tag.TagsEnum)
                    {
                        case ExifTagsEnum.ShutterSpeedValue:
                            // APEX shutter speed: the exposure is 1 over 2 raised to the value,
                            // rounded to a whole number. A value of 7 gives "1/128", and 6.64
                            // gives 2^6.64 ≈ 99.7, so "1/100".
                            return string.Format("1/{0}", Math.Round(Math.Pow(2, signedRatio.ToDouble()), 0));
                        case ExifTagsEnum.BrightnessValue:
                            // Brightness keeps four decimals, unlike the two used for most other
                            // values.
                            return Math.Round(signedRatio.ToDouble(), 4);
                        case ExifTagsEnum.ExposureCompensation:
                            // For example, -2/3 becomes "-0.67 eV". The decimal separator follows
                            // the current culture because string.Format is given no culture.
                            return string.Format("{0} eV", Math.Round(signedRatio.ToDouble(), 2));
                        default:
                            return signedRatio.ToString();
                    }
            }

            return null;
        }
        #endregion

        #region conversions

        #region Bytecodes to Type conversions
        internal static byte GetByte(byte[] value)
        {
            return value[0];
        }

        /// <summary>
        /// Reads the first two bytes as an unsigned 16-bit value. Bytes after those two are
        /// ignored.
        /// </summary>
        internal static ushort GetShort(byte[] value)
        {
            return BitConverter.ToUInt16(value, 0);
        }

        /// <summary>
        /// Decodes Len - 1 bytes, which leaves out the last byte; in an ASCII tag that byte is the
        /// terminating NUL. A null item or a null Value gives an empty string rather than an
        /// exception.
        /// </summary>
        internal static string GetASCII(PropertyItem item)
        {
            if (item == null || item.Value == null)
            {
                return string.Empty;
            }
            else
            {
                ASCIIEncoding encoding = new ASCIIEncoding();
                return encoding.GetString(item.Value, 0, item.Len - 1);
            }
        }

        internal static string GetUnicode(PropertyItem item)
        {
            if (item == null || item.Value == null)
            {
                return string.Empty;
            }
            else
            {
                // UnicodeEncoding is UTF-16 little-endian, the form of the tags marked Utf8;
                // SetTagValue writes with the same encoding, so read and write agree.
                return new UnicodeEncoding().GetString(item.Value);
            }
        }

        /// <summary>
        /// The unsigned 32-bit value is widened to long, so values above int.MaxValue stay
        /// positive.
        /// </summary>
        internal static long GetLong(byte[] value)
        {
            return BitConverter.ToUInt32(value, 0);
        }

        /// <summary>
        /// Undefined items are read exactly as ASCII ones, through GetASCII.
        /// </summary>
        internal static string GetUndefined(PropertyItem item)
        {
            return GetASCII(item);
        }

        /// <summary>
        /// The value is read as signed, so bytes FF FF FF FF give -1, unlike the unsigned read in
        /// GetLong.
        /// </summary>
        internal static long GetSLong(byte[] value)
        {
            return BitConverter.ToInt32(value, 0);
        }

        /// <summary>
        /// The first four bytes are the signed numerator and the next four the signed denominator.
        /// For example, -1 and 3 give -0.333…. The division is done in double, so a zero
        /// denominator gives infinity or NaN rather than an exception.
        /// </summary>
        internal static double GetSRational(byte[] value)
        {
            long l;
            long m;
            byte[] inBytes = new byte[4];
            inBytes[0] = value[0];
            inBytes[1] = value[1];
            inBytes[2] = value[2];
            inBytes[3] = value[3];
            l = BitConverter.ToInt32(inBytes, 0);
            inBytes = new byte[4];
            inBytes[0] = value[4];
            inBytes[1] = value[5];
            inBytes[2] = value[6];
            inBytes[3] = value[7];
            m = BitConverter.ToInt32(inBytes, 0);
            return (double)l / m;
        }
        #endregion

        #region  Conversions from Type to bytecode array
        /// <summary>
        /// byte.Parse uses the current culture and accepts only 0 to 255. Anything outside that
        /// range throws OverflowException.
        /// </summary>
        internal static byte[] ToByte(string s)
        {
            return new byte[] { byte.Parse(s) };
        }

        internal static byte[] ToByte(byte b)
        {
            return new byte[] { b };
        }

        /// <summary>
        /// Unlike the ASCII path in SetTagValue, no terminating NUL is added here.
        /// </summary>
        internal static byte[] ToASCII(string s)
        {
            return ASCIIEncoding.ASCII.GetBytes(s);
        }

        /// <summary>
        /// ulong.Parse, then BitConverter, which produces an eight-byte array for a ulong.
        /// </summary>
        internal static byte[] ToLong(string s)
        {
            return BitConverter.GetBytes(ulong.Parse(s));
        }

        internal static byte[] ToLong(ulong l)
        {
            return BitConverter.GetBytes(l);
        }

        /// <summary>
        /// Keeps four decimal places: d times 10000 is truncated toward zero and stored over a
        /// denominator of 10000. For example, 72 becomes 720000/10000 and 0.33333 becomes
        /// 3333/10000. Only the low four bytes of each number are copied, so the result is the
        /// eight-byte numerator-then-denominator layout.
        /// </summary>
        internal static byte[] ToRational(double d)
        {
            ulong l = (ulong)(d * 10000);
            ulong m = 10000;
            byte[] lVal = new byte[8];
            byte[] ln = BitConverter.GetBytes(l);
            byte[] mn = BitConverter.GetBytes(m);
            lVal[0] = ln[0];
            lVal[1] = ln[1];
            lVal[2] = ln[2];
            lVal[3] = ln[3];
            lVal[4] = mn[0];
            lVal[5] = mn[1];
            lVal[6] = mn[2];
            lVal[7] = mn[3];
            return lVal;
        }

        /// <summary>
        /// double.Parse follows the current culture, so whether "2.5" or "2,5" is accepted depends
        /// on the machine's settings.
        /// </summary>
        internal static byte[] ToRational(string s)
        {
            return ToRational(double.Parse(s));
        }

        /// <summary>
        /// long.Parse accepts negative text and returns the eight bytes of the long.
        /// </summary>
        internal static byte[] ToSLong(string s)
        {
            return BitConverter.GetBytes(long.Parse(s));
        }

        internal static byte[] ToSLong(long l)
        {
            return BitConverter.GetBytes(l);
        }

        /// <summary>
        /// Signed form of ToRational. For example, -0.5 becomes -5000/10000. For values within the
        /// int range, the low four bytes of the long equal the 32-bit two's-complement form.
        /// </summary>
        internal static byte[] ToSRational(double d)
        {
            long l = (long)(d * 10000);
            long m = 10000;
            byte[] lVal = new byte[8];
            byte[] ln = BitConverter.GetBytes(l);
            byte[] mn = BitConverter.GetBytes(m);
            lVal[0] = ln[0];
            lVal[1] = ln[1];
            lVal[2] = ln[2];
            lVal[3] = ln[3];
            lVal[4] = mn[0];
            lVal[5] = mn[1];
            lVal[6] = mn[2];
            lVal[7] = mn[3];
            return lVal;
        }

        internal static byte[] ToSRational(string s)
        {
            return ToSRational(double.Parse(s));
        }

        internal static byte[] ToShort(short s)
        {
            return BitConverter.GetBytes(s);
        }

        /// <summary>
        /// short.Parse accepts only -32768 to 32767, so a code such as 40000 throws
        /// OverflowException even though the tag is read back as unsigned.
        /// </summary>
        internal static byte[] ToShort(string s)
        {
            return ToShort(short.Parse(s));
        }
        #endregion
        #endregion

        #region Helpers
        /// <summary>
        /// System.Drawing gives PropertyItem no public constructor, so SetTagValue takes one from
        /// the first property item of an image embedded in this assembly. Id, Type, Value and Len
        /// are then overwritten, which means the embedded image must carry at least one property
        /// item.
        /// </summary>
        private static PropertyItem CreateBlankPropertyItem()
        {
            Assembly a = Assembly.GetExecutingAssembly();
            using (Stream imageStream = a.GetManifestResourceStream("BelveTec.MyExifLib.validimage.jpg"))
            {
                using (Image i = Image.FromStream(imageStream))
                {
                    return i.PropertyItems[0];
                }
            }
        }

        private byte GetByte(PropertyItem item)
        {
            byte[] data = item.Value;
            if (data.Length > 1)
                return data[0];
            else
                return 0;
        }

        /// <summary>
        /// Decodes every byte of Value, unlike GetASCII, which stops one short of Len. Callers trim
        /// the NUL characters themselves.
        /// </summary>
        private string GetAsciiString(PropertyItem item)
        {
            return ASCIIEncoding.ASCII.GetString(item.Value);
        }

        #region GetDateTime
        /// <summary>
        /// Tries DateTime.TryParse with the current culture first, then the exact EXIF patterns
        /// with the invariant culture and AllowInnerWhite. Text in the usual colon-separated EXIF
        /// form often fails the first parse and matches "yyyy:MM:dd HH:mm:ss" in the second. Null
        /// is returned when both fail.
        /// </summary>
        private DateTime? GetDateTime(string dateString)
        {
            DateTime dt;

            if (DateTime.TryParse(dateString, out dt))
            {
                return dt;
            }
            else
            {
                if (DateTime.TryParseExact(dateString, _exifDateFormats, CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.AllowInnerWhite, out dt))
                {
                    return dt;
                }
                else
                    return null;
            }
        }
        #endregion

        /// <summary>
        /// Each byte is used as an index into the static component table, and bytes at or past its
        /// length are skipped. For example, bytes 1,2,3,0 give entries 1, 2 and 3 joined, with
        /// nothing added for the zero.
        /// </summary>
        private static string GetComponentsConfig(byte[] bytes)
        {
            string configString = "";

            foreach (byte b in bytes)
            {
                if (b < _componentsConfigs.Length)
                {
                    configString += _componentsConfigs[b];
                }
            }

            return configString;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Null until an image has been set. Each new image replaces it with a fresh list.
        /// </summary>
        public List<PropertyItem> TagsNotRecognised
        {
            get { return _tagsNotRecognised; }
        }

        /// <summary>
        /// Exposes the catalogue the instance was built with. It is null after Dispose.
        /// </summary>
        public SupportedTags SupportedTags
        {
            get { return _supportedTags; }
        }

        /// <summary>
        /// Write-only: the source image is not kept, only the copy and the data read from it.
        /// </summary>
        public Image Image
        {
            set
            {
                Stopwatch s = new Stopwatch();
                s.Start();

                _imageFormat = value.RawFormat;
                // The copy made here is what Save writes, so the caller may dispose the source
                // image after this setter returns. RawFormat is read first because a new Bitmap
                // reports its own format rather than the file's. The copy of an earlier image is
                // released first.
                if (_image != null)
                    _image.Dispose();
                _image = new Bitmap(value);

                // The property items are put on the copy, so Save writes the source's metadata
                // alongside any changes.
                foreach (PropertyItem propertyItem in value.PropertyItems)
                {
                    _image.SetPropertyItem(propertyItem);
                }

                _imageWidth = value.Width;
                _imageHeight = value.Height;

                // The tags are read from the source's items, and ReadTags replaces every list.
                // Removals and edits still pending from an earlier image are therefore dropped.
                ReadTags(value.PropertyItems);
                s.Stop();
                Debug.WriteLine(string.Format("BelveTec.MyExifLib.MetaData.Image : {0} ms", s.ElapsedMilliseconds));
            }
        }

        /// <summary>
        /// Does nothing if no image has been set. Otherwise it applies the queued edits and
        /// removals to the copy and writes it in the source's format, and it can be called more
        /// than once.
        /// </summary>
        public void Save(string filePath)
        {
            if (_image != null)
            {
                SetModifiedTags(ref _image);
                _image.Save(filePath, _imageFormat);
            }
        }

        public int ImageWidth
        {
            get { return _imageWidth; }
        }

        public int ImageHeight
        {
            get { return _imageHeight; }
        }

        public List<ExifTag> Tags { get { return _tags; } }
        #endregion

        #region Methods
        /// <summary>
        /// Sorts _tags in place, so the order seen through Tags changes. With IncludeGroups the
        /// list is sorted by Group, then by Name within a group. Any other sortType value leaves
        /// the order as it is.
        /// </summary>
        public void Sort(MetaDataSortType sortType)
        {
            switch (sortType)
            {
                case MetaDataSortType.IncludeGroups:
                    _tags.Sort
                    (
                        delegate(ExifTag tag1, ExifTag tag2)
                        {
                            if (tag1.Group.CompareTo(tag2.Group) == 0)
                            {
                                return tag1.Name.CompareTo(tag2.Name);
                            }
                            else
                            {
                                return tag1.Group.CompareTo(tag2.Group);
                            }
                        }
                    );
                    break;

                case MetaDataSortType.NotIncludeGroups:
                    _tags.Sort
                    (
                        delegate(ExifTag tag1, ExifTag tag2)
                        {
                            return tag1.Name.CompareTo(tag2.Name);
                        }
                    );
                    break;
            }
        }

        /// <summary>
        /// An id not in the catalogue throws ArgumentException. A supported id that this image
        /// lacks returns null. Otherwise the stored Value is returned: the decoded display form, or
        /// the object last passed to SetTagValue.
        /// </summary>
        public object GetTagValue(ExifTagsEnum exifTagsEnum)
        {
            if (_supportedTags.ContainsKey(exifTagsEnum))
            {
                ExifTag myExifTag = _tags.Find(delegate(ExifTag myExifTag1) { return myExifTag1.TagsEnum == exifTagsEnum; });

                if (myExifTag != null)
                {
                    return myExifTag.Value;
                }
                else
                    return null;
            }
            else
                throw new ArgumentException(Util.GetString("OTHER_002"));
        }

        /// <summary>
        /// Unsupported ids throw, and a supported tag that is absent is ignored. The file only
        /// changes on the next Save.
        /// </summary>
        public void RemoveTag(ExifTagsEnum exifTagsEnum)
        {
            if (_supportedTags.ContainsKey(exifTagsEnum))
            {
                ExifTag myExifTag = _tags.Find(delegate(ExifTag myExifTag1) { return myExifTag1.TagsEnum == exifTagsEnum; });

                if (myExifTag != null)
                {
                    // The raw id is queued for Save, so the tag disappears from Tags at once but
                    // stays on the image copy until Save runs.
                    _removedPropertyItems.Add((int)myExifTag.TagsEnum);
                    _tags.Remove(myExifTag);
                }
            }
            else
            {
                throw new ArgumentException(Util.GetString("OTHER_002"));
            }
        }

        /// <summary>
        /// Checks the id against the catalogue and rejects read-only tags. It then reuses the tag's
        /// PropertyItem or creates a new one, encodes the value by the item's type code, and marks
        /// the tag as modified. Nothing is written to disk until Save.
        /// </summary>
        public void SetTagValue(ExifTagsEnum exifTagsEnum, object value)
        {
            if (_supportedTags.ContainsKey(exifTagsEnum))
            {
                ExifTag exifTag = _supportedTags[exifTagsEnum];

                // The read-only flag comes from the catalogue entry, so it applies whether or not
                // the image already has the tag.
                if(exifTag.IsReadOnly)
                {
                    throw new ArgumentException(Util.GetString("OTHER_001"));
                }

                ExifTag myExifTag = _tags.Find(delegate(ExifTag myExifTag1) { return myExifTag1.TagsEnum == exifTagsEnum; });
                PropertyItem myItem;

                if (myExifTag != null)
                {
                    // An existing item is reused, which keeps its Id and Type, and only its bytes
                    // are replaced below.
                    myItem = myExifTag.Item;
                }
                else
                {
                    // A new tag is built from a blank item with its Id and Type set from the
                    // catalogue. Its output type is string, and it is appended after any custom
                    // tags.
                    myItem = CreateBlankPropertyItem();
                    myItem.Id = (int)exifTagsEnum;
                    myItem.Type = (short)exifTag.TagType;
                    myExifTag = new ExifTag(exifTagsEnum, exifTag.Name, exifTag.Description, null, null, exifTag.TagType, false, "", exifTag.Group, typeof(string), exifTag.SpecialFormat, exifTag.IsReadOnly);
                    _tags.Add(myExifTag);
                }

                byte[] bytes;

                // The encoding follows the item's type code, not the runtime type of value.
                switch ((TagTypeEnum)myItem.Type)
                {
                    case TagTypeEnum.Ascii:
                        switch (myExifTag.TagsEnum)
                        {
                            case ExifTagsEnum.DateTime:
                            case ExifTagsEnum.DateTimeOriginal:
                            case ExifTagsEnum.DateTimeDigitized:

                                // The date tags require a DateTime value, and any other object
                                // throws InvalidCastException. The text is followed by a NUL
                                // terminator.
                                DateTime dt = (DateTime)value;
                                bytes = Encoding.ASCII.GetBytes(dt.ToString("yyyy:MM:dd HH:mm:ss") + '\0');
                                break;
                            default:

                                switch (myExifTag.SpecialFormat)
                                {
                                    case SpecialFormatEnum.Utf8:
                                        // An empty string is written as a single UTF-16 NUL, two
                                        // bytes. Non-empty text gets no terminator, so "Hi"
                                        // becomes four bytes.
                                        if (value.ToString().Length == 0)
                                        {
                                            bytes = (new UnicodeEncoding()).GetBytes(value.ToString() + '\0');
                                        }
                                        else
                                        {
                                            bytes = (new UnicodeEncoding()).GetBytes(value.ToString());
                                        }
                                        break;
                                    default:
                                        // Written as ASCII with a NUL terminator, so "abc" becomes
                                        // four bytes.
                                        bytes = Encoding.ASCII.GetBytes(value.ToString() + '\0');
                                        break;
                                }

                                break;
                        }

                        break;
                    case TagTypeEnum.Byte:
                        switch (myExifTag.SpecialFormat)
                        {
                            case SpecialFormatEnum.Utf8:
                                if (value.ToString().Length == 0)
                                {
                                    bytes = (new UnicodeEncoding()).GetBytes(value.ToString() + '\0');
                                }
                                else
                                {
                                    bytes = (new UnicodeEncoding()).GetBytes(value.ToString());
                                }
                                break;
                            default:
                                // A byte tag without the Utf8 format takes one number in the range
                                // 0 to 255, parsed from value's text.
                                bytes = ToByte(value.ToString());
                                break;
                        }

                        break;

                    case TagTypeEnum.Rational:
                        switch (myExifTag.TagsEnum)
                        {
                            case ExifTagsEnum.GPSLatitude:
                            case ExifTagsEnum.GPSLongitude:
                            case ExifTagsEnum.GPSDestLatitude:
                            case ExifTagsEnum.GPSDestLongitude:

                                // Only a double is split into degrees, minutes and seconds and
                                // stored as a GPSRational. Any other type, such as a string, is
                                // stored as NUL-terminated ASCII text instead.
                                if(value.GetType() == typeof(double))
                                {
                                    double deg = 0;
                                    double min = 0;
                                    double sec = 0;

                                    Util.GetDegMinSecFromPosition((double)value, ref deg, ref min, ref sec);

                                    GPSRational gpsRational = new GPSRational(new Rational(deg), new Rational(min), new Rational(sec));
                                    bytes = gpsRational.GetBytes();
                                }
                                else
                                {
                                    bytes = Encoding.ASCII.GetBytes(value.ToString() + '\0');
                                }

                                break;

                            default:
                                // Other rationals round-trip through text: value.ToString and
                                // double.Parse both use the current culture, then ToRational keeps
                                // four decimals.
                                bytes = ToRational(value.ToString());
                                break;
                        }

                        break;
                    case TagTypeEnum.Short:
                        // Short, Long, SLong and SRational all parse value's text with the
                        // matching helper, so a value whose text does not parse throws
                        // FormatException.
                        bytes = ToShort(value.ToString());
                        break;
                    case TagTypeEnum.Long:
                        bytes = ToLong(value.ToString());
                        break;
                    case TagTypeEnum.SLong:
                        bytes = ToSLong(value.ToString());
                        break;
                    case TagTypeEnum.SRational:
                        bytes = ToSRational(value.ToString());
                        break;
                    default:
                        // Undefined items are written as NUL-terminated ASCII text.
                        bytes = Encoding.ASCII.GetBytes(value.ToString() + '\0');
                        break;
                }

                // Len is kept equal to the byte count, and the item is put back on the tag so that
                // SetModifiedTags writes these bytes.
                myItem.Value = bytes;
                myItem.Len = bytes.Length;
                myExifTag.Item = myItem;

                // Value stores the object as given rather than decoding it again. For example, a
                // double latitude is returned later as that double, not as formatted text.
                // IsModified is what makes Save write the item.
                myExifTag.Value = value;
                myExifTag.IsModified = true;
            }
            else
            {
                throw new ArgumentException(Util.GetString("OTHER_002"));
            }
        }
        #endregion
    }
}
