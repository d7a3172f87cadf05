/*
 * Calls the WebAPI library's static APIs against the web server that WebServerFixture runs for the
 * "WebServer" collection. On success a call returns null and fills its out value; on failure it
 * returns the server's message. The tests take verification codes from the server through
 * web.Code, create accounts with web.NewUser and sign in with web.Login before the calls that need
 * a user. Devices, versions and an expired token come from the fixture's seed data in web.Seed.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using Globalization;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using WebAPI.Enums;
using WebAPI.Tables;
using Xunit;

namespace WebAPI.Tests
{
    /// <summary>Each job of the WebAPI library against the running web server stand-in.</summary>
    [Collection("WebServer")]
    public class WebApiTests
    {
        readonly WebServerFixture web;
        /// <summary>
        /// xUnit injects the collection's shared fixture, so every test here talks to the same
        /// running server.
        /// </summary>
        public WebApiTests(WebServerFixture web) => this.web = web;

        [Fact]
        public void LoginChecksPasswordStoresTokenAndGrantsNoUnexpiredAuthority()
        {
            Assert.Equal("账号或密码错误", UserApi.PostLogin(WebServerFixture.Account, "wrong", out _));
            // A successful login returns no message, fills the user and stores its token in
            // GlobalApi.UserToken for later calls.
            Assert.Null(UserApi.PostLogin(WebServerFixture.Account, WebServerFixture.Password, out User user));
            Assert.False(string.IsNullOrEmpty(user.token));
            Assert.Equal(user.token, GlobalApi.UserToken);
            // The app's login (001 Net/UserApi) posts the same request and keeps authority.expire_in; its check
            // (UseCaseAuthorityJudge) needs an expiry in the future, which no authority here has.
            var login = JObject.Parse(HttpTool.Post(GlobalApi.ServerUrl + "api/login", new JObject { { "account", WebServerFixture.Account },
                { "password", WebServerFixture.Password } }.ToString(), GlobalApi.Platform, MultiLanguage.GetStrLanguage()));
            // Each entry is the inner authority object of a role authority, holding both its name
            // and its expire_in.
            var authorities = login["data"]["role"]["role_authorities"].Select(a => a["authority"]).ToList();
            Assert.Contains(authorities, a => (string)a["authority"] == "Verification");
            Assert.All(authorities, a => Assert.True(DateTime.Parse(a["expire_in"].ToString()) < DateTime.Now));
        }

        [Fact]
        public void RegisterNeedsTheSentCode()
        {
            const string phone = "13700000007";
            // The first code request for a new number succeeds. After registration the same
            // request returns a message, which shows the number is then registered.
            Assert.Null(UserApi.GetSmsVerificationCodeForRegister(phone));
            Assert.Equal("验证码错误或已过期", UserApi.PostRegister(phone, "000000", WebServerFixture.Password, "New", ""));
            // Only the code the server actually sent registers the number; web.Code reads it back
            // from the server.
            Assert.Null(UserApi.PostRegister(phone, web.Code("sms/register", phone), WebServerFixture.Password, "New", ""));
            Assert.NotNull(UserApi.GetSmsVerificationCodeForRegister(phone)); // taken now
            // Signing in with the new number shows the account exists and accepts the password
            // given at registration.
            web.Login(phone);
        }

        [Fact]
        public void ResetPasswordByPhoneAndEmail()
        {
            string phone = web.NewUser();
            Assert.Null(UserApi.GetSmsVerificationCodeForResetPassword(phone));
            string code = web.Code("sms/resetPassword", phone);
            // Mismatched new passwords are refused before the code is used, so the same code still
            // works on the next line.
            Assert.Equal("两次密码不一致", UserApi.PutResetPasswordByPhone(phone, code, "Other123", "Other124"));
            Assert.Null(UserApi.PutResetPasswordByPhone(phone, code, "Other123", "Other123"));
            // The old password no longer signs in after the reset.
            Assert.Equal("账号或密码错误", UserApi.PostLogin(phone, WebServerFixture.Password, out _));
            web.Login(phone, "Other123");
            // by email (set through the profile first)
            Assert.Null(UserApi.GetMailVerificationCodeForResetEmail(phone + "@example.com", "UVTM"));
            // The address has to be bound through the profile before a password reset can be sent
            // to it.
            Assert.Null(UserApi.PutProfileEmail(phone + "@example.com", web.Code("mail/resetEmail", phone + "@example.com")));
            Assert.Null(UserApi.GetMailVerificationCodeForResetPassword(phone + "@example.com", "UVTM"));
            Assert.Null(UserApi.PutResetPasswordByEmail(phone + "@example.com", web.Code("mail/resetPassword", phone + "@example.com"), "Third123", "Third123"));
            web.Login(phone + "@example.com", "Third123");
        }

        [Fact]
        public void ProfileReadUpdateAndBindPhone()
        {
            string phone = web.NewUser();
            web.Login(phone);
            Assert.Null(UserApi.GetProfile(out User user));
            Assert.Equal("User " + phone, user.name);
            // A null third argument leaves that profile field as it is, while the head URL and the
            // name change.
            Assert.Null(UserApi.PutProfile("http://127.0.0.1/head.png", "Renamed", null));
            // A wrong bind code is refused; only the code sent for this number binds it.
            Assert.Equal("验证码错误或已过期", UserApi.PutBindPhone("13600000006", "123"));
            Assert.Null(UserApi.GetSmsVerificationCodeForBindPhone("13600000006"));
            Assert.Null(UserApi.PutBindPhone("13600000006", web.Code("sms/bindPhone", "13600000006")));
            Assert.Null(UserApi.GetProfile(out user));
            Assert.Equal(("Renamed", "http://127.0.0.1/head.png", "13600000006"), (user.name, user.head_url, user.phone));
        }

        [Fact]
        public void CheckUpdateAnswersOnlyAHigherBuild()
        {
            // A client on build 10011 is offered build 10012, with a download URL under the
            // server's packages path.
            Assert.Null(SystemApi.GetCheckUpdate(80, 10011, out Versions version));
            Assert.Equal((10012, "1.0.12"), (version.build, version.version));
            Assert.StartsWith(web.Url + "packages/", version.download_url);
            // At the latest build the call still returns no message but leaves version null, so
            // "no update" is not an error.
            Assert.Null(SystemApi.GetCheckUpdate(80, 10012, out version));
            Assert.Null(version);
        }

        [Fact]
        public void DownloadedPackageMatchesItsEtagOnlyForItsOwnUrl()
        {
            SystemApi.GetCheckUpdate(80, 10011, out Versions version);
            // The file goes into the fixture's download folder under the server directory.
            string folder = Path.Combine(web.Dir, "download"), file = Path.Combine(folder, "UpgradePackage.exe");
            Assert.True(HttpTool.FileExist(version.download_url2));
            var done = new ManualResetEventSlim();
            // Download reports completion through the last callback. The event lets the test block
            // for up to 30 s instead of polling for the file.
            new HttpTool().Download(version.download_url2, file, null, (s, e) => done.Set());
            Assert.True(done.Wait(30000));
            Assert.Null(SystemApi.GetCheckUpdateFileMD5(version.download_url2, out string etag));
            Assert.Null(SystemApi.GetFileMD5(file, out string md5));
            // The etag of download_url2 equals the MD5 of the downloaded file, while the etag of
            // download_url differs from it, so each etag belongs to its own package.
            Assert.Equal(etag, md5);
            SystemApi.GetCheckUpdateFileMD5(version.download_url, out string fullEtag);
            Assert.NotEqual(fullEtag, md5);
            File.AppendAllText(file, "x");
            SystemApi.GetFileMD5(file, out md5);
            Assert.NotEqual(etag, md5);
            // A package the server does not have answers with a message instead of an etag.
            Assert.Equal("文件不存在", SystemApi.GetCheckUpdateFileMD5(web.Url + "packages/none.pkg", out _));
        }

        [Fact]
        public void DeviceSearchAndSettingStoreAndSearch()
        {
            web.Login();
            var seeded = web.Seed["devices"][0];
            // The device is found by its chip serial number; an unknown one returns no message and
            // a null device.
            Assert.Null(DeviceApi.GetWebDeviceInfo((string)seeded["chip_sn"], null, null, out WebDeviceInfo device));
            Assert.Equal((string)seeded["uid"], device.uid);
            Assert.Null(DeviceApi.GetWebDeviceInfo("unknown", null, null, out WebDeviceInfo none));
            Assert.Null(none);
            var setting = new DeviceSettingWaveLengthInfo { CameraSn = "CAM-1", Bands = 401, A = 1.5f, FitItems = new[] { new FitItem { WaveLength = 290, Pixel = 12 } }.ToList() };
            Assert.Null(DeviceApi.PostDeviceSetting(device.uid, setting));
            Assert.Null(DeviceApi.GetDeviceSetting(device.chip_sn, device.internal_number, null, EnumDeviceSettingType.WaveLengthInfo, out DeviceSetting read));
            // Comparing the JSON of both objects checks every serialized field of the round trip,
            // including the fit items.
            Assert.Equal(JsonConvert.SerializeObject(setting), JsonConvert.SerializeObject(read));
            // A setting type never posted for the device comes back as null without a message.
            Assert.Null(DeviceApi.GetDeviceSetting(device.chip_sn, null, null, EnumDeviceSettingType.FixedWaveLengthInfo, out read));
            Assert.Null(read);
        }

        [Fact]
        public void CalibrationRecordCreateAndUpdate()
        {
            web.Login();
            var record = new RefractionCalibrationRecord { device_id = "no-such-device", result_state = 2 };
            // The record is refused while device_id names no known device; with the seeded
            // device's uid it is created and gets a uid back.
            Assert.Equal("设备不存在", RefractionCalibrationApi.PostCalibrationRecord(record, out _));
            record.device_id = (string)web.Seed["devices"][0]["uid"];
            Assert.Null(RefractionCalibrationApi.PostCalibrationRecord(record, out string uid));
            Assert.False(string.IsNullOrEmpty(uid));
            record.result_state = 1;
            Assert.Null(RefractionCalibrationApi.PutCalibrationRecord(uid, record));
            // Updating needs an existing record uid.
            Assert.Equal("记录不存在", RefractionCalibrationApi.PutCalibrationRecord("no-such-record", record));
        }

        [Fact]
        public void FeedbackIsStored()
        {
            var info = new ContactUs { FeedbackType = FeedbackTypeEnum.错误提交, UserName = "Tester", ErrorDescription = "报告导出失败" };
            Assert.Null(ContactUsApi.ErrorSubmission("1.0.11", "80", "0", info));
            Assert.Null(ContactUsApi.BusinessConnection("1.0.11", "80", "1", info));
            // Each of the two submissions writes one log line containing " feedback " and ending
            // with the version, so exactly two lines match.
            Assert.Equal(2, File.ReadAllLines(Path.Combine(web.Dir, "webserver.log")).Count(l => l.Contains(" feedback ") && l.EndsWith(" 1.0.11")));
        }

        [Fact]
        public void FileUploadWithTheSignature()
        {
            web.Login();
            Assert.Null(FileUploadApi.GetAlibabaCloudInfo(out string data));
            // The signature data arrives as a JSON string and is parsed into OssSignatureData.
            var oss = JsonConvert.DeserializeObject<OssSignatureData>(data);
            File.WriteAllText(Path.Combine(web.Dir, "log.txt"), "feedback attachment");
            string url = FileUploadApi.FileUploadToAliCloud(web.Dir, "log.txt", oss.Policy, oss.accessId, oss.Signature, oss.callback, oss.Host, oss.Dir).Result;
            // The returned URL serves back the uploaded content.
            Assert.Equal("feedback attachment", new WebClient().DownloadString(url));
            // With a forged signature the upload gives no URL.
            Assert.Null(FileUploadApi.FileUploadToAliCloud(web.Dir, "log.txt", oss.Policy, oss.accessId, "forged", oss.callback, oss.Host, oss.Dir).Result);
        }

        [Fact]
        public void ExpiredTokenAnswers1002()
        {
            string message = null;
            // The callback should also receive the expired-token message, so it is hooked here and
            // reset in finally, which keeps it from reaching later tests.
            ApiCallback.InterfaceExpirationCallback = m => message = m;
            try
            {
                // The seeded user's first token is expired, so the next authenticated call answers
                // with code 1002.
                GlobalApi.UserToken = (string)web.Seed["users"][0]["tokens"][0]["token"];
                Assert.Equal(MultiLanguage.ToMultiLanguage(1002), UserApi.GetProfile(out _));
                Assert.Equal(MultiLanguage.ToMultiLanguage(1002), message);
            }
            finally
            {
                ApiCallback.InterfaceExpirationCallback = null;
            }
        }
    }
}
