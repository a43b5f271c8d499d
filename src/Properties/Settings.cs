// Uživatelská nastavení programu (Properties.Settings), ukládaná přes ApplicationSettingsBase.
namespace PokladnaVzhled.Properties
{
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        /// <summary>
        /// One shared instance is created when the class is first used. Synchronized wraps it so
        /// that access through the indexer is serialized, which lets any thread use Default without
        /// its own locking.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        /// <summary>
        /// Callers such as the deposits form reach settings through this property. All of them
        /// therefore see the same in-memory values and the same unsaved changes.
        /// </summary>
        public static Settings Default
        {
            // Returns the same object on every call, so a value assigned through it is visible to
            // every later reader in the process.
            get { return defaultInstance; }
        }

        /// <summary>
        /// Application scope makes this value read-only at run time, which is why the property has
        /// only a getter. The ConnectionString marker marks it as a connection string for the
        /// settings provider.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.ConnectionString)]
        [global::System.Configuration.DefaultSettingValueAttribute("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=|DataDirectory|\\ppeet.mdb")]
        public string ppeetConnectionString
        {
            // The indexer key must match the property name. ApplicationSettingsBase resolves
            // values by that name and throws for an unknown key, so renaming only one side breaks
            // every read.
            get { return ((string)(this["ppeetConnectionString"])); }
        }

