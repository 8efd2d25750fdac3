/*
 * Provides one shared factory that builds the proxy and source objects used for date, date-time,
 * barcode and variable-text fields. Callers get the instance through GetInstance, which creates it
 * on first use. The factory holds no state of its own, and each call returns a new object.
 */
using PrinterDriverDLL.DataSources;
using PrinterDriverDLL.DataSources.Sources;
using PrinterDriverDLL.DataSources.Sources.Helpers;
using PrinterDriverDLL.HelpWrappers;
using System.Drawing;

namespace PrinterDriverDLL.Components
{
    /// <summary>
    /// <br>File Created: 07-10-2013</br>
    /// </summary>
    public class ProxyCreator
    {
        /// <summary>
        /// Null until the first call to GetInstance.
        /// </summary>
        private static ProxyCreator _myInstance = null;

        /// <summary>
        /// Private, so instances can only come from GetInstance.
        /// </summary>
        private ProxyCreator() { }

        public static ProxyCreator GetInstance()
        {
            // Created on the first call; later calls return the same object.
            if (_myInstance == null)
                _myInstance = new ProxyCreator();
            return _myInstance;
        }

        public DatePropertyProxy CreateDatePropertyProxy( string name, string value)
        {
            return new DatePropertyProxy( name, value );
        }

        /// <summary>
        /// Copies the formatting settings into a new DateTimeSource. padDirection is a number that
        /// is mapped to ePadDirection below.
        /// </summary>
        public DateTimeSource CreateDateTimeProxy(string name, bool hasSubstitutionRules, string padChar, 
                                                    int padDirection, string prefix, string suffix,
                                                        bool usePadding, string value )
        {
            DateTimeSource proxy = new DateTimeSource() { Name = name, HasSubstitutionRules = hasSubstitutionRules,
                                                            PadChar = padChar
            };

            // 0 maps to Left and 1 maps to Right. Any other number leaves PadDirection at the
            // value DateTimeSource starts with.
            switch( padDirection )
            {
                case 0:
                    proxy.PadDirection = ePadDirection.Left;
                    break;
                case 1:
                    proxy.PadDirection = ePadDirection.Right;
                    break;
            }
            proxy.Prefix = prefix;
            proxy.Suffix = suffix;
            proxy.UsePadding = usePadding;
            proxy.Value = value;

            return proxy;
        }

        /// <summary>
        /// Works like the overload above, and also attaches the given date properties.
        /// </summary>
        public DateTimeSource CreateDateTimeProxy(string name, bool hasSubstitutionRules, string padChar,
                                                    int padDirection, string prefix, string suffix,
                                                        bool usePadding, string value,
                                                        DatePropertyProxy[] properties)
        {
            DateTimeSource proxy = new DateTimeSource()
            {
                Name = name,
                HasSubstitutionRules = hasSubstitutionRules,
                PadChar = padChar
            };

            switch (padDirection)
            {
                case 0:
                    proxy.PadDirection = ePadDirection.Left;
                    break;
                case 1:
                    proxy.PadDirection = ePadDirection.Right;
                    break;
            }
            proxy.Prefix = prefix;
            proxy.Suffix = suffix;
            proxy.UsePadding = usePadding;
            proxy.Value = value;
            // A fresh list replaces whatever DateTimeSource created, and the array's entries are
            // copied into it in order. A null array makes AddRange throw ArgumentNullException.
            proxy.DateProperties = new System.Collections.Generic.List<DatePropertyProxy>();
            proxy.DateProperties.AddRange(properties);

            return proxy;
        }

        /// <summary>
        /// All values go straight to the DateFieldProxy constructor; flags is 0 when omitted.
        /// </summary>
        public DateFieldProxy GetDateFieldProxy(int id, string name, bool supportsLeadingZero, bool hasLeadingZero, 
                                                    bool isFreeText, int flags = 0 )
        {
            return new DateFieldProxy(id, name, supportsLeadingZero, hasLeadingZero, isFreeText, flags);
        }

        //barcode
        public BarcodeProxy GetBarcodeProxy(string name, int angle, Font barcodeFont, string barcodeSubType,
                                        int barcodeType, bool hasReadableLine, float height, 
                                        InternalFont internalFont, bool isCounter, bool isGhost, bool isGraphic, 
                                        bool isInverted, bool isVariable,
                                        float lineHeight, float lineWidth, int readableAlignment, int readablePosition,
                                        float relation, string value, string valueWithoutChecksum, float width)
        {
            // Each argument is copied to the property of the same name.
            BarcodeProxy barcodeProxy = new BarcodeProxy()
            {
                Name = name,
                Angle = angle,
                BarcodeFont = barcodeFont,
                BarcodeSubType = barcodeSubType,
                BarcodeType = barcodeType,
                HasReadableLine = hasReadableLine,
                Height = height,
                InternalFont = internalFont,
                IsCounter = isCounter,
                IsGhost = isGhost,
                IsGraphic = isGraphic,
                IsInverted = isInverted,
                IsVariable = isVariable,
                LineHeight = lineHeight,
                LineWidth = lineWidth,
                ReadableAlignment = readableAlignment,
                ReadablePosition = readablePosition,
                Relation = relation,
                Value = value,
            };

            // These two are assigned after the initializer, so they are set after all other
            // properties.
            barcodeProxy.ValueWithoutChecksum = valueWithoutChecksum;
            barcodeProxy.Width = width;
            return barcodeProxy;
        }

        //variabeltext
        public VariableText GetVariableTextProxy(string name, int angle)
        {
            return new VariableText();
        }
    }
}
