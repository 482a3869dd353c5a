// Stand-in for the host program's model class Sense.Dalvarix.Model.NgTypeInfo, which is not
// available here: only the members NGItemContent reads, so the library builds and the example
// can fill an NG-type row. The host hands in its own NgTypeInfo in place of this assembly.
namespace Sense.Dalvarix.Model
{
    public class NgTypeInfo
    {
        public string Name { get; set; }
        public string UIIndex { get; set; }
        /// <summary>
        /// A colour text that BrushConverter reads, such as "Red" or "#FF00A000".
        /// </summary>
        public string SolidColorBrush { get; set; }
        public string BaobiaoNum { get; set; }
        public string AreaName { get; set; }
        public int NumLimit { get; set; }
    }
}