        /// <summary>
        /// This is the first user-scoped value. Such values can be changed at run time and are kept
        /// per Windows user once Save is called. Until something is saved, the attribute's default
        /// is returned.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string BarvaPozadiOkna
        {
            // Casts the indexer's object back to string. The settings provider has already
            // converted the stored text to the declared type, so this cast does no parsing.
            get { return ((string)(this["BarvaPozadiOkna"])); }
            // Assigning changes only the in-memory value. It survives a restart only if Save is
            // called on this instance before the process ends.
            set { this["BarvaPozadiOkna"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string DICPP
        {
            // Stored separately from DIC further down; nothing here links the two, so each must be
            // set on its own.
            get { return ((string)(this["DICPP"])); }
            set { this["DICPP"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string DisplayPort
        {
            // DisplayPort and DisplayTyp are free text with no validation here, so an invalid
            // value can only be caught where it is used.
            get { return ((string)(this["DisplayPort"])); }
            set { this["DisplayPort"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string DisplayTyp
        {
            get { return ((string)(this["DisplayTyp"])); }
            set { this["DisplayTyp"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string NastaveniNaSirku
        {
            // NastaveniNaSirku and NastaveniNavysku are independent strings with empty defaults,
            // and neither is derived from the other.
            get { return ((string)(this["NastaveniNaSirku"])); }
            set { this["NastaveniNaSirku"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string NastaveniNavysku
        {
            get { return ((string)(this["NastaveniNavysku"])); }
            set { this["NastaveniNavysku"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Otisk
        {
            // Otisk and OtiskI are kept as two separate strings; changing one does not update the
            // other.
            get { return ((string)(this["Otisk"])); }
            set { this["Otisk"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string OtiskI
        {
            get { return ((string)(this["OtiskI"])); }
            set { this["OtiskI"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Prodejce
        {
            get { return ((string)(this["Prodejce"])); }
            set { this["Prodejce"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SouborSPodpisem
        {
            get { return ((string)(this["SouborSPodpisem"])); }
            set { this["SouborSPodpisem"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Tiskarna
        {
            // Held as plain text, so its meaning depends entirely on the code that reads it.
            get { return ((string)(this["Tiskarna"])); }
            set { this["Tiskarna"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string slozkaZaloha
        {
            // Like every user-scoped string here, it defaults to empty text on a profile that has
            // no saved value.
            get { return ((string)(this["slozkaZaloha"])); }
            set { this["slozkaZaloha"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string DIC
        {
            get { return ((string)(this["DIC"])); }
            set { this["DIC"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Firma
        {
            get { return ((string)(this["Firma"])); }
            set { this["Firma"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string FirmaNazev2
        {
            get { return ((string)(this["FirmaNazev2"])); }
            set { this["FirmaNazev2"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string FirmaObec
        {
            get { return ((string)(this["FirmaObec"])); }
            set { this["FirmaObec"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string FirmaPSC
        {
            get { return ((string)(this["FirmaPSC"])); }
            set { this["FirmaPSC"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string FirmaUlice
        {
            get { return ((string)(this["FirmaUlice"])); }
            set { this["FirmaUlice"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ICO
        {
            get { return ((string)(this["ICO"])); }
            set { this["ICO"] = value; }
        }

        /// <summary>
        /// IDPokladny is a string, while IDObsluha is an int and IDProvozovny a decimal, so code
        /// that combines these identifiers has to convert them explicitly.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string IDPokladny
        {
            get { return ((string)(this["IDPokladny"])); }
            set { this["IDPokladny"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Pata1
        {
            // Pata1 to Pata5 are five independent properties rather than one list. A sixth line
            // would need its own property with its own attribute pair and indexer key.
            get { return ((string)(this["Pata1"])); }
            set { this["Pata1"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Pata2
        {
            get { return ((string)(this["Pata2"])); }
            set { this["Pata2"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Pata3
        {
            get { return ((string)(this["Pata3"])); }
            set { this["Pata3"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Pata4
        {
            get { return ((string)(this["Pata4"])); }
            set { this["Pata4"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Pata5
        {
            get { return ((string)(this["Pata5"])); }
            set { this["Pata5"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ProvozovnaR1
        {
            // ProvozovnaR1 to ProvozovnaR4 follow the same pattern: four fixed slots, each saved
            // and read on its own.
            get { return ((string)(this["ProvozovnaR1"])); }
            set { this["ProvozovnaR1"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ProvozovnaR2
        {
            get { return ((string)(this["ProvozovnaR2"])); }
            set { this["ProvozovnaR2"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ProvozovnaR3
        {
            get { return ((string)(this["ProvozovnaR3"])); }
            set { this["ProvozovnaR3"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ProvozovnaR4
        {
            get { return ((string)(this["ProvozovnaR4"])); }
            set { this["ProvozovnaR4"] = value; }
        }

        /// <summary>
        /// This is the first of the Boolean flags. The provider converts the "False" default text
        /// to bool, and the getter unboxes it with a direct cast.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool BezTisku
        {
            get { return ((bool)(this["BezTisku"])); }
            set { this["BezTisku"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool DICSkryt
        {
            get { return ((bool)(this["DICSkryt"])); }
            set { this["DICSkryt"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool DynamickaVyskaStranky
        {
            get { return ((bool)(this["DynamickaVyskaStranky"])); }
            set { this["DynamickaVyskaStranky"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool FinancniTlacitka
        {
            get { return ((bool)(this["FinancniTlacitka"])); }
            set { this["FinancniTlacitka"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool KartaNaEET
        {
            get { return ((bool)(this["KartaNaEET"])); }
            set { this["KartaNaEET"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool PlatceDPH
        {
            get { return ((bool)(this["PlatceDPH"])); }
            set { this["PlatceDPH"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool RezimEETZjednoduseny
        {
            get { return ((bool)(this["RezimEETZjednoduseny"])); }
            set { this["RezimEETZjednoduseny"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool TlacitkaBezEET
        {
            get { return ((bool)(this["TlacitkaBezEET"])); }
            set { this["TlacitkaBezEET"] = value; }
        }

        /// <summary>
        /// All of these flags start false on a fresh profile, so code that reads them sees each
        /// feature flag as off until it is explicitly set.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool VypnoutEET
        {
            get { return ((bool)(this["VypnoutEET"])); }
            set { this["VypnoutEET"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool lc
        {
            // Used as it stands; its getter and setter work exactly like those of the other flags.
            get { return ((bool)(this["lc"])); }
            set { this["lc"] = value; }
        }

        /// <summary>
        /// Unlike every other flag in this class, it defaults to true, so a user profile with no
        /// stored value reads it as set.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ProvestUpgrade
        {
            get { return ((bool)(this["ProvestUpgrade"])); }
            set { this["ProvestUpgrade"] = value; }
        }

        /// <summary>
        /// A decimal with default 0. The getter's unboxing cast needs the stored object to be
        /// exactly decimal, which the typed setter guarantees for values written through the
        /// property.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public decimal CisloDokladu
        {
            get { return ((decimal)(this["CisloDokladu"])); }
            set { this["CisloDokladu"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public decimal TimeOutEET
        {
            // Also a decimal starting at 0, so a fresh profile reads a zero value here until one
            // is saved.
            get { return ((decimal)(this["TimeOutEET"])); }
            set { this["TimeOutEET"] = value; }
        }

        /// <summary>
        /// Defaults to 21 as a decimal, while SazbaDPH below is a short defaulting to 0. They are
        /// separate settings, and neither updates the other.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("21")]
        public decimal implicitniDPH
        {
            get { return ((decimal)(this["implicitniDPH"])); }
            set { this["implicitniDPH"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int IDObsluha
        {
            // IDObsluha is an int, whereas IDProvozovny just below is a decimal, even though both
            // default to 0.
            get { return ((int)(this["IDObsluha"])); }
            set { this["IDObsluha"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public decimal IDProvozovny
        {
            get { return ((decimal)(this["IDProvozovny"])); }
            set { this["IDProvozovny"] = value; }
        }

        /// <summary>
        /// A short defaulting to 45, so it can only hold values from -32768 to 32767; a wider
        /// number needs an explicit range check before it is converted and assigned.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("45")]
        public short MPZ
        {
            get { return ((short)(this["MPZ"])); }
            set { this["MPZ"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public short SazbaDPH
        {
            // Also a short, so it has the same range limit as MPZ.
            get { return ((short)(this["SazbaDPH"])); }
            set { this["SazbaDPH"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int VolneRadky
        {
            // VolneRadky and zakladniVyskaTrzba are ints that start at 0 on a new profile.
            get { return ((int)(this["VolneRadky"])); }
            set { this["VolneRadky"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int zakladniVyskaTrzba
        {
            get { return ((int)(this["zakladniVyskaTrzba"])); }
            set { this["zakladniVyskaTrzba"] = value; }
        }

        /// <summary>
        /// The DateTime default is parsed from the attribute text. ZobrazOd, ZobrazDo and licDo
        /// share the same default, so on a fresh profile ZobrazOd and ZobrazDo are equal.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2000-01-01")]
        public global::System.DateTime ZobrazOd
        {
            get { return ((global::System.DateTime)(this["ZobrazOd"])); }
            set { this["ZobrazOd"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2000-01-01")]
        public global::System.DateTime ZobrazDo
        {
            get { return ((global::System.DateTime)(this["ZobrazDo"])); }
            set { this["ZobrazDo"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2000-01-01")]
        public global::System.DateTime licDo
        {
            get { return ((global::System.DateTime)(this["licDo"])); }
            // As with every setter here, the new date is kept only in memory until Save is called
            // on the shared instance.
            set { this["licDo"] = value; }
        }
    }
}
