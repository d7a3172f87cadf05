/*
 * Exposes the four session text fields as observable values on one shared instance, loaded from
 * the general settings and saved back on every change. Each handler writes into the same settings
 * object and saves it whole, so Standard and the other fields keep their loaded values.
 */
using UV_TransmittanceMeter.Data.Entity;
using UV_TransmittanceMeter.Data.Repository;

namespace UV_TransmittanceMeter.App
{
    public class AppConfig
    {
        private static readonly AppConfig _instance = new AppConfig();

        private readonly RepositoryCache _repositoryCache = RepositoryCache.Instance;

        public static AppConfig Instance => _instance;

        public ObservableField<string> SampleName = new ObservableField<string>("");

        public ObservableField<string> SampleRemark = new ObservableField<string>("");

        public ObservableField<string> OperatorPerson = new ObservableField<string>("");

        public ObservableField<string> CustomerInfo = new ObservableField<string>("");

        private AppConfig()
        {
            // Result blocks until the read completes, and a null result falls back to a new
            // GeneralSettings with its default values.
            var setting = _repositoryCache.ReadGeneralSettings().Result ?? new GeneralSettings();

            SampleName.Value = setting.SampleName;
            SampleRemark.Value = setting.SampleRemark;
            OperatorPerson.Value = setting.OperatorPerson;
            CustomerInfo.Value = setting.CustomerInfo;

            // Handlers are attached only after the loaded values are copied in, so the assignments
            // above raise no event and cause no save.
            SampleName.OnChanged += value =>
            {
                setting.SampleName = value;
                _repositoryCache.SaveGeneralSettings(setting);
            };
            SampleRemark.OnChanged += value => 
            { 
                setting.SampleRemark = value;
                _repositoryCache.SaveGeneralSettings(setting);
            };
            OperatorPerson.OnChanged += value =>
            {
                setting.OperatorPerson = value;
                _repositoryCache.SaveGeneralSettings(setting);
            };
            CustomerInfo.OnChanged += value =>
            {
                setting.CustomerInfo = value;
                _repositoryCache.SaveGeneralSettings(setting);
            };
        }
    }
}
