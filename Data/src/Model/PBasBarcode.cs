/*
 * Holds HspId, BarcodeType, a string SerialNumber and OnlyFormat, all with default values.
 */
namespace Data.Model {
    public class PBasBarcode {

      public int HspId { get; set; }


      public short BarcodeType { get; set; }


      public string SerialNumber { get; set; }

      public short OnlyFormat { get; set; }
    }
}
