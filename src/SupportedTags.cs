/*
 * Builds the library's lookup table of supported metadata entries, with one ExifTag descriptor per
 * ExifTagsEnum key, held in the Dictionary the class itself derives from. The parameterless
 * constructor passes the current thread's culture to the second constructor, and that
 * constructor's body fills the whole table. Each descriptor gets two strings looked up through
 * Util.GetString plus fixed settings: a TagTypeEnum, a value Type, a SpecialFormatEnum, a format
 * string, two flags and a group name. The group name comes from a single local variable that is
 * reassigned before each block of Add calls, so the order of those assignments and blocks decides
 * which group each tag receives. Callers then fetch a descriptor by its enum key.
 */
namespace BelveTec.MyExifLib
{
  using System;
  using System.Collections.Generic;
  using System.Globalization;
  using System.Threading;

  /// <summary>
  /// Contains a <see cref="ExifTag"/> for each supported entry.
  /// </summary>
  /// <seealso cref="System.Collections.Generic.Dictionary{TKey, TValue}"/>
  public class SupportedTags : Dictionary<ExifTagsEnum, ExifTag>
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="SupportedTags"/> class.
    /// </summary>
    internal SupportedTags()
      : this(Thread.CurrentThread.CurrentCulture)
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="SupportedTags"/> class.
    /// </summary>
    /// <param name="cultureInfo">The culture info.</param>
    internal SupportedTags(CultureInfo cultureInfo)
    {
      // Every Add below passes ExifTag the same twelve arguments, in this order: the key again,
      // two strings from Util.GetString, two nulls, a TagTypeEnum, a bool, a format string, the
      // current group name, a value Type, a SpecialFormatEnum and a final bool. Within a pair of
      // lookup keys, the second is normally the next number after the first (374 then 375). When
      // adding a tag, copy an existing line and change every part of it instead of building the
      // argument list from scratch.
      string strExifGroupName = Util.GetString("EXIG_001");
      // Dictionary.Add throws ArgumentException when a key is already present. Adding the same
      // ExifTagsEnum value twice anywhere in this constructor would therefore make construction
      // throw, and no SupportedTags instance would be produced. The dictionary key and the first
      // ExifTag argument are written separately on each line, so a copied line needs both changed,
      // or a lookup by one key returns a descriptor that reports another.
      this.Add(ExifTagsEnum.ImageWidth, new ExifTag(ExifTagsEnum.ImageWidth, Util.GetString("EXI_374"), Util.GetString("EXI_375"), null, null, TagTypeEnum.Ascii, false, string.Empty, strExifGroupName, typeof(string), SpecialFormatEnum.None, true));
      this.Add(ExifTagsEnum.ImageHeight, new ExifTag(ExifTagsEnum.ImageHeight, Util.GetString("EXI_380"), Util.GetString("EXI_381"), null, null, TagTypeEnum.Ascii, false, string.Empty, strExifGroupName, typeof(string), SpecialFormatEnum.None, true));
      // XResolution and YResolution are declared as TagTypeEnum.Rational, while most of their
      // neighbours use Ascii. The value Type is still typeof(string) here, so the TagTypeEnum and
      // the Type argument vary independently of each other.
      this.Add(ExifTagsEnum.XResolution, new ExifTag(ExifTagsEnum.XResolution, Util.GetString("EXI_376"), Util.GetString("EXI_377"), null, null, TagTypeEnum.Rational, false, string.Empty, strExifGroupName, typeof(string), SpecialFormatEnum.None, true));
      this.Add(ExifTagsEnum.YResolution, new ExifTag(ExifTagsEnum.YResolution, Util.GetString("EXI_378"), Util.GetString("EXI_379"), null, null, TagTypeEnum.Rational, false, string.Empty, strExifGroupName, typeof(string), SpecialFormatEnum.None, true));
      this.Add(ExifTagsEnum.BitsPerSample, new ExifTag(ExifTagsEnum.BitsPerSample, Util.GetString("EXI_384"), Util.GetString("EXI_385"), null, null, TagTypeEnum.Ascii, false, string.Empty, strExifGroupName, typeof(string), SpecialFormatEnum.None, true));
      this.Add(ExifTagsEnum.Compression, new ExifTag(ExifTagsEnum.Compression, Util.GetString("EXI_382"), Util.GetString("EXI_383"), null, null, TagTypeEnum.Ascii, false, string.Empty, strExifGroupName, typeof(string), SpecialFormatEnum.None, true));
      // ThumbnailCompression sits among the main-image entries of the same group. Placement in
      // this list only affects which group name it receives, not how it is looked up, because
      // lookups go by key.
      this.Add(ExifTagsEnum.ThumbnailCompression, new ExifTag(ExifTagsEnum.ThumbnailCompression, Util.GetString("EXI_476"), Util.GetString("EXI_477"), null, null, TagTypeEnum.Ascii, false, string.Empty, strExifGroupName, typeof(string), SpecialFormatEnum.None, true));
      this.Add(ExifTagsEnum.PhotometricInterpretation, new ExifTag(ExifTagsEnum.PhotometricInterpretation, Util.GetString("EXI_386"), Util.GetString("EXI_387"), null, null, TagTypeEnum.Ascii, false, string.Empty, strExifGroupName, typeof(string), SpecialFormatEnum.None, true));
      this.Add(ExifTagsEnum.SamplesPerPixel, new ExifTag(ExifTagsEnum.SamplesPerPixel, Util.GetString("EXI_390"), Util.GetString("EXI_391"), null, null, TagTypeEnum.Ascii, false, string.Empty, strExifGroupName, typeof(string), SpecialFormatEnum.None, true));
      this.Add(ExifTagsEnum.PlanarConfiguration, new ExifTag(ExifTagsEnum.PlanarConfiguration, Util.GetString("EXI_396"), Util.GetString("EXI_397"), null, null, TagTypeEnum.Ascii, false, string.Empty, strExifGroupName, typeof(string), SpecialFormatEnum.None, true));
      // ResolutionUnit is one of the entries declared with TagTypeEnum.Short. The others are
      // YCbCrPositioning, ThumbnailYCbCrPositioning, ThumbnailResolutionUnit, Orientation and
      // ThumbnailOrientation. Every other entry in the constructor uses Ascii, Rational or Byte.
      this.Add(ExifTagsEnum.ResolutionUnit, new ExifTag(ExifTagsEnum.ResolutionUnit, Util.GetString("EXI_398"), Util.GetString("EXI_399"), null, null, TagTypeEnum.Short, false, string.Empty, strExifGroupName, typeof(string), SpecialFormatEnum.None, true));
      this.Add(ExifTagsEnum.TransferFunction, new ExifTag(ExifTagsEnum.TransferFunction, Util.GetString("EXI_400"), Util.GetString("EXI_401"), null, null, TagTypeEnum.Ascii, false, string.Empty, strExifGroupName, typeof(string), SpecialFormatEnum.None, true));
      // ThumbnailOffset and ThumbnailLength are registered like plain ASCII string entries, with
      // no special format and an empty format string, just like the main-image strip and table
      // entries around them.
      this.Add(ExifTagsEnum.ThumbnailOffset, new ExifTag(ExifTagsEnum.ThumbnailOffset, Util.GetString("EXI_458"), Util.GetString("EXI_459"), null, null, TagTypeEnum.Ascii, false, string.Empty, strExifGroupName, typeof(string), SpecialFormatEnum.None, true));
      this.Add(ExifTagsEnum.ThumbnailLength, new ExifTag(ExifTagsEnum.ThumbnailLength, Util.GetString("EXI_460"), Util.GetString("EXI_461"), null, null, TagTypeEnum.Ascii, false, string.Empty, strExifGroupName, typeof(string), SpecialFormatEnum.None, true));
      this.Add(ExifTagsEnum.ChrominanceTable, new ExifTag(ExifTagsEnum.ChrominanceTable, Util.GetString("EXI_464"), Util.GetString("EXI_465"), null, null, TagTypeEnum.Ascii, false, string.Empty, strExifGroupName, typeof(string), SpecialFormatEnum.None, true));
      this.Add(ExifTagsEnum.LuminanceTable, new ExifTag(ExifTagsEnum.LuminanceTable, Util.GetString("EXI_466"), Util.GetString("EXI_467"), null, null, TagTypeEnum.Ascii, false, string.Empty, strExifGroupName, typeof(string), SpecialFormatEnum.None, true));
      this.Add(ExifTagsEnum.YCbCrPositioning, new ExifTag(ExifTagsEnum.YCbCrPositioning, Util.GetString("EXI_412"), Util.GetString("EXI_413"), null, null, TagTypeEnum.Short, false, string.Empty, strExifGroupName, typeof(string), SpecialFormatEnum.None, true));
      this.Add(ExifTagsEnum.ThumbnailYCbCrPositioning, new ExifTag(ExifTagsEnum.ThumbnailYCbCrPositioning, Util.GetString("EXI_468"), Util.GetString("EXI_469"), null, null, TagTypeEnum.Short, false, string.Empty, strExifGroupName, typeof(string), SpecialFormatEnum.None, true));
      this.Add(ExifTagsEnum.ThumbnailResolutionUnit, new ExifTag(ExifTagsEnum.ThumbnailResolutionUnit, Util.GetString("EXI_470"), Util.GetString("EXI_471"), null, null, TagTypeEnum.Short, false, string.Empty, strExifGroupName, typeof(string), SpecialFormatEnum.None, true));
      // ThumbnailResolutionX and ThumbnailResolutionY mirror XResolution and YResolution. Each
      // pair is declared as Rational with a string value Type, so the thumbnail and main-image
      // resolutions are described the same way.
      this.Add(ExifTagsEnum.ThumbnailResolutionX, new ExifTag(ExifTagsEnum.ThumbnailResolutionX, Util.GetString("EXI_472"), Util.GetString("EXI_473"), null, null, TagTypeEnum.Rational, false, string.Empty, strExifGroupName, typeof(string), SpecialFormatEnum.None, true));
      this.Add(ExifTagsEnum.ThumbnailResolutionY, new ExifTag(ExifTagsEnum.ThumbnailResolutionY, Util.GetString("EXI_474"), Util.GetString("EXI_475"), null, null, TagTypeEnum.Rational, false, string.Empty, strExifGroupName, typeof(string), SpecialFormatEnum.None, true));
      // CustomImageResolution and CustomImageDimensions pass true as the seventh argument. Across
      // the whole constructor, only these two lines and CustomGPSLatitudeInfo and
      // CustomGPSLongitudeInfo do so; every other entry passes false there.
      this.Add(ExifTagsEnum.CustomImageResolution, new ExifTag(ExifTagsEnum.CustomImageResolution, Util.GetString("EXI_216"), Util.GetString("EXI_217"), null, null, TagTypeEnum.Ascii, true, string.Empty, strExifGroupName, typeof(string), SpecialFormatEnum.None, true));
      this.Add(ExifTagsEnum.CustomImageDimensions, new ExifTag(ExifTagsEnum.CustomImageDimensions, Util.GetString("EXI_218"), Util.GetString("EXI_219"), null, null, TagTypeEnum.Ascii, true, string.Empty, strExifGroupName, typeof(string), SpecialFormatEnum.None, true));

      // Reassigning strExifGroupName does not alter tags already added. Each earlier Add received
      // the string reference that the variable held at the moment of that call, and the later
      // assignment only changes what the following calls receive.
      strExifGroupName = Util.GetString("EXIG_002");
      // StripOffsets, RowsPerStrip and StripByteCounts form their own group. The lookup key
      // numbers of this group (388 to 395) fall in between those of the previous group, so key
      // numbering does not follow group membership.
      this.Add(ExifTagsEnum.StripOffsets, new ExifTag(ExifTagsEnum.StripOffsets, Util.GetString("EXI_388"), Util.GetString("EXI_389"), null, null, TagTypeEnum.Ascii, false, string.Empty, strExifGroupName, typeof(string), SpecialFormatEnum.None, true));
      this.Add(ExifTagsEnum.RowsPerStrip, new ExifTag(ExifTagsEnum.RowsPerStrip, Util.GetString("EXI_392"), Util.GetString("EXI_393"), null, null, TagTypeEnum.Ascii, false, string.Empty, strExifGroupName, typeof(string), SpecialFormatEnum.None, true));
      this.Add(ExifTagsEnum.StripByteCounts, new ExifTag(ExifTagsEnum.StripByteCounts, Util.GetString("EXI_394"), Util.GetString("EXI_395"), null, null, TagTypeEnum.Ascii, false, string.Empty, strExifGroupName, typeof(string), SpecialFormatEnum.None, true));

      // This group gathers orientation and colour entries, including both Orientation and
      // ThumbnailOrientation. Both of those are declared Short, while the colour entries after
      // them stay Ascii.
      strExifGroupName = Util.GetString("EXIG_003");
      this.Add(ExifTagsEnum.Orientation, new ExifTag(ExifTagsEnum.Orientation, Util.GetString("EXI_013"), Util.GetString("EXI_014"), null, null, TagTypeEnum.Short, false, string.Empty, strExifGroupName, typeof(string), SpecialFormatEnum.None, true));
      this.Add(ExifTagsEnum.ThumbnailOrientation, new ExifTag(ExifTagsEnum.ThumbnailOrientation, Util.GetString("EXI_462"), Util.GetString("EXI_463"), null, null, TagTypeEnum.Short, false, string.Empty, strExifGroupName, typeof(string), SpecialFormatEnum.None, true));
      this.Add(ExifTagsEnum.ColorSpace, new ExifTag(ExifTagsEnum.ColorSpace, Util.GetString("EXI_015"), Util.GetString("EXI_016"), null, null, TagTypeEnum.Ascii, false, string.Empty, strExifGroupName, typeof(string), SpecialFormatEnum.None, true));
      // Thresholding, ColorSpace and the colour-coefficient entries all use the default pattern:
      // Ascii type, no special format, an empty format string, a string value Type and a true
      // final flag.
      this.Add(ExifTagsEnum.Thresholding, new ExifTag(ExifTagsEnum.Thresholding, Util.GetString("EXI_017"), Util.GetString("EXI_018"), null, null, TagTypeEnum.Ascii, false, string.Empty, strExifGroupName, typeof(string), SpecialFormatEnum.None, true));
      this.Add(ExifTagsEnum.WhitePoint, new ExifTag(ExifTagsEnum.WhitePoint, Util.GetString("EXI_404"), Util.GetString("EXI_405"), null, null, TagTypeEnum.Ascii, false, string.Empty, strExifGroupName, typeof(string), SpecialFormatEnum.None, true));
      this.Add(ExifTagsEnum.PrimaryChromaticities, new ExifTag(ExifTagsEnum.PrimaryChromaticities, Util.GetString("EXI_406"), Util.GetString("EXI_407"), null, null, TagTypeEnum.Ascii, false, string.Empty, strExifGroupName, typeof(string), SpecialFormatEnum.None, true));
      this.Add(ExifTagsEnum.YCbCrCoefficients, new ExifTag(ExifTagsEnum.YCbCrCoefficients, Util.GetString("EXI_408"), Util.GetString("EXI_409"), null, null, TagTypeEnum.Ascii, false, string.Empty, strExifGroupName, typeof(string), SpecialFormatEnum.None, true));
      this.Add(ExifTagsEnum.YCbCrSubSampling, new ExifTag(ExifTagsEnum.YCbCrSubSampling, Util.GetString("EXI_410"), Util.GetString("EXI_411"), null, null, TagTypeEnum.Ascii, false, string.Empty, strExifGroupName, typeof(string), SpecialFormatEnum.None, true));
      this.Add(ExifTagsEnum.ReferenceBlackWhite, new ExifTag(ExifTagsEnum.ReferenceBlackWhite, Util.GetString("EXI_414"), Util.GetString("EXI_415"), null, null, TagTypeEnum.Ascii, false, string.Empty, strExifGroupName, typeof(string), SpecialFormatEnum.None, true));

      // ExifVersion and FlashpixVersion get a group of their own. Note that this group name is
      // loaded before the one assigned later for ImageDescription and the other descriptive
      // entries, even though that later key has a lower number.
      strExifGroupName = Util.GetString("EXIG_005");
      this.Add(ExifTagsEnum.ExifVersion, new ExifTag(ExifTagsEnum.ExifVersion, Util.GetString("EXI_420"), Util.GetString("EXI_421"), null, null, TagTypeEnum.Ascii, false, string.Empty, strExifGroupName, typeof(string), SpecialFormatEnum.None, true));
      this.Add(ExifTagsEnum.FlashpixVersion, new ExifTag(ExifTagsEnum.FlashpixVersion, Util.GetString("EXI_448"), Util.GetString("EXI_449"), null, null, TagTypeEnum.Ascii, false, string.Empty, strExifGroupName, typeof(string), SpecialFormatEnum.None, true));

      strExifGroupName = Util.GetString("EXIG_006");
      // ComponentsConfiguration, CompressedBitsPerPixel and the pixel dimension entries share a
      // group. PixelXDimension and PixelYDimension are stored as strings here rather than numeric
      // Types, whatever the values look like.
      this.Add(ExifTagsEnum.ComponentsConfiguration, new ExifTag(ExifTagsEnum.ComponentsConfiguration, Util.GetString("EXI_424"), Util.GetString("EXI_425"), null, null, TagTypeEnum.Ascii, false, string.Empty, strExifGroupName, typeof(string), SpecialFormatEnum.None, true));
      this.Add(ExifTagsEnum.CompressedBitsPerPixel, new ExifTag(ExifTagsEnum.CompressedBitsPerPixel, Util.GetString("EXI_426"), Util.GetString("EXI_427"), null, null, TagTypeEnum.Ascii, false, string.Empty, strExifGroupName, typeof(string), SpecialFormatEnum.None, true));
      this.Add(ExifTagsEnum.PixelXDimension, new ExifTag(ExifTagsEnum.PixelXDimension, Util.GetString("EXI_450"), Util.GetString("EXI_451"), null, null, TagTypeEnum.Ascii, false, string.Empty, strExifGroupName, typeof(string), SpecialFormatEnum.None, true));
      this.Add(ExifTagsEnum.PixelYDimension, new ExifTag(ExifTagsEnum.PixelYDimension, Util.GetString("EXI_452"), Util.GetString("EXI_453"), null, null, TagTypeEnum.Ascii, false, string.Empty, strExifGroupName, typeof(string), SpecialFormatEnum.None, true));

      strExifGroupName = Util.GetString("EXIG_007");
      // UserComment is given SpecialFormatEnum.Allchars. The same setting appears only on
      // GPSProcessingMethod and GPSAreaInformation; every other entry uses None or Utf8. This
      // entry is the only member of its group.
      this.Add(ExifTagsEnum.UserComment, new ExifTag(ExifTagsEnum.UserComment, Util.GetString("EXI_047"), Util.GetString("EXI_048"), null, null, TagTypeEnum.Ascii, false, string.Empty, strExifGroupName, typeof(string), SpecialFormatEnum.Allchars, true));

      strExifGroupName = Util.GetString("EXIG_008");
      strExifGroupName = Util.GetString("EXIG_009");
      // DateTime, DateTimeOriginal and DateTimeDigitized pass typeof(DateTime) as the value Type
      // and false as the final flag, unlike the sub-second entries that follow. GPSDateStamp is
      // the only other entry with typeof(DateTime), and it passes true as the final flag.
      this.Add(ExifTagsEnum.DateTime, new ExifTag(ExifTagsEnum.DateTime, Util.GetString("EXI_402"), Util.GetString("EXI_403"), null, null, TagTypeEnum.Ascii, false, string.Empty, strExifGroupName, typeof(DateTime), SpecialFormatEnum.None, false));
      this.Add(ExifTagsEnum.DateTimeOriginal, new ExifTag(ExifTagsEnum.DateTimeOriginal, Util.GetString("EXI_011"), Util.GetString("EXI_012"), null, null, TagTypeEnum.Ascii, false, string.Empty, strExifGroupName, typeof(DateTime), SpecialFormatEnum.None, false));
      this.Add(ExifTagsEnum.DateTimeDigitized, new ExifTag(ExifTagsEnum.DateTimeDigitized, Util.GetString("EXI_422"), Util.GetString("EXI_423"), null, null, TagTypeEnum.Ascii, false, string.Empty, strExifGroupName, typeof(DateTime), SpecialFormatEnum.None, false));
      // The three sub-second entries share the date group but are declared with a string value
      // Type and a true final flag. They therefore follow the default pattern rather than the
      // DateTime pattern of the three lines above.
      this.Add(ExifTagsEnum.SubSecTime, new ExifTag(ExifTagsEnum.SubSecTime, Util.GetString("EXI_049"), Util.GetString("EXI_050"), null, null, TagTypeEnum.Ascii, false, string.Empty, strExifGroupName, typeof(string), SpecialFormatEnum.None, true));
      this.Add(ExifTagsEnum.SubSecTimeOriginal, new ExifTag(ExifTagsEnum.SubSecTimeOriginal, Util.GetString("EXI_478"), Util.GetString("EXI_479"), null, null, TagTypeEnum.Ascii, false, string.Empty, strExifGroupName, typeof(string), SpecialFormatEnum.None, true));
      this.Add(ExifTagsEnum.SubSecTimeDigitized, new ExifTag(ExifTagsEnum.SubSecTimeDigitized, Util.GetString("EXI_480"), Util.GetString("EXI_481"), null, null, TagTypeEnum.Ascii, false, string.Empty, strExifGroupName, typeof(string), SpecialFormatEnum.None, true));

      // This group holds the capture-settings entries and is the longest block in the constructor.
      // Apart from the two lines called out below, all of its entries use the default Ascii and
      // string pattern.
      strExifGroupName = Util.GetString("EXIG_010");
      this.Add(ExifTagsEnum.Flash, new ExifTag(ExifTagsEnum.Flash, Util.GetString("EXI_019"), Util.GetString("EXI_020"), null, null, TagTypeEnum.Ascii, false, string.Empty, strExifGroupName, typeof(string), SpecialFormatEnum.None, true));
      // ExposureTime is declared Rational. It is the only Rational entry in this group; FNumber,
      // ShutterSpeedValue, ApertureValue and the other numeric-looking settings are declared
      // Ascii.
      this.Add(ExifTagsEnum.ExposureTime, new ExifTag(ExifTagsEnum.ExposureTime, Util.GetString("EXI_021"), Util.GetString("EXI_022"), null, null, TagTypeEnum.Rational, false, string.Empty, strExifGroupName, typeof(string), SpecialFormatEnum.None, true));
      // FNumber is the only entry with a non-empty format string. "F/{0} " is a composite format
      // string, so formatting it with a value of 2.8 produces "F/2.8 ", including the trailing
      // space. Every other entry passes string.Empty in that position.
      this.Add(ExifTagsEnum.FNumber, new ExifTag(ExifTagsEnum.FNumber, Util.GetString("EXI_023"), Util.GetString("EXI_024"), null, null, TagTypeEnum.Ascii, false, "F/{0} ", strExifGroupName, typeof(string), SpecialFormatEnum.None, true));
      this.Add(ExifTagsEnum.ExposureProgram, new ExifTag(ExifTagsEnum.ExposureProgram, Util.GetString("EXI_025"), Util.GetString("EXI_026"), null, null, TagTypeEnum.Ascii, false, string.Empty, strExifGroupName, typeof(string), SpecialFormatEnum.None, true));
      this.Add(ExifTagsEnum.ISOSpeedRatings, new ExifTag(ExifTagsEnum.ISOSpeedRatings, Util.GetString("EXI_027"), Util.GetString("EXI_028"), null, null, TagTypeEnum.Ascii, false, string.Empty, strExifGroupName, typeof(string), SpecialFormatEnum.None, true));
      this.Add(ExifTagsEnum.ShutterSpeedValue, new ExifTag(ExifTagsEnum.ShutterSpeedValue, Util.GetString("EXI_029"), Util.GetString("EXI_030"), null, null, TagTypeEnum.Ascii, false, string.Empty, strExifGroupName, typeof(string), SpecialFormatEnum.None, true));
      this.Add(ExifTagsEnum.ApertureValue, new ExifTag(ExifTagsEnum.ApertureValue, Util.GetString("EXI_031"), Util.GetString("EXI_032"), null, null, TagTypeEnum.Ascii, false, string.Empty, strExifGroupName, typeof(string), SpecialFormatEnum.None, true));
      this.Add(ExifTagsEnum.BrightnessValue, new ExifTag(ExifTagsEnum.BrightnessValue, Util.GetString("EXI_033"), Util.GetString("EXI_034"), null, null, TagTypeEnum.Ascii, false, string.Empty, strExifGroupName, typeof(string), SpecialFormatEnum.None, true));
      this.Add(ExifTagsEnum.ExposureCompensation, new ExifTag(ExifTagsEnum.ExposureCompensation, Util.GetString("EXI_035"), Util.GetString("EXI_036"), null, null, TagTypeEnum.Ascii, false, string.Empty, strExifGroupName, typeof(string), SpecialFormatEnum.None, true));
      this.Add(ExifTagsEnum.MaxApertureValue, new ExifTag(ExifTagsEnum.MaxApertureValue, Util.GetString("EXI_037"), Util.GetString("EXI_038"), null, null, TagTypeEnum.Ascii, false, string.Empty, strExifGroupName, typeof(string), SpecialFormatEnum.None, true));
      this.Add(ExifTagsEnum.SubjectDistance, new ExifTag(ExifTagsEnum.SubjectDistance, Util.GetString("EXI_039"), Util.GetString("EXI_040"), null, null, TagTypeEnum.Ascii, false, string.Empty, strExifGroupName, typeof(string), SpecialFormatEnum.None, true));
      this.Add(ExifTagsEnum.MeteringMode, new ExifTag(ExifTagsEnum.MeteringMode, Util.GetString("EXI_041"), Util.GetString("EXI_042"), null, null, TagTypeEnum.Ascii, false, string.Empty, strExifGroupName, typeof(string), SpecialFormatEnum.None, true));
      this.Add(ExifTagsEnum.LightSource, new ExifTag(ExifTagsEnum.LightSource, Util.GetString("EXI_043"), Util.GetString("EXI_044"), null, null, TagTypeEnum.Ascii, false, string.Empty, strExifGroupName, typeof(string), SpecialFormatEnum.None, true));
      this.Add(ExifTagsEnum.FocalLength, new ExifTag(ExifTagsEnum.FocalLength, Util.GetString("EXI_045"), Util.GetString("EXI_046"), null, null, TagTypeEnum.Ascii, false, string.Empty, strExifGroupName, typeof(string), SpecialFormatEnum.None, true));
      this.Add(ExifTagsEnum.FlashEnergy, new ExifTag(ExifTagsEnum.FlashEnergy, Util.GetString("EXI_051"), Util.GetString("EXI_052"), null, null, TagTypeEnum.Ascii, false, string.Empty, strExifGroupName, typeof(string), SpecialFormatEnum.None, true));
      this.Add(ExifTagsEnum.ExposureIndex, new ExifTag(ExifTagsEnum.ExposureIndex, Util.GetString("EXI_053"), Util.GetString("EXI_054"), null, null, TagTypeEnum.Ascii, false, string.Empty, strExifGroupName, typeof(string), SpecialFormatEnum.None, true));
      this.Add(ExifTagsEnum.SpectralSensitivity, new ExifTag(ExifTagsEnum.SpectralSensitivity, Util.GetString("EXI_055"), Util.GetString("EXI_056"), null, null, TagTypeEnum.Ascii, false, string.Empty, strExifGroupName, typeof(string), SpecialFormatEnum.None, true));
      // DigitalZoomRatio, SceneType and the rendering entries after it use the default Ascii and
      // string pattern, like the rest of this group.
      this.Add(ExifTagsEnum.DigitalZoomRatio, new ExifTag(ExifTagsEnum.DigitalZoomRatio, Util.GetString("EXI_059"), Util.GetString("EXI_060"), null, null, TagTypeEnum.Ascii, false, string.Empty, strExifGroupName, typeof(string), SpecialFormatEnum.None, true));
      this.Add(ExifTagsEnum.SceneType, new ExifTag(ExifTagsEnum.SceneType, Util.GetString("EXI_061"), Util.GetString("EXI_062"), null, null, TagTypeEnum.Ascii, false, string.Empty, strExifGroupName, typeof(string), SpecialFormatEnum.None, true));
      this.Add(ExifTagsEnum.GainControl, new ExifTag(ExifTagsEnum.GainControl, Util.GetString("EXI_063"), Util.GetString("EXI_064"), null, null, TagTypeEnum.Ascii, false, string.Empty, strExifGroupName, typeof(string), SpecialFormatEnum.None, true));
      this.Add(ExifTagsEnum.Contrast, new ExifTag(ExifTagsEnum.Contrast, Util.GetString("EXI_065"), Util.GetString("EXI_066"), null, null, TagTypeEnum.Ascii, false, string.Empty, strExifGroupName, typeof(string), SpecialFormatEnum.None, true));
      this.Add(ExifTagsEnum.Saturation, new ExifTag(ExifTagsEnum.Saturation, Util.GetString("EXI_067"), Util.GetString("EXI_068"), null, null, TagTypeEnum.Ascii, false, string.Empty, strExifGroupName, typeof(string), SpecialFormatEnum.None, true));
      this.Add(ExifTagsEnum.Sharpness, new ExifTag(ExifTagsEnum.Sharpness, Util.GetString("EXI_069"), Util.GetString("EXI_070"), null, null, TagTypeEnum.Ascii, false, string.Empty, strExifGroupName, typeof(string), SpecialFormatEnum.None, true));
      this.Add(ExifTagsEnum.SubjectDistanceRange, new ExifTag(ExifTagsEnum.SubjectDistanceRange, Util.GetString("EXI_071"), Util.GetString("EXI_072"), null, null, TagTypeEnum.Ascii, false, string.Empty, strExifGroupName, typeof(string), SpecialFormatEnum.None, true));
      this.Add(ExifTagsEnum.SensingMethod, new ExifTag(ExifTagsEnum.SensingMethod, Util.GetString("EXI_073"), Util.GetString("EXI_074"), null, null, TagTypeEnum.Ascii, false, string.Empty, strExifGroupName, typeof(string), SpecialFormatEnum.None, true));
      this.Add(ExifTagsEnum.CustomRendered, new ExifTag(ExifTagsEnum.CustomRendered, Util.GetString("EXI_075"), Util.GetString("EXI_076"), null, null, TagTypeEnum.Ascii, false, string.Empty, strExifGroupName, typeof(string), SpecialFormatEnum.None, true));
      this.Add(ExifTagsEnum.ExposureMode, new ExifTag(ExifTagsEnum.ExposureMode, Util.GetString("EXI_077"), Util.GetString("EXI_078"), null, null, TagTypeEnum.Ascii, false, string.Empty, strExifGroupName, typeof(string), SpecialFormatEnum.None, true));
      this.Add(ExifTagsEnum.WhiteBalance, new ExifTag(ExifTagsEnum.WhiteBalance, Util.GetString("EXI_079"), Util.GetString("EXI_080"), null, null, TagTypeEnum.Ascii, false, string.Empty, strExifGroupName, typeof(string), SpecialFormatEnum.None, true));
      // OptoElectricConvFactor and the focal-plane entries continue the same group and pattern.
      // Their lookup keys come from the 418 to 445 range rather than from the lower numbers used
      // earlier in the block.
      this.Add(ExifTagsEnum.OptoElectricConvFactor, new ExifTag(ExifTagsEnum.OptoElectricConvFactor, Util.GetString("EXI_418"), Util.GetString("EXI_419"), null, null, TagTypeEnum.Ascii, false, string.Empty, strExifGroupName, typeof(string), SpecialFormatEnum.None, true));
      this.Add(ExifTagsEnum.FocalPlaneXResolution, new ExifTag(ExifTagsEnum.FocalPlaneXResolution, Util.GetString("EXI_428"), Util.GetString("EXI_429"), null, null, TagTypeEnum.Ascii, false, string.Empty, strExifGroupName, typeof(string), SpecialFormatEnum.None, true));
      this.Add(ExifTagsEnum.FocalPlaneYResolution, new ExifTag(ExifTagsEnum.FocalPlaneYResolution, Util.GetString("EXI_430"), Util.GetString("EXI_431"), null, null, TagTypeEnum.Ascii, false, string.Empty, strExifGroupName, typeof(string), SpecialFormatEnum.None, true));
      this.Add(ExifTagsEnum.FocalPlaneResolutionUnit, new ExifTag(ExifTagsEnum.FocalPlaneResolutionUnit, Util.GetString("EXI_432"), Util.GetString("EXI_433"), null, null, TagTypeEnum.Ascii, false, string.Empty, strExifGroupName, typeof(string), SpecialFormatEnum.None, true));
      this.Add(ExifTagsEnum.SubjectLocation, new ExifTag(ExifTagsEnum.SubjectLocation, Util.GetString("EXI_434"), Util.GetString("EXI_435"), null, null, TagTypeEnum.Ascii, false, string.Empty, strExifGroupName, typeof(string), SpecialFormatEnum.None, true));
      this.Add(ExifTagsEnum.FileSource, new ExifTag(ExifTagsEnum.FileSource, Util.GetString("EXI_436"), Util.GetString("EXI_437"), null, null, TagTypeEnum.Ascii, false, string.Empty, strExifGroupName, typeof(string), SpecialFormatEnum.None, true));
      this.Add(ExifTagsEnum.CFAPattern, new ExifTag(ExifTagsEnum.CFAPattern, Util.GetString("EXI_438"), Util.GetString("EXI_439"), null, null, TagTypeEnum.Ascii, false, string.Empty, strExifGroupName, typeof(string), SpecialFormatEnum.None, true));
      this.Add(ExifTagsEnum.FocalLengthIn35mmFormat, new ExifTag(ExifTagsEnum.FocalLengthIn35mmFormat, Util.GetString("EXI_440"), Util.GetString("EXI_441"), null, null, TagTypeEnum.Ascii, false, string.Empty, strExifGroupName, typeof(string), SpecialFormatEnum.None, true));
      this.Add(ExifTagsEnum.SceneCaptureType, new ExifTag(ExifTagsEnum.SceneCaptureType, Util.GetString("EXI_442"), Util.GetString("EXI_443"), null, null, TagTypeEnum.Ascii, false, string.Empty, strExifGroupName, typeof(string), SpecialFormatEnum.None, true));
      // DeviceSettingDescription is the last capture-settings entry. The next group assignment
      // follows immediately, so any tag meant for this group must be added before that line.
      this.Add(ExifTagsEnum.DeviceSettingDescription, new ExifTag(ExifTagsEnum.DeviceSettingDescription, Util.GetString("EXI_444"), Util.GetString("EXI_445"), null, null, TagTypeEnum.Ascii, false, string.Empty, strExifGroupName, typeof(string), SpecialFormatEnum.None, true));

      strExifGroupName = Util.GetString("EXIG_011");
      // The GPS group starts here. Within this block, only the reference, latitude, longitude and
      // altitude entries on the next six lines pass false as the final flag; every other GPS entry
      // passes true.
      this.Add(ExifTagsEnum.GPSVersionID, new ExifTag(ExifTagsEnum.GPSVersionID, Util.GetString("EXI_220"), Util.GetString("EXI_221"), null, null, TagTypeEnum.Ascii, false, string.Empty, strExifGroupName, typeof(string), SpecialFormatEnum.None, true));
      this.Add(ExifTagsEnum.GPSLatitudeRef, new ExifTag(ExifTagsEnum.GPSLatitudeRef, Util.GetString("EXI_222"), Util.GetString("EXI_223"), null, null, TagTypeEnum.Ascii, false, string.Empty, strExifGroupName, typeof(string), SpecialFormatEnum.None, false));
      // GPSLatitude and GPSLongitude are declared Rational. The destination coordinates,
      // GPSDestLatitude and GPSDestLongitude, are declared Ascii, so source and destination
      // positions are described differently.
      this.Add(ExifTagsEnum.GPSLatitude, new ExifTag(ExifTagsEnum.GPSLatitude, Util.GetString("EXI_224"), Util.GetString("EXI_225"), null, null, TagTypeEnum.Rational, false, string.Empty, strExifGroupName, typeof(string), SpecialFormatEnum.None, false));
      this.Add(ExifTagsEnum.GPSLongitudeRef, new ExifTag(ExifTagsEnum.GPSLongitudeRef, Util.GetString("EXI_226"), Util.GetString("EXI_227"), null, null, TagTypeEnum.Ascii, false, string.Empty, strExifGroupName, typeof(string), SpecialFormatEnum.None, false));
      this.Add(ExifTagsEnum.GPSLongitude, new ExifTag(ExifTagsEnum.GPSLongitude, Util.GetString("EXI_228"), Util.GetString("EXI_229"), null, null, TagTypeEnum.Rational, false, string.Empty, strExifGroupName, typeof(string), SpecialFormatEnum.None, false));
      this.Add(ExifTagsEnum.GPSAltitudeRef, new ExifTag(ExifTagsEnum.GPSAltitudeRef, Util.GetString("EXI_230"), Util.GetString("EXI_231"), null, null, TagTypeEnum.Ascii, false, string.Empty, strExifGroupName, typeof(string), SpecialFormatEnum.None, false));
      // GPSAltitude stays Ascii, even though latitude and longitude on the lines just above are
      // Rational. It shares their false final flag.
      this.Add(ExifTagsEnum.GPSAltitude, new ExifTag(ExifTagsEnum.GPSAltitude, Util.GetString("EXI_232"), Util.GetString("EXI_233"), null, null, TagTypeEnum.Ascii, false, string.Empty, strExifGroupName, typeof(string), SpecialFormatEnum.None, false));
      // From GPSTimeStamp onward, the GPS entries return to the default pattern with a true final
      // flag. The exceptions are the two Allchars lines and GPSDateStamp, which uses the DateTime
      // Type.
      this.Add(ExifTagsEnum.GPSTimeStamp, new ExifTag(ExifTagsEnum.GPSTimeStamp, Util.GetString("EXI_234"), Util.GetString("EXI_235"), null, null, TagTypeEnum.Ascii, false, string.Empty, strExifGroupName, typeof(string), SpecialFormatEnum.None, true));
      this.Add(ExifTagsEnum.GPSSatellites, new ExifTag(ExifTagsEnum.GPSSatellites, Util.GetString("EXI_236"), Util.GetString("EXI_237"), null, null, TagTypeEnum.Ascii, false, string.Empty, strExifGroupName, typeof(string), SpecialFormatEnum.None, true));
      this.Add(ExifTagsEnum.GPSStatus, new ExifTag(ExifTagsEnum.GPSStatus, Util.GetString("EXI_238"), Util.GetString("EXI_239"), null, null, TagTypeEnum.Ascii, false, string.Empty, strExifGroupName, typeof(string), SpecialFormatEnum.None, true));
      this.Add(ExifTagsEnum.GPSMeasureMode, new ExifTag(ExifTagsEnum.GPSMeasureMode, Util.GetString("EXI_240"), Util.GetString("EXI_241"), null, null, TagTypeEnum.Ascii, false, string.Empty, strExifGroupName, typeof(string), SpecialFormatEnum.None, true));
      this.Add(ExifTagsEnum.GPSDOP, new ExifTag(ExifTagsEnum.GPSDOP, Util.GetString("EXI_242"), Util.GetString("EXI_243"), null, null, TagTypeEnum.Ascii, false, string.Empty, strExifGroupName, typeof(string), SpecialFormatEnum.None, true));
      this.Add(ExifTagsEnum.GPSSpeedRef, new ExifTag(ExifTagsEnum.GPSSpeedRef, Util.GetString("EXI_244"), Util.GetString("EXI_245"), null, null, TagTypeEnum.Ascii, false, string.Empty, strExifGroupName, typeof(string), SpecialFormatEnum.None, true));
      this.Add(ExifTagsEnum.GPSSpeed, new ExifTag(ExifTagsEnum.GPSSpeed, Util.GetString("EXI_246"), Util.GetString("EXI_247"), null, null, TagTypeEnum.Ascii, false, string.Empty, strExifGroupName, typeof(string), SpecialFormatEnum.None, true));
      this.Add(ExifTagsEnum.GPSTrackRef, new ExifTag(ExifTagsEnum.GPSTrackRef, Util.GetString("EXI_248"), Util.GetString("EXI_249"), null, null, TagTypeEnum.Ascii, false, string.Empty, strExifGroupName, typeof(string), SpecialFormatEnum.None, true));
      this.Add(ExifTagsEnum.GPSTrack, new ExifTag(ExifTagsEnum.GPSTrack, Util.GetString("EXI_250"), Util.GetString("EXI_251"), null, null, TagTypeEnum.Ascii, false, string.Empty, strExifGroupName, typeof(string), SpecialFormatEnum.None, true));
      this.Add(ExifTagsEnum.GPSImgDirectionRef, new ExifTag(ExifTagsEnum.GPSImgDirectionRef, Util.GetString("EXI_252"), Util.GetString("EXI_253"), null, null, TagTypeEnum.Ascii, false, string.Empty, strExifGroupName, typeof(string), SpecialFormatEnum.None, true));
      this.Add(ExifTagsEnum.GPSImgDirection, new ExifTag(ExifTagsEnum.GPSImgDirection, Util.GetString("EXI_254"), Util.GetString("EXI_255"), null, null, TagTypeEnum.Ascii, false, string.Empty, strExifGroupName, typeof(string), SpecialFormatEnum.None, true));
      this.Add(ExifTagsEnum.GPSMapDatum, new ExifTag(ExifTagsEnum.GPSMapDatum, Util.GetString("EXI_256"), Util.GetString("EXI_257"), null, null, TagTypeEnum.Ascii, false, string.Empty, strExifGroupName, typeof(string), SpecialFormatEnum.None, true));
      this.Add(ExifTagsEnum.GPSDestLatitudeRef, new ExifTag(ExifTagsEnum.GPSDestLatitudeRef, Util.GetString("EXI_258"), Util.GetString("EXI_259"), null, null, TagTypeEnum.Ascii, false, string.Empty, strExifGroupName, typeof(string), SpecialFormatEnum.None, true));
      this.Add(ExifTagsEnum.GPSDestLatitude, new ExifTag(ExifTagsEnum.GPSDestLatitude, Util.GetString("EXI_260"), Util.GetString("EXI_261"), null, null, TagTypeEnum.Ascii, false, string.Empty, strExifGroupName, typeof(string), SpecialFormatEnum.None, true));
      this.Add(ExifTagsEnum.GPSDestLongitudeRef, new ExifTag(ExifTagsEnum.GPSDestLongitudeRef, Util.GetString("EXI_262"), Util.GetString("EXI_263"), null, null, TagTypeEnum.Ascii, false, string.Empty, strExifGroupName, typeof(string), SpecialFormatEnum.None, true));
      this.Add(ExifTagsEnum.GPSDestLongitude, new ExifTag(ExifTagsEnum.GPSDestLongitude, Util.GetString("EXI_264"), Util.GetString("EXI_265"), null, null, TagTypeEnum.Ascii, false, string.Empty, strExifGroupName, typeof(string), SpecialFormatEnum.None, true));
      this.Add(ExifTagsEnum.GPSDestBearingRef, new ExifTag(ExifTagsEnum.GPSDestBearingRef, Util.GetString("EXI_266"), Util.GetString("EXI_267"), null, null, TagTypeEnum.Ascii, false, string.Empty, strExifGroupName, typeof(string), SpecialFormatEnum.None, true));
      this.Add(ExifTagsEnum.GPSDestBearing, new ExifTag(ExifTagsEnum.GPSDestBearing, Util.GetString("EXI_268"), Util.GetString("EXI_269"), null, null, TagTypeEnum.Ascii, false, string.Empty, strExifGroupName, typeof(string), SpecialFormatEnum.None, true));
      this.Add(ExifTagsEnum.GPSDestDistanceRef, new ExifTag(ExifTagsEnum.GPSDestDistanceRef, Util.GetString("EXI_270"), Util.GetString("EXI_271"), null, null, TagTypeEnum.Ascii, false, string.Empty, strExifGroupName, typeof(string), SpecialFormatEnum.None, true));
      this.Add(ExifTagsEnum.GPSDestDistance, new ExifTag(ExifTagsEnum.GPSDestDistance, Util.GetString("EXI_272"), Util.GetString("EXI_273"), null, null, TagTypeEnum.Ascii, false, string.Empty, strExifGroupName, typeof(string), SpecialFormatEnum.None, true));
      // GPSProcessingMethod and GPSAreaInformation use SpecialFormatEnum.Allchars, the same
      // setting as UserComment, rather than None.
      this.Add(ExifTagsEnum.GPSProcessingMethod, new ExifTag(ExifTagsEnum.GPSProcessingMethod, Util.GetString("EXI_274"), Util.GetString("EXI_275"), null, null, TagTypeEnum.Ascii, false, string.Empty, strExifGroupName, typeof(string), SpecialFormatEnum.Allchars, true));
      this.Add(ExifTagsEnum.GPSAreaInformation, new ExifTag(ExifTagsEnum.GPSAreaInformation, Util.GetString("EXI_276"), Util.GetString("EXI_277"), null, null, TagTypeEnum.Ascii, false, string.Empty, strExifGroupName, typeof(string), SpecialFormatEnum.Allchars, true));
      // GPSDateStamp is declared Ascii with typeof(DateTime) as its value Type, the same Type as
      // the three date entries. Unlike them, it passes true as the final flag.
      this.Add(ExifTagsEnum.GPSDateStamp, new ExifTag(ExifTagsEnum.GPSDateStamp, Util.GetString("EXI_278"), Util.GetString("EXI_279"), null, null, TagTypeEnum.Ascii, false, string.Empty, strExifGroupName, typeof(DateTime), SpecialFormatEnum.None, true));
      this.Add(ExifTagsEnum.GPSDifferential, new ExifTag(ExifTagsEnum.GPSDifferential, Util.GetString("EXI_280"), Util.GetString("EXI_281"), null, null, TagTypeEnum.Ascii, false, string.Empty, strExifGroupName, typeof(string), SpecialFormatEnum.None, true));
      // The lookup keys here are not consecutive. This line pairs 306 with 308, and the next line
      // pairs 307 with 309, so copy these keys exactly rather than applying the usual N, N+1
      // pattern. Both custom GPS entries also pass true as the seventh argument.
      this.Add(ExifTagsEnum.CustomGPSLatitudeInfo, new ExifTag(ExifTagsEnum.CustomGPSLatitudeInfo, Util.GetString("EXI_306"), Util.GetString("EXI_308"), null, null, TagTypeEnum.Ascii, true, string.Empty, strExifGroupName, typeof(string), SpecialFormatEnum.None, true));
      this.Add(ExifTagsEnum.CustomGPSLongitudeInfo, new ExifTag(ExifTagsEnum.CustomGPSLongitudeInfo, Util.GetString("EXI_307"), Util.GetString("EXI_309"), null, null, TagTypeEnum.Ascii, true, string.Empty, strExifGroupName, typeof(string), SpecialFormatEnum.None, true));

      // The descriptive group is assigned and filled last, even though its group key number is
      // lower than several groups above. The order of the Add calls does not follow key numbering.
      // Dictionary does not promise any particular enumeration order either, so grouping has to
      // come from each tag's group name rather than from its position.
      strExifGroupName = Util.GetString("EXIG_004");
      // ImageDescription, Make, Model and Artist pass false as the final flag. Software, placed
      // between them, passes true.
      this.Add(ExifTagsEnum.ImageDescription, new ExifTag(ExifTagsEnum.ImageDescription, Util.GetString("EXI_001"), Util.GetString("EXI_002"), null, null, TagTypeEnum.Ascii, false, string.Empty, strExifGroupName, typeof(string), SpecialFormatEnum.None, false));
      this.Add(ExifTagsEnum.Make, new ExifTag(ExifTagsEnum.Make, Util.GetString("EXI_003"), Util.GetString("EXI_004"), null, null, TagTypeEnum.Ascii, false, string.Empty, strExifGroupName, typeof(string), SpecialFormatEnum.None, false));
      this.Add(ExifTagsEnum.Model, new ExifTag(ExifTagsEnum.Model, Util.GetString("EXI_005"), Util.GetString("EXI_006"), null, null, TagTypeEnum.Ascii, false, string.Empty, strExifGroupName, typeof(string), SpecialFormatEnum.None, false));
      this.Add(ExifTagsEnum.Software, new ExifTag(ExifTagsEnum.Software, Util.GetString("EXI_007"), Util.GetString("EXI_008"), null, null, TagTypeEnum.Ascii, false, string.Empty, strExifGroupName, typeof(string), SpecialFormatEnum.None, true));
      this.Add(ExifTagsEnum.Artist, new ExifTag(ExifTagsEnum.Artist, Util.GetString("EXI_009"), Util.GetString("EXI_010"), null, null, TagTypeEnum.Ascii, false, string.Empty, strExifGroupName, typeof(string), SpecialFormatEnum.None, false));
      // The XP entries are the only ones declared with TagTypeEnum.Byte and
      // SpecialFormatEnum.Utf8. Their value Type is still string, so byte-level storage and string
      // values coexist in one descriptor.
      this.Add(ExifTagsEnum.XPTitle, new ExifTag(ExifTagsEnum.XPTitle, Util.GetString("EXI_081"), Util.GetString("EXI_082"), null, null, TagTypeEnum.Byte, false, string.Empty, strExifGroupName, typeof(string), SpecialFormatEnum.Utf8, false));
      this.Add(ExifTagsEnum.XPComment, new ExifTag(ExifTagsEnum.XPComment, Util.GetString("EXI_083"), Util.GetString("EXI_084"), null, null, TagTypeEnum.Byte, false, string.Empty, strExifGroupName, typeof(string), SpecialFormatEnum.Utf8, false));
      this.Add(ExifTagsEnum.XPAuthor, new ExifTag(ExifTagsEnum.XPAuthor, Util.GetString("EXI_085"), Util.GetString("EXI_086"), null, null, TagTypeEnum.Byte, false, string.Empty, strExifGroupName, typeof(string), SpecialFormatEnum.Utf8, false));
      this.Add(ExifTagsEnum.XPKeywords, new ExifTag(ExifTagsEnum.XPKeywords, Util.GetString("EXI_087"), Util.GetString("EXI_088"), null, null, TagTypeEnum.Byte, false, string.Empty, strExifGroupName, typeof(string), SpecialFormatEnum.Utf8, false));
      this.Add(ExifTagsEnum.XPSubject, new ExifTag(ExifTagsEnum.XPSubject, Util.GetString("EXI_089"), Util.GetString("EXI_090"), null, null, TagTypeEnum.Byte, false, string.Empty, strExifGroupName, typeof(string), SpecialFormatEnum.Utf8, false));
      this.Add(ExifTagsEnum.Copyright, new ExifTag(ExifTagsEnum.Copyright, Util.GetString("EXI_416"), Util.GetString("EXI_417"), null, null, TagTypeEnum.Ascii, false, string.Empty, strExifGroupName, typeof(string), SpecialFormatEnum.None, false));
      this.Add(ExifTagsEnum.ImageUniqueID, new ExifTag(ExifTagsEnum.ImageUniqueID, Util.GetString("EXI_446"), Util.GetString("EXI_447"), null, null, TagTypeEnum.Ascii, false, string.Empty, strExifGroupName, typeof(string), SpecialFormatEnum.None, true));
      // PanasonicTitle and PanasonicTitle2 are plain Ascii string entries with a true final flag,
      // placed in the same descriptive group as the XP entries.
      this.Add(ExifTagsEnum.PanasonicTitle, new ExifTag(ExifTagsEnum.PanasonicTitle, Util.GetString("EXI_454"), Util.GetString("EXI_455"), null, null, TagTypeEnum.Ascii, false, string.Empty, strExifGroupName, typeof(string), SpecialFormatEnum.None, true));
      this.Add(ExifTagsEnum.PanasonicTitle2, new ExifTag(ExifTagsEnum.PanasonicTitle2, Util.GetString("EXI_456"), Util.GetString("EXI_457"), null, null, TagTypeEnum.Ascii, false, string.Empty, strExifGroupName, typeof(string), SpecialFormatEnum.None, true));
      // Rating and RatingPercent are declared Ascii with a string value Type and a false final
      // flag, so any numeric meaning of their values is not expressed in these descriptors.
      this.Add(ExifTagsEnum.Rating, new ExifTag(ExifTagsEnum.Rating, Util.GetString("EXI_485"), Util.GetString("EXI_486"), null, null, TagTypeEnum.Ascii, false, string.Empty, strExifGroupName, typeof(string), SpecialFormatEnum.None, false));
      // RatingPercent is the final Add. When the constructor returns, the table holds every entry
      // listed above, and any missing key fails a lookup rather than producing a default
      // descriptor.
      this.Add(ExifTagsEnum.RatingPercent, new ExifTag(ExifTagsEnum.RatingPercent, Util.GetString("EXI_487"), Util.GetString("EXI_488"), null, null, TagTypeEnum.Ascii, false, string.Empty, strExifGroupName, typeof(string), SpecialFormatEnum.None, false));
    }
  }
}
