namespace CORE.Library.Graphics {
    /// <summary>
    /// Named colours. Color is mutable and shared by reference, so each read returns a new instance.
    /// </summary>
    public static class ColorSet {
        public static Color Black { get { return new Color(0, 0, 0); } }
        public static Color White { get { return new Color(255, 255, 255); } }
    }
}
