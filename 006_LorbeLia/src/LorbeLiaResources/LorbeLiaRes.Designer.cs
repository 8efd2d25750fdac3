//------------------------------------------------------------------------------
// Strongly typed access to LorbeLiaRes.resx, in the form the resource generator writes.
//------------------------------------------------------------------------------

namespace LorbeLia.LorbeLiaResources {

    internal class LorbeLiaRes {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal LorbeLiaRes() {
        }

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("LorbeLia.LorbeLiaResources.LorbeLiaRes", typeof(LorbeLiaRes).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static string MsgErrorPrinterSettingsRead {
            get { return ResourceManager.GetString("MsgErrorPrinterSettingsRead", resourceCulture); }
        }

        internal static string MsgErrorPrinterSettingsSet {
            get { return ResourceManager.GetString("MsgErrorPrinterSettingsSet", resourceCulture); }
        }

        internal static string MsgErrorPrinterStatusRead {
            get { return ResourceManager.GetString("MsgErrorPrinterStatusRead", resourceCulture); }
        }

        internal static string MsgRestoreFactory {
            get { return ResourceManager.GetString("MsgRestoreFactory", resourceCulture); }
        }

        internal static string DeleteSelectedFormats {
            get { return ResourceManager.GetString("DeleteSelectedFormats", resourceCulture); }
        }

        internal static string txtUpdateSuccess {
            get { return ResourceManager.GetString("txtUpdateSuccess", resourceCulture); }
        }

        internal static string txtUpdateFailed {
            get { return ResourceManager.GetString("txtUpdateFailed", resourceCulture); }
        }

        internal static string NoSerialConnection {
            get { return ResourceManager.GetString("NoSerialConnection", resourceCulture); }
        }

        internal static string txtInvalidLength {
            get { return ResourceManager.GetString("txtInvalidLength", resourceCulture); }
        }

        internal static string CYCLE_POWER {
            get { return ResourceManager.GetString("CYCLE_POWER", resourceCulture); }
        }

        internal static string MsgErrorParameter {
            get { return ResourceManager.GetString("MsgErrorParameter", resourceCulture); }
        }

        internal static string MsgOutOfRange {
            get { return ResourceManager.GetString("MsgOutOfRange", resourceCulture); }
        }

        internal static string StrMsgReboot {
            get { return ResourceManager.GetString("StrMsgReboot", resourceCulture); }
        }

        internal static string txtDownloadFailed {
            get { return ResourceManager.GetString("txtDownloadFailed", resourceCulture); }
        }
    }
}
