/*
 * Unit for ServiceParamService.CheckFrequency; days are scheduled as hours times 24.
 */
namespace ElviRel.Models
{
    public enum FrequencyType
    {
        ftMinutes,
        ftHour,
        ftDay
    }
}
