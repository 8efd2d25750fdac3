//------------------------------------------------------------------------------
// Strongly typed access to Resources.resx, in the form the resource generator writes.
//------------------------------------------------------------------------------

namespace LorbeLia.LorbeLiaResources {

    internal class Resources {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources() {
        }

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("LorbeLia.LorbeLiaResources.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static global::System.Drawing.Bitmap noImage {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("noImage", resourceCulture))); }
        }
    }
}
