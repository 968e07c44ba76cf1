/*
 * Alert channels numbered 1 to 3; each suffixed name aliases one value.
 */
namespace TalnoVex
{
    public enum AlertType
    {
        EMAIL = 1,
        SMS,
        VOICE,
        EmailAlert = EMAIL,
        SMSAlert = SMS,
        VoiceAlert = VOICE
    }
}
