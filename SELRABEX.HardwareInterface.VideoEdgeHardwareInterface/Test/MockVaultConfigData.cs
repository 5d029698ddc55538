/*
 * Builds the settings for a mock vault simulation and renders single vault records as XML rows.
 * The static constructor sets defaults and then reads an XML file that sits next to the executing
 * assembly. ParseFile walks that file's element starts and hands each name to ParseElement.
 * ParseElement calls GetValues, which reads child values from the same reader. Because GetValues
 * moves that reader forward, the outer loop resumes after each consumed block. Defining
 * CODE_ANALYSIS keeps the SuppressMessage attributes in the build, since that attribute is
 * conditional on this symbol.
 */
#define CODE_ANALYSIS

using System;
using System.IO;
using System.Xml;
using System.Linq;
using System.Reflection;
using System.Globalization;
using System.Diagnostics.CodeAnalysis;
using System.Collections.Generic;

namespace SELRABEX.HardwareInterface.VideoEdgeHardwareInterface.Test
{
    public class VaultItem
    {
        /// <summary>
        /// Slot 4 receives VideoAvailable as 1 or 0, and slots 2 and 3 receive Unix-second
        /// timestamps.
        /// </summary>
        private const string _xmlFull = "<row><ProtectRuleId>{0}</ProtectRuleId><ProtectMediaCameraId>{1}</ProtectMediaCameraId><ProtectMediaStartTime>{2}</ProtectMediaStartTime><ProtectMediaEndTime>{3}</ProtectMediaEndTime><VideoAvailable>{4}</VideoAvailable></row>";
        private const string _xmlPart = "<row><ProtectRuleId>{0}</ProtectRuleId></row>";

        public Int32 RuleId { get; set; }
        public Int32 CameraId { get; set; }
        public DateTime Start { get; set; }
        public DateTime End { get; set; }
        public Boolean VideoAvailable { get; set; }

        public VaultItem( )
            : base( )
        {
            // ParseFull therefore writes 1 for VideoAvailable unless a caller clears it.
            VideoAvailable = true;
        }

        /// <summary>
        /// The date's Kind is ignored, so local and UTC values are measured alike against midnight,
        /// 1 January 1970.
        /// </summary>
        private static UInt32 ToUnix( DateTime dt )
        {
            DateTime dtStart = new DateTime( 1970, 1, 1, 0, 0, 0, 0 );
            // Math.Abs folds dates before 1970 to positive values, so 1969-12-31 23:59:00 gives
            // 60, the same as 1970-01-01 00:01:00. Convert.ToUInt32 rounds fractional seconds to
            // the nearest even value and throws OverflowException above UInt32.MaxValue.
            return Convert.ToUInt32( Math.Abs( ( dt - dtStart ).TotalSeconds ) );
        }

        public String ParseFull( )
        {
            return String.Format( CultureInfo.CurrentCulture, _xmlFull, RuleId, CameraId, ToUnix( Start ).ToString( CultureInfo.CurrentCulture ), ToUnix( End ).ToString( CultureInfo.CurrentCulture ), Convert.ToInt32( VideoAvailable ).ToString( CultureInfo.CurrentCulture ) );
        }

        public String ParsePart( )
        {
            // Only the rule id is written, for cases where the camera and time fields are not
            // wanted.
            return String.Format( CultureInfo.CurrentCulture, _xmlPart, RuleId );
        }
    }

    internal static class MockVaultConfigData
    {
        #region Values
        private const String _configFile = "MockVault.Config.xml";
        #endregion

        #region Fields
        /// <summary>
        /// Set only from the Use attribute of VaultConfig; a missing attribute converts to false.
        /// </summary>
        public static Boolean Use = false;
        #endregion

        #region Fields
        /// <summary>
        /// From and To bound the simulated window, by default the last two days in UTC.
        /// VaultTimeSpan can move From, but To keeps the time the class was initialized.
        /// </summary>
        public static DateTime From;
        public static DateTime To;
        public static TimeSpan TriggerAdd;
        public static TimeSpan TriggerRemove;
        /// <summary>
        /// SetTestType applies presets only while this is zero or below.
        /// </summary>
        public static int InstanceCount;
        public static int InstanceMax;
        public static int MinVaults;
        public static int MaxVaults;
        /// <summary>
        /// Int32.MinValue marks "not configured"; UsingVaultsPerCamera is true only after a
        /// non-negative value is parsed.
        /// </summary>
        public static int VaultsPerCamera;
        public static Boolean UsingVaultsPerCamera;
        public static Int32 MinDelaypMs;
        public static Int32 MaxDelaypMs;
        #endregion

