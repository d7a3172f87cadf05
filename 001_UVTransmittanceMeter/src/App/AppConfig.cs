/*
 * Keeps the application's persistent settings in one shared AppConfig whose observable fields
 * mirror a GeneralSettings record. The constructor reads that record once from RepositoryCache and
 * copies each value into its field. Only then does it attach a change handler to every field. Each
 * handler writes the new value back into the same captured record and saves the whole record, so a
 * change to any one setting stores all of them together.
 */
using System.Collections.Generic;
using Globalization;
using UV_TransmittanceMeter.Data.Entity;
using UV_TransmittanceMeter.Data.Repository;

namespace UV_TransmittanceMeter.App
{
    public class AppConfig
    {
        public readonly static int SoftwareIdentification = 80;
        public static readonly int BuildVersionNumber = 10011;
        /// <summary>
        /// The single instance is built during type initialization and shared by all callers. The
        /// constructor is private, so no second copy of the settings can exist whose saves would
        /// overwrite this one's.
        /// </summary>
        public static AppConfig Instance => _instance;
        private readonly static AppConfig _instance = new AppConfig();
        private readonly RepositoryCache _repositoryCache = RepositoryCache.Instance;

        /// <summary>
        /// The starting values given here are replaced in the constructor by the stored ones, so
        /// they only matter until the constructor body runs.
        /// </summary>
        public ObservableField<string> SampleName  = new ObservableField<string>(""); 
        public ObservableField<string> SampleRemark = new ObservableField<string>(""); 
        public ObservableField<string> OperatorPerson = new ObservableField<string>("");
        public ObservableField<string> CustomerInfo = new ObservableField<string>("");
        /// <summary>
        /// This list is compared by reference. Editing the current list in place and assigning it
        /// back raises no change and saves nothing, while assigning a new list does.
        /// </summary>
        public ObservableField<List<InstrumentCalibration>> InstrumentCalibrations = new ObservableField<List<InstrumentCalibration>>(new List<InstrumentCalibration>());
        public ObservableField<int> Build = new ObservableField<int>(1);
        public ObservableField<EnumLanguage> Language = new ObservableField<EnumLanguage>(EnumLanguage.中文);
        public ObservableField<CustomStandardConfig> CustomStandardConfig = new ObservableField<CustomStandardConfig>(new CustomStandardConfig());
        public ObservableField<ReportInfo> ReportInfo = new ObservableField<ReportInfo>(new ReportInfo());
        public ObservableField<EnumStandard> DefaultStandard = new ObservableField<EnumStandard>(EnumStandard.GBT_18830_2009);
      
        AppConfig()
        {
            // If no record is stored, a new GeneralSettings is used, and nothing is written until
            // the first field changes.
            var generalSettings = _repositoryCache.ReadGeneralSettings() ?? new GeneralSettings();
            // These assignments happen before any handler is attached, so loading the stored
            // values triggers no saves.
            SampleName.Value = generalSettings.SampleName;
            SampleRemark.Value = generalSettings.SampleRemark;
            OperatorPerson.Value = generalSettings.OperatorPerson;
            CustomerInfo.Value = generalSettings.CustomerInfo;
            InstrumentCalibrations.Value = generalSettings.InstrumentCalibrations;
            Build.Value = generalSettings.Build;
            Language.Value = generalSettings.Language;
            CustomStandardConfig.Value = generalSettings.CustomStandardConfig; 
            ReportInfo.Value = generalSettings.ReportInfo;
            DefaultStandard.Value = generalSettings.DefaultStandard;

            // Every handler shares the captured generalSettings object, so each save also writes
            // the latest values of the other fields. A handler fires only when the new value
            // differs from the old one.
            SampleName.OnChanged += value => {
                generalSettings.SampleName = value;
                _repositoryCache.SaveGeneralSettings(generalSettings); 
            };

            SampleRemark.OnChanged += value => {
                generalSettings.SampleRemark = value; 
                _repositoryCache.SaveGeneralSettings(generalSettings);  
            };

            OperatorPerson.OnChanged += value => {
                generalSettings.OperatorPerson = value;
                _repositoryCache.SaveGeneralSettings(generalSettings); 
            };

            CustomerInfo.OnChanged += value => {
                generalSettings.CustomerInfo = value;
                _repositoryCache.SaveGeneralSettings(generalSettings);
            };

            InstrumentCalibrations.OnChanged += value => {
                generalSettings.InstrumentCalibrations = value;
                _repositoryCache.SaveGeneralSettings(generalSettings);
            };

            Build.OnChanged += value => {
                generalSettings.Build = value; 
                _repositoryCache.SaveGeneralSettings(generalSettings);
            };

            Language.OnChanged += value => {
                generalSettings.Language = value; 
                _repositoryCache.SaveGeneralSettings(generalSettings);
            };

            CustomStandardConfig.OnChanged += value =>
            {
                generalSettings.CustomStandardConfig = value;
                _repositoryCache.SaveGeneralSettings(generalSettings);
            };

            ReportInfo.OnChanged += value =>
            {
                generalSettings.ReportInfo = value;
                _repositoryCache.SaveGeneralSettings(generalSettings);
            };

            DefaultStandard.OnChanged += value => {
                generalSettings.DefaultStandard = value;
                _repositoryCache.SaveGeneralSettings(generalSettings);
            };
        }
    }
}
