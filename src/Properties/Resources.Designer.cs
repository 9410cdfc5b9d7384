namespace SecurityEscort.UtilityTool.Properties
{
    /// <summary>
    /// The library's resources, read from Resources.resx.
    /// </summary>
    internal class Resources
    {
        private static readonly System.Resources.ResourceManager resourceMan =
            new System.Resources.ResourceManager("SecurityEscort.UtilityTool.Properties.Resources", typeof(Resources).Assembly);

        internal static System.Drawing.Bitmap WorkInProgress
        {
            get { return (System.Drawing.Bitmap)resourceMan.GetObject("WorkInProgress"); }
        }
    }
}
