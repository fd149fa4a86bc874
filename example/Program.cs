using System;
using System.Drawing;

namespace BelveTec.MyExifLib.Example
{
    /// <summary>
    /// Prints the size and the Exif tags of a picture. Given an artist and an output path, it sets
    /// Artist first and then saves the picture there.
    /// </summary>
    internal static class Program
    {
        private static int Main(string[] args)
        {
            if (args.Length != 1 && args.Length != 3)
            {
                Console.Error.WriteLine("Usage: Example <image> [<artist> <output>]");
                return 1;
            }

            using (Image image = Image.FromFile(args[0]))
            using (MetaData metaData = new MetaData())
            {
                metaData.Image = image;

                if (args.Length == 3)
                {
                    metaData.SetTagValue(ExifTagsEnum.Artist, args[1]);
                }

                metaData.Sort(MetaDataSortType.IncludeGroups);
                Console.WriteLine("{0} x {1}", metaData.ImageWidth, metaData.ImageHeight);

                foreach (ExifTag tag in metaData.Tags)
                {
                    Console.WriteLine("{0}\t{1}\t{2}", tag.Group, tag.Name, tag.Value);
                }

                if (args.Length == 3)
                {
                    metaData.Save(args[2]);
                }
            }

            return 0;
        }
    }
}