        private enum TestType { Low, Medium, High, None };

        [SuppressMessage( "Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline" )]
        static MockVaultConfigData( )
        {
            From = DateTime.Now.ToUniversalTime( ).AddDays( -2 );
            To = DateTime.Now.ToUniversalTime( );
            TriggerAdd = new TimeSpan( 1, 2, 0 );
            TriggerRemove = new TimeSpan( 1, 2, 0 );
            InstanceCount = 0;
            InstanceMax = 1;
            MinVaults = 2;
            MaxVaults = 10;
            VaultsPerCamera = Int32.MinValue;
            UsingVaultsPerCamera = false;
            MinDelaypMs = 500;
            MaxDelaypMs = 5000;
            String pth = Assembly.GetExecutingAssembly( ).Location;
            pth = Path.GetDirectoryName( pth );
            pth = Path.Combine( pth, _configFile );
            // Parsing runs after every default is assigned, so file values override defaults. An
            // exception thrown here reaches callers as a TypeInitializationException on first use
            // of the class.
            ParseFile( pth );
        }

        [SuppressMessage( "Microsoft.Reliability", "CA2000:Dispose objects before losing scope" )]
        private static void ParseFile( String path )
        {
            // With no file present, the defaults above stay in force.
            if ( File.Exists( path ) ) {
                XmlReader reader = XmlReader.Create( path );
                while ( reader.Read( ) ) {
                    if ( reader.NodeType == XmlNodeType.Element ) {
                        // The reader is passed by reference so that handlers can consume child
                        // nodes. The while loop then continues from wherever they stopped.
                        ParseElement( ref reader, reader.Name );
                    }
                }
            }
        }

        private static void ParseElement( ref XmlReader reader, String element )
        {
            switch ( element ) {
                case "VaultConfig": {
                        Use = Convert.ToBoolean( reader.GetAttribute( "Use" ), CultureInfo.CurrentCulture );
                        break;
                    }

                case "VaultRecorders": {
                        // -1 means "not supplied", so only non-negative values replace the current
                        // settings. Min is collected here but not used.
                        Dictionary<String, int> values = new Dictionary<String, int>( );
                        values.Add( "Min", -1 );
                        values.Add( "Max", -1 );
                        GetValues( ref reader, ref values );
                        if ( values[ "Max" ] > -1 ) { InstanceMax = values[ "Max" ]; }
                        break;
                    }

                case "RecorderVaultCount": {
                        Dictionary<String, int> values = new Dictionary<String, int>( );
                        values.Add( "Min", -1 );
                        values.Add( "Max", -1 );
                        GetValues( ref reader, ref values );
                        if ( values[ "Min" ] > -1 ) { MinVaults = values[ "Min" ]; }
                        if ( values[ "Max" ] > -1 ) { MaxVaults = values[ "Max" ]; }
                        break;
                    }

                case "CameraVaultCount": {
                        try {
                            Dictionary<String, int> values = new Dictionary<String, int>( );
                            // GetValues starts with an empty current element name, so text
                            // directly inside CameraVaultCount, such as
                            // <CameraVaultCount>3</CameraVaultCount>, fills this key. In that
                            // example VaultsPerCamera becomes 3 and UsingVaultsPerCamera becomes
                            // true. Any conversion error is swallowed, which leaves the earlier
                            // values unchanged.
                            values.Add( String.Empty, -1 );
                            GetValues( ref reader, ref values );
                            VaultsPerCamera = values.First( ).Value;
                            UsingVaultsPerCamera = VaultsPerCamera >= 0;
                        } catch ( Exception ) { }
                        break;
                    }

                case "RecorderDelay": {
                        Dictionary<String, int> values = new Dictionary<String, int>( );
                        values.Add( "Min", -1 );
                        values.Add( "Max", -1 );
                        GetValues( ref reader, ref values );
                        if ( values[ "Min" ] > -1 ) { MinDelaypMs = values[ "Min" ]; }
                        if ( values[ "Max" ] > -1 ) { MaxDelaypMs = values[ "Max" ]; }
                        break;
                    }

                case "VaultTimeSpan":
                    {
                        Dictionary<String, int> values = new Dictionary<String, int>( );
                        values.Add( "Days", -1 );
                        values.Add( "Hours", -1 );
                        values.Add( "Mins", -1 );
                        GetValues( ref reader, ref values );
                        // If any child is present, From restarts at the current UTC time and each
                        // supplied amount is subtracted. For example, Days=1 and Mins=30 give now
                        // minus one day and thirty minutes.
                        if ( values[ "Days" ] > -1 || values[ "Hours" ] > -1 || values[ "Mins" ] > -1 ) {
                            From = DateTime.Now.ToUniversalTime( );
                        }
                        if ( values[ "Days" ] > -1 ) { From = From.AddDays( -values[ "Days" ] ); }
                        if ( values[ "Hours" ] > -1 ) { From = From.AddHours( -values[ "Hours" ] ); }
                        if ( values[ "Mins" ] > -1 ) { From = From.AddMinutes( -values[ "Mins" ] ); }
                        break;
                    }

                case "TriggerVaultAdd": {
                        Dictionary<String, int> values = new Dictionary<String, int>( );
                        // Missing children count as zero. TimeSpan normalizes large parts, so
                        // Mins=90 with nothing else gives 1 hour 30 minutes.
                        values.Add( "Hours", 0 );
                        values.Add( "Mins", 0 );
                        values.Add( "Secs", 0 );
                        GetValues( ref reader, ref values );
                        TriggerAdd = new TimeSpan( values[ "Hours" ], values[ "Mins" ], values[ "Secs" ] );
                        break;
                    }

                case "TriggerVaultRemove": {
                        Dictionary<String, int> values = new Dictionary<String, int>( );
                        values.Add( "Hours", 0 );
                        values.Add( "Mins", 0 );
                        values.Add( "Secs", 0 );
                        GetValues( ref reader, ref values );
                        TriggerRemove = new TimeSpan( values[ "Hours" ], values[ "Mins" ], values[ "Secs" ] );
                        break;
                    }

                default: {
                        break;
                    }
            }
        }

