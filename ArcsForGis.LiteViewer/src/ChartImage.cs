using System.IO;
using System.Linq;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using ArcsForGis.BusinessLayer.Chart;
using ArcsForGis.BusinessLayer.Chart.ArcTypes;

namespace ArcsForGis.LiteViewer
{
    /// <summary>
    /// The picture of a created chart: its raster and palette, taken when constructed, since the next chart
    /// created replaces the shared raster.
    /// </summary>
    public class ChartImage
    {
        private readonly BitmapSource _source;

        public ChartImage(ArcsChart chart)
        {
            ChrInfo raster = ArcsDataInfo.Raster;
            BitmapPalette palette = new BitmapPalette(raster.Rgb.Select(x => Color.FromRgb(x.Red, x.Green, x.Blue)).ToList());
            _source = BitmapSource.Create(raster.Width, raster.Height, 96, 96, PixelFormats.Indexed8, palette, raster.RasterMem, raster.Width);
        }

        /// <summary>
        /// The chart at its own size, one screen pixel a chart pixel.
        /// </summary>
        public BitmapImage CreateMap()
        {
            return CreateMap(_source.PixelWidth, _source.PixelHeight);
        }

        /// <summary>
        /// The chart resampled to the given size in pixels.
        /// </summary>
        public BitmapImage CreateMap(int width, int height)
        {
            BitmapSource colours = new FormatConvertedBitmap(_source, PixelFormats.Bgr32, null, 0);
            BitmapSource source = new TransformedBitmap(colours, new ScaleTransform((double)width / _source.PixelWidth, (double)height / _source.PixelHeight));
            PngBitmapEncoder encoder = new PngBitmapEncoder();
            encoder.Frames.Add(BitmapFrame.Create(source));
            MemoryStream stream = new MemoryStream();
            encoder.Save(stream);
            stream.Position = 0;

            BitmapImage map = new BitmapImage();
            map.BeginInit();
            map.CacheOption = BitmapCacheOption.OnLoad;
            map.StreamSource = stream;
            map.EndInit();
            return map;
        }
    }
}
