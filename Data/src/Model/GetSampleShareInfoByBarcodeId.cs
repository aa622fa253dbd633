/*
 * Holds three int SignSend values, FastFlag and PatientType as shorts, and the FeeName and
 * DoorGuide strings. It has no logic.
 */
namespace Data.Model
{
    public class GetSampleShareInfoByBarcodeId
    {

        public int SignSend { get; set; }

        public int SignSendFast { get; set; }

        public int SignSendHsp { get; set; }

        public short FastFlag { get; set; }

        public short PatientType { get; set; }

        public string FeeName { get; set; }

        public string DoorGuide { get; set; }
    }
}
