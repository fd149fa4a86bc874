/*
 * xUnit tests of MetaData that load the fixtures exif.jpg and plain.jpg from the output directory
 * and check reading, writing, removing, sorting, saving and disposing of tags. A MetaData is
 * filled in one of two ways: Read hands the property items of exif.jpg straight to the non-public
 * ReadTags by reflection, and Plain goes through the Image setter with plain.jpg. WriteAndReadBack
 * sets a value, then feeds the resulting PropertyItem back through ReadTags, so each checked value
 * has passed through its byte form. The assembly attribute makes the tests run one after another.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using BelveTec.MyExifLib;
using Xunit;

// MetaData keeps its strings in static fields that every constructor refills.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BelveTec.MyExifLib.Tests
{
    public class MetaDataTests
    {
        /// <summary>
        /// Expected text of the fixture's latitude: degrees, minutes, then seconds rounded to two
        /// places, in the form GPSRational.ToString builds.
        /// </summary>
        private const string Latitude = "52\u00b0 30' 12.24\"";

        private static string Fixture(string name)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, name);
        }

        /// <summary>
        /// The array is taken while the image is still open, so the items are kept after the using
        /// block disposes the image.
        /// </summary>
        private static PropertyItem[] Items(string name)
        {
            using (Image image = Image.FromFile(Fixture(name)))
            {
                return image.PropertyItems;
            }
        }

        // libgdiplus refuses the Image setter's copy of a picture with metadata, so the items go
        // to ReadTags, the step that follows that copy.
        private static void ReadTags(MetaData metaData, PropertyItem[] items)
        {
            // GetMethod finds the method by name only, so renaming ReadTags makes it return null
            // and the Invoke call throw; exceptions inside ReadTags arrive wrapped in
            // TargetInvocationException.
            typeof(MetaData).GetMethod("ReadTags", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(metaData, new object[] { items });
        }

        private static MetaData Read()
        {
            MetaData metaData = new MetaData();
            ReadTags(metaData, Items("exif.jpg"));
            return metaData;
        }

        private static MetaData Plain()
        {
            MetaData metaData = new MetaData();
            using (Image image = Image.FromFile(Fixture("plain.jpg")))
            {
                // The image is disposed when this block ends, yet later tests read ImageWidth and
                // call Save, so they depend on the setter keeping its own copy.
                metaData.Image = image;
            }
            return metaData;
        }

        private static object WriteAndReadBack(MetaData metaData, ExifTagsEnum tag, object value)
        {
            metaData.SetTagValue(tag, value);
            // Find gives null if SetTagValue added no tag, and reading Item then throws.
            PropertyItem item = metaData.Tags.Find(t => t.TagsEnum == tag).Item;
            // Reading only this item makes GetTagValue answer from the written bytes, not from the
            // value passed to SetTagValue.
            ReadTags(metaData, new PropertyItem[] { item });
            return metaData.GetTagValue(tag);
        }

        [Fact]
        public void ConstructorsLoadEnglishTagsForAnyCulture()
        {
            // The default constructor and one given a Swedish culture must yield the same English
            // names and groups.
            foreach (MetaData metaData in new[] { new MetaData(), new MetaData(new CultureInfo("sv-SE")) })
            {
                // The count must match the whole tag table, so adding or dropping a supported tag
                // changes it.
                Assert.Equal(135, metaData.SupportedTags.Count);
                Assert.Equal("Exposure Time", metaData.SupportedTags[ExifTagsEnum.ExposureTime].Name);
                Assert.Equal("Picture-taking Conditions", metaData.SupportedTags[ExifTagsEnum.ExposureTime].Group);
                Assert.Equal("Description", metaData.SupportedTags[ExifTagsEnum.Artist].Group);
            }
        }

        [Fact]
        public void ReadTagsShowsReadableValues()
        {
            MetaData metaData = Read();

            Assert.Equal("Jane Doe", metaData.GetTagValue(ExifTagsEnum.Artist));
            Assert.Equal(new DateTime(2010, 5, 3, 14, 7, 9), metaData.GetTagValue(ExifTagsEnum.DateTimeOriginal));
            // A rational tag comes back as reduced fraction text here, while
            // CompressedBitsPerPixel below comes back as a double.
            Assert.Equal("1/250", metaData.GetTagValue(ExifTagsEnum.ExposureTime));
            Assert.Equal("Right top", metaData.GetTagValue(ExifTagsEnum.Orientation));
            Assert.Equal("Fired.", metaData.GetTagValue(ExifTagsEnum.Flash));
            Assert.Equal(Latitude, metaData.GetTagValue(ExifTagsEnum.GPSLatitude));
            Assert.Equal(Latitude + " N", metaData.GetTagValue(ExifTagsEnum.CustomGPSLatitudeInfo));
            // The custom resolution tag joins two values with " x ".
            Assert.Equal("72 x 72", metaData.GetTagValue(ExifTagsEnum.CustomImageResolution));
            // A date stamp without a time reads back as midnight of that day.
            Assert.Equal(new DateTime(2010, 5, 3), metaData.GetTagValue(ExifTagsEnum.GPSDateStamp));
            Assert.Equal(5.0, metaData.GetTagValue(ExifTagsEnum.CompressedBitsPerPixel));
            Assert.Equal("sRGB", metaData.GetTagValue(ExifTagsEnum.ColorSpace));
            Assert.Contains(metaData.TagsNotRecognised, item => item.Id == 0xA434); // LensModel

            // A camera whose clock was never set writes blanks for the date.
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".jpg");
            byte[] bytes = File.ReadAllBytes(Fixture("exif.jpg"));
            // ASCII decoding maps one byte to one character, so the index is also the byte offset;
            // if the date text is absent, IndexOf gives -1 and CopyTo throws.
            int at = System.Text.Encoding.ASCII.GetString(bytes).IndexOf("2010:05:03 14:07:09");
            // The blanks have the same 19 characters as "2010:05:03 14:07:09", so the file length
            // and every offset stay unchanged.
            System.Text.Encoding.ASCII.GetBytes("    :  :     :  :  ").CopyTo(bytes, at);
            File.WriteAllBytes(path, bytes);
            ReadTags(metaData, Items(path));
            // A blank date must give a null value rather than an exception.
            Assert.Null(metaData.Tags.Find(t => t.TagsEnum == ExifTagsEnum.DateTimeOriginal).Value);
            File.Delete(path);
        }

        [Fact]
        public void GetTagValueGivesNullForAMissingTagAndThrowsForAnUnsupportedOne()
        {
            MetaData metaData = Read();

            Assert.Null(metaData.GetTagValue(ExifTagsEnum.Make));
            // An absent tag gives null, but a tag outside SupportedTags throws ArgumentException.
            Assert.Throws<ArgumentException>(() => metaData.GetTagValue(ExifTagsEnum.MakerNote));
        }

        [Fact]
        public void SetTagValueAddsATag()
        {
            MetaData metaData = Plain();

            metaData.SetTagValue(ExifTagsEnum.Artist, "Jane Doe");

            Assert.Equal("Jane Doe", metaData.GetTagValue(ExifTagsEnum.Artist));
        }

        [Fact]
        public void SetTagValueRefusesAReadOnlyTag()
        {
            Assert.Throws<ArgumentException>(() => Plain().SetTagValue(ExifTagsEnum.Software, "x"));
        }

        [Fact]
        public void SetTagValueSplitsAGpsPositionIntoDegreesMinutesAndSeconds()
        {
            // 52.5034 degrees splits as 0.5034 × 60 = 30.204 minutes and 0.204 × 60 = 12.24
            // seconds, which is the Latitude text.
            Assert.Equal(Latitude, WriteAndReadBack(Plain(), ExifTagsEnum.GPSLatitude, 52.5034));
        }

        [Fact]
        public void SetTagValueWritesNumbersInTheTypeOfTheItem()
        {
            // libgdiplus drops the Rating tag of a file, so a Short item of the picture stands in.
            PropertyItem[] items = Items("exif.jpg");
            items.First(item => item.Id == (int)ExifTagsEnum.Orientation).Id = (int)ExifTagsEnum.Rating;
            MetaData metaData = new MetaData();
            ReadTags(metaData, items);

            // The text "3" written into a Short item reads back as ushort 3, not as a string.
            Assert.Equal((ushort)3, WriteAndReadBack(metaData, ExifTagsEnum.Rating, "3"));
            // The integer 1 written into GPSAltitudeRef reads back as its descriptive text.
            Assert.Equal("Below sea level", WriteAndReadBack(Read(), ExifTagsEnum.GPSAltitudeRef, 1));
            Assert.Equal(250.75, WriteAndReadBack(Read(), ExifTagsEnum.GPSAltitude, 250.75));
        }

        [Fact]
        public void RemoveTagDropsTheTag()
        {
            MetaData metaData = Read();

            metaData.RemoveTag(ExifTagsEnum.Artist);

            Assert.Null(metaData.GetTagValue(ExifTagsEnum.Artist));

            // A tag added only in memory and removed again is not on the picture.
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".jpg");
            metaData = Plain();
            metaData.SetTagValue(ExifTagsEnum.Artist, "Jane Doe");
            metaData.RemoveTag(ExifTagsEnum.Artist);
            metaData.Save(path);
            // The test passes only if neither save throws, so a removed in-memory tag must not
            // break a save, even over an existing file.
            metaData.Save(path);
            File.Delete(path);
        }

        [Fact]
        public void SortOrdersByGroupAndNameOrByNameAlone()
        {
            MetaData metaData = Read();

            metaData.Sort(MetaDataSortType.IncludeGroups);
            // Assert.Equal compares the sequences element by element, so this holds only if the
            // list already has the order of those keys.
            Assert.Equal(metaData.Tags.OrderBy(t => t.Group).ThenBy(t => t.Name), metaData.Tags);

            metaData.Sort(MetaDataSortType.NotIncludeGroups);
            Assert.Equal(metaData.Tags.OrderBy(t => t.Name), metaData.Tags);
            // This fails if exif.jpg gave the same order both ways, since the two modes could then
            // not be told apart.
            Assert.NotEqual(metaData.Tags.OrderBy(t => t.Group).ThenBy(t => t.Name), metaData.Tags);
        }

        [Fact]
        public void SaveWritesAPictureThatLoads()
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".jpg");
            MetaData metaData = Plain();

            metaData.Save(path);

            using (Image saved = Image.FromFile(path))
            {
                Assert.Equal(metaData.ImageWidth, saved.Width);
            }
            File.Delete(path);
        }

        [Fact]
        public void DisposeEmptiesSupportedTags()
        {
            MetaData metaData = new MetaData();
            SupportedTags supportedTags = metaData.SupportedTags;

            metaData.Dispose();

            // The reference was taken before Dispose, so this shows that Dispose empties the same
            // collection object rather than replacing it.
            Assert.Empty(supportedTags);
        }
    }
}