        /// <summary>
        /// Reads forward from the parent element's start and records integer text for each tracked
        /// child name. It stops at the first end tag whose name is not a key, which is normally the
        /// parent's own end tag. For
        /// &lt;RecorderDelay&gt;&lt;Min&gt;100&lt;/Min&gt;&lt;Max&gt;900&lt;/Max&gt;&lt;/RecorderDelay&gt;,
        /// the end tags of Min and Max continue the pass and the end tag of RecorderDelay ends it.
        /// </summary>
        private static void GetValues( ref XmlReader reader, ref Dictionary<String, int> values )
        {
            Boolean passComplete = false;
            String currentElement = String.Empty;
            while ( !passComplete && reader.Read( ) ) {
                switch ( reader.NodeType ) {
                    case XmlNodeType.Element: {
                            currentElement = reader.Name;
                            break;
                        }
                    case XmlNodeType.Text: {
                            if ( values.ContainsKey( currentElement ) ) {
                                // Non-numeric text throws FormatException here. Only the
                                // CameraVaultCount handler catches it.
                                values[ currentElement ] = Convert.ToInt32( reader.Value, CultureInfo.CurrentCulture );
                            }
                            break;
                        }
                    case XmlNodeType.EndElement: {
                            // An untracked child such as <Foo>1</Foo> ends the pass at its own end
                            // tag. Later siblings are then seen by ParseFile as top-level elements
                            // and dispatched by name.
                            if ( !values.ContainsKey( reader.Name ) ) {
                                passComplete = true;
                            }
                            break;
                        }
                    default: {
                            break;
                        }
                }
            }
        }

        [SuppressMessage( "Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode" )]
        private static void SetTestType( TestType type )
        {
            if ( InstanceCount <= 0 ) {
                switch ( type ) {
                    case TestType.Low: {
                            break;
                        }

                    case TestType.Medium: {
                            TriggerAdd = new TimeSpan( 0, 0, 30 );
                            TriggerRemove = new TimeSpan( 0, 0, 30 );
                            InstanceCount = 0;
                            InstanceMax = 2;
                            MinVaults = 1;
                            MaxVaults = 50;
                            MinDelaypMs = 500;
                            MaxDelaypMs = 5000;
                            break;
                        }

                    case TestType.High: {
                            TriggerAdd = new TimeSpan( 0, 0, 1 );
                            TriggerRemove = new TimeSpan( 0, 0, 1 );
                            InstanceCount = 0;
                            InstanceMax = 5;
                            MinVaults = 1;
                            MaxVaults = 100;
                            MinDelaypMs = 0;
                            MaxDelaypMs = 500;
                            break;
                        }

                    default: {
                            break;
                        }
                }
            }
        }
    }
}
