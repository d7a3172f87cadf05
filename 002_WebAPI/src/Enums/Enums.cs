/*
 * Enumerations whose members have explicitly fixed integer values, so each member keeps its number
 * when stored or sent as an integer.
 */
namespace WebAPI.Enums
{
    /// <summary>
    /// 反馈类型
    /// </summary>
    public enum FeedbackTypeEnum
    {
        错误提交 = 0,
        业务提交 = 1,
        需求提交 = 2
    }

    /// <summary>
    /// 业务发生类型
    /// </summary>
    public enum RecurrenceTypeEnum
    {
        一定复现 = 0,
        偶尔复现 = 1
    }

    public enum EnumDeviceSettingType
    {
        CaliberInfo = 0,
        WaveLengthInfo = 1,
        FixedWaveLengthInfo = 2
    }

}
