/*
 * Repeatability kinds used by IColorSpec's ReadStandardizeRepetitiveData: blackboard 0, whiteboard
 * 1.
 */
namespace Spectrophotometer.Enums
{
    public enum EnumRepetitiveType
    {
        BlackboardRepeatability = 0,
        WhiteboardRepeatability = 1
    }
}
