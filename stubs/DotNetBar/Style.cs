// Stand-in for DevComponents DotNetBar, which no package registry serves: the style settings that
// the designer sets. They are plain values; the stand-in controls draw in the Windows Forms way.
namespace DevComponents.DotNetBar
{
    /// <summary>
    /// Each enumeration here holds only the values the designer sets, while DotNetBar's own
    /// enumerations offer more choices.
    /// </summary>
    public enum eCornerType { Square, Rounded }
    public enum eStyleBorderType { Solid }
    public enum eStyleTextAlignment { Near, Center }
    public enum eColorSchemePart { BarDockedBackground, BarDockedBackground2, BarDockedBorder, BarDockedText }
    public enum eDotNetBarStyle { StyleManagerControlled, Office2007 }
    public enum eButtonColor { Flat }
    public enum eSuperTabStyle { VisualStudio2010Dock }
    public enum eImagePosition { Left, Right }
    public enum eItemAlignment { Near, Far }
    public enum eWatermarkBehavior { HideNonEmpty }

    public class ElementStyle
    {
        public string Class { get; set; }
        public eCornerType CornerType { get; set; }
        public int CornerDiameter { get; set; }
        public eColorSchemePart BackColorSchemePart { get; set; }
        public eColorSchemePart BackColor2SchemePart { get; set; }
        public int BackColorGradientAngle { get; set; }
        public eColorSchemePart BorderColorSchemePart { get; set; }
        public eStyleBorderType BorderBottom { get; set; }
        public eStyleBorderType BorderLeft { get; set; }
        public eStyleBorderType BorderRight { get; set; }
        public eStyleBorderType BorderTop { get; set; }
        public int BorderBottomWidth { get; set; }
        public int BorderLeftWidth { get; set; }
        public int BorderRightWidth { get; set; }
        public int BorderTopWidth { get; set; }
        public eStyleTextAlignment TextAlignment { get; set; }
        public eStyleTextAlignment TextLineAlignment { get; set; }
        public eColorSchemePart TextColorSchemePart { get; set; }
    }
}
